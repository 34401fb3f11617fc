/*
 * On feature activation, reads an XML file from the feature's Listdata folder and creates the
 * folder tree it describes inside the JALVOTRAPictures list of the site's root web.
 * ProvisionListsWithXmlData loads the file and passes the root element's children to SetupFolders,
 * which calls itself for nested folders. The other lifecycle overrides do nothing.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml;
using System.Web.Hosting;
using System.Security;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Utilities;

namespace CyviVel.Features.JALVOTRADemo
{
    [Guid("a0e55866-0890-47fd-8efa-83a9fa6dc452")]
    public class JALVOTRADemoEventReceiver : SPFeatureReceiver
    {
        public override void FeatureActivated(SPFeatureReceiverProperties properties)
        {
            // If the feature's parent is not a site collection, the cast yields null and the next
            // line throws.
            SPSite site = properties.Feature.Parent as SPSite;
            // The root web belongs to the site, so it is not disposed here.
            SPWeb web = site.RootWeb;
            SPList list = web.GetList(SPUrlUtility.CombineUrl(web.Url, "Lists/JALVOTRAPictures"));
            ProvisionListsWithXmlData(properties.Definition.RootDirectory + @"\Listdata\data.xml", list);
        }

        public override void FeatureDeactivating(SPFeatureReceiverProperties properties)
        {
        }

        public override void FeatureInstalled(SPFeatureReceiverProperties properties)
        {
        }

        public override void FeatureUninstalling(SPFeatureReceiverProperties properties)
        {
        }

        private void ProvisionListsWithXmlData(string dataFile,SPList list)
        {
            //load our xml file
            XmlDocument file = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched while loading.
            file.XmlResolver = null;
            file.Load(dataFile);

            //get reference to folders node
            XmlNode folders = file.DocumentElement;
            // Top-level folders are created under the list's root folder.
            string parentUrl = list.RootFolder.ServerRelativeUrl;

            //process folders
            SetupFolders(folders.ChildNodes, list, parentUrl);
        }

        private static void SetupFolders(XmlNodeList nodes, SPList list, string parentUrl)
        {
            foreach (XmlNode node in nodes)
            {
                // Comments, text and elements other than Folder are skipped; the name check
                // ignores case, so "folder" also matches.
                if (node.NodeType != XmlNodeType.Element || !node.Name.Equals("Folder", StringComparison.InvariantCultureIgnoreCase)) continue;

                // Create the XML folder using a SPListItem object
                SPListItem newItem = list.Items.Add(parentUrl, SPFileSystemObjectType.Folder);
                // A Folder element without a Title attribute makes this line throw.
                String itemName = node.Attributes["Title"].Value;

                // Set the Name field
                newItem["Name"] = itemName;

                // Save the data
                newItem.Update();

                // The parent is saved before recursing, so it exists when its children are added;
                // with root "/Lists/JALVOTRAPictures" and Title "Slider Images", children go under
                // "/Lists/JALVOTRAPictures/Slider Images".
                if (node.HasChildNodes) SetupFolders(node.ChildNodes, list, parentUrl + '/' + itemName);
            }
        }

      
    }
}
