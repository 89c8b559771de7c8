/*
 * Builds an options panel from fixed-position widgets at construction. On each DrawObject call,
 * every widget draws itself relative to the panel's stored corner. All widgets share the caller's
 * art assets, mouse position and tile flag, plus the sprite set through mySprite, which must be
 * assigned before drawing. The text buttons and close button also receive the DirectInput device
 * passed in. The write method draws the panel caption separately with a font, at a fixed screen
 * spot that does not follow the panel position.
 */
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX.DirectInput;

namespace WindowsApplication1
{
	internal class Options
	{
		/// <summary>
		/// Screen corner of the panel. Every child widget's coordinates are offsets from it, passed
		/// as xOffset and yOffset at draw time.
		/// </summary>
		private int _xPos;
		private int _yPos;
		private Microsoft.DirectX.Direct3D.Sprite _mySprite;
		private background myBackground;
		private titlebar myTitlebar;
		private border myBorder1;
		private textButton myTextButton1;
		private textButton myTextButton2;
		private textButton myTextButton3;
		private textButton myTextButton4;
		private textButton myTextButton5;
		private textButton myTextButton6;
		private textButton myTextButton7;
		private textButton myTextButton8;
		private textButton myTextButton9;
		private textButton myTextButton10;
		private textButton myTextButton11;
		private textButton myTextButton12;
		private textButton myTextButton13;
		private textButton myTextButton14;
		private simpleBackground myDivider;
		private simpleBackground myDivider2;
		private button myCloseButton;
		private string[] myButtonNames = new string[] {"titlebar_X_2"};
		private string[] myButtonTypes = new string[] {"", "_mouseover", "_pressed"};
		private int[] myHeights = new int[] {36, 36, 36, 444, 444, 444, 36, 36, 36, 40, 40, 40};
		private int[] myWidths = new int[] {36, 504, 36, 36, 504, 36, 36, 504, 36, 35, 185, 30};
		private float[] myxPosition = new float[] {0.0f, 36.0f, 540.0f, 0.0f, 36.0f, 540.0f, 0.0f, 36.0f, 540.0f, 163f, 198f, 383F};
		private float[] myyPosition = new float[] {27.0f, 27.0f, 27.0f, 63.0f, 63.0f, 63.0f, 507.0f, 507.0f, 507.0f, 0.0f, 0.0f, 0.0f};
		/// <summary>
		/// Write-only. Both DrawObject and write use the stored sprite, so it has to be assigned
		/// before either is called.
		/// </summary>
		public Microsoft.DirectX.Direct3D.Sprite mySprite
		{
			set
			{
				this._mySprite = value;
			}
		}
		
		public Options(Microsoft.DirectX.Direct3D.Device parentDevice, Microsoft.DirectX.DirectInput.Device parentInputDevice, int xPos, int yPos)
		{
			this._xPos = xPos;
			this._yPos = yPos;
			this.myBackground = new background(575, 516, false, true, 27);
			this.myTitlebar = new titlebar(250, 163);
			this.myBorder1 = new border(2, 480, 432, 58);
			// Eleven text buttons stack in a column at x 439, mostly 25 pixels apart (93, 118,
			// 143). Two 35-pixel steps, 143 to 178 and 277 to 312, split them into groups of
			// three, five and three.
			this.myTextButton1 = new textButton(0, 127, 439, 93, parentInputDevice);
			this.myTextButton2 = new textButton(0, 127, 439, 118, parentInputDevice);
			this.myTextButton3 = new textButton(0, 127, 439, 143, parentInputDevice);
			this.myTextButton4 = new textButton(0, 127, 439, 178, parentInputDevice);
			this.myTextButton5 = new textButton(0, 127, 439, 203, parentInputDevice);
			this.myTextButton6 = new textButton(0, 127, 439, 228, parentInputDevice);
			this.myTextButton7 = new textButton(0, 127, 439, 253, parentInputDevice);
			this.myTextButton8 = new textButton(0, 127, 439, 277, parentInputDevice);
			this.myTextButton9 = new textButton(0, 127, 439, 312, parentInputDevice);
			this.myTextButton10 = new textButton(0, 127, 439, 337, parentInputDevice);
			this.myTextButton11 = new textButton(0, 127, 439, 362, parentInputDevice);
			// The last three buttons form a row at y 510. They are 129 wide and 131 apart (28,
			// 159, 290), which leaves a 2-pixel gap between neighbours.
			this.myTextButton12 = new textButton(0, 129, 28, 510, parentInputDevice);
			this.myTextButton13 = new textButton(0, 129, 159, 510, parentInputDevice);
			this.myTextButton14 = new textButton(0, 129, 290, 510, parentInputDevice);
			// Both dividers use the same art at the same size and x, differing only in y (61 and
			// 151).
			myDivider = new simpleBackground("options_panel_divider", 399, 27, 11, 61);
			myDivider2 = new simpleBackground("options_panel_divider", 399, 27, 11, 151);
			this.myCloseButton = new button("titlebar_X_2", 16, 16, 550, 34, parentInputDevice);
		}
		/// <summary>
		/// Calls are submitted back to front: background, border, titlebar, the fourteen buttons,
		/// the dividers, and finally the close button. Moving a line changes which piece is drawn
		/// over which where they overlap.
		/// </summary>
		public void DrawObject (ArtAssets myArtAssets, System.Drawing.Point mousePosition, bool drawTiles)
		{
			this.myBackground.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myBorder1.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myTitlebar.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myTextButton1.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myTextButton2.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myTextButton3.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myTextButton4.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myTextButton5.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myTextButton6.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myTextButton7.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myTextButton8.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myTextButton9.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myTextButton10.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myTextButton11.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myTextButton12.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myTextButton13.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myTextButton14.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myDivider.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myDivider2.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
			this.myCloseButton.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
		}
		/// <summary>
		/// The 468, 266 position is absolute screen space and ignores _xPos and _yPos, so moving
		/// the panel leaves the caption behind.
		/// </summary>
		public void write(Microsoft.DirectX.Direct3D.Font thisFont)
		{
			thisFont.DrawText(this._mySprite, "OPTIONS", 468, 266, System.Drawing.Color.LightGoldenrodYellow);
		}
	}
}
