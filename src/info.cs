/*
 * Draws one thin background at the stored position, and through write a caption at a fixed screen
 * point. The sprite must be set through mySprite before either call.
 */
using System.Drawing;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX.DirectInput;

namespace WindowsApplication1
{
	internal class info
	{
		private int _xPos;
		private int _yPos;
		private Microsoft.DirectX.Direct3D.Sprite _mySprite;
		private thinBackground myBG;
		public Microsoft.DirectX.Direct3D.Sprite mySprite
		{
			set
			{
				this._mySprite = value;
			}
		}
		public info (Microsoft.DirectX.Direct3D.Device parentDevice, Microsoft.DirectX.DirectInput.Device parentInputDevice, int xPos, int yPos)
		{
			this._xPos = xPos;
			this._yPos = yPos;
			this.myBG = new thinBackground(219, 160);
		}
		public void DrawObject (ArtAssets myArtAssets, System.Drawing.Point mousePosition, bool drawTiles)
		{
			this.myBG.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
		}
		public void write(Microsoft.DirectX.Direct3D.Font thisFont)
		{
			// The caption reads MAIN MENU and is placed at 468, 266 regardless of _xPos and _yPos.
			thisFont.DrawText(this._mySprite, "MAIN MENU", 468, 266, System.Drawing.Color.LightGoldenrodYellow);
		}
	}
}
