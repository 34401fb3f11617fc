<%@ Control Language="C#" AutoEventWireup="true" Inherits="CyviVel.NewsSliderWebPart.NewsSliderWebPartUserControl" %>
<%@ Register TagPrefix="SharePoint" Namespace="Microsoft.SharePoint.WebControls" Assembly="Microsoft.SharePoint" %>
<div class="slider">
    <asp:Repeater ID="RepeaterImage" runat="server">
        <ItemTemplate>
            <div class="slide">
                <a href="<%# HttpUtility.HtmlEncode(Eval("NewUrl")) %>"><img src="<%# HttpUtility.HtmlEncode(Eval("Image")) %>" alt="<%# HttpUtility.HtmlEncode(Eval("Title")) %>" /></a>
                <h3><%# HttpUtility.HtmlEncode(Eval("Title")) %></h3>
                <p><%# HttpUtility.HtmlEncode(Eval("ShortDescription")) %></p>
            </div>
        </ItemTemplate>
    </asp:Repeater>
    <ul class="thumbnails">
        <asp:Repeater ID="RepeaterThumbnail" runat="server">
            <ItemTemplate>
                <li><img src="<%# HttpUtility.HtmlEncode(Eval("Thumbnail")) %>" alt="<%# HttpUtility.HtmlEncode(Eval("Title")) %>" /></li>
            </ItemTemplate>
        </asp:Repeater>
    </ul>
    <SharePoint:SPLinkButton ID="InsertLink" runat="server" NavigateUrl="~/_layouts/CyviVel/ContributeNewPage.aspx" Text="Contribute a news item" />
</div>
