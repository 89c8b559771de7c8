/*
 * Builds a small bag window from a background, a title bar, a 32 by 32 picture and a close button,
 * drawn in that order at the window's position.
 */
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX.DirectInput;
using Microsoft.Win32;
using System.Security.Cryptography;

namespace WindowsApplication1 {
	internal class bags {
		private int _xPos;
		private int _yPos;
		private Microsoft.DirectX.Direct3D.Sprite _mySprite;
		public Microsoft.DirectX.Direct3D.Sprite mySprite {set{ _mySprite = value;}}
		private string _bagName;
		
		private background myBackground;
		private titlebar myTitlebar;
		private simpleBackground myBagImage;
		private button myCloseButton;

		public bags(Microsoft.DirectX.Direct3D.Device parentDevice, string bagName, Microsoft.DirectX.DirectInput.Device parentInputDevice, int xPos, int yPos) {
			_xPos = xPos;
			_yPos = yPos;
			_bagName = bagName;
			myBackground = new background(197, 139, true, true, 27);
			myTitlebar = new titlebar(124, 36);
			// The bag name is passed on as the picture's art name, so a value such as bag1 picks
			// that entry of ArtAssets' list.
			myBagImage = new simpleBackground(_bagName, 32, 32, 57, 7);
			// 170 + 16 = 186 leaves the close button 11 pixels inside the 197-pixel background
			// width.
			myCloseButton = new button("titlebar_X_2", 16, 16, 170, 34, parentInputDevice);
		}

		public void DrawObject(ArtAssets myArtAssets, System.Drawing.Point mousePosition, bool drawTiles){
			myBackground.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
			myTitlebar.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
			myBagImage.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
			myCloseButton.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
		}
		public void write(Microsoft.DirectX.Direct3D.Font thisFont){
			thisFont.DrawText(_mySprite, "Bag", 468, 266 ,System.Drawing.Color.LightGoldenrodYellow);
		}
	}
}
