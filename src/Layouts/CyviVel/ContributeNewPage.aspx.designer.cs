namespace CyviVel.Layouts.CyviVel
{
    public partial class ContributeNewPage
    {
        protected global::System.Web.UI.WebControls.TextBox txtTitle;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvTitle;

        protected global::System.Web.UI.WebControls.TextBox txtUrl;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvUrl;

        protected global::System.Web.UI.WebControls.TextBox txtShortDescription;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvShortDesc;

        protected global::System.Web.UI.WebControls.FileUpload _imageUpload;
    }
}
