using Microsoft.SharePoint;
using Microsoft.SharePoint.WebControls;
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using CyviVel.Business_Constants;

namespace CyviVel.Layouts.CyviVel
{
    public partial class ContributeNewPage : LayoutsPageBase
    {
        /// <summary>
        /// Nothing happens on load. The page's input fields are declared in the designer file.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Saves the form's news item, with its picture when one is posted, then goes back to the
        /// site's home page. Nothing is saved while a validator fails.
        /// </summary>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            if (!Page.IsValid) return;
            JALVOTRANew jalvotraNew = new JALVOTRANew();
            jalvotraNew.Title = txtTitle.Text;
            jalvotraNew.NewUrl = txtUrl.Text;
            jalvotraNew.ShortDescription = txtShortDescription.Text;
            if (_imageUpload.HasFile)
            {
                jalvotraNew.Image = _imageUpload.FileName;
                jalvotraNew.ImageContent = _imageUpload.FileBytes;
            }
            new ContributeNews().InsertNew(jalvotraNew, SPContext.Current.Web.Url, ItemConstants.ListName);
            Response.Redirect(SPContext.Current.Web.Url);
        }
    }
}
