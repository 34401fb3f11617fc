/*
 * Checks that JALVOTRANewsPresenter fills its view's TopNews from the list it is given; View only
 * captures what the presenter assigns.
 */
using System.Collections.Generic;
using System.Linq;
using CyviVel.Business_Constants;
using Microsoft.SharePoint;
using Xunit;

namespace CyviVel.Tests
{
    public class NewsPresenterTests
    {
        class View : INewsView
        {
            public List<JALVOTRANew> TopNews { get; set; }

            public JALVOTRANew New { get; set; }
        }

        [Fact]
        public void GetTop4NewsHandsTheViewTheLatestFour()
        {
            SPSite site = Sites.New("top4");
            SPList list = site.RootWeb.Lists[ItemConstants.ListName];
            for (int i = 1; i <= 5; i++)
            {
                SPListItem item = list.AddItem();
                item["Title"] = "News " + i;
                item.Update();
            }
            View view = new View();

            new JALVOTRANewsPresenter(view, site.Url, ItemConstants.ListName).GetTop4News();

            // The items receive IDs 1 to 5 in creation order. The expected result lists the newest
            // first and leaves out News 1.
            Assert.Equal(new[] { "News 5", "News 4", "News 3", "News 2" }, view.TopNews.Select(news => news.Title));
        }
    }
}
