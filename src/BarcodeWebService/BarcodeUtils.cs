/*
 * Helpers for drawing barcodes through a font. One checks whether a font family is installed, and
 * the other renders a string in a named font to encoded image bytes. Rendering measures the text
 * on a 1×1 scratch bitmap to set the output width, while the height comes straight from
 * BarcodeHeight.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Linq;

namespace BarcodeWebService
{
    public static class BarcodeUtils
    {
        public static Boolean IsFontInstalled(String fontName)
        {
            using (InstalledFontCollection fonts = new InstalledFontCollection())
            {
                // The name must match a family name exactly, with the same case.
                return fonts.Families.Any(family => family.Name == fontName);
            }
        }

        public static Byte[] BarcodeStringToImage(String line, Int32 FontSize, Int32 BarcodeHeight, Int32 Resolution,
                                                    ImageFormat imgFormat, String BarcodeFontName, Brush brush)
        {
            //FontSize points at Resolution dots per inch.
            using (Font font = new Font(BarcodeFontName, FontSize * Resolution / 72f, GraphicsUnit.Pixel))
            using (Bitmap empty = new Bitmap(1, 1))
            using (Graphics measure = Graphics.FromImage(empty))
            using (Bitmap image = new Bitmap((Int32)Math.Ceiling(measure.MeasureString(line, font).Width), BarcodeHeight))
            using (Graphics graphics = Graphics.FromImage(image))
            using (MemoryStream stream = new MemoryStream())
            {
                // This records the dpi in the saved file only; the pixel size is already fixed,
                // e.g. 28 points at 72 dpi is a 28 px font, and at 96 dpi about 37.3 px.
                image.SetResolution(Resolution, Resolution);
                graphics.Clear(Color.White);
                // A null brush falls back to black bars on the white background.
                graphics.DrawString(line, font, brush ?? Brushes.Black, 0, 0);
                image.Save(stream, imgFormat);
                return stream.ToArray();
            }
        }
    }
}
