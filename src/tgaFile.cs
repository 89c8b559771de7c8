using System;
using System.IO;
using Microsoft.DirectX.Direct3D;

namespace WindowsApplication1
{
    /// <summary>
    /// Reads the 18-byte Targa header itself, then has Direct3DX load the picture from the same
    /// path, so the file is opened twice.
    /// </summary>
    class tgaFile : IDisposable
    {
        
        #region Variables
        private byte identsize;          // size of ID field that follows 18 byte header (0 usually) 
        private byte colourmaptype;      // type of colour map 0=none, 1=has palette 
        private byte imagetype;          // type of image 0=none,1=indexed,2=rgb,3=grey,+8=rle packed 
        private short colourmapstart;     // first colour map entry in palette 
        private short colourmaplength;    // number of colours in palette 
        private byte colourmapbits;      // number of bits per palette entry 15,16,24, 32 
        private short xstart;             // image x origin 
        private short ystart;             // image y origin 
        private short width;              // image width in pixels 
        private short height;             // image height in pixels 
        private byte bits;               // image bits per pixel 16,24,32 
        private byte descriptor;         // image descriptor bits (vh flip bits) 

        private bool rleCompressed;
        private Texture thisTexture;
        private ImageInformation myImageInfo;
        #endregion

        #region Properties
        public bool isRLECompressed
        {
            get { return rleCompressed; }
        }

        public Texture texture
        {
            get { return thisTexture; }
        }

        public ImageInformation info
        {
            get { return myImageInfo; }
        }
        #endregion

        public void Dispose()
        {
        }

        private string   filename;
        private Device   myDevice;

        public tgaFile(string file, Device device)
        {
            myDevice = device;
            filename = file;

            FileStream tgaStream = new FileStream(file, FileMode.Open, FileAccess.Read);
            BinaryReader reader = new BinaryReader(tgaStream);
            
            try
            {
                // Read beginning header above
                tgaStream.Seek(0, SeekOrigin.Begin);
                // BinaryReader reads the 16-bit fields little-endian, which matches the Targa byte
                // order. The field order here must follow the header layout exactly.
                identsize = reader.ReadByte();             // size of ID field that follows 18 byte header (0 usually) 
                colourmaptype = reader.ReadByte();         // type of colour map 0=none, 1=has palette 
                imagetype = reader.ReadByte();             // type of image 0=none,1=indexed,2=rgb,3=grey,+8=rle packed 
            
                colourmapstart = reader.ReadInt16();        // first colour map entry in palette 
                colourmaplength = reader.ReadInt16();       // number of colours in palette 
                colourmapbits = reader.ReadByte();           // number of bits per palette entry 15,16,24,32 
            
                xstart = reader.ReadInt16();                // image x origin 
                ystart = reader.ReadInt16();                // image y origin 
                width = reader.ReadInt16();                 // image width in pixels 
                height = reader.ReadInt16();                // image height in pixels 
                bits = reader.ReadByte();                   // image bits per pixel 15,16,24,32 
                descriptor = reader.ReadByte();             // image descriptor bits (vh flip bits) 
            
                // Bit 8 of the image type marks run-length packing, so types 9, 10 and 11 set the
                // flag. For example, 10 is packed RGB.
                if ((imagetype & 8) == 8)
                {
                    rleCompressed = true;
                    loadRLE();
                }
                else
                {
                    rleCompressed = false;
                    loadTGA();
                }
            }
            finally
            {
                // Closing here releases the file before the caller uses the texture, and also
                // when reading the header or loading the picture throws. A missing file makes
                // the FileStream constructor throw before any field is set.
                reader.Close();             // Files closed after loading since .net may read in packets from disk into buffers
                tgaStream.Close();
            }
        }

        private void loadRLE()
        {
            myImageInfo = new ImageInformation();
            // The file's own pixel format is read first, so the texture keeps that format instead
            // of being converted.
            myImageInfo = TextureLoader.ImageInformationFromFile(filename);
            // Zero width, height and mip levels take the size from the file and build a full mip
            // chain. Pool.Managed lets the texture outlive a device reset. Filter.None avoids
            // resampling, and colour key 0 turns off keying.
            thisTexture = TextureLoader.FromFile(myDevice, filename, 0, 0, 0, Usage.None,
                                 myImageInfo.Format, Pool.Managed, Filter.None, Filter.None, 0);
        }

        private void loadTGA()
        {
            myImageInfo = new ImageInformation();
            myImageInfo = TextureLoader.ImageInformationFromFile(filename);
            thisTexture = TextureLoader.FromFile(myDevice, filename, 0, 0, 0, Usage.None,
                                 myImageInfo.Format, Pool.Managed, Filter.None, Filter.None, 0);
        }
    }
}
