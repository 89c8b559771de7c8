/*
 * Draws a panel of nine pieces: four 19-pixel corners, four edges three pixels thick and a centre.
 * The constructor sizes the stretched pieces and places the right and bottom ones from the
 * requested width and height. draw then shows each piece once or tiles it, and skips pieces the
 * skin did not supply unless drawTiles is set.
 */
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX.DirectInput;



namespace WindowsApplication1 {
	internal class thinBackground {
		private int _height;
		private int _width;
		private int _yPos;
		/// <summary>
		/// The centre comes last, so it is drawn over the parts of the corners and edges it
		/// overlaps from 3,3 inward.
		/// </summary>
		private string[] myArtAssets = new string[]{ "basepanel_topleft", "basepanel_topmid", "basepanel_bottomright", "basepanel_midleft", "basepanel_midright", "basepanel_bottomleft", "basepanel_bottommid","basepanel_topright", "base_box_center_silver"};
		private int[] myHeights = new int[]{19, 3, 19, 0, 0, 19, 3, 19,0};
		private int[] myWidths = new int[]{19, 0, 19, 3, 3, 19, 0, 19, 0};
		private float[] xPosition = new float[]{0, 19, 160, 0, 160, 0, 19, 160, 3};
		private float[] yPosition = new float[]{0, 0, 214, 19, 19, 214, 214, 0, 3};
		
		/// <summary>
		/// For width 200 and height 100, the top and bottom edges are 162 wide and the right
		/// corners start at x 181. The right edge is at 197, the bottom corners at y 81 and the
		/// bottom edge at 97. The centre is 194 by 94 at 3,3.
		/// </summary>
		public thinBackground(int width, int height){
			_width = width;
			_height = height;
			myHeights[3] = _height - 38;
			myHeights[4] = _height - 38;
			myHeights[8] = _height - 6;
			myWidths[1] = _width - 38;
			myWidths[6] = _width - 38;
			myWidths[8] = _width - 6;
			xPosition[2] = myWidths[1] + 19;
			xPosition[4] = myWidths[1] + 19 + 16;
			xPosition[7] = myWidths[1] + 19;
			yPosition[5] = myHeights[3] + 19;
			yPosition[6] = myHeights[3] + 19 + 16;
			yPosition[2] = myHeights[3] + 19;
		}
		public void draw(ArtAssets myAssets, System.Drawing.Point location, bool drawTiles, Microsoft.DirectX.Direct3D.Sprite sprite, int xOffset, int yOffset) {
			Microsoft.DirectX.Direct3D.Texture myTexture;
			Microsoft.DirectX.Direct3D.ImageInformation info;
			int i = 0;
			if(myArtAssets != null) {
				foreach(string art in myArtAssets) {
					if (myAssets.isLoaded(art) || drawTiles){
						myTexture = myAssets.getTexture(art);
						info = myAssets.getInfo(art);
						// A negative size, such as the side edges get from a height under 38, goes
						// to DrawTile. Its loops then never run, so that piece is left out.
						if(info.Width < myWidths[i] || info.Height < myHeights[i] || myWidths[i] < 0 || myHeights[i] < 0){
							DrawTile(myTexture, sprite, info, i, false, xOffset, yOffset);
						} else {
							sprite.Draw(myTexture, new Rectangle(0, 0, myWidths[i], myHeights[i]), new Vector3(0, 0, 0), new Vector3(xPosition[i] + xOffset, yPosition[i] + yOffset + _yPos, 0), Color.White);
						}
					}
					i += 1;
				}
			}
			myTexture = null;
		}
		private void DrawTile(Microsoft.DirectX.Direct3D.Texture textureToDraw, Microsoft.DirectX.Direct3D.Sprite _mySprite, Microsoft.DirectX.Direct3D.ImageInformation info, int index, bool button, int xOffset, int yOffset){
			int myWidth = 0;
			int myHeight = 0;
			int maxHeight = myHeights[index];
			int maxWidth = myWidths[index];
			float this_xPos = xPosition[index];
			float this_yPos = yPosition[index];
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

					_mySprite.Draw(textureToDraw, new Rectangle(0, 0, myWidth, myHeight), new Vector3(0, 0, 0), new Vector3(this_xPos + j + xOffset, this_yPos + i + yOffset  + _yPos, 0), Color.White);
				}
			}
		}
	}
}
