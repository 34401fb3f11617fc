using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls.WebParts;

namespace CyviVel.NewsSliderWebPart
{
    [ToolboxItemAttribute(false)]
    public class NewsSliderWebPart : WebPart
    {
        // Visual Studio might automatically update this path when you change the Visual Web Part project item.
        private const string _ascxPath = @"~/_CONTROLTEMPLATES/CyviVel/NewsSliderWebPart/NewsSliderWebPartUserControl.ascx";

        protected override void CreateChildControls()
        {
            // Loads the user control from the control templates path. If the .ascx is not deployed
            // there, LoadControl throws.
            Control control = Page.LoadControl(_ascxPath);
            Controls.Add(control);
        }
    }
}
