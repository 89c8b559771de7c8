/*
 * Declares a type whose constructor takes two devices and a position but keeps none of them and
 * does nothing.
 */
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX.DirectInput;

namespace WindowsApplication1
{
    internal class inanimate
    {
        public inanimate(Microsoft.DirectX.Direct3D.Device parentDevice, Microsoft.DirectX.DirectInput.Device parentInputDevice, int xPos, int yPos)
        {
        }
    }
}
