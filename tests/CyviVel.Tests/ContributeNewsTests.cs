using System;
using CyviVel.Business_Constants;
using Microsoft.SharePoint;
using Xunit;

namespace CyviVel.Tests
{
    public class ContributeNewsTests
    {
        [Fact]
        public void UpdateNewWritesTheFieldsAndANullImageClearsIt()
        {
            SPSite site = Sites.New("update");
            SPListItem item = site.RootWeb.Lists[ItemConstants.ListName].AddItem();
            item["Title"] = "Old";
            item["ShortDescription"] = "Kept";
            item["NewImage"] = "http://localhost/old.jpg";
            item.Update();

            Assert.True(new ContributeNews().UpdateNew(new JALVOTRANew { ID = item.ID, Title = "New", NewUrl = "http://localhost/new" }, site.Url, ItemConstants.ListName));

            JALVOTRANew updated = new RetrieveNews().GetDetailsNew(item.ID, site.Url, ItemConstants.ListName);
            Assert.Equal(new[] { "New", "Kept", "http://localhost/new", null }, new[] { updated.Title, updated.ShortDescription, updated.NewUrl, updated.Image });
        }

        [Fact]
        public void DeleteNewRemovesTheItemAndAnUnknownIdFailsAnUpdate()
        {
            SPSite site = Sites.New("delete");
            SPListItem item = site.RootWeb.Lists[ItemConstants.ListName].AddItem();
            item.Update();

            Assert.True(new ContributeNews().DeleteNew(item.ID, site.Url, ItemConstants.ListName));

            Exception gone = Assert.Throws<NullReferenceException>(() => new RetrieveNews().GetDetailsNew(item.ID, site.Url, ItemConstants.ListName));
            Assert.Equal("Record is not found! Please try again.", gone.Message);
            Assert.Throws<Exception>(() => new ContributeNews().UpdateNew(new JALVOTRANew { ID = item.ID }, site.Url, ItemConstants.ListName));
        }
    }
}
