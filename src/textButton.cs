/*
 * Draws a resizable button from three pieces: a left cap, a stretched middle and a right cap. For
 * each piece it picks the art that matches the button's type and the mouse. Type 2 always uses
 * ghosted art, type 1 the highlighted set and any other value the plain set. Hovering gives
 * mouseover art, and hovering with the left button held gives pressed art.
 */
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX.DirectInput;

namespace WindowsApplication1 {
	internal class textButton {
		private int _width;
		private int _xPos;
		private int _yPos;
		private int _type;
		private Microsoft.DirectX.DirectInput.Device inputDevice;

		/// <summary>
		/// These array fields are created per instance, so the constructor can change widths and
		/// positions here without affecting other buttons.
		/// </summary>
		private string[] myArtAssets = new string[]{ "textbutton_left", "textbutton_mid", "textbutton_right" };
		private int[] myHeights = new int[]{20, 20, 20};
		private int[] myWidths = new int[]{20, 0, 20};
		private float[] xPosition = new float[]{0, 20, 160};
		
		public textButton(int type, int width, int xPos, int yPos, Microsoft.DirectX.DirectInput.Device device){
			_width = width;
			_xPos = xPos;
			_yPos = yPos;
			_type = type;
			inputDevice = device;
			// The caps take 20 pixels each, so width 109 gives a 69-pixel middle and puts the
			// right cap at 89, ending at 109.
			myWidths[1] = width - 40;
			xPosition[2] = myWidths[1] + 20;
		}
		public void draw(ArtAssets myAssets, System.Drawing.Point location, bool drawTiles, Microsoft.DirectX.Direct3D.Sprite sprite, int xOffset, int yOffset) {
			Microsoft.DirectX.Direct3D.Texture myTexture;
			Microsoft.DirectX.Direct3D.ImageInformation info;
			int mouseX = location.X;
			int mouseY = location.Y;
			MouseState myState = inputDevice.CurrentMouseState;
			byte[] buttons = myState.GetMouseButtons();
			int i = 0;
			string art;
			foreach(string item in myArtAssets) {
				art = "";
				if(_type == 2){
					art = item + "_ghosted";
				} else {
					// The hit box spans the whole width and the first piece's height, bounds
					// included, and it is tested again for each piece.
					if((mouseX >= (xOffset + _xPos)) && (mouseY >= yOffset + _yPos) && (mouseX <= (xOffset + _xPos + _width)) && (mouseY <= (yOffset + _yPos + myHeights[0]))){
						if(_type == 1){
							if(buttons[0] != 0){
								art = item + "_highlighted_pressed";
							} else {
								art = item + "_highlighted_mouseover";
							}
						} else {
							if(buttons[0] != 0){
								art = item + "_pressed";
							} else {
								art = item + "_mouseover";
							}
						}
					} else {
						if(_type == 1){
							art = item + "_highlighted_normal";
						} else {
							art = item + "_normal";
						}
					}//endif
				}//Endif
				// Every name built above appears in ArtAssets' list, which isLoaded and getInfo
				// need.
				myTexture = myAssets.getTexture(art);
				info = myAssets.getInfo(art);
				if(myAssets.isLoaded(art) || drawTiles){
					if(info.Width < myWidths[i] || info.Height < myHeights[i]){
						DrawTile(myTexture, sprite, info, i, false, xOffset, yOffset);
					} else {
						sprite.Draw(myTexture, new Rectangle(0, 0, myWidths[i], myHeights[i]), new Vector3(0, 0, 0), new Vector3(_xPos + xPosition[i] + xOffset, _yPos + yOffset, 0), Color.White);
					}
				}
				i += 1;
			}
			myTexture = null;
		}
		private void DrawTile(Microsoft.DirectX.Direct3D.Texture textureToDraw, Microsoft.DirectX.Direct3D.Sprite _mySprite, Microsoft.DirectX.Direct3D.ImageInformation info, int index, bool button, int xOffset, int yOffset){
			int myWidth = 0;
			int myHeight = 0;
			int maxHeight = myHeights[index];
			int maxWidth = myWidths[index];
			float this_xPos = xPosition[index];
			// Tiles the piece the same way border does, starting from the piece's own x offset
			// within the button.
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

					_mySprite.Draw(textureToDraw, new Rectangle(0, 0, myWidth, myHeight), new Vector3(0, 0, 0), new Vector3(_xPos + this_xPos + j + xOffset, _yPos + i + yOffset, 0), Color.White);
				}
			}
		}
	}
}
