/*
 * Builds a social panel at fixed offsets set in the constructor. It is made of a background, two
 * translucent fills, two copies of the Who_MyOptions_BG image, twenty-four border pieces, four
 * large tabs, two small tabs, three text buttons, a titlebar and a close button. DrawObject
 * forwards the shared art assets, mouse position, tile flag and sprite to every widget along with
 * the panel's corner, so the whole layout moves with _xPos and _yPos. The sprite comes from the
 * mySprite setter and has to be set first. write draws a caption at a fixed screen point.
 */
using System.Drawing;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX.DirectInput;

namespace WindowsApplication1
{
	internal class Social
	{
		/// <summary>
		/// Panel corner in screen space, added to every child offset during drawing.
		/// </summary>
		private int _xPos;
		private int _yPos;
		private Microsoft.DirectX.Direct3D.Sprite _mySprite;
		private background myBackground;
		private translucent myTranslucent;
		private translucent myTranslucent2;
		private simpleBackground myWhoBG;
		private simpleBackground myWhoBG2;
		private titlebar myTitlebar;
		private button myCloseButton;
		private border myBorder1;
		private border myBorder2;
		private border myBorder3;
		private border myBorder4;
		private border myBorder5;
		private border myBorder6;
		private border myBorder7;
		private border myBorder8;
		private border myBorder9;
		private border myBorder10;
		private border myBorder11;
		private border myBorder12;
		private border myBorder13;
		private border myBorder14;
		private border myBorder15;
		private border myBorder16;
		private border myBorder17;
		private border myBorder18;
		private border myBorder19;
		private border myBorder20;
		private border myBorder21;
		private border myBorder22;
		private border myBorder23;
		private border myBorder24;
		private tabs myTab1;
		private tabs myTab2;
		private tabs myTab3;
		private tabs myTab4;
		private smallTab mySmallTab1;
		private smallTab mySmallTab2;
		private textButton myTextButton1;
		private textButton myTextButton2;
		private textButton myTextButton3;

		/// <summary>
		/// Write-only. DrawObject and write both read the stored sprite, so it must be assigned
		/// before either runs.
		/// </summary>
		public Microsoft.DirectX.Direct3D.Sprite mySprite
		{
			set
			{
				this._mySprite = value;
			}
		}
		
		public Social(Microsoft.DirectX.Direct3D.Device parentDevice, Microsoft.DirectX.DirectInput.Device parentInputDevice, int xPos, int yPos)
		{
			this._xPos = xPos;
			this._yPos = yPos;
			this.myBackground = new background(585, 553, false, true, 27);
			// The two translucent fills nest. The second, 542x258 at (18,237), lies inside the
			// first, 563x470 at (11,71), because 18 + 542 = 560 and 237 + 258 = 495 stay below 11
			// + 563 = 574 and 71 + 470 = 541.
			this.myTranslucent = new translucent(563, 470, 11, 71);
			this.myTranslucent2 = new translucent(542, 258, 18, 237);
			// Two 275x150 copies of the same art sit side by side. The second starts at x 289 = 14
			// + 275, so they meet with no gap.
			this.myWhoBG = new simpleBackground("Who_MyOptions_BG", 275, 150, 14, 70);
			this.myWhoBG2 = new simpleBackground("Who_MyOptions_BG", 275, 150, 289, 70);
			this.myTitlebar = new titlebar(250, 168);
			this.myCloseButton = new button("titlebar_X_2", 16, 16, 560, 34, parentInputDevice);
			// Borders 1 to 8 use spans and corners one pixel outside the two translucent fills.
			// Borders 1, 2, 5 and 6 span 565 by 472 from (10,70), two more than the 563x470 fill
			// at (11,71). Borders 3, 4, 7 and 8 do the same around the 542x258 fill, from (17,236)
			// with spans 544 and 260.
			this.myBorder1 = new border(565, 1, 10, 70);
			this.myBorder2 = new border(565, 1, 10, 541);
			this.myBorder3 = new border(544, 1, 17, 236);
			this.myBorder4 = new border(544, 1, 17, 495);
			this.myBorder5 = new border(1, 472, 10, 70);
			this.myBorder6 = new border(1, 472, 574, 70);
			this.myBorder7 = new border(1, 260, 17, 236);
			this.myBorder8 = new border(1, 260, 560, 236);
			// Borders 9 to 24 make four smaller boxes in the same pattern: 188 by 35 at (24,169),
			// two 40 by 28 at x 396 and 461 on y 147, and 203 by 20 at (343,191).
			this.myBorder9 = new border(1, 35, 24, 169);
			this.myBorder10 = new border(1, 35, 211, 169);
			this.myBorder11 = new border(188, 1, 24, 169);
			this.myBorder12 = new border(188, 1, 24, 203);
			this.myBorder13 = new border(1, 28, 396, 147);
			this.myBorder14 = new border(1, 28, 435, 147);
			this.myBorder15 = new border(40, 1, 396, 147);
			this.myBorder16 = new border(40, 1, 396, 174);
			this.myBorder17 = new border(1, 28, 461, 147);
			this.myBorder18 = new border(1, 28, 500, 147);
			this.myBorder19 = new border(40, 1, 461, 147);
			this.myBorder20 = new border(40, 1, 461, 174);
			this.myBorder21 = new border(1, 20, 343, 191);
			this.myBorder22 = new border(1, 20, 545, 191);
			this.myBorder23 = new border(203, 1, 343, 191);
			this.myBorder24 = new border(203, 1, 343, 210);
			// Only the first tab is type 1, which always draws the front art set. The other three
			// are type 0 and switch to that set only while the mouse is over them. All four are
			// 116 wide, at x 8, 126, 243 and 360.
			this.myTab1 = new tabs(1, 116, 8, 45, parentInputDevice);
			this.myTab2 = new tabs(0, 116, 126, 45, parentInputDevice);
			this.myTab3 = new tabs(0, 116, 243, 45, parentInputDevice);
			this.myTab4 = new tabs(0, 116, 360, 45, parentInputDevice);
			// The two small tabs share y 541. They are 100 and 159 wide, starting at x 9 and 110.
			this.mySmallTab1 = new smallTab(1, 100, 9, 541, parentInputDevice);
			this.mySmallTab2 = new smallTab(0, 159, 110, 541, parentInputDevice);
			this.myTextButton1 = new textButton(0, 66, 215, 177, parentInputDevice);
			this.myTextButton2 = new textButton(2, 88, 368, 517, parentInputDevice);
			this.myTextButton3 = new textButton(2, 88, 472, 517, parentInputDevice);
		}
		/// <summary>
		/// Order sets layering: the fills and the two option images go first, then every border,
		/// then the tabs, the titlebar, the text buttons and last the close button. The titlebar is
		/// drawn after the tabs even though it is built before them.
		/// </summary>
		public void DrawObject (ArtAssets myArtAssets, System.Drawing.Point mousePosition, bool drawTiles)
		{
			this.myBackground.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myTranslucent.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myTranslucent2.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myWhoBG.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myWhoBG2.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myBorder1.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myBorder2.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myBorder3.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myBorder4.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myBorder5.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myBorder6.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myBorder7.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myBorder8.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myBorder9.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myBorder10.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myBorder11.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myBorder12.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myBorder13.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myBorder14.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myBorder15.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myBorder16.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myBorder17.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myBorder18.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myBorder19.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myBorder20.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myBorder21.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myBorder22.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myBorder23.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myBorder24.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myTab1.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myTab2.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myTab3.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myTab4.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.mySmallTab1.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.mySmallTab2.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myTitlebar.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myTextButton1.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myTextButton2.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myTextButton3.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myCloseButton.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
		}
		/// <summary>
		/// The caption goes to the fixed screen point 468, 266, the same point Options uses, and
		/// does not shift with the panel.
		/// </summary>
		public void write(Microsoft.DirectX.Direct3D.Font thisFont)
		{
			thisFont.DrawText(this._mySprite, "SOCIAL", 468, 266, System.Drawing.Color.LightGoldenrodYellow);
		}
	}
}
