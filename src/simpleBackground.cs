/*
 * Draws one named image over a width-by-height rectangle at its own offset plus the caller's
 * offset. When the image covers the rectangle it is drawn once, cropped from its top-left corner.
 * When it is smaller in either direction it is tiled instead.
 */
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX.DirectInput;

namespace WindowsApplication1
{
	internal class simpleBackground
	{
		private int _height;
		private int _width;
		private int _xPos;
		private int _yPos;
		private string art = "";
		public simpleBackground (string name, int width, int height, int xPos, int yPos)
        {
			this._width = width;
			this._height = height;
			this._xPos = xPos;
			this._yPos = yPos;
			this.art = name;
		}
		public void draw (ArtAssets myAssets, System.Drawing.Point location, bool drawTiles, Sprite sprite, int xOffset, int yOffset) {
			Microsoft.DirectX.Direct3D.Texture textureToDraw;
			// Nothing is drawn when the art is not loaded, unless drawTiles forces the attempt.
			if (myAssets.isLoaded (this.art) || drawTiles) {
				textureToDraw = myAssets.getTexture(this.art);
				ImageInformation info = myAssets.getInfo (this.art);
				// Tiling is chosen when either dimension falls short. A 300x50 image over 236x236
				// tiles even though it is wider, giving one column clipped to 236 wide and five
				// rows, the last 36 tall.
				if (info.Width < this._width || info.Height < this._height) {
					DrawTile (textureToDraw, sprite, info, 0, false, xOffset, yOffset);
				} else {
					sprite.Draw (textureToDraw, new System.Drawing.Rectangle (0, 0, this._width, this._height), new Vector3 (0, 0, 0), new Vector3 (this._xPos + xOffset, this._yPos + yOffset, 0), System.Drawing.Color.White);
				}
			}
			// Clears only the local reference; the texture itself is not disposed here.
			textureToDraw = null;
		}
		/// <summary>
		/// Tiles the image over width by height from the top-left, clipping the last tile.
		/// </summary>
		private void DrawTile (Texture textureToDraw, Sprite _mySprite, ImageInformation info, int index, bool button, int xOffset, int yOffset) {
			int newWidth, newHeight;
			int currentHeight = this._height;
			int currentWidth = this._width;
			float currentxPosition = this._xPos;
			float currentyPosition = this._yPos;
			// Example: a 100x100 image over 236x236 draws a 3x3 grid at 0, 100 and 200 on each
			// axis, with the last row and column cut to 36.
			for (int y = 0; y < currentHeight; y += info.Height) {
				for (int x = 0; x < currentWidth; x += info.Width) {
					if (x + info.Width > currentWidth) {
						newWidth = currentWidth - x;
					} else {
						newWidth = info.Width;
					}
					if (y + info.Height > currentHeight) {
						newHeight = currentHeight - y;
					} else {
						newHeight = info.Height;
					}
					_mySprite.Draw(textureToDraw, new System.Drawing.Rectangle (0, 0, newWidth, newHeight), new Vector3(0,0,0), new Vector3(currentxPosition + x + xOffset, currentyPosition + y + yOffset, 0), System.Drawing.Color.White);
				}
			}
		}
	}
}
