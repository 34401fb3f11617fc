using Microsoft.SharePoint;
using System;
using System.Collections.Generic;
using CyviVel.Model;

namespace CyviVel
{
    /// <summary>
    /// Reads news items from a SharePoint list and turns each one into a JALVOTRANew through
    /// JALVOTRAUtility.
    /// </summary>
    public class RetrieveNews : IRetrieveNews
    {
        JALVOTRAUtility utility = new JALVOTRAUtility();
        /// <summary>
        /// Get top news
        /// </summary>
        /// <param name="top">number of new to get</param>
        /// <param name="rootUrl">site name</param>
        /// <param name="listName">list name</param>
        /// <returns>list of top news</returns>
        public List<JALVOTRANew> GetTopNews(int top, string rootUrl,string listName)
        {
            try
            {
                SPQuery spQuery = new SPQuery();
                // RowLimit caps how many items come back, the latest first; ID breaks ties of Created.
                spQuery.Query = "<OrderBy><FieldRef Name='Created' Ascending='FALSE' /><FieldRef Name='ID' Ascending='FALSE' /></OrderBy>";
                spQuery.RowLimit = (uint)top;
                SPList list = utility.GetSPList(rootUrl, listName);
                SPListItemCollection items = list.GetItems(spQuery);
                List<JALVOTRANew> news = new List<JALVOTRANew>();
                foreach (SPListItem item in items)
                {
                    news.Add(utility.ConvertToModel(item));
                }
                return news;
            }
            catch
            {
                // Any failure, including a list that cannot be found, reaches callers as this one
                // general exception with a fixed message.
                throw new Exception("Errors while getting top news! Please try later or check again! Thank you.");
            }
        }

        /// <summary>
        /// Get details of new when the item is clicked
        /// </summary>
        /// <param name="id">id of the new</param>
        /// <param name="rootUrl">site name</param>
        /// <param name="listName">list name</param>
        /// <returns>the new with that id</returns>
        public JALVOTRANew GetDetailsNew(int id,string rootUrl, string listName)
        {
            try
            {
                SPList list = utility.GetSPList(rootUrl, listName);
                SPListItem item = list.GetItemById(id);                
                return utility.ConvertToModel(item);
            }
            catch
            {
                // Every failure here, not only an id that does not exist, is rethrown as
                // NullReferenceException.
                throw new NullReferenceException("Record is not found! Please try again.");
            }
        }
    }
}
