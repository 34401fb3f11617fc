namespace CyviVel.NewsSliderWebPart
{
    public partial class NewsSliderWebPartUserControl
    {
        protected global::System.Web.UI.WebControls.Repeater RepeaterImage;

        protected global::System.Web.UI.WebControls.Repeater RepeaterThumbnail;

        protected global::Microsoft.SharePoint.WebControls.SPLinkButton InsertLink;
    }
}
