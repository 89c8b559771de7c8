/*
 * Builds the crafting panel from a background, a translucent area, a titlebar, ten borders, tab
 * rows, a text button and a close button, and defines the button control that picks its image from
 * mouse state. Each panel piece stores coordinates relative to the panel origin, and DrawObject
 * passes that origin as xOffset and yOffset to every piece along with the mouse point and sprite.
 * A button builds an asset name from hover and left-button state, looks it up in ArtAssets, and
 * either draws a cropped image or tiles it to fill its size. mySprite must be set before drawing.
 */
using System.Drawing;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX.DirectInput;

namespace WindowsApplication1
{
    /// <summary>
    /// The Crafting UI object, fully composed.
    /// </summary>
    class Crafting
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
        private translucent myTranslucent;
        private titlebar myTitlebar;
        private border myBorder1;
        private border myBorder2;
        private border myBorder3;
        private border myBorder4;
        private border myBorder5;
        private border myBorder6;
        private border myBorder7;
        private border myBorder8;
        private border myBorder9;
        private border myBorder10;
        private tabs myTab1;
        private tabs myTab2;
        private tabs myTab3;
        private smallTab mySmallTab1;
        private smallTab mySmallTab2;
        private textButton myTextButton1;
        private button myCloseButton;

        public Crafting(Microsoft.DirectX.Direct3D.Device parentDevice, Microsoft.DirectX.DirectInput.Device parentInputDevice, int xPos, int yPos)
        {
            _xPos = xPos;
            _yPos = yPos;
            // Width 408, height 458: the background class leaves a 336 by 386 middle and puts its
            // right column at x 372 and bottom row at y 422, all shifted down by the last
            // argument, 29.
            myBackground = new background(408, 458, false, true, 29);
            myTranslucent = new translucent(385, 127, 12, 92);
            myTitlebar = new titlebar(250, 80);
            myBorder1 = new border(387, 1, 11, 91);
            myBorder2 = new border(387, 1, 11, 219);
            myBorder3 = new border(393, 1, 8, 64);
            myBorder4 = new border(393, 1, 8, 223);
            myBorder5 = new border(393, 1, 8, 456);
            myBorder6 = new border(393, 1, 8, 483);
            myBorder7 = new border(1, 129, 11, 91);
            myBorder8 = new border(1, 129, 397, 91);
            myBorder9 = new border(1, 420, 8, 64);
            myBorder10 = new border(1, 420, 400, 64);
            myTab1 = new tabs(1, 128, 6, 39, parentInputDevice);
            myTab2 = new tabs(0, 128, 134, 39, parentInputDevice);
            myTab3 = new tabs(0, 128, 261, 39, parentInputDevice);
            // smallTab type 1 always draws its front art, while type 0 draws it only while
            // hovered. With width 85, the middle piece is 67 wide and the right piece starts at x
            // 73.
            mySmallTab1 = new smallTab(1, 85, 20, 455, parentInputDevice);
            mySmallTab2 = new smallTab(0, 148, 108, 455, parentInputDevice);
            myTextButton1 = new textButton(2, 71, 262, 460, parentInputDevice);
            // A 16 by 16 hit area at (387, 33) inside the 408-wide panel; with the panel at (100,
            // 50) it covers screen x 487 to 503 and y 83 to 99, both ends inclusive.
            myCloseButton = new button("titlebar_X_2", 16, 16, 387, 33, parentInputDevice);

        }

        public void DrawObject(ArtAssets myArtAssets, Point mousePosition, bool drawTiles)
        {
            myBackground.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            myTranslucent.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            myTab1.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            myTab2.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            myTab3.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            mySmallTab1.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            mySmallTab2.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            myBorder1.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            myBorder2.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            myBorder3.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            myBorder4.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            myBorder5.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            myBorder6.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            myBorder7.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            myBorder8.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            myBorder9.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            myBorder10.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            myTitlebar.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            myTextButton1.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            myCloseButton.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);

        }

        public void write(Microsoft.DirectX.Direct3D.Font thisFont)
        {
            // Fixed screen position (468, 266), independent of the panel origin.
            thisFont.DrawText(_mySprite, "CRAFTING", 468, 266, System.Drawing.Color.LightGoldenrodYellow);
        }


    }

    /// <summary>
    /// Rectangular image control: the name passed in is the stem that draw extends with a state
    /// suffix, and width, height and position give both the hit area and the drawn size.
    /// </summary>
    class button
    {
        int _width;
        int _height;
        int _xPos;
        int _yPos;
        string _name;

        private Microsoft.DirectX.DirectInput.Device inputDevice;

        public button(string name, int width, int height, int xPos, int yPos, Microsoft.DirectX.DirectInput.Device device)
        {
            _width = width;
            _height = height;
            _name = name;
            _xPos = xPos;
            _yPos = yPos;
            inputDevice = device;
        }

        /// <summary>
        /// location must be in the same coordinate space as the offsets, since the hit test
        /// compares it with xOffset plus _xPos directly.
        /// </summary>
        public void draw(ArtAssets myAssets, System.Drawing.Point location, bool drawTiles, Microsoft.DirectX.Direct3D.Sprite sprite, int xOffset, int yOffset)
        {
            Microsoft.DirectX.Direct3D.Texture textureToDraw;
            Microsoft.DirectX.Direct3D.ImageInformation imageInfo;

            int mouseX = location.X;
            int mouseY = location.Y;

            //check button status
            MouseState state = inputDevice.CurrentMouseState;
            // Index 0 is the first mouse button; any nonzero byte counts as held.
            byte[] buttons = state.GetMouseButtons();

            int index = 0;

            string name = "";

            // Bounds are inclusive on all four sides, so the hit area is one pixel wider and
            // taller than _width and _height.
            if ((mouseX >= (xOffset + _xPos))
                && (mouseY >= (yOffset + _yPos))
                && (mouseX <= (xOffset + _xPos + _width))
                && (mouseY <= (yOffset + _yPos + _height)))
            {
                // A press changes the look only while the pointer is inside; e.g. the close button
                // held down resolves to titlebar_X_2_pressed, and button_autoattack to
                // button_autoattack_normal_pressed.
                if (buttons[0] != 0)
                {
                    if (_name == "button_autoattack") {
                        name = _name + "_normal_pressed";
                    }
                    else {
                        name = _name + "_pressed";
                    } 
                }
                else if (_name == "button_main" || _name == "titlebar_X_2" || _name == "button_autoattack")
                {
                    name = _name + "_mouseover";
                }
                else if (_name == "crafting")
                {
                    name = _name + "_highlight";
                }
                else
                {
                    name = _name + "_rollover";
                }
            }
            else
            {
                // The close button's idle asset is the bare stem; every other stem idles on
                // _normal.
                if (_name == "titlebar_X_2") {
                    name = _name;
                }
                else {
                    name = _name + "_normal";
                }
                  
            }
            // The texture and info are fetched even when the name is not loaded; they are drawn
            // only when isLoaded is true or drawTiles forces it.
            textureToDraw = myAssets.getTexture(name);
            imageInfo = myAssets.getInfo(name);





            if ((myAssets.isLoaded(name) || drawTiles))
            {
                // Tiling is used when the image is smaller than the button in either dimension;
                // otherwise the top-left _width by _height part of the image is drawn at the
                // button's screen position.
                if (imageInfo.Width < _width || imageInfo.Height < _height)
                {
                    DrawTile(textureToDraw, sprite, imageInfo, index, false, xOffset, yOffset);
                }
                else
                {
                    sprite.Draw(textureToDraw, new System.Drawing.Rectangle(0, 0, _width, _height), new Vector3(0, 0, 0), new Vector3(_xPos + xOffset, _yPos + yOffset, 0), System.Drawing.Color.White);
                }
            }
            textureToDraw = null;

        }

        /// <summary>
        /// Covers the button rectangle with copies of the image in rows and columns, clipping the
        /// last column and row; e.g. a 16-wide button with a 10-wide image draws columns at 0 (10
        /// wide) and at 10 (6 wide). The image width and height must be positive for the loops to
        /// advance.
        /// </summary>
        private void DrawTile(Microsoft.DirectX.Direct3D.Texture textureToDraw, Microsoft.DirectX.Direct3D.Sprite _mySprite, Microsoft.DirectX.Direct3D.ImageInformation info, int index, bool button, int xOffset, int yOffset)
        {
            int width = 0;
            int height = 0;

            int heightToDraw = _height;
            int widthToDraw = _width;
            float x = _xPos;
            float y = _yPos;

            for (int j = 0; j < heightToDraw; j += info.Height)
            {
                for (int i = 0; i < widthToDraw; i += info.Width)
                {

                    if (i + info.Width > widthToDraw)
                    {
                        width = widthToDraw - i;
                    }
                    else
                    {
                        width = info.Width;
                    }
                    if (j + info.Height > heightToDraw)
                    {
                        height = heightToDraw - j;
                    }
                    else
                    {
                        height = info.Height;
                    }
                    // Every copy takes its source from the image's top-left corner; only the
                    // destination moves.
                    _mySprite.Draw(textureToDraw, new System.Drawing.Rectangle(0, 0, width, height), new Vector3(0, 0, 0), new Vector3(x + i + xOffset, y + j + yOffset, 0), System.Drawing.Color.White);
                }
            }
        }
    }
}
