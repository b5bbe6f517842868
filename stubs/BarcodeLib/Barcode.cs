// Stand-in for the BarcodeLib library, which no package registry here serves: only the members
// that this project calls, handing the encoding to ZXing.Net.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ZXing;

namespace BarcodeLib
{
    public enum TYPE
    {
        UNSPECIFIED, UPCA, UPCE, UPC_SUPPLEMENTAL_2DIGIT, UPC_SUPPLEMENTAL_5DIGIT, EAN13, EAN8, Interleaved2of5,
        Standard2of5, Industrial2of5, CODE39, CODE39Extended, CODE39_Mod43, Codabar, PostNet, BOOKLAND, ISBN,
        JAN13, MSI_Mod10, MSI_2Mod10, MSI_Mod11, MSI_Mod11_Mod10, Modified_Plessey, CODE11, USD8, UCC12, UCC13,
        LOGMARS, CODE128, CODE128A, CODE128B, CODE128C, ITF14, CODE93, TELEPEN, FIM, PHARMACODE
    }

    public enum SaveTypes { JPG, BMP, PNG, GIF, TIFF, UNSPECIFIED }

    public class Barcode
    {
        private Image image;

        public Boolean IncludeLabel { get; set; }

        public ImageFormat ImageFormat { get; set; } = ImageFormat.Jpeg;

        public Image Encode(TYPE type, String data, Int32 width, Int32 height)
        {
            BarcodeWriter writer = new BarcodeWriter { Format = Format(type) };
            writer.Options.Width = width;
            writer.Options.Height = height;
            writer.Options.PureBarcode = !IncludeLabel;
            image = writer.Write(data);
            return image;
        }

        public Byte[] Encoded_Image_Bytes
        {
            get
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    image.Save(stream, ImageFormat);
                    return stream.ToArray();
                }
            }
        }

        private static BarcodeFormat Format(TYPE type)
        {
            switch (type)
            {
                case TYPE.UPCA: case TYPE.UCC12: return BarcodeFormat.UPC_A;
                case TYPE.UPCE: return BarcodeFormat.UPC_E;
                case TYPE.EAN13: case TYPE.JAN13: case TYPE.UCC13: case TYPE.BOOKLAND: case TYPE.ISBN: return BarcodeFormat.EAN_13;
                case TYPE.EAN8: return BarcodeFormat.EAN_8;
                case TYPE.Interleaved2of5: case TYPE.ITF14: return BarcodeFormat.ITF;
                case TYPE.CODE39: case TYPE.CODE39Extended: case TYPE.CODE39_Mod43: case TYPE.LOGMARS: return BarcodeFormat.CODE_39;
                case TYPE.Codabar: return BarcodeFormat.CODABAR;
                case TYPE.MSI_Mod10: case TYPE.MSI_2Mod10: case TYPE.MSI_Mod11: case TYPE.MSI_Mod11_Mod10: return BarcodeFormat.MSI;
                case TYPE.Modified_Plessey: return BarcodeFormat.PLESSEY;
                // CODE128A, CODE128B and CODE128C all become ZXing's Code 128, which picks code
                // sets itself, whereas BarcodeLib forces the named set.
                case TYPE.CODE128: case TYPE.CODE128A: case TYPE.CODE128B: case TYPE.CODE128C: return BarcodeFormat.CODE_128;
                case TYPE.CODE93: return BarcodeFormat.CODE_93;
                // Types without a mapping, such as PostNet, Pharmacode or Code 11, throw in this
                // stub, while BarcodeLib encodes them.
                default: throw new NotSupportedException("Barcode type " + type + " is not supported.");
            }
        }
    }
}
