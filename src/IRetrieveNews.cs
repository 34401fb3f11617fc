/*
 * Reads the newest news items, up to a count, or one item by ID.
 */
using System.Collections.Generic;

namespace CyviVel
{
    public interface IRetrieveNews
    {
        List<JALVOTRANew> GetTopNews(int top, string rootUrl, string listName);

        JALVOTRANew GetDetailsNew(int id, string rootUrl, string listName);
    }
}
