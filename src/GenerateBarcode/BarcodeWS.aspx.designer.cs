namespace GenerateBarcode
{
    public partial class BarcodeWS
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.ScriptManager ScriptManager;

        protected global::System.Web.UI.WebControls.TextBox tbBarcode;

        protected global::System.Web.UI.WebControls.DropDownList ddTypes;

        protected global::System.Web.UI.WebControls.DropDownList ddImageType;

        protected global::System.Web.UI.WebControls.TextBox tbHeight;

        protected global::System.Web.UI.WebControls.TextBox tbWidth;

        protected global::System.Web.UI.WebControls.CheckBox cbShowLabel;

        protected global::System.Web.UI.WebControls.Button GetBarcodeImage;

        protected global::System.Web.UI.WebControls.Image imgBarcode;

        protected global::System.Web.UI.WebControls.TextBox txtBarcodeString;

        protected global::System.Web.UI.WebControls.Image imgBarcodeFromFont;
    }
}
