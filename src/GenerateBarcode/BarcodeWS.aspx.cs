/*
 * Drives a test page that uses the web service class in-process, by creating it directly rather
 * than through a SOAP client. Page_Load fills the barcode-type and image-type drop-downs from
 * their enums when they are empty. The button handler reads the selections and sizes, then
 * requests a barcode image. It also gets the Code 128 string and a font-rendered image of that
 * string, and shows both images as inline data URIs.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using BarcodeLib;
using BarcodeWebService;

namespace GenerateBarcode
{
    public partial class BarcodeWS : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The lists are filled only when empty, so a later load that still has its items keeps
            // the user's selection.
            if (ddTypes.Items.Count < 1) //Fill dropped with barcodes types.
            {
                ddTypes.Items.Clear();
                foreach (TYPE type in Enum.GetValues(typeof(TYPE)))
                {
                    ddTypes.Items.Add(type.ToString());
                }

                ddTypes.SelectedIndex = (Int32)TYPE.CODE128;

                ddImageType.Items.Clear();
                foreach (SaveTypes type in Enum.GetValues(typeof(SaveTypes)))
                {
                    ddImageType.Items.Add(type.ToString());
                }
                ddImageType.SelectedIndex = (Int32)SaveTypes.PNG;
            }
        }

        protected void ShowImage(byte[] image, Image imgControl, SaveTypes imgType)
        {
            if(image != null && imgControl != null)
            {
                String base64String = Convert.ToBase64String(image, 0, image.Length);

                // The MIME type comes from the enum name used as an extension; for example, PNG
                // gives ".PNG", which maps to image/png.
                imgControl.ImageUrl = "data:" + System.Web.MimeMapping.GetMimeMapping("." + imgType) + ";base64," + base64String;
                imgControl.Visible = true;
            }
        }

        protected void GetBarcodeImage_Click(object sender, EventArgs e)
        {
            BarcodeWebService.BarcodeWebService WS = new BarcodeWebService.BarcodeWebService();
            TYPE type = (TYPE)ddTypes.SelectedIndex;
            SaveTypes saveType = (SaveTypes)ddImageType.SelectedIndex;

            int Height = 40, Width = 300;

            // The single & makes both parses run; if either text is not a number, the click does
            // nothing.
            if (Int32.TryParse(tbHeight.Text, out Height) & Int32.TryParse(tbWidth.Text, out Width))
            {
                Byte[] barcodeImageByte = WS.GetBarcode(tbBarcode.Text, type, Width, Height, saveType, cbShowLabel.Checked);

                imgBarcode.Width = new Unit(Width);

                ShowImage(barcodeImageByte, imgBarcode, saveType);

                String barcodeString = WS.StringToBarcode128(tbBarcode.Text);

                txtBarcodeString.Text = barcodeString;

                // The font image uses fixed settings (size 28, resolution 300, PNG, the "Code 128"
                // font) and takes only its height from the form.
                Byte[] barcodeImageByteFromFont =
                    WS.BarcodeStringToImage(barcodeString, 28, Height, 300, SaveTypes.PNG, "Code 128");

                imgBarcodeFromFont.Width = new Unit(Width);

                ShowImage(barcodeImageByteFromFont, imgBarcodeFromFont, SaveTypes.PNG);
            }
        }


    }
}
