/*
 * Activates the feature through Sites.Activated and checks which folders it creates under the
 * picture library's root folder. The first test uses the shipped feature directory; the second
 * uses a data.xml written to a temporary directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CyviVel.Business_Constants;
using Microsoft.SharePoint;
using Xunit;

namespace CyviVel.Tests
{
    public class FeatureTests
    {
        [Fact]
        public void ActivatingWithTheShippedDataGivesTheSliderFolder()
        {
            SPFolder root = Sites.Activated("feature-shipped", Sites.ShippedFeature).RootWeb.Lists[ItemConstants.PictureLibrary].RootFolder;

            Assert.Equal("/feature-shipped/Lists/JALVOTRAPictures/Slider Images", root.SubFolders[ItemConstants.Slider_Folder].ServerRelativeUrl);
        }

        [Fact]
        public void FolderElementsOfAnyCaseNestAndOtherNodesAreSkipped()
        {
            // A directory named with a fresh GUID keeps runs apart. The file goes in as
            // Listdata/data.xml under the directory that is passed as RootDirectory.
            string directory = Path.Combine(Path.GetTempPath(), "cyvivel-" + Guid.NewGuid());
            Directory.CreateDirectory(Path.Combine(directory, "Listdata"));
            File.WriteAllText(Path.Combine(directory, "Listdata", "data.xml"),
                "<Folders>text<!-- note --><Other Title=\"Other\"><Folder Title=\"Inner\" /></Other>" +
                "<FOLDER Title=\"Events\"><folder Title=\"2010\" /></FOLDER></Folders>");

            SPFolder root = Sites.Activated("feature-rules", directory).RootWeb.Lists[ItemConstants.PictureLibrary].RootFolder;

            // Folder elements in any letter case, named by their Title, nest into one another:
            // Events gets the subfolder 2010, which gives the path
            // /Lists/JALVOTRAPictures/Events/2010 under the site path.
            Assert.Equal("/feature-rules/Lists/JALVOTRAPictures/Events/2010", root.SubFolders["Events"].SubFolders["2010"].ServerRelativeUrl);
            // The text node, the comment and the Other element add nothing at the root, and the
            // Folder inside Other is not added there either.
            Assert.Throws<KeyNotFoundException>(() => root.SubFolders["Other"]);
            Assert.Throws<KeyNotFoundException>(() => root.SubFolders["Inner"]);
        }
    }
}
