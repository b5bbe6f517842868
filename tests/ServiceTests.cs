/*
 * Unit tests that call BarcodeWebService directly and decode the returned bytes with
 * System.Drawing to check format and size. They cover barcode images from the library, font
 * lookup, and the Code 128 font-string encoder with its set B and set C cases. They also cover
 * rendering a font string to an image.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using BarcodeLib;
using Xunit;

namespace Tests
{
    public class ServiceTests
    {
        private readonly BarcodeWebService.BarcodeWebService WS = new BarcodeWebService.BarcodeWebService();

        private static Image Load(Byte[] bytes)
        {
            // The stream is left open, since an Image loaded by FromStream needs its stream for as
            // long as the image is used.
            return Image.FromStream(new MemoryStream(bytes));
        }

        [Fact]
        public void GetBarcode_GivesImageOfTypeAndSizeAsked()
        {
            using (Image image = Load(WS.GetBarcode("Hello 12345", TYPE.CODE128, 300, 60, SaveTypes.GIF, true)))
            {
                Assert.Equal(ImageFormat.Gif, image.RawFormat);
                Assert.Equal(new Size(300, 60), image.Size);
            }
        }

        [Fact]
        public void BarcodeFontIsInstalled_FindsInstalledFontsOnly()
        {
            // This relies on DejaVu Sans being installed where the tests run.
            Assert.True(WS.BarcodeFontIsInstalled("DejaVu Sans"));
            Assert.False(WS.BarcodeFontIsInstalled("No Such Font"));
        }

        /// <summary>
        /// For "12345678" the whole line is digits, so it starts in set C 'Ò' with pairs ',', 'B',
        /// 'X', 'n'; the checksum is 105+12+2·34+3·56+4·78 = 665, and 665 % 103 = 47, which gives
        /// 'O'.
        /// </summary>
        [Theory]
        [InlineData("Hello", "ÑHellolÓ")] //Set B only.
        [InlineData("12345678", "Ò,BXnOÓ")] //Set C only.
        [InlineData("AB123456CD", "ÑABÌ,BXÍCD~Ó")] //B to C and back.
        [InlineData("A1234567", "ÑAÌ,BXÍ7#Ó")] //Odd run of digits.
        [InlineData("A12345B", "ÑA12345BLÓ")] //Too short a run inside.
        [InlineData("héllo", "")] //Outside ASCII 32 to 126.
        public void StringToBarcode128_EncodesInSetsBAndC(String line, String expected)
        {
            Assert.Equal(expected, WS.StringToBarcode128(line));
        }

        [Fact]
        public void BarcodeStringToImage_DrawsHeightAskedRaisingResolutionTo96()
        {
            // This needs the "Code 128" font installed; the image is 50 px high and its width is
            // expected to equal the width of the 96 dpi rendering.
            using (Image image = Load(WS.BarcodeStringToImage("ÑHellolÓ", 28, 50, 72, SaveTypes.PNG, "Code 128")))
            using (Image at96 = Load(WS.BarcodeStringToImage("ÑHellolÓ", 28, 50, 96, SaveTypes.PNG, "Code 128")))
            {
                Assert.Equal(ImageFormat.Png, image.RawFormat);
                Assert.Equal(50, image.Height);
                Assert.Equal(at96.Width, image.Width);
            }
        }
    }
}
