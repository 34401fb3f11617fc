<%-- Host example, not SharePoint: the home page holds the NewsSliderWebPart. Mono's WebPart cannot
     render its own frame, so the zone renders the part's child controls, as a web part zone would;
     they are read through Control, since Mono's Part hides Controls with a collection of its own. --%>
<%@ Page Language="C#" %>
<%@ Register TagPrefix="CyviVel" Namespace="CyviVel.NewsSliderWebPart" Assembly="CyviVel" %>
<script runat="server">
    protected void Page_Init(object sender, EventArgs e)
    {
        Zone.SetRenderMethodDelegate((writer, zone) =>
        {
            foreach (Control control in ((Control)Slider).Controls) control.RenderControl(writer);
        });
    }
</script>
<!DOCTYPE html>
<html>
<head><title>CyviVel</title></head>
<body>
    <asp:PlaceHolder ID="Zone" runat="server"><CyviVel:NewsSliderWebPart ID="Slider" runat="server" /></asp:PlaceHolder>
</body>
</html>
