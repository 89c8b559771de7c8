/*
 * Builds fixtures for driving the WinForms program in tests. Skin collects art mappings in a
 * fluent chain, writes each generated image as a 32-bit TGA into a fresh temp folder, and then
 * Write emits the XML that lists them. Preview opens Form1 through InitializeDevice and Init. Each
 * Render then moves the real pointer over the preview panel, draws a frame and copies the panel
 * into a Bitmap. Tests run one at a time because the pointer position and the current directory
 * are shared by the whole process.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsApplication1.Tests
{
    /// <summary>Writes a skin folder: TGA art and the definition XML that maps it.</summary>
    internal class Skin
    {
        /// <summary>
        /// A new GUID for each instance keeps the skins of different tests apart.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "skin-" + Guid.NewGuid().ToString("N"));
        private readonly List<string> mappings = new List<string>();

        public Skin()
        {
            Directory.CreateDirectory(Folder);
        }

        /// <summary>Maps an art name to a file name, which need not exist.</summary>
        public Skin Map(string artAssetId, string fileName)
        {
            // The values are joined in without XML escaping, so ids and file names go into the
            // attributes exactly as given.
            mappings.Add("<Mapping ArtAssetID=\"" + artAssetId + "\" FileName=\"" + fileName + "\"/>");
            return this;
        }

        /// <summary>Maps an art name to a new 32-bit TGA coloured by paint(x, y).</summary>
        public Skin Art(string artAssetId, int width, int height, Func<int, int, Color> paint, bool rle = false)
        {
            string fileName = artAssetId + ".tga";
            WriteTga(Path.Combine(Folder, fileName), width, height, paint, rle);
            return Map(artAssetId, fileName);
        }

        public Skin Art(string artAssetId, int width, int height, Color color)
        {
            return Art(artAssetId, width, height, (x, y) => color);
        }

        public string Write()
        {
            string path = Path.Combine(Folder, "skin.xml");
            // Mappings appear in the order that Map or Art was called.
            File.WriteAllText(path, "<opt>" + string.Concat(mappings) + "</opt>");
            return path;
        }

        public static void WriteTga(string path, int width, int height, Func<int, int, Color> paint, bool rle)
        {
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                // This is the 12-byte TGA header: type 10 is run-length true colour and type 2 is
                // uncompressed, while the colour-map and origin fields stay zero.
                w.Write(new byte[] { 0, 0, (byte)(rle ? 10 : 2), 0, 0, 0, 0, 0, 0, 0, 0, 0 });
                w.Write((short)width);
                w.Write((short)height);
                w.Write((byte)32);
                // The value holds 8 alpha bits plus 0x20, the top-left origin flag, which matches
                // rows being written from y = 0 downward.
                w.Write((byte)(8 | 0x20));
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; )
                    {
                        Color c = paint(x, y);
                        int run = 1;
                        // A run grows while the pixels match, capped at 128 by the 7-bit count and
                        // at the end of the row; for example, five equal pixels give the header
                        // byte 0x84 followed by one pixel.
                        while (rle && run < 128 && x + run < width && paint(x + run, y) == c)
                            run++;
                        if (rle)
                            w.Write((byte)(0x80 | (run - 1)));
                        // TGA stores each pixel in the order B, G, R, A.
                        w.Write(new byte[] { c.B, c.G, c.R, c.A });
                        x += run;
                    }
                }
            }
        }
    }

    /// <summary>The program's window, started as Program starts it, with the pointer set by each render.</summary>
    internal sealed class Preview : IDisposable
    {
        public readonly Form1 Form;
        private readonly Panel surface;
        private readonly ToolStrip toolStrip;

        public Preview()
        {
            // Makes relative paths resolve against the test assembly's folder before the form
            // starts.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            Form = new Form1();
            Assert.True(Form.InitializeDevice());
            Assert.True(Form.Init());
            Form.Show();
            // Single throws unless there is exactly one Panel and exactly one ToolStrip among the
            // direct child controls.
            surface = Form.Controls.OfType<Panel>().Single();
            toolStrip = Form.Controls.OfType<ToolStrip>().Single();
        }

        public void Click(string buttonText)
        {
            // Throws unless exactly one item has that text.
            toolStrip.Items.Cast<ToolStripItem>().Single(item => item.Text == buttonText).PerformClick();
        }

        /// <summary>Puts the pointer at (x, y) of the preview, renders a frame and reads it back from the window.</summary>
        public Bitmap Render(int x, int y)
        {
            Cursor.Position = surface.PointToScreen(new Point(x, y));
            Form.Render();
            Bitmap frame = new Bitmap(surface.Width, surface.Height);
            // Reads back what the panel draws into the bitmap, not a capture of the screen.
            surface.DrawToBitmap(frame, new Rectangle(Point.Empty, surface.Size));
            return frame;
        }

        public Bitmap Render()
        {
            // Delegates to the other overload with a fixed point in panel coordinates.
            return Render(1020, 2);
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
        }
    }
}
