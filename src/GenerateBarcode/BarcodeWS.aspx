<%@ Page Language="C#" AutoEventWireup="true" Inherits="GenerateBarcode.BarcodeWS" %>
<!DOCTYPE html>
<html>
<head><title>Barcode</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager" runat="server" />
        <p>Text: <asp:TextBox ID="tbBarcode" runat="server" /></p>
        <p>Symbology: <asp:DropDownList ID="ddTypes" runat="server" /></p>
        <p>Image type: <asp:DropDownList ID="ddImageType" runat="server" /></p>
        <p>Height: <asp:TextBox ID="tbHeight" runat="server" Text="40" /></p>
        <p>Width: <asp:TextBox ID="tbWidth" runat="server" Text="300" /></p>
        <p><asp:CheckBox ID="cbShowLabel" runat="server" Text="Show label" /></p>
        <p><asp:Button ID="GetBarcodeImage" runat="server" Text="Get barcode" OnClick="GetBarcodeImage_Click" /></p>
        <p><asp:Image ID="imgBarcode" runat="server" Visible="false" /></p>
        <p>Code 128 string: <asp:TextBox ID="txtBarcodeString" runat="server" /></p>
        <p><asp:Image ID="imgBarcodeFromFont" runat="server" Visible="false" /></p>
    </form>
</body>
</html>
