/*
 * Builds a tooltip from a single thinBackground drawn at the origin given at construction; write
 * prints its label at fixed screen coordinates rather than relative to that origin. mySprite must
 * be assigned before either method runs.
 */
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX.DirectInput;

namespace WindowsApplication1
{
    /// <summary>
    /// The tooltip UI object, fully composed.
    /// </summary>
    class tooltip
    {
        //Fields and properties
        private int _xPos;
        private int _yPos;

        private Microsoft.DirectX.Direct3D.Sprite _mySprite;
        public Microsoft.DirectX.Direct3D.Sprite mySprite
        {
            set { _mySprite = value; }
        }

        //UI objects
        private thinBackground myBG;

        public tooltip(Microsoft.DirectX.Direct3D.Device parentDevice, Microsoft.DirectX.DirectInput.Device parentInputDevice, int xPos, int yPos)
        {
            _xPos = xPos;
            _yPos = yPos;
            // Sized 100 by 20 regardless of the text later written.
            myBG = new thinBackground(100, 20);
        }

        public void DrawObject(ArtAssets myArtAssets, System.Drawing.Point mousePosition, bool drawTiles)
        {
            myBG.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
        }

        public void write(Microsoft.DirectX.Direct3D.Font thisFont)
        {
            thisFont.DrawText(_mySprite, "TOOLTIP", 468, 266, System.Drawing.Color.LightGoldenrodYellow);
        }
    }
}
