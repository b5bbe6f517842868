<%@ WebService Language="C#" Class="BarcodeWebService.BarcodeWebService" %>
