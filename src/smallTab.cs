/*
 * Draws a small three-piece tab: a left cap, a middle stretched to the requested width, and a
 * right cap. Each piece has a back and a front asset; the front set is used when the tab's type is
 * 1 or the mouse is over the tab's area, and the back set otherwise. Pieces whose image is smaller
 * than their space are tiled, and the others are drawn cropped.
 */
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX.DirectInput;

namespace WindowsApplication1
{
    class smallTab
    {
        private int _width;
        private int _xPos;
        private int _yPos;
        /// <summary>
        /// Only the value 1 is checked, and it forces the front art.
        /// </summary>
        private int _type;//active/inactive/hover

        private Microsoft.DirectX.DirectInput.Device inputDevice;

        //left, middle/back, right
        private string[] myArtAssets = { "tab_tier1_middle_back_w_sm", "tab_tier1_middle_back_n_sm", "tab_tier1_middle_back_e_sm" };
        private string[] myArtAssets2 = { "tab_tier1_middle_front_w_sm", "tab_tier1_middle_front_n_sm", "tab_tier1_middle_front_e_sm" };
        private int[] myHeights = { 20, 20, 20 };
        private int[] myWidths = { 37, 0, 12 };
        private float[] xPosition = { 0, 12, 160 };

        public smallTab(int type, int width, int xPos, int yPos, Microsoft.DirectX.DirectInput.Device device)
        {
            _width = width;
            _xPos = xPos;
            _yPos = yPos;
            _type = type;

            inputDevice = device;
            // The middle width is width - 18 and the right cap starts 6 past it; e.g. width 148
            // gives a 130-wide middle at x 12 and the right cap at x 136, ending at 148.
            myWidths[1] = width - 18;
            xPosition[2] = myWidths[1] + 6;
        }

        public void draw(ArtAssets myAssets, System.Drawing.Point location, bool drawTiles, Microsoft.DirectX.Direct3D.Sprite sprite, int xOffset, int yOffset)
        {
            Microsoft.DirectX.Direct3D.Texture textureToDraw;
            Microsoft.DirectX.Direct3D.ImageInformation imageInfo;

            int mouseX = location.X;
            int mouseY = location.Y;

            //check button status
            MouseState state = inputDevice.CurrentMouseState;
            byte[] buttons = state.GetMouseButtons();

            int index = 0;
            foreach (string artAsset in myArtAssets)
            {

                // The loaded check uses the back-art name even when the front art is then drawn.
                if (myAssets.isLoaded(artAsset) || drawTiles)
                {
                    // && binds tighter than ||, so type 1 overrides the whole hover test; the hit
                    // area is _width wide and 20 tall with inclusive bounds, and gives the same
                    // answer for all three pieces.
                    if ((mouseX >= (xOffset + _xPos))
                        && (mouseY >= (yOffset + _yPos))
                        && (mouseX <= (xOffset + _xPos + _width))
                        && (mouseY <= (yOffset + _yPos + myHeights[0]))
                        || (_type == 1))
                    {

                        textureToDraw = myAssets.getTexture(myArtAssets2[index]);
                        imageInfo = myAssets.getInfo(myArtAssets2[index]);
                    }

                    else
                    {
                        textureToDraw = myAssets.getTexture(artAsset);
                        imageInfo = myAssets.getInfo(artAsset);
                    }


                    if (imageInfo.Width < myWidths[index] || imageInfo.Height < myHeights[index])
                    {
                        DrawTile(textureToDraw, sprite, imageInfo, index, false, xOffset, yOffset);
                    }
                    else
                    {
                        // All pieces share the tab's y; only x varies by piece.
                        sprite.Draw(textureToDraw, new System.Drawing.Rectangle(0, 0, myWidths[index], myHeights[index]), new Vector3(0, 0, 0), new Vector3(_xPos + xPosition[index] + xOffset, _yPos + yOffset, 0), System.Drawing.Color.White);
                    }
                }
                index++;
            }
            textureToDraw = null;
        }

        /// <summary>
        /// Tiles piece index across its space, clipping the last column and row to the piece size;
        /// images need a positive width and height for the loops to advance.
        /// </summary>
        private void DrawTile(Microsoft.DirectX.Direct3D.Texture textureToDraw, Microsoft.DirectX.Direct3D.Sprite _mySprite, Microsoft.DirectX.Direct3D.ImageInformation info, int index, bool button, int xOffset, int yOffset)
        {
            int width = 0;
            int height = 0;

            int heightToDraw = myHeights[index];
            int widthToDraw = myWidths[index];
            float x = xPosition[index];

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
                    _mySprite.Draw(textureToDraw, new System.Drawing.Rectangle(0, 0, width, height), new Vector3(0, 0, 0), new Vector3(_xPos + x + i + xOffset, _yPos + j + yOffset, 0), System.Drawing.Color.White);
                }
            }
        }
    }
}
