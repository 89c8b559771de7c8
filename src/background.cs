/*
 * Draws a resizable framed box as a nine-piece grid: fixed 36-pixel corners, edges stretched along
 * one axis, and a center stretched both ways. The constructor turns the requested size into
 * per-piece sizes and positions, and draw walks the nine asset names in order, drawing each piece
 * directly or by tiling when its image is smaller than its space. Options swap the corner art for
 * plain versions and the center for a non-silver one.
 */
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX.DirectInput;

namespace WindowsApplication1
{
    /// <summary>
    /// The main UI background, with stone/silver borders.
    /// </summary>
    class background
    {
        //Variables
        private bool _noAdorn;
        private bool _silver;
        private int _height;
        private int _width;
        private int _yPos;

        //Art Assets - order matters, images are placed from upper left, to bottom right
        private string[] myArtAssets = { "box_silver_upper_left", "box_silver_upper", "box_silver_upper_right", "box_silver_side_left", "base_box_center_silver", "box_silver_side_right", "box_silver_bottom_left", "box_silver_bottom", "box_silver_lower_right" };
        /// <summary>
        /// Entries of 0, 160 and 214 are overwritten in the constructor from the requested size.
        /// </summary>
        private int[] myHeights = { 36, 36, 36, 0, 0, 0, 36, 36, 36 };
        private int[] myWidths = { 36, 0, 36, 36, 0, 36, 36, 0, 36 };
        private float[] xPosition = { 0, 36, 160, 0, 36, 160, 0, 36, 160 };
        private float[] yPosition = { 0, 0, 0, 36, 36, 36, 214, 214, 214 };


        /// <summary>
        /// Draws a bordered background
        /// </summary>
        /// <param name="width">Total width of background</param>
        /// <param name="height">Total height of background</param>
        /// <param name="silver">False for stone border, true for silver border</param>
        public background(int width, int height, bool noAdorn, bool silver, int yPos)
        {

            _width = width;
            _height = height;
            _noAdorn = noAdorn;
            _silver = silver;
            _yPos = yPos;

            //Alter art assets by options
            if (_noAdorn)
            {
                // Field initializers run per instance, so these swaps affect only this background.
                myArtAssets[0] = "box_silver_upper_left_noadorn";
                myArtAssets[2] = "box_silver_upper_right_noadorn";
                myArtAssets[6] = "box_silver_bottom_left_noadorn";
                myArtAssets[8] = "box_silver_lower_right_noadorn";
            }

            if (!_silver)
            {
                myArtAssets[4] = "base_box_center";
            }

            //Lotro style divisions, dependent on size of object
            myHeights[3] = _height - 72;
            myHeights[4] = _height - 72;
            myHeights[5] = _height - 72;
            myWidths[1] = _width - 72;
            myWidths[4] = _width - 72;
            myWidths[7] = _width - 72;

            xPosition[2] = myWidths[1] + 36;
            xPosition[5] = myWidths[1] + 36;
            xPosition[8] = myWidths[1] + 36;
            yPosition[6] = myHeights[3] + 36;
            yPosition[7] = myHeights[3] + 36;
            yPosition[8] = myHeights[3] + 36;
        }

        public void draw(ArtAssets myAssets, System.Drawing.Point location, bool drawTiles, Microsoft.DirectX.Direct3D.Sprite sprite, int xOffset, int yOffset)
        {
            Microsoft.DirectX.Direct3D.Texture textureToDraw;
            Microsoft.DirectX.Direct3D.ImageInformation imageInfo;

            int index = 0;
            if (myArtAssets != null)
            {
                foreach (string artAsset in myArtAssets)
                {

                    if (myAssets.isLoaded(artAsset) || drawTiles)
                    {
                        textureToDraw = myAssets.getTexture(artAsset);
                        imageInfo = myAssets.getInfo(artAsset);

                    // Tile when the image is smaller than the piece in either dimension; otherwise
                    // draw its top-left corner cropped to the piece size.
                    if (imageInfo.Width < myWidths[index] || imageInfo.Height < myHeights[index])
                    {
                        DrawTile(textureToDraw, sprite, imageInfo, index, false, xOffset, yOffset);
                    }
                    else
                    {
                        // The extra _yPos shifts the whole frame down within the offset given by
                        // the caller.
                        sprite.Draw(textureToDraw, new System.Drawing.Rectangle(0, 0, myWidths[index], myHeights[index]), new Vector3(0, 0, 0), new Vector3(xPosition[index] + xOffset, yPosition[index] + yOffset + _yPos, 0), System.Drawing.Color.White);
                    }
                    }
                    // Advances for skipped pieces too, keeping index aligned with the size and
                    // position arrays.
                    index++;
                }
            }
            textureToDraw = null;
        }
        /// <summary>
        /// Fills piece index with image copies row by row, clipping the last row and column; e.g. a
        /// 336-wide top edge with a 100-wide image draws columns at 0, 100 and 200 and a 36-wide
        /// one at 300.
        /// </summary>
        private void DrawTile(Microsoft.DirectX.Direct3D.Texture textureToDraw, Microsoft.DirectX.Direct3D.Sprite _mySprite, Microsoft.DirectX.Direct3D.ImageInformation info, int index, bool button, int xOffset, int yOffset)
        {
            int width = 0;
            int height = 0;

            int heightToDraw = myHeights[index];
            int widthToDraw = myWidths[index];
            float x = xPosition[index];
            float y = yPosition[index];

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
                    // Uses the same _yPos shift as the direct draw, so tiled and untiled pieces
                    // line up.
                    _mySprite.Draw(textureToDraw, new System.Drawing.Rectangle(0, 0, width, height), new Vector3(0, 0, 0), new Vector3(x + i + xOffset, y + j + yOffset + _yPos, 0), System.Drawing.Color.White);
                }
            }
        }
    }
}
