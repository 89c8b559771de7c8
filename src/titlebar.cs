/*
 * Draws a three-piece title bar at a fixed x within its parent, using the parent's yOffset
 * directly with no y of its own. The constructor stretches the middle piece to fill the requested
 * width. draw crops or tiles each piece depending on whether its image covers the piece.
 */
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX.DirectInput;

namespace WindowsApplication1
{
	internal class titlebar
	{
		private int _width;
		private int _xPos;
		private string[] myArtAssets = new string[] {"base_box_titlebar_left", "base_box_titlebar_top", "base_box_titlebar_right"};
		private int[] myHeights = new int[] {42, 42, 42};
		/// <summary>
		/// The middle width of 0 and right-piece x of 160 are overwritten in the constructor.
		/// </summary>
		private int[] myWidths = new int[] {35, 0, 30};
		private float[] xPosition = new float[] {0.0f, 35.0f, 160.0f};
		public titlebar (int width, int xPos)
		{
			this._width = width;
			this._xPos = xPos;
			// End pieces of 35 and 30 leave width - 65 for the middle. A width of 250 gives a
			// 185-wide middle and the right piece at 220, ending exactly at 250.
			this.myWidths[1] = width - 65;
			this.xPosition[2] = this.myWidths[1] + 35;
		}
		public void draw (ArtAssets myAssets, System.Drawing.Point location, bool drawTiles, Sprite sprite, int xOffset, int yOffset) {
			Microsoft.DirectX.Direct3D.Texture textureToDraw;
			ImageInformation info;
			int index = 0;
			if (this.myArtAssets != null) {
				foreach (string s in this.myArtAssets) {
					if (myAssets.isLoaded (s) || drawTiles) {
						textureToDraw = myAssets.getTexture(s);
						info = myAssets.getInfo (s);
						if (info.Width < this.myWidths [index] || info.Height < this.myHeights [index]) {
							DrawTile (textureToDraw, sprite, info, index, false, xOffset, yOffset);
						} else {
							// Vertical position is yOffset alone, so the bar always sits at the
							// top of whatever offset the parent passes.
							sprite.Draw (textureToDraw, new System.Drawing.Rectangle (0, 0, this.myWidths [index], this.myHeights [index]), new Vector3 (0, 0, 0), new Vector3 (this._xPos + this.xPosition [index] + xOffset, yOffset, 0), System.Drawing.Color.White);
						}
					}
					index = index + 1;
				}
			}
			textureToDraw = null;
		}
		/// <summary>
		/// Tiles the piece, clipping the last row and column.
		/// </summary>
		private void DrawTile (Texture textureToDraw, Sprite _mySprite, ImageInformation info, int index, bool button, int xOffset, int yOffset) {
			int newWidth, newHeight;
			int currentHeight = this.myHeights [index];
			int currentWidth = this.myWidths [index];
			float currentxPosition = this.xPosition [index];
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
					_mySprite.Draw(textureToDraw, new System.Drawing.Rectangle (0, 0, newWidth, newHeight), new Vector3(0,0,0), new Vector3(this._xPos + currentxPosition + x + xOffset, y + yOffset, 0), System.Drawing.Color.White);
				}
			}
		}
	}
}
