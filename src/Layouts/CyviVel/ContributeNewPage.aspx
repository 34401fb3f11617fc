<%@ Page Language="C#" AutoEventWireup="true" Inherits="CyviVel.Layouts.CyviVel.ContributeNewPage" %>
<!DOCTYPE html>
<html>
<head><title>Contribute a news item</title></head>
<body>
    <form id="ContributeForm" runat="server">
        <p>
            <label for="txtTitle">Title</label>
            <asp:TextBox ID="txtTitle" runat="server" />
            <asp:RequiredFieldValidator ID="rfvTitle" runat="server" ControlToValidate="txtTitle" Display="Dynamic" ErrorMessage="Please enter the title." />
        </p>
        <p>
            <label for="txtUrl">URL</label>
            <asp:TextBox ID="txtUrl" runat="server" />
            <asp:RequiredFieldValidator ID="rfvUrl" runat="server" ControlToValidate="txtUrl" Display="Dynamic" ErrorMessage="Please enter the URL." />
        </p>
        <p>
            <label for="txtShortDescription">Short description</label>
            <asp:TextBox ID="txtShortDescription" runat="server" TextMode="MultiLine" />
            <asp:RequiredFieldValidator ID="rfvShortDesc" runat="server" ControlToValidate="txtShortDescription" Display="Dynamic" ErrorMessage="Please enter the short description." />
        </p>
        <p>
            <label for="_imageUpload">Picture</label>
            <asp:FileUpload ID="_imageUpload" runat="server" />
        </p>
        <asp:Button ID="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click" />
    </form>
</body>
</html>
