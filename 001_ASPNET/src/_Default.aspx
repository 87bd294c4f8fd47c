<%@ Page Language="C#" AutoEventWireup="true" Inherits="ASP.NET._Default" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
</head>
<body>
  <form id="form1" runat="server" enctype="multipart/form-data">
    <asp:Label ID="lblDemo" runat="server" Text="Office2Flash: convert Office files to Flash movies" /><br />
    <asp:Label ID="lblInfo" runat="server" Text="Choose up to three files, tick the options you want and press Convert." /><br />
    <asp:FileUpload ID="FileUpload1" runat="server" /><br />
    <asp:FileUpload ID="FileUpload2" runat="server" /><br />
    <asp:FileUpload ID="FileUpload3" runat="server" /><br />
    <asp:CheckBox ID="chkOutputFolder" runat="server" Text="Output to bin/output (-o)" /><br />
    <asp:CheckBox ID="chkSingle" runat="server" Text="Single (-single)" /><br />
    <asp:CheckBox ID="chkFlashOnly" runat="server" Text="Flash only (-flashonly)" /><br />
    <asp:CheckBox ID="chkDelOrigin" runat="server" Text="Delete the originals (-d)" /><br />
    <asp:Button ID="btnConvert2Flash" runat="server" Text="Convert" OnClick="btnConvert2Flash_Click" />
  </form>
</body>
</html>
