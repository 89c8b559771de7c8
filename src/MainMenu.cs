/*
 * Builds the main menu panel from a background, a titlebar, five text buttons and a close button,
 * each placed relative to a panel origin and drawn with that origin as offset. The sprite must be
 * set through mySprite before DrawObject runs.
 */
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX.DirectInput;

namespace WindowsApplication1
{
    /// <summary>
    /// The main UI object, fully composed.
    /// </summary>
    class MainMenu
    {
        //Fields and properties
        private int _xPos;
        private int _yPos;

        private Microsoft.DirectX.Direct3D.Sprite _mySprite;
        public Microsoft.DirectX.Direct3D.Sprite mySprite
        {
            set { _mySprite = value; }
        }

        //UI objects
        private background myBackground;
        private titlebar myTitlebar;
        private textButton myTextButton1;
        private textButton myTextButton2;
        private textButton myTextButton3;
        private textButton myTextButton4;
        private textButton myTextButton5;
        private button myCloseButton;


        public MainMenu(Microsoft.DirectX.Direct3D.Device parentDevice, Microsoft.DirectX.DirectInput.Device parentInputDevice, int xPos, int yPos)
        {
            _xPos = xPos;
            _yPos = yPos;
            // 196 by 223 with a 30-pixel downward shift: the background layout yields a 124 by 151
            // middle, a right column at x 160 and a bottom row at y 187.
            myBackground = new background(196, 223, false, true, 30);
            myTitlebar = new titlebar(138, 29);
            // Text buttons are 149 wide at x 24 and step down by 31 pixels; the fifth sits at 211,
            // two steps below the fourth's 149.
            myTextButton1 = new textButton(0, 149, 24, 56, parentInputDevice);
            myTextButton2 = new textButton(0, 149, 24, 87, parentInputDevice);
            myTextButton3 = new textButton(0, 149, 24, 118, parentInputDevice);
            myTextButton4 = new textButton(1, 149, 24, 149, parentInputDevice);
            myTextButton5 = new textButton(2, 149, 24, 211, parentInputDevice);
            // 16 by 16 close button at (172, 38), ending at x 188 inside the 196-wide panel.
            myCloseButton = new button("titlebar_X_2", 16, 16, 172, 38, parentInputDevice);
        }

        public void DrawObject(ArtAssets myArtAssets, System.Drawing.Point mousePosition, bool drawTiles)
        {
            myBackground.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            myTitlebar.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            myTextButton1.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            myTextButton2.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            myTextButton3.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            myTextButton4.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            myTextButton5.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            myCloseButton.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);


        }

        /// <summary>
        /// Draws no text, unlike the other panels' write methods.
        /// </summary>
        public void write(Microsoft.DirectX.Direct3D.Font thisFont)
        {
        }
    }
}
