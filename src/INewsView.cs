/*
 * Receives the latest news and single news items from the presenter.
 */
using System.Collections.Generic;

namespace CyviVel
{
    public interface INewsView
    {
        List<JALVOTRANew> TopNews { get; set; }

        JALVOTRANew New { get; set; }
    }
}
