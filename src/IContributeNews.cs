/*
 * Operations to add, change and delete news items in a named list of a site.
 */
namespace CyviVel
{
    public interface IContributeNews
    {
        bool InsertNew(JALVOTRANew jalvotraNew, string rootUrl, string listName);

        bool UpdateNew(JALVOTRANew jalvotraNew, string rootUrl, string listName);

        bool DeleteNew(int id, string rootUrl, string listName);
    }
}
