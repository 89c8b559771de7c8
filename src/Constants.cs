/*
 * Holds compile-time constants for the UI art: an asset count and two image file names.
 */
namespace WindowsApplication1
{
    // -- Constants global to whole solution ----------------------
    public static class Constants
    {   
        #region UI Images
        /// <summary>
        /// As a const, this value is copied into calling code when that code compiles.
        /// </summary>
        public const int NUM_ART_ASSETS = 184;
        public const string DEFAULT_IMAGE = "yuk.tga";
        public const string TRANSPARENT_IMAGE = "transparent.tga";
        #endregion

    }
}
