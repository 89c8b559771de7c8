// Stand-in for Managed DirectX's Direct3D, which cannot be had here: it draws with
// System.Drawing into the control that the device was made on, and decodes picture files with
// Pfim. Only the members that the program calls.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Microsoft.DirectX.Direct3D
{
    public enum DeviceType { Hardware }
    public enum CreateFlags { SoftwareVertexProcessing }
    public enum SwapEffect { Discard }
    public enum ClearFlags { Target = 1 }
    [Flags] public enum SpriteFlags { None = 0, AlphaBlend = 1 }
    public enum Usage { None }
    public enum Pool { Managed }
    public enum Filter { None }
    public enum Format { R8G8B8, A8R8G8B8, R5G6B5, X1R5G5B5, A1R5G5B5, L8 }

    public class PresentParameters
    {
        public bool Windowed;
        public SwapEffect SwapEffect;
    }

    /// <summary>
    /// Draws into a back buffer of the control's client size; Present shows it in the control,
    /// which also paints the last frame whenever it is repainted.
    /// </summary>
    public class Device : IDisposable
    {
        private Control target;
        private Bitmap backBuffer;
        private Bitmap frontBuffer;
        private Graphics scene;

        public Device(int adapter, DeviceType deviceType, Control renderWindow, CreateFlags behaviorFlags, params PresentParameters[] presentationParameters)
        {
            // Unlike Managed DirectX, which can also make a full-screen device, this stub throws
            // unless the first present parameters ask for a window.
            if (!presentationParameters[0].Windowed)
                throw new NotSupportedException("This stand-in draws in a window only.");
            target = renderWindow;
            backBuffer = new Bitmap(target.ClientSize.Width, target.ClientSize.Height, PixelFormat.Format32bppArgb);
            frontBuffer = new Bitmap(backBuffer.Width, backBuffer.Height, PixelFormat.Format32bppArgb);
            target.Paint += PaintFrontBuffer;
        }

        public void Clear(ClearFlags flags, Color color, float zdepth, int stencil)
        {
            // The flags, depth and stencil arguments are ignored and only the colour is cleared,
            // where Direct3D clears just the buffers named in the flags.
            using (Graphics g = Graphics.FromImage(backBuffer))
                g.Clear(color);
        }

        public void BeginScene()
        {
            if (scene != null)
                throw new InvalidOperationException("The scene has already begun.");
            scene = Graphics.FromImage(backBuffer);
            scene.InterpolationMode = InterpolationMode.NearestNeighbor;
            scene.PixelOffsetMode = PixelOffsetMode.Half;
        }

        public void EndScene()
        {
            scene.Dispose();
            scene = null;
        }

        public void Present()
        {
            Bitmap shown = backBuffer;
            backBuffer = frontBuffer;
            frontBuffer = shown;
            using (Graphics g = target.CreateGraphics())
                g.DrawImageUnscaled(frontBuffer, 0, 0);
        }

        private void PaintFrontBuffer(object sender, PaintEventArgs e)
        {
            if (frontBuffer != null)
                e.Graphics.DrawImageUnscaled(frontBuffer, 0, 0);
        }

        internal Graphics Scene
        {
            get
            {
                if (scene == null)
                    throw new InvalidOperationException("Drawing needs BeginScene first.");
                return scene;
            }
        }

        public void Dispose()
        {
            target.Paint -= PaintFrontBuffer;
            if (frontBuffer != null)
            {
                backBuffer.Dispose();
                frontBuffer.Dispose();
                frontBuffer = null;
            }
        }
    }

    /// <summary>Draws parts of textures, unscaled, into the device's scene.</summary>
    public class Sprite : IDisposable
    {
        private Device device;

        public Sprite(Device device)
        {
            this.device = device;
        }

        public void Begin(SpriteFlags flags)
        {
            device.Scene.CompositingMode = (flags & SpriteFlags.AlphaBlend) != 0 ? CompositingMode.SourceOver : CompositingMode.SourceCopy;
        }

        /// <summary>
        /// An empty body: Draw here paints at once, while Direct3D's sprite batches its draws and
        /// sends them to the device at End.
        /// </summary>
        public void End()
        {
        }

        /// <summary>Draws the source rectangle of the texture with its center at position, tinted by color.</summary>
        public void Draw(Texture srcTexture, Rectangle srcRectangle, Vector3 center, Vector3 position, Color color)
        {
            Rectangle destination = new Rectangle((int)(position.X - center.X), (int)(position.Y - center.Y), srcRectangle.Width, srcRectangle.Height);
            using (ImageAttributes tint = new ImageAttributes())
            {
                tint.SetColorMatrix(new ColorMatrix(new float[][] {
                    new float[] { color.R / 255f, 0, 0, 0, 0 },
                    new float[] { 0, color.G / 255f, 0, 0, 0 },
                    new float[] { 0, 0, color.B / 255f, 0, 0 },
                    new float[] { 0, 0, 0, color.A / 255f, 0 },
                    new float[] { 0, 0, 0, 0, 1 } }));
                device.Scene.DrawImage(srcTexture.Picture, destination, srcRectangle.X, srcRectangle.Y, srcRectangle.Width, srcRectangle.Height, GraphicsUnit.Pixel, tint);
            }
        }

        public void Dispose()
        {
        }
    }

    /// <summary>A picture held as 32-bit ARGB.</summary>
    public class Texture : IDisposable
    {
        private Bitmap picture;

        internal Texture(Bitmap picture)
        {
            this.picture = picture;
        }

        internal Bitmap Picture
        {
            get
            {
                if (picture == null)
                    throw new ObjectDisposedException("Texture");
                return picture;
            }
        }

        public static Texture FromBitmap(Device device, Bitmap image, Usage usage, Pool pool)
        {
            Bitmap copy = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(copy))
                g.DrawImageUnscaled(image, 0, 0);
            return new Texture(copy);
        }

        public void Dispose()
        {
            if (picture != null)
                picture.Dispose();
            picture = null;
        }
    }

    public struct ImageInformation
    {
        public int Width;
        public int Height;
        public Format Format;
    }

    /// <summary>
    /// Loads picture files at their own size. The size, mip, filter and colour key arguments are
    /// not used: the program passes 0 and Filter.None, which ask for none of them.
    /// </summary>
    public static class TextureLoader
    {
        public static ImageInformation ImageInformationFromFile(string srcFile)
        {
            ImageInformation info;
            Decode(srcFile, out info).Dispose();
            return info;
        }

        public static Texture FromFile(Device device, string srcFile, int width, int height, int mipLevels, Usage usage, Format format, Pool pool, Filter filter, Filter mipFilter, int colorKey)
        {
            ImageInformation info;
            // The format argument is ignored and the picture is always 32-bit ARGB, where D3DX
            // converts the texture to the format asked for.
            return new Texture(Decode(srcFile, out info));
        }

        public static Texture FromFile(Device device, string srcFile, int width, int height, int mipLevels, Usage usage, Format format, Pool pool, Filter filter, Filter mipFilter, int colorKey, ref ImageInformation srcInformation)
        {
            return new Texture(Decode(srcFile, out srcInformation));
        }

        private static Bitmap Decode(string srcFile, out ImageInformation info)
        {
            byte[] file = File.ReadAllBytes(srcFile);
            bool packed = (file[2] & 8) != 0;
            using (Pfim.IImage image = Pfim.Pfim.FromStream(new MemoryStream(file)))
            {
                info.Width = image.Width;
                info.Height = image.Height;
                int[] pixels = new int[image.Width * image.Height];
                int bytes = image.BitsPerPixel / 8;
                // Pfim 0.9.1 leaves RLE-packed pixels of one or two bytes undecoded, and lays the
                // rows of an RLE-packed top-left picture out without the stride's padding.
                if (packed && bytes < 3)
                    throw new NotSupportedException("Pfim 0.9.1 does not unpack RLE pictures of " + image.BitsPerPixel + " bits.");
                int stride = packed && (file[17] & 0x20) != 0 ? image.Width * bytes : image.Stride;
                for (int y = 0; y < image.Height; y++)
                {
                    for (int x = 0; x < image.Width; x++)
                    {
                        int at = y * stride + x * bytes;
                        int v = bytes == 1 ? image.Data[at] : bytes == 2 ? image.Data[at] | image.Data[at + 1] << 8 : 0;
                        int argb;
                        switch (image.Format)
                        {
                            case Pfim.ImageFormat.Rgba32:
                                argb = BitConverter.ToInt32(image.Data, at);
                                break;
                            case Pfim.ImageFormat.Rgb24:
                                argb = 255 << 24 | image.Data[at + 2] << 16 | image.Data[at + 1] << 8 | image.Data[at];
                                break;
                            case Pfim.ImageFormat.R5g6b5:
                                argb = Argb(255, (v >> 11) * 255 / 31, (v >> 5 & 63) * 255 / 63, (v & 31) * 255 / 31);
                                break;
                            case Pfim.ImageFormat.R5g5b5a1:
                            case Pfim.ImageFormat.R5g5b5:
                                argb = Argb(image.Format == Pfim.ImageFormat.R5g5b5 || (v & 0x8000) != 0 ? 255 : 0, (v >> 10 & 31) * 255 / 31, (v >> 5 & 31) * 255 / 31, (v & 31) * 255 / 31);
                                break;
                            default:
                                argb = Argb(255, v, v, v);
                                break;
                        }
                        pixels[y * image.Width + x] = argb;
                    }
                }
                info.Format = FormatOf(image.Format);
                Bitmap picture = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb);
                BitmapData locked = picture.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
                for (int y = 0; y < image.Height; y++)
                    Marshal.Copy(pixels, y * image.Width, locked.Scan0 + y * locked.Stride, image.Width);
                picture.UnlockBits(locked);
                return picture;
            }
        }

        private static int Argb(int a, int r, int g, int b)
        {
            return a << 24 | r << 16 | g << 8 | b;
        }

        private static Format FormatOf(Pfim.ImageFormat format)
        {
            switch (format)
            {
                case Pfim.ImageFormat.Rgba32: return Format.A8R8G8B8;
                case Pfim.ImageFormat.Rgb24: return Format.R8G8B8;
                case Pfim.ImageFormat.R5g6b5: return Format.R5G6B5;
                case Pfim.ImageFormat.R5g5b5: return Format.X1R5G5B5;
                case Pfim.ImageFormat.R5g5b5a1: return Format.A1R5G5B5;
                default: return Format.L8;
            }
        }
    }

    /// <summary>Draws text into the device's scene.</summary>
    public class Font : IDisposable
    {
        private Device device;
        private System.Drawing.Font font;

        public Font(Device device, System.Drawing.Font font)
        {
            this.device = device;
            this.font = font;
        }

        public int DrawText(Sprite sprite, string text, int x, int y, Color color)
        {
            using (SolidBrush brush = new SolidBrush(color))
                device.Scene.DrawString(text, font, brush, x, y);
            // Returns the font's line height whatever the text, and ignores the sprite argument;
            // Direct3D returns the height of the text actually drawn and batches it into the given
            // sprite.
            return font.Height;
        }

        public void Dispose()
        {
            font.Dispose();
        }
    }
}
