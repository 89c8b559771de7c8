/*
 * Checks the rules beneath the jobs. The first two tests build ArtAssets and tgaFile straight on a
 * device from NewDevice, to check what a skin load keeps and how packed and plain TGA files read.
 * The rest render through Preview to check how the background pieces are laid out and which art a
 * button or text button picks. NewDevice and Load repeat Form1's device setup and skin loading
 * without a window.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Microsoft.DirectX.Direct3D;
using Xunit;

namespace WindowsApplication1.Tests
{
    /// <summary>The rules that the jobs rest on: loading art, and how the pieces choose and place it.</summary>
    public class RuleTests
    {
        private static Device NewDevice()
        {
            // Makes relative file paths opened later resolve against the folder the tests run
            // from.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            PresentParameters presentParams = new PresentParameters();
            presentParams.Windowed = true;
            // A Panel that is never shown, at its default 200 by 100 size, serves as the render
            // target.
            return new Device(0, DeviceType.Hardware, new Panel(), CreateFlags.SoftwareVertexProcessing, presentParams);
        }

        private static void Load(ArtAssets assets, string skinPath)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(skinPath);
            // Same steps as Form1.LoadSkin: the parsed definition is passed with the skin's
            // folder, ending in a separator.
            assets.load(doc, Path.GetDirectoryName(skinPath) + Path.DirectorySeparatorChar);
        }

        [Fact]
        public void LoadTakesMappedFilesAndStartsEachSkinAfresh()
        {
            ArtAssets assets = new ArtAssets();
            assets.device = NewDevice();
            assets.Init();
            Skin first = new Skin()
                .Art("bag1", 20, 10, Color.Red)
                .Map("bag2", "")
                .Map("bag3", "missing.tga")
                .Art("art_of_this_skin_only", 4, 4, Color.Red);
            Load(assets, first.Write());

            Assert.True(assets.isLoaded("bag1"));
            // The loaded size comes from the art file, 20 by 10 here.
            Assert.Equal(20, assets.getInfo("bag1").Width);
            Assert.Equal(10, assets.getInfo("bag1").Height);
            Assert.False(assets.isLoaded("bag2"));
            Assert.False(assets.isLoaded("bag3"));
            // bag4 is never mapped, so its texture is the fallback; an empty name (bag2) and a
            // missing file (bag3) return that same object.
            Assert.Same(assets.getTexture("bag4"), assets.getTexture("bag2"));
            Assert.Same(assets.getTexture("bag4"), assets.getTexture("bag3"));
            // Art named by the skin but asked for by no panel is still loaded.
            Assert.True(assets.isLoaded("art_of_this_skin_only"));

            Load(assets, new Skin().Art("bag2", 8, 8, Color.Red).Write());
            // The second skin doesn't name bag1, and bag1 drops back to the fallback, so each load
            // starts over instead of adding to the art already held.
            Assert.False(assets.isLoaded("bag1"));
            Assert.Same(assets.getTexture("bag4"), assets.getTexture("bag1"));
            Assert.True(assets.isLoaded("bag2"));
        }

        [Fact]
        public void TgaFileTellsRlePackedFromPlainAndLoadsBoth()
        {
            Device device = NewDevice();
            string folder = new Skin().Folder;
            string plain = Path.Combine(folder, "plain.tga"), packed = Path.Combine(folder, "packed.tga");
            // The same red pictures, one written plain and one RLE packed, at different sizes so
            // the packed file's own size can be told apart.
            Skin.WriteTga(plain, 5, 3, (x, y) => Color.Red, false);
            Skin.WriteTga(packed, 7, 2, (x, y) => Color.Red, true);

            tgaFile plainFile = new tgaFile(plain, device);
            tgaFile packedFile = new tgaFile(packed, device);
            Assert.False(plainFile.isRLECompressed);
            Assert.True(packedFile.isRLECompressed);
            Assert.NotNull(plainFile.texture);
            Assert.NotNull(packedFile.texture);
            // The size read back is the packed file's 7 by 2.
            Assert.Equal(7, packedFile.info.Width);
            Assert.Equal(2, packedFile.info.Height);
        }

        [Fact]
        public void BackgroundKeepsItsCornersAndSizesEdgesAndCentreTilingOrCropping()
        {
            // The upper edge is 124 wide: 50-wide art is tiled at 0, 50 and 100, the last tile
            // clipped to 24. The centre is 124 by 151: 300 by 300 art is cropped to that.
            string skin = new Skin()
                .Art("box_silver_upper", 50, 36, (x, y) => x == 0 ? Color.White : Color.Lime, rle: true)
                .Art("base_box_center_silver", 300, 300, (x, y) => x >= 124 || y >= 151 ? Color.Red : Color.Blue)
                .Write();
            using (Preview preview = new Preview())
            {
                preview.Form.LoadSkin(skin);
                // MainMenu's 196 by 223 background starts at (414, 287) of the preview.
                Bitmap frame = preview.Render();
                // The upper edge starts after the 36-wide corner, at 450. 449 is the unskinned
                // corner, and 450 and 550 are the white first columns of the first and third
                // tiles. 573 is the last column of the clipped third tile, and 574 is the right
                // corner again.
                Assert.Equal(JobTests.Black, frame.GetPixel(449, 300).ToArgb());
                Assert.Equal(Color.White.ToArgb(), frame.GetPixel(450, 300).ToArgb());
                Assert.Equal(Color.Lime.ToArgb(), frame.GetPixel(451, 300).ToArgb());
                Assert.Equal(Color.White.ToArgb(), frame.GetPixel(550, 300).ToArgb());
                Assert.Equal(Color.Lime.ToArgb(), frame.GetPixel(573, 300).ToArgb());
                Assert.Equal(JobTests.Black, frame.GetPixel(574, 300).ToArgb());
                // The centre runs from (450, 323) to (573, 473): its last pixel is blue and both
                // pixels past it are black, so the art's red from column 124 and row 151 on is
                // cropped off, not scaled in.
                Assert.Equal(Color.Blue.ToArgb(), frame.GetPixel(573, 473).ToArgb());
                Assert.Equal(JobTests.Black, frame.GetPixel(574, 473).ToArgb());
                Assert.Equal(JobTests.Black, frame.GetPixel(573, 474).ToArgb());
            }
        }

        [Fact]
        public void ButtonHoverArtNameFollowsTheButtonName()
        {
            string skin = new Skin()
                .Art("quest_normal", 30, 30, Color.Red)
                .Art("quest_rollover", 30, 30, Color.Lime)
                .Art("crafting_highlight", 30, 30, Color.Lime)
                .Art("button_autoattack_mouseover", 63, 63, Color.Lime)
                .Write();
            using (Preview preview = new Preview())
            {
                preview.Form.LoadSkin(skin);
                preview.Click("LetterBoxBottom");
                // The bar is drawn at (0, 683): quest at (165, 41), crafting at (54, 41) and
                // button_autoattack at (249, 18) of it.
                Assert.Equal(Color.Red.ToArgb(), preview.Render().GetPixel(180, 739).ToArgb());
                // (180, 739) is the centre of the 30 by 30 quest button at (165, 724); with that
                // point passed in, the frame shows quest_rollover. Crafting's centre (69, 739)
                // shows crafting_highlight, and (280, 733), inside the 63 by 63 autoattack button
                // at (249, 701), shows its _mouseover art, so each button takes its own hover
                // suffix.
                Assert.Equal(Color.Lime.ToArgb(), preview.Render(180, 739).GetPixel(180, 739).ToArgb());
                Assert.Equal(Color.Lime.ToArgb(), preview.Render(69, 739).GetPixel(69, 739).ToArgb());
                Assert.Equal(Color.Lime.ToArgb(), preview.Render(280, 733).GetPixel(280, 733).ToArgb());
            }
        }

        [Fact]
        public void TextButtonTypeTwoIsAlwaysGhostedAndTypeOneUsesTheHighlightedSet()
        {
            string skin = new Skin()
                .Art("textbutton_left_ghosted", 20, 20, Color.Gray)
                .Art("textbutton_left_mouseover", 20, 20, Color.Red)
                .Art("textbutton_left_highlighted_normal", 20, 20, Color.Blue)
                .Art("textbutton_left_highlighted_mouseover", 20, 20, Color.Yellow)
                .Write();
            using (Preview preview = new Preview())
            {
                preview.Form.LoadSkin(skin);
                // MainMenu's fourth text button (type 1) is at (24, 149), its fifth (type 2) at (24, 211).
                Assert.Equal(Color.Gray.ToArgb(), preview.Render(443, 473).GetPixel(443, 473).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), preview.Render().GetPixel(443, 411).ToArgb());
                Assert.Equal(Color.Yellow.ToArgb(), preview.Render(443, 411).GetPixel(443, 411).ToArgb());
            }
        }
    }
}
