/*
 * Draws a straight line or bar of the panel_border art at a fixed place inside a panel. A texture
 * at least as large as the bar is drawn once, cropped to the bar's size from its top-left corner.
 * A smaller one is repeated by DrawTile.
 */
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX.DirectInput;

namespace WindowsApplication1 {
	internal class border {
		private int _height;
		private int _width;
		private int _xPos;
		private int _yPos;
		private string art = "panel_border";
		
		public border(int width, int height, int xPos, int yPos){
			_width = width;
			_height = height;
			_xPos = xPos;
			_yPos = yPos;
		}

		public void draw(ArtAssets myAssets, System.Drawing.Point location, bool drawTiles, Microsoft.DirectX.Direct3D.Sprite sprite, int xOffset, int yOffset) {
			Microsoft.DirectX.Direct3D.Texture myTexture;
			// Nothing is drawn when the skin supplied no border art, unless drawTiles asks for the
			// placeholder to be shown.
			if(myAssets.isLoaded(art) || drawTiles) {
				myTexture = myAssets.getTexture(art);
				Microsoft.DirectX.Direct3D.ImageInformation info = myAssets.getInfo(art);
				if(info.Width < _width || info.Height < _height){
					DrawTile(myTexture, sprite, info, 0, false, xOffset, yOffset);
				} else {
					sprite.Draw(myTexture, new Rectangle(0, 0, _width, _height), new Vector3(0, 0, 0), new Vector3(_xPos + xOffset, _yPos + yOffset, 0), Color.White);
				}
			}
			myTexture = null;
		}
		private void DrawTile(Microsoft.DirectX.Direct3D.Texture textureToDraw, Microsoft.DirectX.Direct3D.Sprite _mySprite, Microsoft.DirectX.Direct3D.ImageInformation info, int index, bool button, int xOffset, int yOffset){
			int myWidth = 0;
			int myHeight = 0;
			int maxHeight = _height;
			int maxWidth = _width;
			float this_xPos = _xPos;
			float this_yPos = _yPos;
			// Tiles step by the texture size, and the last column and row are cut to fit. For
			// example, a 396-wide bar over a 64-wide texture draws at 0, 64 and so on up to 384,
			// and the last tile is 12 pixels wide.
			for(int i = 0; i < maxHeight; i += info.Height){
				for(int j = 0; j < maxWidth; j += info.Width){
					if((j + info.Width) > maxWidth){
						myWidth = maxWidth - j;
					} else {
						myWidth = info.Width;
					}
					if((i + info.Height) > maxHeight){
						myHeight = maxHeight - i;
					} else {
						myHeight = info.Height;
					}

					_mySprite.Draw(textureToDraw, new Rectangle(0, 0, myWidth, myHeight), new Vector3(0, 0, 0), new Vector3(this_xPos + j + xOffset, this_yPos + i + yOffset, 0), Color.White);
				}
			}
		}
	}//End border
}//End namespace
