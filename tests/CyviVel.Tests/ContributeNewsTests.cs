/*
 * Exercises ContributeNews against the in-memory SharePoint model. Each test builds a site of its
 * own through Sites, calls InsertNew, UpdateNew or DeleteNew with that site's URL and list name,
 * and then reads the list back directly or through RetrieveNews. The insert tests set
 * HttpContext.Current first, because the picture URL that InsertNew is expected to write to
 * NewImage begins with the request's application URL.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using CyviVel.Business_Constants;
using Microsoft.SharePoint;
using Xunit;

namespace CyviVel.Tests
{
    public class ContributeNewsTests
    {
        [Fact]
        public void InsertNewStoresThePictureInTheSliderFolderAndPointsNewImageAtIt()
        {
            // Outside a host, the request's application URL is the root site.
            SPSite site = Sites.Activated("", Sites.ShippedFeature);
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(TextWriter.Null));

            new ContributeNews().InsertNew(new JALVOTRANew { Title = "Launch", ShortDescription = "Open", Image = "photo.jpg", ImageContent = new byte[] { 1, 2, 3 } },
                site.Url, ItemConstants.ListName);

            SPListItem item = site.RootWeb.Lists[ItemConstants.ListName].Items.Cast<SPListItem>().Single();
            // With ID 1, the expected picture name is the title, then the item ID, then the
            // extension of Image: Launch + 1 + .jpg gives Launch1.jpg under Slider Images.
            string picture = "/Lists/JALVOTRAPictures/Slider Images/Launch" + item.ID + ".jpg";
            // NewUrl was never set on the item, so it reads as null; NewImage is expected to hold
            // the absolute form of the same path.
            Assert.Equal(new[] { "Launch", "Open", null, "http://localhost" + picture }, new[] { item["Title"], item["ShortDescription"], item["NewUrl"], item["NewImage"] });
            // OpenBinary splits at the last slash, searches every list of the root site for the
            // folder /Lists/JALVOTRAPictures/Slider Images, and looks up Launch1.jpg in its files.
            Assert.Equal(new byte[] { 1, 2, 3 }, site.RootWeb.OpenBinary(picture));
        }

        [Fact]
        public void TwoNewsWithTheSameTitleAndPictureEachKeepTheirOwnPicture()
        {
            SPSite site = Sites.Activated("same-title", Sites.ShippedFeature);
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(TextWriter.Null));

            foreach (byte content in new byte[] { 1, 2 })
            {
                // Both news items share a title and a file name. With the item ID in the name they
                // become Launch1.jpg and Launch2.jpg; a single shared name would make
                // SPFileCollection.Add throw on the second insert.
                new ContributeNews().InsertNew(new JALVOTRANew { Title = "Launch", Image = "photo.jpg", ImageContent = new[] { content } }, site.Url, ItemConstants.ListName);
            }

            // Items come back in ID order, so the array follows the order of insertion.
            string[] pictures = site.RootWeb.Lists[ItemConstants.ListName].Items.Cast<SPListItem>().Select(item => (string)item["NewImage"]).ToArray();
            // The expected URLs carry the request's root authority without /same-title, while the
            // bytes below are read from the site's own path.
            Assert.Equal(new[] { "http://localhost/Lists/JALVOTRAPictures/Slider Images/Launch1.jpg", "http://localhost/Lists/JALVOTRAPictures/Slider Images/Launch2.jpg" }, pictures);
            Assert.Equal(new byte[] { 2 }, site.RootWeb.OpenBinary("/same-title/Lists/JALVOTRAPictures/Slider Images/Launch2.jpg"));
        }

        [Fact]
        public void InsertNewWithoutTheSliderFolderSavesTheItemWithoutNewImage()
        {
            // New does not activate the feature, so the picture library has no Slider Images
            // folder and no picture can be stored; the item is still expected to be saved.
            SPSite site = Sites.New("no-folder");

            new ContributeNews().InsertNew(new JALVOTRANew { Title = "Launch", Image = "photo.jpg", ImageContent = new byte[] { 1 } }, site.Url, ItemConstants.ListName);

            SPListItem item = site.RootWeb.Lists[ItemConstants.ListName].Items.Cast<SPListItem>().Single();
            Assert.Equal(new[] { "Launch", null }, new[] { item["Title"], item["NewImage"] });
        }

        [Fact]
        public void UpdateNewWritesTheFieldsAndANullImageClearsIt()
        {
            SPSite site = Sites.New("update");
            SPListItem item = site.RootWeb.Lists[ItemConstants.ListName].AddItem();
            item["Title"] = "Old";
            item["ShortDescription"] = "Kept";
            item["NewImage"] = "http://localhost/old.jpg";
            item.Update();

            // ShortDescription is null in the input, yet the test expects it to stay Kept, while
            // the null Image is expected to clear NewImage.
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

            // Assert.Throws matches the exact exception type, so this pins NullReferenceException
            // here and a plain Exception for UpdateNew below, each for the deleted ID.
            Exception gone = Assert.Throws<NullReferenceException>(() => new RetrieveNews().GetDetailsNew(item.ID, site.Url, ItemConstants.ListName));
            Assert.Equal("Record is not found! Please try again.", gone.Message);
            Assert.Throws<Exception>(() => new ContributeNews().UpdateNew(new JALVOTRANew { ID = item.ID }, site.Url, ItemConstants.ListName));
        }
    }
}
