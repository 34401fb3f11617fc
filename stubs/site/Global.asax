<%-- Host example, not SharePoint: at start it gives the root site the lists that the feature's list
     instances would and activates the JALVOTRADemo feature; it serves the files stored in lists. --%>
<%@ Application Language="C#" %>
<%@ Import Namespace="Microsoft.SharePoint" %>
<%@ Import Namespace="CyviVel.Business_Constants" %>
<script runat="server">
    void Application_Start()
    {
        SPSite site = new SPSite("http://localhost" + HttpRuntime.AppDomainAppVirtualPath);
        site.RootWeb.Lists.Add(ItemConstants.ListName);
        site.RootWeb.Lists.Add(ItemConstants.PictureLibrary);
        new CyviVel.Features.JALVOTRADemo.JALVOTRADemoEventReceiver().FeatureActivated(new SPFeatureReceiverProperties
        {
            Feature = new SPFeature { Parent = site },
            Definition = new SPFeatureDefinition { RootDirectory = Environment.GetEnvironmentVariable("CYVIVEL_FEATURE") }
        });
    }

    void Application_BeginRequest()
    {
        byte[] content = SPContext.Current.Web.OpenBinary(Request.Path);
        if (content == null) return;
        Response.ContentType = MimeMapping.GetMimeMapping(Request.Path);
        Response.BinaryWrite(content);
        CompleteRequest();
    }
</script>
