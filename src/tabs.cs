/*
 * Draws a tab as three pieces, left, middle and right, picking one of four art sets by type. While
 * the mouse lies inside the tab's rectangle it swaps to a hover set. The constructor sizes the
 * middle piece from the total width and moves the right piece to match. draw then walks the three
 * pieces, drawing each once cropped, or tiling it when its image is too small.
 */
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX.DirectInput;

namespace WindowsApplication1
{
	internal class tabs
	{
		private int _width;
		private int _xPos;
		private int _yPos;
		private int _type;
		/// <summary>
		/// Four art sets of left, middle and right pieces, chosen by _type: 1 selects the second
		/// set, 2 the third, 3 the fourth, and any other value this first one.
		/// </summary>
		private string[] myArtAssets = new string[] {"tab_tier1_middle_back_w", "tab_tier1_middle_back_n", "tab_tier1_middle_back_e"};
		private string[] myArtAssets2 = new string[] {"tab_tier1_middle_front_w", "tab_tier1_middle_front_n", "tab_tier1_middle_front_e"};
		private string[] myArtAssets3 = new string[] {"chat_tab_tier1_middle_back_w", "chat_tab_tier1_middle_back_n", "chat_tab_tier1_middle_back_e"};
		private string[] myArtAssets4 = new string[] {"chat_tab_tier1_middle_front_w", "chat_tab_tier1_middle_front_n", "chat_tab_tier1_middle_front_e"};
		/// <summary>
		/// Instance field initializers give every tab its own arrays, so the constructor's writes
		/// to myWidths and xPosition do not affect other tabs.
		/// </summary>
		private int[] myHeights = new int[] {28, 28, 28};
		private int[] myWidths = new int[] {12, 0, 16};
		private float[] xPosition = new float[] {0.0f, 12.0f, 160.0f};
		private Microsoft.DirectX.DirectInput.Device inputDevice;
		public tabs (int type, int width, int xPos, int yPos, Microsoft.DirectX.DirectInput.Device device)
		{
			this._width = width;
			this._xPos = xPos;
			this._yPos = yPos;
			this._type = type;
			this.inputDevice = device;
			// For a width of 116 the middle becomes 88 wide and the right piece starts at x 98,
			// with the left piece 12 wide at 0.
			this.myWidths[1] = width - 28;
			this.xPosition[2] = this.myWidths[1] + 10;
		}
		
		public void draw (ArtAssets myAssets, System.Drawing.Point location, bool drawTiles, Sprite sprite, int xOffset, int yOffset)
		{
			Microsoft.DirectX.Direct3D.Texture textureToDraw;
			ImageInformation _info;
			int _mouseX = location.X;
			int _mouseY = location.Y;
			string _artName = "";
			this.inputDevice.CurrentMouseState.GetMouseButtons();
			int index = 0;
			foreach (string s in this.myArtAssets) {
				if (this._type == 1) {
					_artName = this.myArtAssets2[index];
				} else if (this._type == 2) {
					_artName = this.myArtAssets3[index];
				} else if (this._type == 3) {
					_artName = this.myArtAssets4[index];
				} else {
					_artName = this.myArtAssets[index];
				}
				// The loaded check uses the type's normal art name, even though the hover branch
				// below may draw from a different set.
				if (myAssets.isLoaded (_artName) || drawTiles) {
					// The hit test includes all four edges and uses the whole tab width with the
					// first piece's height, 28.
					if (_mouseX >= xOffset + this._xPos && _mouseY >= yOffset + this._yPos && _mouseX <= xOffset + this._xPos + this._width && _mouseY <= yOffset + this._yPos + this.myHeights [0]) {
						// While hovered, types 0 and 1 show the second set and every other type
						// the fourth, so under the mouse types 0 and 1 look alike, as do 2 and 3.
						if (this._type == 0 || this._type == 1) {
							textureToDraw = myAssets.getTexture (this.myArtAssets2 [index]);
							_info = myAssets.getInfo (this.myArtAssets2 [index]);
						} else {
							textureToDraw = myAssets.getTexture (this.myArtAssets4 [index]);
							_info = myAssets.getInfo (this.myArtAssets4 [index]);
						}
					} else {
						if (this._type == 0) {
							textureToDraw = myAssets.getTexture (_artName);
							_info = myAssets.getInfo (_artName);
						} else if (this._type == 1) {
							textureToDraw = myAssets.getTexture (this.myArtAssets2 [index]);
							_info = myAssets.getInfo (this.myArtAssets2 [index]);
						} else if (this._type == 2) {
							textureToDraw = myAssets.getTexture (this.myArtAssets3 [index]);
							_info = myAssets.getInfo (this.myArtAssets3 [index]);
						} else {
							textureToDraw = myAssets.getTexture (this.myArtAssets4 [index]);
							_info = myAssets.getInfo (this.myArtAssets4 [index]);
						}
					}
					if (_info.Width < this.myWidths[index] || _info.Height < this.myHeights [index]) {
						DrawTile (textureToDraw, sprite, _info, index, false, xOffset, yOffset);
					} else {
						sprite.Draw (textureToDraw, new System.Drawing.Rectangle (0, 0, this.myWidths [index], this.myHeights [index]), new Vector3 (0, 0, 0), new Vector3 (this._xPos + this.xPosition [index] + xOffset, this._yPos + yOffset, 0), System.Drawing.Color.White);
					}
				}
				index = index + 1;
			}		
			textureToDraw = null;
		}
		/// <summary>
		/// Repeats the texture across the piece, clipping the last row and column to fit. For
		/// example, a 10x28 image on an 88x28 middle draws eight full tiles and one 8-wide tile.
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
					_mySprite.Draw(textureToDraw, new System.Drawing.Rectangle (0, 0, newWidth, newHeight), new Vector3(0,0,0), new Vector3(this._xPos + currentxPosition + x + xOffset, this._yPos + y + yOffset, 0), System.Drawing.Color.White);
				}
			}
		}
	}
}
