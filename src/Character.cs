/*
 * Lays out a fixed-size panel from a background, a title bar, border lines, two rows of tabs and a
 * close button, each placed by coordinates relative to the panel's own position. DrawObject draws
 * the parts in a set order, later ones over earlier ones, and passes that position as the offset
 * every part adds to its own. mySprite must be set before DrawObject or write, since the parts
 * draw through it.
 */
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX.DirectInput;


namespace WindowsApplication1 {
	internal class Character {
		private int _xPos;
		private int _yPos;
		private Microsoft.DirectX.Direct3D.Sprite _mySprite;
		public Microsoft.DirectX.Direct3D.Sprite mySprite { set{ _mySprite = value;}}

		private background myBackground;
		private titlebar myTitlebar;
		private border myBorder1;
		private border myBorder2;
		private border myBorder3;
		private border myBorder4;
		private border myBorder5;
		private border myBorder6;
		private tabs myTab1;
		private tabs myTab2;
		private tabs myTab3;
		private tabs myTab4;
		private smallTab mySmallTab1;
		private smallTab mySmallTab2;
		private smallTab mySmallTab3;
		private button myCloseButton;

		#region Constructor

		public Character(Microsoft.DirectX.Direct3D.Device parentDevice, Microsoft.DirectX.DirectInput.Device parentInputDevice, int xPos, int yPos) {
			_xPos = xPos;
			_yPos = yPos;
			myBackground = new background(424, 471, false, true, 27);
			myTitlebar = new titlebar(250, 87);
			// The horizontal lines run 396 pixels from x 16 and end on column 411, where myBorder6
			// stands. The 392-pixel vertical lines from y 66 end on row 457, the lower of the two
			// rows myBorder4 covers from 456.
			myBorder1 = new border(396, 1, 16, 66);
			myBorder2 = new border(396, 1, 16, 336);
			myBorder3 = new border(396, 1, 16, 356);
			myBorder4 = new border(396, 2, 16, 456);
			myBorder5 = new border(1, 392, 16, 66);
			myBorder6 = new border(1, 392, 411, 66);
			// Each tab starts one pixel past the one before: 14 + 100 = 114, so the next is at
			// 115, and 115 + 87 = 202, so the next is at 203. Only the first tab of each row gets
			// 1 as its first argument.
			myTab1 = new tabs(1, 100, 14, 41, parentInputDevice);
			myTab2 = new tabs(0, 87, 115, 41, parentInputDevice);
			myTab3 = new tabs(0, 74, 203, 41, parentInputDevice);
			myTab4 = new tabs(0, 74, 278, 41, parentInputDevice);
			// Small tabs leave a four-pixel gap instead: 15 + 114 = 129, so the next is at 133,
			// and 133 + 73 = 206, so the next is at 210.
			mySmallTab1 = new smallTab(1, 114, 15, 456, parentInputDevice);
			mySmallTab2 = new smallTab(0, 73, 133, 456, parentInputDevice);
			mySmallTab3 = new smallTab(0, 89, 210, 456, parentInputDevice);
			myCloseButton = new button("titlebar_X_2", 16, 16, 398, 34, parentInputDevice);
		}
		#endregion
		#region DrawObject
		public void DrawObject(ArtAssets myArtAssets, System.Drawing.Point mousePosition, bool drawTiles){
			myBackground.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
			myBorder1.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
			myBorder2.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
			myBorder3.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
			myBorder4.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
			myBorder5.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
			myBorder6.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
			myTab1.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
			myTab2.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
			myTab3.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
			myTab4.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
			mySmallTab1.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
			mySmallTab2.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
			mySmallTab3.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
			// The title bar and close button are drawn last, over anything drawn earlier at the
			// same pixels.
			myTitlebar.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
			myCloseButton.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
		}
		#endregion
		#region write
		public void write(Microsoft.DirectX.Direct3D.Font thisFont){
			// The caption uses fixed screen coordinates, not _xPos and _yPos, so it does not
			// follow the panel.
			thisFont.DrawText(_mySprite, "CHARACTER", 468, 266 ,System.Drawing.Color.LightGoldenrodYellow);
		}
		#endregion
	}
}
