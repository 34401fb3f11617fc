/*
 * Reads news through RetrieveNews from a site built by Sites.New. It checks both how item fields
 * map onto JALVOTRANew and which exception types and messages callers see when a lookup fails.
 */
using System;
using CyviVel.Business_Constants;
using Microsoft.SharePoint;
using Xunit;

namespace CyviVel.Tests
{
    public class RetrieveNewsTests
    {
        [Fact]
        public void GetDetailsNewReturnsTheItemWithItsDates()
        {
            SPSite site = Sites.New("details");
            SPListItem item = site.RootWeb.Lists[ItemConstants.ListName].AddItem();
            item["Title"] = "Launch";
            item["ShortDescription"] = "The site is open";
            item["NewUrl"] = "http://localhost/launch";
            item["NewThumbImage"] = "http://localhost/launch-small.jpg";
            item.Update();

            JALVOTRANew found = new RetrieveNews().GetDetailsNew(item.ID, site.Url, ItemConstants.ListName);

            // NewThumbImage maps to Thumbnail, and Created and Modified map to the day fields.
            // Image is null because NewImage was never set.
            Assert.Equal(new object[] { item.ID, "Launch", "The site is open", "http://localhost/launch", null, "http://localhost/launch-small.jpg", item["Created"], item["Modified"] },
                new object[] { found.ID, found.Title, found.ShortDescription, found.NewUrl, found.Image, found.Thumbnail, found.CreatedDay, found.ModifiedDay });
        }

        [Fact]
        public void AnUnknownIdOrListReachesTheCallerAsTheFixedMessage()
        {
            SPSite site = Sites.New("missing");

            Exception noItem = Assert.Throws<NullReferenceException>(() => new RetrieveNews().GetDetailsNew(1, site.Url, ItemConstants.ListName));
            // The Lists indexer throws KeyNotFoundException for an unknown title, and
            // Assert.Throws matches the exact type, so this expects that error to reach the caller
            // as a plain Exception.
            Exception noList = Assert.Throws<Exception>(() => new RetrieveNews().GetTopNews(4, site.Url, "No such list"));

            Assert.Equal("Record is not found! Please try again.", noItem.Message);
            Assert.Equal("Errors while getting top news! Please try later or check again! Thank you.", noList.Message);
        }
    }
}
