/*
 * Loads the embedded minimap bitmap into a Direct3D texture once at construction. Each DrawObject
 * call then paints a 170x170 region of that texture and a 236x236 frame image at the stored screen
 * position. The sprite comes separately through the mySprite setter and must be set before
 * drawing.
 */
using System.Drawing;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX.DirectInput;

namespace WindowsApplication1
{
	internal class MiniMap
	{
		private int _xPos;
		private int _yPos;
		private Microsoft.DirectX.Direct3D.Sprite _mySprite;
        private simpleBackground myBG;
        private Bitmap myMap;
        private Microsoft.DirectX.Direct3D.Texture myTexture;
        private Microsoft.DirectX.Direct3D.Device _device;
        public Microsoft.DirectX.Direct3D.Sprite mySprite
		{
			set
			{
				this._mySprite = value;
			}
		}
		public MiniMap (Microsoft.DirectX.Direct3D.Device parentDevice, Microsoft.DirectX.DirectInput.Device parentInputDevice, int xPos, int yPos)
		{
			this._xPos = xPos;
			this._yPos = yPos;
			this._device = parentDevice;
			this.myMap = WindowsApplication1.Properties.Resources.minimap;
            // Pool.Managed lets Direct3D keep its own copy of the texture, so it survives a device
            // reset without being rebuilt here.
            this.myTexture = Microsoft.DirectX.Direct3D.Texture.FromBitmap(this._device, this.myMap, Usage.None, Pool.Managed);
            this.myBG = new simpleBackground("no_hope_no_dread", 236, 236, 0, 0);
		}
        public void DrawObject(ArtAssets myArtAssets, System.Drawing.Point mousePosition, bool drawTiles)
        {
			// The 33-pixel inset centers the 170-pixel map inside the 236-pixel frame: (236 - 170)
			// / 2 = 33 on each side.
			this._mySprite.Draw(this.myTexture, new System.Drawing.Rectangle(0, 0, 170, 170), new Vector3(0, 0, 0), new Vector3(this._xPos + 33, this._yPos + 33, 0), System.Drawing.Color.White);
			this.myBG.draw(myArtAssets, mousePosition, drawTiles, this._mySprite, this._xPos, this._yPos);
        }
    }
}
