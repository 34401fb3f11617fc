/*
 * Shows the four newest items of the JALVOTRA News list in two repeaters, one for pictures and one
 * for thumbnails, on every load of the control. It serves as the view for JALVOTRANewsPresenter,
 * which sets TopNews; a failed read raises an exception out of Page_Load.
 */
using System;
using System.Collections.Generic;
using Microsoft.SharePoint;
using Microsoft.SharePoint.WebControls;
using System.Web.UI;
using System.Web.UI.WebControls;
using CyviVel;
using CyviVel.Business_Constants;

namespace CyviVel.NewsSliderWebPart
{
    public partial class NewsSliderWebPartUserControl : UserControl, INewsView
    {
        JALVOTRANewsPresenter presenter;

       
        protected void Page_Load(object sender, System.EventArgs e)
        {
            String urlRootWeb = SPContext.Current.Web.Url;

            // A new presenter is built on every load for the "JALVOTRA News" list, using the
            // current web's URL.
            presenter = new JALVOTRANewsPresenter(this, urlRootWeb, ItemConstants.ListName);
            presenter.GetTop4News();
        }

        #region INewsView Members

        public List<JALVOTRANew> TopNews
        {
            get
            {
                // The presenter only writes this property, so reading it throws.
                throw new NotSupportedException();
            }
            set
            {
                // Both repeaters bind the same list, so pictures and thumbnails line up by
                // position.
                RepeaterImage.DataSource = value;
                RepeaterImage.DataBind();

                RepeaterThumbnail.DataSource = value;
                RepeaterThumbnail.DataBind();
            }
        }

        /// <summary>
        /// This view never shows a single item, so both accessors throw.
        /// </summary>
        public JALVOTRANew New
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        #endregion
    }
}
