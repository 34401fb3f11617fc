using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.SharePoint;
using System.Web;
using System.Web.UI.WebControls;
using CyviVel.Business_Constants;

namespace CyviVel.Model
{
    /// <summary>
    /// Shared helpers for finding the news list and for mapping between list items and JALVOTRANew.
    /// </summary>
    public class JALVOTRAUtility
    {
        /// <summary>
        /// Get sharepoint list
        /// </summary>
        /// <param name="rootUrl">site name</param>
        /// <param name="listName">List name required</param>
        /// <returns>the list with that name</returns>
        public SPList GetSPList(string rootUrl, string listName)
        {
            try
            {
                // The site is not disposed: the returned list belongs to its root web.
                SPSite site = new SPSite(rootUrl);
                using (SPWeb web = site.OpenWeb())
                {
                    // The list is looked up in the root web of the site collection, whatever
                    // web rootUrl names. The web opened above is not used.
                    return site.RootWeb.Lists[listName];
                }
            }
            catch
            {
                // Any failure during the lookup turns into this general message.
                throw new Exception("Can not find Lists name");
            }
        }


        /// <summary>
        /// Convert SPListItem to JALVOTRANew model
        /// </summary>
        /// <param name="item">SPListItem object convert</param>
        /// <returns>JALVOTRANew object</returns>
        public JALVOTRANew ConvertToModel(SPListItem item)
        {
            JALVOTRANew jalvotraNew = new JALVOTRANew();

            // Every list item has an ID, so it is parsed without a null check.
            jalvotraNew.ID = int.Parse(item[ItemConstants.ID].ToString());
            // Empty text fields come back as null, so each one is checked before ToString.
            jalvotraNew.Title = item[ItemConstants.Title] == null ? null : item[ItemConstants.Title].ToString();
            jalvotraNew.ShortDescription = item[ItemConstants.ShortDesc] == null ? null : item[ItemConstants.ShortDesc].ToString();
            jalvotraNew.NewUrl = item[ItemConstants.NewUrl] == null ? null : item[ItemConstants.NewUrl].ToString();
            jalvotraNew.Image = item[ItemConstants.Image] == null ? null : item[ItemConstants.Image].ToString();
            jalvotraNew.Thumbnail = item[ItemConstants.Thumbnail] == null ? null : item[ItemConstants.Thumbnail].ToString();
            // SharePoint sets Created and Modified on every item, so a direct cast is used.
            jalvotraNew.CreatedDay = (DateTime)item[ItemConstants.CreatedDay];
            jalvotraNew.ModifiedDay = (DateTime)item[ItemConstants.ModifiedDay];

            return jalvotraNew;
        }

        /// <summary>
        /// Convert data from JALVOTRANew to SPListItem in advanced before add or update
        /// </summary>
        /// <param name="item">SPListItem to convert to</param>
        /// <param name="jalvotraNew">JALVOTRANew is converted</param>
        public void ConvertToSPListItem(SPListItem item, JALVOTRANew jalvotraNew)
        {
            // We do not need to set ID because sharepoint will handle it.
            // We also do not need to set CreatedDay and ModifiedDay because sharepoint also handle these things
            if (jalvotraNew.Title != null)
            {
                item[ItemConstants.Title] = jalvotraNew.Title;
            }

            if (jalvotraNew.ShortDescription != null)
            {
                item[ItemConstants.ShortDesc] = jalvotraNew.ShortDescription;
            }

            if (jalvotraNew.NewUrl != null)
            {
                item[ItemConstants.NewUrl] = jalvotraNew.NewUrl;
            }

            // Unlike the fields above, Image and Thumbnail are always written, so a null here
            // clears the stored value.
            item[ItemConstants.Image] = jalvotraNew.Image;
            item[ItemConstants.Thumbnail] = jalvotraNew.Thumbnail;
        }

    }
}
