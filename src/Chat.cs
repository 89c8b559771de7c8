/*
 * Builds the chat panel from three tabs and two simpleBackground pieces, each positioned relative
 * to a panel origin given at construction. DrawObject hands every piece the same sprite, mouse
 * position and origin offset, so moving the panel only needs a new xPos and yPos. The sprite
 * arrives through the set-only mySprite property and must be assigned before DrawObject or write
 * run.
 */
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX.DirectInput;

namespace WindowsApplication1
{
    /// <summary>
    /// The Chat UI object, fully composed.
    /// </summary>
    class Chat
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
        private tabs myTab1;
        private tabs myTab2;
        private tabs myTab3;
        private simpleBackground myUnread;
        private simpleBackground myChatBack;

        public Chat(Microsoft.DirectX.Direct3D.Device parentDevice, Microsoft.DirectX.DirectInput.Device parentInputDevice, int xPos, int yPos)
        {
            _xPos = xPos;
            _yPos = yPos;
            // Child coordinates are relative to the panel origin; the origin is added at draw time
            // through the offset arguments.
            myTab1 = new tabs(3, 94, 0, 0, parentInputDevice);
            myTab2 = new tabs(2, 94, 99, 0, parentInputDevice);
            myTab3 = new tabs(2, 94, 199, 0, parentInputDevice);
            myUnread = new simpleBackground("chat_unread_overlay", 16, 16, 67, 7);
            myChatBack = new simpleBackground("chat_back", 200, 32, 47, 123);
        }

        public void DrawObject(ArtAssets myArtAssets, System.Drawing.Point mousePosition, bool drawTiles)
        {

            myTab1.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            myTab2.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            myTab3.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            myUnread.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
            myChatBack.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
        }

        public void write(Microsoft.DirectX.Direct3D.Font thisFont)
        {
            // Text goes to fixed screen coordinates (468, 266) and is not shifted by _xPos or
            // _yPos.
            thisFont.DrawText(_mySprite, "CHAT", 468, 266, System.Drawing.Color.LightGoldenrodYellow);
        }


    }
}
