// Stand-in for the SharePoint 2010 server object model, not SharePoint itself: an in-memory store
// of sites, lists, items and folders with only the members that CyviVel and its host example call.
// A site lives for the life of the process, one per server-relative path of its URL.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Xml.Linq;

namespace Microsoft.SharePoint
{
    public class SPSite : IDisposable
    {
        static readonly ConcurrentDictionary<string, SPListCollection> sites = new ConcurrentDictionary<string, SPListCollection>();

        public SPSite(string url)
        {
            Url = url.TrimEnd('/');
            RootWeb = new SPWeb(Url, sites.GetOrAdd(PathOf(url), path => new SPListCollection(path)));
        }

        internal static string PathOf(string url)
        {
            return Uri.UnescapeDataString(new Uri(url).AbsolutePath).TrimEnd('/');
        }

        public string Url { get; private set; }

        public SPWeb RootWeb { get; private set; }

        public SPWeb OpenWeb()
        {
            return RootWeb;
        }

        public void Dispose()
        {
        }
    }

    public class SPWeb : IDisposable
    {
        internal SPWeb(string url, SPListCollection lists)
        {
            Url = url;
            Lists = lists;
        }

        public string Url { get; private set; }

        public SPListCollection Lists { get; private set; }

        public SPList GetList(string url)
        {
            string path = SPSite.PathOf(url);
            return Lists.First(list => list.RootFolder.ServerRelativeUrl == path);
        }

        /// <summary>
        /// The bytes of the file stored at that server-relative URL in one of the lists, or null.
        /// </summary>
        public byte[] OpenBinary(string url)
        {
            int slash = url.LastIndexOf('/');
            string folderUrl = url.Substring(0, slash);
            SPFolder folder = Lists.Select(list => list.RootFolder.Find(folderUrl)).FirstOrDefault(found => found != null);
            byte[] content = null;
            if (folder != null) folder.Files.files.TryGetValue(url.Substring(slash + 1), out content);
            return content;
        }

        public void Dispose()
        {
        }
    }

    public class SPListCollection : IEnumerable<SPList>
    {
        readonly ConcurrentDictionary<string, SPList> lists = new ConcurrentDictionary<string, SPList>();
        readonly string webPath;

        internal SPListCollection(string webPath)
        {
            this.webPath = webPath;
        }

        /// <summary>
        /// Throws KeyNotFoundException for a title that the site does not hold.
        /// </summary>
        public SPList this[string title]
        {
            get { return lists[title]; }
        }

        /// <summary>
        /// Adds a list with that title at Lists/title, as a list instance of a feature would.
        /// </summary>
        public SPList Add(string title)
        {
            return lists[title] = new SPList(webPath + "/Lists/" + title);
        }

        public IEnumerator<SPList> GetEnumerator()
        {
            return lists.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class SPList
    {
        internal readonly List<SPListItem> items = new List<SPListItem>();
        int lastId;

        internal SPList(string url)
        {
            RootFolder = new SPFolder(url);
        }

        public SPFolder RootFolder { get; private set; }

        public SPListItemCollection Items
        {
            get { return GetItems(new SPQuery()); }
        }

        /// <summary>
        /// The new item has ID 0; it takes the next ID and joins the list on its first Update.
        /// </summary>
        public SPListItem AddItem()
        {
            return new SPListItem(this, null);
        }

        internal int NextId()
        {
            return ++lastId;
        }

        /// <summary>
        /// The items in ID order, or by the FieldRef elements of the query's OrderBy, at most
        /// RowLimit of them when it is set.
        /// </summary>
        public SPListItemCollection GetItems(SPQuery query)
        {
            lock (items)
            {
                IEnumerable<SPListItem> ordered = items.OrderBy(item => item.ID);
                foreach (XElement field in XElement.Parse("<Query>" + query.Query + "</Query>").Elements("OrderBy").Elements("FieldRef").Reverse())
                {
                    string name = (string)field.Attribute("Name");
                    ordered = (string)field.Attribute("Ascending") == "FALSE" ? ordered.OrderByDescending(item => item[name]) : ordered.OrderBy(item => item[name]);
                }
                return new SPListItemCollection(this, (query.RowLimit > 0 ? ordered.Take((int)query.RowLimit) : ordered).ToList());
            }
        }

        public SPListItem GetItemById(int id)
        {
            lock (items)
            {
                return items.First(item => item.ID == id);
            }
        }
    }

    public class SPListItem
    {
        readonly Dictionary<string, object> fields = new Dictionary<string, object>();
        readonly SPList list;
        readonly string folderUrl;

        internal SPListItem(SPList list, string folderUrl)
        {
            this.list = list;
            this.folderUrl = folderUrl;
            fields["ID"] = 0;
        }

        public int ID
        {
            get { return (int)fields["ID"]; }
        }

        /// <summary>
        /// A field never set reads as null.
        /// </summary>
        public object this[string field]
        {
            get
            {
                object value;
                return fields.TryGetValue(field, out value) ? value : null;
            }
            set { fields[field] = value; }
        }

        /// <summary>
        /// Stamps Modified, and on the first call ID and Created too, adding the item to its list; a
        /// folder item then becomes the folder named by its Name field under its folder URL.
        /// </summary>
        public void Update()
        {
            lock (list.items)
            {
                fields["Modified"] = DateTime.Now;
                if (fields.ContainsKey("Created")) return;
                fields["Created"] = fields["Modified"];
                fields["ID"] = list.NextId();
                if (folderUrl != null) list.RootFolder.Find(folderUrl).SubFolders.Add((string)this["Name"]);
                list.items.Add(this);
            }
        }

        public void Delete()
        {
            lock (list.items)
            {
                list.items.Remove(this);
            }
        }
    }

    public class SPListItemCollection : IEnumerable
    {
        readonly SPList list;
        readonly List<SPListItem> items;

        internal SPListItemCollection(SPList list, List<SPListItem> items)
        {
            this.list = list;
            this.items = items;
        }

        public SPListItem Add(string folderUrl, SPFileSystemObjectType type)
        {
            return new SPListItem(list, folderUrl);
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public enum SPFileSystemObjectType
    {
        Folder = 1
    }

    public class SPQuery
    {
        public uint RowLimit { get; set; }

        /// <summary>
        /// CAML; only its OrderBy is applied.
        /// </summary>
        public string Query { get; set; }
    }

    public class SPFolder
    {
        internal SPFolder(string url)
        {
            ServerRelativeUrl = url;
            SubFolders = new SPFolderCollection(url);
            Files = new SPFileCollection();
        }

        public string ServerRelativeUrl { get; private set; }

        public SPFolderCollection SubFolders { get; private set; }

        public SPFileCollection Files { get; private set; }

        public void Update()
        {
        }

        internal SPFolder Find(string url)
        {
            return url == ServerRelativeUrl ? this : SubFolders.folders.Values.Select(folder => folder.Find(url)).FirstOrDefault(folder => folder != null);
        }
    }

    public class SPFolderCollection
    {
        internal readonly ConcurrentDictionary<string, SPFolder> folders = new ConcurrentDictionary<string, SPFolder>();
        readonly string parentUrl;

        internal SPFolderCollection(string parentUrl)
        {
            this.parentUrl = parentUrl;
        }

        /// <summary>
        /// Throws KeyNotFoundException for a folder that does not exist.
        /// </summary>
        public SPFolder this[string name]
        {
            get { return folders[name]; }
        }

        internal void Add(string name)
        {
            folders[name] = new SPFolder(parentUrl + "/" + name);
        }
    }

    public class SPFileCollection
    {
        internal readonly ConcurrentDictionary<string, byte[]> files = new ConcurrentDictionary<string, byte[]>();

        /// <summary>
        /// Throws for a name that the folder holds already.
        /// </summary>
        public void Add(string name, byte[] content)
        {
            if (!files.TryAdd(name, content)) throw new InvalidOperationException("A file with the name " + name + " already exists.");
        }
    }

    /// <summary>
    /// Site and Web of the application URL of the current HTTP request.
    /// </summary>
    public class SPContext
    {
        public static SPContext Current
        {
            get
            {
                HttpRequest request = HttpContext.Current.Request;
                SPSite site = new SPSite(request.Url.GetLeftPart(UriPartial.Authority) + request.ApplicationPath);
                return new SPContext { Site = site, Web = site.RootWeb };
            }
        }

        public SPSite Site { get; private set; }

        public SPWeb Web { get; private set; }
    }

    public abstract class SPFeatureReceiver
    {
        public virtual void FeatureActivated(SPFeatureReceiverProperties properties)
        {
        }

        public virtual void FeatureDeactivating(SPFeatureReceiverProperties properties)
        {
        }

        public virtual void FeatureInstalled(SPFeatureReceiverProperties properties)
        {
        }

        public virtual void FeatureUninstalling(SPFeatureReceiverProperties properties)
        {
        }
    }

    public class SPFeatureReceiverProperties
    {
        public SPFeature Feature { get; set; }

        public SPFeatureDefinition Definition { get; set; }
    }

    public class SPFeature
    {
        public object Parent { get; set; }
    }

    public class SPFeatureDefinition
    {
        public string RootDirectory { get; set; }
    }
}

namespace Microsoft.SharePoint.Utilities
{
    public static class SPUrlUtility
    {
        public static string CombineUrl(string baseUrlPath, string additionalNodes)
        {
            return baseUrlPath.TrimEnd('/') + "/" + additionalNodes.TrimStart('/');
        }
    }
}

namespace Microsoft.SharePoint.WebControls
{
    public class LayoutsPageBase : System.Web.UI.Page
    {
    }

    public class SPLinkButton : System.Web.UI.WebControls.HyperLink
    {
    }
}
