/*
 * Serves barcode operations over SOAP: it renders text as a barcode image with BarcodeLib's
 * Barcode encoder, reports whether a named font is installed, converts text to a Code 128 font
 * string, and renders such a string to an image using a given font. Both image methods map the
 * caller's SaveTypes value to a System.Drawing ImageFormat with the same switch and return the
 * encoded image as a byte array. Each call builds its own objects, so no state is shared between
 * requests.
 */
using System;
using System.Web;
using System.Web.Services;
using BarcodeLib;
using System.Drawing.Imaging;

namespace BarcodeWebService
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class BarcodeWebService : System.Web.Services.WebService
    {
        [WebMethod(Description = "Get barcode image by input string. Args:<br>"
                                    + "line - string to convert to the barcode<br>"
                                    + "type - Type of the barcode<br>"
                                    + "Width - Width of the resulting image<br>"
                                    + "Height - Height of the resulting image<br>"
                                    + "imgTypes - Type of the resulting image: PNG, TIFF, JPG etc.<br>"
                                    + "ShowLabel - Either show or not label under the barcode."
                                )]
        public Byte[] GetBarcode(String line, TYPE type, Int32 Width, Int32 Height, SaveTypes imgTypes, Boolean ShowLabel)
        {
            Barcode barcode = new Barcode();

            // The label flag and image format are set before Encode so that the image produced by
            // Encode uses them.
            barcode.IncludeLabel = ShowLabel;

            // There is no default branch, so a value outside these five leaves ImageFormat at
            // whatever the new Barcode object already holds.
            switch (imgTypes)
            {
                case SaveTypes.BMP:
                    barcode.ImageFormat = ImageFormat.Bmp;
                    break;

                case SaveTypes.GIF:
                    barcode.ImageFormat = ImageFormat.Gif;
                    break;

                case SaveTypes.JPG:
                    barcode.ImageFormat = ImageFormat.Jpeg;
                    break;

                case SaveTypes.PNG:
                    barcode.ImageFormat = ImageFormat.Png;
                    break;

                case SaveTypes.TIFF:
                    barcode.ImageFormat = ImageFormat.Tiff;
                    break;
            }

            // Encoded_Image_Bytes is read only after this call, so the returned bytes are the
            // image encoded here with the requested width and height.
            barcode.Encode(type, line, Width, Height);

            return barcode.Encoded_Image_Bytes;
        }

        [WebMethod(Description = "Check either font with specified name is installed on a destination system.<br>"
                                    + "fontName - Name of the Font to check. Default - \"Code 128\"."
                                )]
        public Boolean BarcodeFontIsInstalled(String fontName = "Code 128")
        {
            // The "Code 128" default applies only when a caller leaves out the argument.
            return BarcodeUtils.IsFontInstalled(fontName);
        }

        [WebMethod(Description = "Convert input string to barcode Code 128 string.<br>"
                                    + "line - string to convert to barcode Code 128."
                                )]

        public String StringToBarcode128(String line)
        {
            return BarcodeConverter128.StringToBarcode(line);
        }

        [WebMethod(Description = "Convert barcode font to image.<br>"
                                    + "line - string to convert to barcode.<br>"
                                    + "FontSize - size of the font.<br>"
                                    + "BarcodeHeight - height of the image.<br>"
                                    + "Resolution - barcode image resolution.<br>"
                                    + "imgTypes - type of the barcode image.<br>"
                                    + "BarcodeFontName - name of the barcode font."
                                )]
        public Byte[] BarcodeStringToImage(String line, Int32 FontSize, Int32 BarcodeHeight,
                                            Int32 Resolution, SaveTypes imgTypes, String BarcodeFontName)
        {
            // Starting at PNG means any SaveTypes value not matched by the switch falls back to
            // PNG, unlike GetBarcode, which has no such fallback.
            ImageFormat imgFormat = ImageFormat.Png;

            switch (imgTypes)
            {
                case SaveTypes.BMP:
                    imgFormat = ImageFormat.Bmp;
                    break;

                case SaveTypes.GIF:
                    imgFormat = ImageFormat.Gif;
                    break;

                case SaveTypes.JPG:
                    imgFormat = ImageFormat.Jpeg;
                    break;

                case SaveTypes.PNG:
                    imgFormat = ImageFormat.Png;
                    break;

                case SaveTypes.TIFF:
                    imgFormat = ImageFormat.Tiff;
                    break;
            }

            // Raises the resolution to at least 96, so a request for 72 is rendered at 96, while
            // 300 passes through unchanged.
            Resolution = Resolution < 96 ? 96 : Resolution;

            return BarcodeUtils.BarcodeStringToImage(line, FontSize, BarcodeHeight, Resolution,
                                                        imgFormat, BarcodeFontName, null);
        }
    }
}
