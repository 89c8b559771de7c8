// Stand-in for Managed DirectX (Microsoft.DirectX), which cannot be had here: only the members
// that the program calls.
namespace Microsoft.DirectX
{
    /// <summary>A point in three dimensions.</summary>
    public struct Vector3
    {
        public float X;
        public float Y;
        public float Z;

        public Vector3(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
