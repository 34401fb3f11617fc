/*
 * Fetches news through RetrieveNews for the site URL and list given at construction and pushes the
 * results into the view's properties.
 */
using System;
using System.Collections.Generic;

namespace CyviVel
{
    public class JALVOTRANewsPresenter
    {
        INewsView _view;

        private String _rootWeb;

        private String _listName;
        /// <summary>
        /// Default constructor for JALVOTRANewsPresenter class
        /// </summary>
        /// <param name="view">The view which is called this function</param>
        /// <param name="urlRootWeb">Site url</param>
        /// <param name="listName">List name</param>
        public JALVOTRANewsPresenter(INewsView view, String urlRootWeb, String listName)
        {
            _view = view;
            _rootWeb = urlRootWeb;
            _listName = listName;

        }

        /// <summary>
        /// A new retriever is created on every access.
        /// </summary>
        IRetrieveNews Retrieve
        {
            get
            {
                return new RetrieveNews();
            }
        }

        public void GetTop4News()
        {
            // RetrieveNews returns these newest first, ordered by Created then ID.
            int top = 4;
            List<JALVOTRANew> topNews = Retrieve.GetTopNews(top, _rootWeb, _listName);
            _view.TopNews = topNews;
        }

        /// <summary>
        /// A missing ID makes RetrieveNews throw, and the view is left unchanged.
        /// </summary>
        public void GetDetails(int Id)
        {
            JALVOTRANew jalvotraNew = Retrieve.GetDetailsNew(Id, _rootWeb, _listName);
            _view.New = jalvotraNew;
        }
    }
}
