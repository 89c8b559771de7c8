/*
 * Shows a UI skin in a window. The constructor lays out a toolbar above a fixed 1024x768 preview
 * panel. InitializeDevice makes the Direct3D device on that panel, and Init builds the sprite,
 * font, mouse, art assets and one object for each panel from that device, so these calls must come
 * in that order before Render or LoadSkin. Each Render draws only the panel whose name matches the
 * text of the last panel button clicked, and hands it the shared art assets, the pointer and the
 * placeholder toggle. LoadSkin loads an XML definition into those shared art assets, so the next
 * frame of whichever panel is selected shows the new art.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Microsoft.DirectX.Direct3D;

namespace WindowsApplication1
{
    /// <summary>
    /// The main window: a toolbar to open a skin, pick the panel and show placeholders, above the
    /// 1024x768 preview that Render draws through Direct3D.
    /// </summary>
    public class Form1 : Form
    {
        /// <summary>
        /// Made by InitializeDevice on previewPanel; the sprite, font, art assets and every panel
        /// are built from it in Init, and OnFormClosed disposes it after them.
        /// </summary>
        private Microsoft.DirectX.Direct3D.Device device;
        /// <summary>
        /// Acquired once in Init and handed to every panel's constructor, so all panels read the
        /// same mouse.
        /// </summary>
        private Microsoft.DirectX.DirectInput.Device mouse;
        private Microsoft.DirectX.Direct3D.Sprite mySprite;
        private Microsoft.DirectX.Direct3D.Font myFont;
        /// <summary>
        /// One set of art shared by all thirteen panels through DrawObject; LoadSkin loads into it,
        /// which changes what every panel draws from the next frame on.
        /// </summary>
        private ArtAssets myArtAssets;

        private Panel previewPanel;
        private ToolStripButton showPlaceholders;
        /// <summary>
        /// Text of the last panel button clicked, matched against the case labels in Render; it
        /// starts as MainMenu so the first frame shows that panel, and a name with no case leaves
        /// the frame black.
        /// </summary>
        private string selectedPanel = "MainMenu";

        //UI objects, one of each panel
        private MainMenu myMainMenu;
        private bags myBags;
        private Character myCharacter;
        private Chat myChat;
        private Crafting myCrafting;
        private LetterBoxBottom myLetterBoxBottom;
        private Mail myMail;
        private MiniMap myMiniMap;
        private Options myOptions;
        private Quest myQuest;
        private Social mySocial;
        private tooltip myTooltip;
        private info myInfo;

        public Form1()
        {
            ToolStrip toolStrip = new ToolStrip();
            toolStrip.LayoutStyle = ToolStripLayoutStyle.Flow;
            // Open skin is wired to openSkin_Click; every other button below except the
            // placeholder toggle goes to panel_Click.
            toolStrip.Items.Add(new ToolStripButton("Open skin", Properties.Resources.button1, new EventHandler(openSkin_Click)));
            // The button text names the panel that Render draws.
            string[] panelNames = { "MainMenu", "bags", "Character", "Chat", "Crafting", "LetterBoxBottom", "Mail", "MiniMap", "Options", "Quest", "Social", "tooltip", "info" };
            // Paired by index with panelNames in the loop below, so both arrays must keep the same
            // length and order, or a button gets the wrong picture or the loop throws.
            Bitmap[] panelImages = { Properties.Resources.menu, Properties.Resources.bags, Properties.Resources.button4, Properties.Resources.chat, Properties.Resources.button5, Properties.Resources.button7, Properties.Resources.mail, Properties.Resources.minimap1, Properties.Resources.button9, Properties.Resources.quest, Properties.Resources.button11, Properties.Resources.tooltip, Properties.Resources.info };
            for (int i = 0; i < panelNames.Length; i++)
            {
                // panel_Click stores this button text as the selected panel, so each name here
                // must match a case label in Render exactly, letter case included.
                toolStrip.Items.Add(new ToolStripButton(panelNames[i], panelImages[i], new EventHandler(panel_Click)));
            }
            // No click handler: CheckOnClick flips Checked on each click, and Render reads Checked
            // at the start of every frame.
            showPlaceholders = new ToolStripButton("Show placeholders", Properties.Resources.none);
            showPlaceholders.CheckOnClick = true;
            toolStrip.Items.Add(showPlaceholders);

            previewPanel = new Panel();
            // Panel positions given in Init are pixels of this 1024x768 area, which is what the
            // device draws into.
            previewPanel.Size = new Size(1024, 768);
            previewPanel.Dock = DockStyle.Bottom;

            Text = "UI skin preview";
            // The fixed border and the missing maximize box keep the window from being resized
            // around the fixed preview.
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Controls.Add(previewPanel);
            Controls.Add(toolStrip);
            toolStrip.Dock = DockStyle.Fill;
            // The client area is the preview's 768 rows plus the toolbar's preferred height when
            // laid out 1024 wide, so the flow-laid toolbar, which grows a row for each line of
            // wrapped buttons, fills just the room above the preview.
            ClientSize = new Size(1024, 768 + toolStrip.GetPreferredSize(new Size(1024, 0)).Height);
        }

        /// <summary>
        /// Creates the windowed Direct3D device on the preview.
        /// </summary>
        public bool InitializeDevice()
        {
            try
            {
                PresentParameters presentParams = new PresentParameters();
                presentParams.Windowed = true;
                presentParams.SwapEffect = SwapEffect.Discard;
                // Adapter 0, windowed, with previewPanel as the render target, so frames appear in
                // the panel rather than over the whole form; with Discard the back buffer holds
                // nothing usable after Present, and Render clears it every frame before drawing.
                device = new Microsoft.DirectX.Direct3D.Device(0, DeviceType.Hardware, previewPanel, CreateFlags.SoftwareVertexProcessing, presentParams);
                return true;
            }
            catch (Exception)
            {
                // Any failure, such as no usable adapter, is reported as false rather than thrown;
                // device then stays null.
                return false;
            }
        }

        /// <summary>
        /// Creates the mouse, the sprite, the font, the art assets and the panels, each panel
        /// placed wholly inside the preview.
        /// </summary>
        public bool Init()
        {
            try
            {
                mouse = new Microsoft.DirectX.DirectInput.Device(Microsoft.DirectX.DirectInput.SystemGuid.Mouse);
                mouse.Acquire();
                // The sprite and font are created on the device, so InitializeDevice must have
                // succeeded first.
                mySprite = new Microsoft.DirectX.Direct3D.Sprite(device);
                myFont = new Microsoft.DirectX.Direct3D.Font(device, new System.Drawing.Font("Arial", 10f, FontStyle.Bold));
                myArtAssets = new ArtAssets();
                myArtAssets.device = device;
                myArtAssets.Init();

                // Each panel gets the device, the mouse and its top-left corner in preview pixels;
                // the tests expect MainMenu's background to start 30 rows below this corner, at
                // (414, 287).
                myMainMenu = new MainMenu(device, mouse, 414, 257);
                // Every panel shares this one sprite, so all of a frame's art goes through the
                // single Begin and End pair in Render.
                myMainMenu.mySprite = mySprite;
                myBags = new bags(device, "bag1", mouse, 413, 301);
                myBags.mySprite = mySprite;
                myCharacter = new Character(device, mouse, 300, 135);
                myCharacter.mySprite = mySprite;
                myChat = new Chat(device, mouse, 365, 306);
                myChat.mySprite = mySprite;
                myCrafting = new Crafting(device, mouse, 308, 140);
                myCrafting.mySprite = mySprite;
                // LetterBoxBottom sits at the left edge, 683 rows down, which leaves 85 rows
                // before the preview's bottom at 768.
                myLetterBoxBottom = new LetterBoxBottom(device, mouse, 0, 683);
                myLetterBoxBottom.mySprite = mySprite;
                myMail = new Mail(device, mouse, 278, 243);
                myMail.mySprite = mySprite;
                myMiniMap = new MiniMap(device, mouse, 394, 266);
                myMiniMap.mySprite = mySprite;
                myOptions = new Options(device, mouse, 224, 112);
                myOptions.mySprite = mySprite;
                myQuest = new Quest(device, mouse, 208, 141);
                myQuest.mySprite = mySprite;
                mySocial = new Social(device, mouse, 219, 94);
                mySocial.mySprite = mySprite;
                myTooltip = new tooltip(device, mouse, 462, 374);
                myTooltip.mySprite = mySprite;
                myInfo = new info(device, mouse, 402, 304);
                myInfo.mySprite = mySprite;
                return true;
            }
            catch (Exception)
            {
                // As in InitializeDevice, any exception gives false; objects made before the
                // failing step stay assigned.
                return false;
            }
        }

        /// <summary>
        /// Draws one frame of the selected panel, with the pointer in the preview's coordinates.
        /// </summary>
        public void Render()
        {
            // Control.MousePosition is in screen pixels; converting it puts the pointer in the
            // same coordinates as the panel positions. For example, with the preview's corner at
            // screen (100, 150), a pointer at (514, 407) becomes (414, 257), MainMenu's corner.
            Point pointer = previewPanel.PointToClient(Control.MousePosition);
            // Read once, so the whole frame uses one value of the toggle.
            bool drawTiles = showPlaceholders.Checked;

            // Clearing to black gives the background the tests compare against; depth 1.0 and
            // stencil 0 play no part, since only the target is cleared.
            device.Clear(ClearFlags.Target, Color.Black, 1.0f, 0);
            device.BeginScene();
            // All panel art and text is drawn between this Begin and the End below, inside
            // BeginScene and EndScene, and Present shows the frame only after both have closed.
            mySprite.Begin(SpriteFlags.AlphaBlend);
            switch (selectedPanel)
            {
                case "MainMenu":
                    myMainMenu.DrawObject(myArtAssets, pointer, drawTiles);
                    myMainMenu.write(myFont);
                    break;
                case "bags":
                    myBags.DrawObject(myArtAssets, pointer, drawTiles);
                    myBags.write(myFont);
                    break;
                case "Character":
                    myCharacter.DrawObject(myArtAssets, pointer, drawTiles);
                    myCharacter.write(myFont);
                    break;
                case "Chat":
                    myChat.DrawObject(myArtAssets, pointer, drawTiles);
                    myChat.write(myFont);
                    break;
                case "Crafting":
                    myCrafting.DrawObject(myArtAssets, pointer, drawTiles);
                    myCrafting.write(myFont);
                    break;
                // LetterBoxBottom and MiniMap get no write call, so they show no text.
                case "LetterBoxBottom":
                    myLetterBoxBottom.DrawObject(myArtAssets, pointer, drawTiles);
                    break;
                case "Mail":
                    myMail.DrawObject(myArtAssets, pointer, drawTiles);
                    myMail.write(myFont);
                    break;
                case "MiniMap":
                    myMiniMap.DrawObject(myArtAssets, pointer, drawTiles);
                    break;
                case "Options":
                    myOptions.DrawObject(myArtAssets, pointer, drawTiles);
                    myOptions.write(myFont);
                    break;
                case "Quest":
                    myQuest.DrawObject(myArtAssets, pointer, drawTiles);
                    myQuest.write(myFont);
                    break;
                case "Social":
                    mySocial.DrawObject(myArtAssets, pointer, drawTiles);
                    mySocial.write(myFont);
                    break;
                case "tooltip":
                    myTooltip.DrawObject(myArtAssets, pointer, drawTiles);
                    myTooltip.write(myFont);
                    break;
                case "info":
                    myInfo.DrawObject(myArtAssets, pointer, drawTiles);
                    myInfo.write(myFont);
                    break;
            }
            mySprite.End();
            device.EndScene();
            device.Present();
        }

        /// <summary>
        /// Loads a skin definition; its art files are found beside it.
        /// </summary>
        internal void LoadSkin(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            // XmlDocument.Load throws on a missing or malformed file, and the exception leaves
            // LoadSkin before any art is loaded.
            doc.Load(fileName);
            // The folder is passed with a trailing separator, e.g. skins\blue.xml gives skins\ as
            // the place to find its art.
            myArtAssets.load(doc, Path.GetDirectoryName(fileName) + Path.DirectorySeparatorChar);
        }

        private void openSkin_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Skin definition (*.xml)|*.xml";
                // Cancelling leaves the current skin in place.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    LoadSkin(dialog.FileName);
                }
            }
        }

        private void panel_Click(object sender, EventArgs e)
        {
            // Only toolbar buttons are wired to this handler, so the cast holds; the button text
            // becomes the name that Render switches on.
            selectedPanel = ((ToolStripItem)sender).Text;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The art assets, sprite and font are made from the device, so they are disposed
            // before it.
            myArtAssets.Dispose();
            mySprite.Dispose();
            myFont.Dispose();
            mouse.Dispose();
            device.Dispose();
            base.OnFormClosed(e);
        }
    }
}
