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
    }
}
