/*
 * Lays out the mail panel from a background, a translucent area framed by four one-pixel lines, a
 * title bar, two text buttons, four stacked mail rows and a close button, all placed relative to
 * the panel position. DrawObject paints them in that order, so the rows are drawn over the
 * translucent area and the close button over everything. mySprite must be set first.
 */
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX.DirectInput;

namespace WindowsApplication1 {	
	internal class Mail {
		private int _xPos;
		private int _yPos;
		private Microsoft.DirectX.Direct3D.Sprite _mySprite;
		public Microsoft.DirectX.Direct3D.Sprite mySprite { set{ _mySprite = value;}}

		private background myBackground;
		private translucent myTranslucent;
		private titlebar myTitlebar;
		private border myBorder1;
		private border myBorder2;
		private border myBorder3;
		private border myBorder4;
		private textButton myTextButton1;
		private textButton myTextButton2;
		private simpleBackground mySBG1;
		private simpleBackground mySBG2;
		private simpleBackground mySBG3;
		private simpleBackground mySBG4;
		private button myCloseButton;


		public Mail(Microsoft.DirectX.Direct3D.Device parentDevice, Microsoft.DirectX.DirectInput.Device parentInputDevice, int xPos, int yPos) {
			_xPos = xPos;
			_yPos = yPos;
			myBackground = new background(468, 254, false, true, 27);
			// The translucent area at 11,50 sits one pixel inside the frame built below. The
			// frame's lines start at 10,49 and end on column 449 and row 248 (10 + 440 - 1 and 49
			// + 200 - 1).
			myTranslucent = new translucent(438, 198, 11, 50);
			myTitlebar = new titlebar(250, 108);
			myBorder1 = new border(440, 1, 10, 49);
			myBorder2 = new border(440, 1, 10, 248);
			myBorder3 = new border(1, 200, 10, 49);
			myBorder4 = new border(1, 200, 449, 49);
			// A first argument of 0 selects the plain normal, mouseover and pressed art in
			// textButton. Widths 109 and 123 give middle pieces of 69 and 83 pixels.
			myTextButton1 = new textButton(0, 109, 118, 254, parentInputDevice);
			myTextButton2 = new textButton(0, 123, 238, 254, parentInputDevice);
			// Each row is 45 pixels tall and starts 45 below the last one (51, 96, 141, 186), so
			// the four rows touch, each showing one of the mail row art names.
			mySBG1 = new simpleBackground("blue_mail_select_normal", 435, 45, 13, 51);
			mySBG2 = new simpleBackground("blue_mail_select_highlight", 435, 45, 13, 96);
			mySBG3 = new simpleBackground("blue_mail_select_highlight_active", 435, 45, 13, 141);
			mySBG4 = new simpleBackground("blue_mail_select_highlight_active_admin", 435, 45, 13, 186);
			myCloseButton = new button("titlebar_X_2", 16, 16, 446, 34, parentInputDevice);
		}

		public void DrawObject(ArtAssets myArtAssets, System.Drawing.Point mousePosition, bool drawTiles){
			myBackground.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
			myTranslucent.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
			myBorder1.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
			myBorder2.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
			myBorder3.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
			myBorder4.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
			myTitlebar.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
			
			myTextButton1.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
			myTextButton2.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);

			mySBG1.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
			mySBG2.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
			mySBG3.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
			mySBG4.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);

			myCloseButton.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
		}

		public void write(Microsoft.DirectX.Direct3D.Font thisFont){
			thisFont.DrawText(_mySprite, "MAIL", 468, 266 ,System.Drawing.Color.LightGoldenrodYellow);
		}
	}
}
