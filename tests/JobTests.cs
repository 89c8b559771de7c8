/*
 * Drives the whole window through Preview and checks single pixels of rendered frames against
 * skins built with Skin. The pixel coordinates follow from the panel positions in Form1.Init plus
 * each piece's offset inside its panel. Drawn finds the bounds of everything painted, for the test
 * that checks each panel without knowing exact positions.
 */
using System.Collections.Generic;
using System.Drawing;
using Xunit;

namespace WindowsApplication1.Tests
{
    /// <summary>One test a job of the design, through the program's window.</summary>
    public class JobTests
    {
        /// <summary>
        /// Form1.Render clears each frame to this colour, so it marks pixels on which nothing was
        /// drawn.
        /// </summary>
        internal static readonly int Black = Color.Black.ToArgb();
        /// <summary>
        /// The magenta that placeholder tiles show, as the toggle test expects.
        /// </summary>
        internal static readonly int Yuk = Color.FromArgb(255, 0, 255).ToArgb();

        [Fact]
        public void StartRendersAFrameIntoThePreview()
        {
            using (Preview preview = new Preview())
            {
                Bitmap frame = preview.Render();
                Assert.Equal(new Size(1024, 768), frame.Size);
                // With no skin and placeholders off, the corners keep the clear colour.
                Assert.Equal(Black, frame.GetPixel(0, 0).ToArgb());
                Assert.Equal(Black, frame.GetPixel(1023, 767).ToArgb());
            }
        }

        [Fact]
        public void OpenedSkinDrawsItsMappedArtOnly()
        {
            string skin = new Skin()
                .Art("box_silver_upper_left", 36, 36, Color.Red)
                .Map("box_silver_upper", "")
                .Map("box_silver_upper_right", "missing.tga")
                .Write();
            using (Preview preview = new Preview())
            {
                preview.Form.LoadSkin(skin);
                // MainMenu is drawn at (414, 257); its background starts 30 lower.
                Bitmap frame = preview.Render();
                // The red 36 by 36 upper-left corner covers (414, 287) to (449, 322), so (419,
                // 292) lies 5 in on each axis; (455, 292) is on the upper edge, mapped to an empty
                // name, and (579, 292) is in the upper-right corner starting at 574, mapped to a
                // missing file, and both stay black.
                Assert.Equal(Color.Red.ToArgb(), frame.GetPixel(419, 292).ToArgb());
                Assert.Equal(Black, frame.GetPixel(455, 292).ToArgb());
                Assert.Equal(Black, frame.GetPixel(579, 292).ToArgb());
            }
        }

        [Fact]
        public void EveryPanelCanBeSelectedAndIsDrawn()
        {
            string[] panels = { "MainMenu", "bags", "Character", "Chat", "Crafting", "LetterBoxBottom", "Mail", "MiniMap", "Options", "Quest", "Social", "tooltip", "info" };
            HashSet<Rectangle> drawn = new HashSet<Rectangle>();
            using (Preview preview = new Preview())
            {
                // Placeholders make every panel draw something even without a skin.
                preview.Click("Show placeholders");
                foreach (string panel in panels)
                {
                    preview.Click(panel);
                    Rectangle bounds = Drawn(preview.Render());
                    Assert.False(bounds.IsEmpty, panel);
                    // Add returns false on a repeat, so no two panels may give the same bounds,
                    // which shows each button really switched the panel.
                    Assert.True(drawn.Add(bounds), panel);
                }
            }
        }

        [Fact]
        public void ButtonUnderThePointerShowsItsRolloverArt()
        {
            string skin = new Skin()
                .Art("titlebar_X_2", 16, 16, Color.Red)
                .Art("titlebar_X_2_mouseover", 16, 16, Color.Lime)
                .Write();
            using (Preview preview = new Preview())
            {
                preview.Form.LoadSkin(skin);
                // MainMenu's close button sits at (172, 38) of the panel.
                Assert.Equal(Color.Red.ToArgb(), preview.Render().GetPixel(594, 303).ToArgb());
                // The close button's corner is (414 + 172, 257 + 38) = (586, 295). The first
                // frame, rendered with no point given, samples its centre (594, 303) for the
                // normal art. This frame, rendered with (594, 303) passed in, samples (590, 299)
                // for the mouseover art.
                Assert.Equal(Color.Lime.ToArgb(), preview.Render(594, 303).GetPixel(590, 299).ToArgb());
            }
        }

        [Fact]
        public void PlaceholdersAreDrawnOnlyWhileTheToggleIsOn()
        {
            using (Preview preview = new Preview())
            {
                // The same pixel reads black, magenta, then black again, so each click flips the
                // toggle and Render reads it afresh.
                Assert.Equal(Black, preview.Render().GetPixel(419, 292).ToArgb());
                preview.Click("Show placeholders");
                Assert.Equal(Yuk, preview.Render().GetPixel(419, 292).ToArgb());
                preview.Click("Show placeholders");
                Assert.Equal(Black, preview.Render().GetPixel(419, 292).ToArgb());
            }
        }

        [Fact]
        public void ChatFrontTabDrawsTheChatFrontArtWithThePointerAway()
        {
            Skin skin = new Skin();
            foreach (string side in new[] { "w", "n", "e" })
            {
                skin.Art("chat_tab_tier1_middle_front_" + side, 32, 28, Color.Blue);
                skin.Art("chat_tab_tier1_middle_back_" + side, 32, 28, Color.Yellow);
            }
            using (Preview preview = new Preview())
            {
                preview.Form.LoadSkin(skin.Write());
                preview.Click("Chat");
                // Chat is drawn at (365, 306): its first tab is type 3, the second type 2.
                Bitmap frame = preview.Render();
                // With the panel at (365, 306), (385, 316) is 20 right and 10 down into the first
                // tab and (484, 316) is 119 right into the second, so the type 3 tab draws the
                // front art and the type 2 tab the back art.
                Assert.Equal(Color.Blue.ToArgb(), frame.GetPixel(385, 316).ToArgb());
                Assert.Equal(Color.Yellow.ToArgb(), frame.GetPixel(484, 316).ToArgb());
            }
        }

        /// <summary>The bounds of what is not the black clear colour.</summary>
        internal static Rectangle Drawn(Bitmap frame)
        {
            // Left and top start past the far edges and right and bottom at -1, so any non-black
            // pixel moves all four, and a right still at -1 means none was found.
            int left = frame.Width, top = frame.Height, right = -1, bottom = -1;
            for (int y = 0; y < frame.Height; y++)
                for (int x = 0; x < frame.Width; x++)
                    if (frame.GetPixel(x, y).ToArgb() != Black)
                    {
                        left = System.Math.Min(left, x);
                        top = System.Math.Min(top, y);
                        right = System.Math.Max(right, x);
                        bottom = System.Math.Max(bottom, y);
                    }
            // Right and bottom hold the last painted column and row, so one is added for
            // FromLTRB's exclusive edges; a single pixel at (5, 7) gives a 1 by 1 rectangle at (5,
            // 7).
            return right < 0 ? Rectangle.Empty : Rectangle.FromLTRB(left, top, right + 1, bottom + 1);
        }
    }
}
