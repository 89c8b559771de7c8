/*
 * Builds the quest panel from a background, two translucent areas, a titlebar, five borders, four
 * text buttons and a close button, placed relative to a panel origin and drawn with it as offset.
 * It also holds parallel layout arrays whose numbers match the sizes and positions these pieces
 * produce. mySprite must be assigned before drawing.
 */
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX.DirectInput;

namespace WindowsApplication1
{
    /// <summary>
    /// The Quest UI object, fully composed.
    /// </summary>
    class Quest
    {
        //Fields and properties
        private int _xPos;
        private int _yPos;

        private Microsoft.DirectX.Direct3D.Sprite _mySprite;
        public Microsoft.DirectX.Direct3D.Sprite mySprite
        {
            set { _mySprite = value; }
        }

        /// <summary>
        /// Stem and suffixes for the close button; the suffixes match the idle, hover and pressed
        /// names that button.draw builds for titlebar_X_2.
        /// </summary>
        private string[] myButtonNames = { "titlebar_X_2" };
        private string[] myButtonTypes = { "", "_mouseover", "_pressed" };
        /// <summary>
        /// Parallel arrays: entry k of heights, widths, x and y describes one rectangle. The first
        /// nine equal the 608 by 458 background's nine pieces with its 27-pixel shift, e.g. 536 =
        /// 608 - 72 and 449 = 422 + 27; the last two match the translucent areas.
        /// </summary>
        private int[] myHeights = { 36, 36, 36, 386, 386, 386, 36, 36, 36, 40, 40, 40, 353, 353 };
        private int[] myWidths = { 36, 536, 36, 36, 536, 36, 36, 536, 36, 35, 185, 30, 251, 339 };
        private float[] myxPosition = { 0, 36, 572, 0, 36, 572, 0, 36, 572, 179, 214, 399, 9, 261 };
        private float[] myyPosition = { 27, 27, 27, 63, 63, 63, 449, 449, 449, 0, 0, 0, 93, 93 };

        /// <summary>
        /// One close-button rectangle: 16 by 16 at (582, 34), the same as myCloseButton.
        /// </summary>
        private int[] myBHeights = { 16 };
        private int[] myBWidths = { 16 };
        private float[] myBxPosition = { 582 };
        private float[] myByPosition = { 34 };


        //UI objects
        private background myBackground;
        private translucent myTranslucent;
        private translucent myTranslucent2;
        private titlebar myTitlebar;
        private border myBorder1;
        private border myBorder2;
        private border myBorder3;
        private border myBorder4;
        private border myBorder5;

        private textButton myTextButton1;
        private textButton myTextButton2;
        private textButton myTextButton3;
        private textButton myTextButton4;
        private button myCloseButton;



        public Quest(Microsoft.DirectX.Direct3D.Device parentDevice, Microsoft.DirectX.DirectInput.Device parentInputDevice, int xPos, int yPos)
        {
            _xPos = xPos;
            _yPos = yPos;

            // Middle piece 536 by 386, right column at x 572 and bottom row at y 422 before the
            // 27-pixel shift.
            myBackground = new background(608, 458, false, true, 27);
            myTranslucent = new translucent(251, 353, 9, 93);
            myTranslucent2 = new translucent(339, 353, 261, 93);
            myTitlebar = new titlebar(250, 177);
            myBorder1 = new border(593, 1, 8, 92);
            myBorder2 = new border(593, 1, 8, 446);
            myBorder3 = new border(1, 355, 8, 92);
            myBorder4 = new border(1, 355, 260, 92);
            myBorder5 = new border(1, 355, 600, 92);
            // The text buttons share y 454; each x is the previous x plus its width plus a gap of
            // 4 or 5 pixels, e.g. 41 + 173 = 214, placed at 219.
            myTextButton1 = new textButton(2, 173, 41, 454, parentInputDevice);
            myTextButton2 = new textButton(2, 96, 219, 454, parentInputDevice);
            myTextButton3 = new textButton(0, 105, 319, 454, parentInputDevice);
            myTextButton4 = new textButton(0, 109, 429, 454, parentInputDevice);
            myCloseButton = new button("titlebar_X_2", 16, 16, 582, 34, parentInputDevice);

        }

        public void DrawObject(ArtAssets myArtAssets, System.Drawing.Point mousePosition, bool drawTiles)
        {
            myBackground.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            myTranslucent.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            myTranslucent2.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            myBorder1.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            myBorder2.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            myBorder3.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            myBorder4.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            myBorder5.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            myTextButton1.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            myTextButton2.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            myTextButton3.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            myTextButton4.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            // The titlebar and close button are drawn after the borders and text buttons.
            myTitlebar.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            myCloseButton.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);

        }

        public void write(Microsoft.DirectX.Direct3D.Font thisFont)
        {
            // Fixed screen position, independent of the panel origin.
            thisFont.DrawText(_mySprite, "QUEST", 468, 266, System.Drawing.Color.LightGoldenrodYellow);
        }


    }
}
