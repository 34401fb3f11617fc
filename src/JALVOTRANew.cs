/*
 * Holds one news item as it passes between the list code and the pages: text fields, picture and
 * thumbnail names or URLs with optional raw bytes for upload, and the item's ID and dates.
 * Properties are plain get and set over private fields, with no checks.
 */
using System;

namespace CyviVel
{
    public class JALVOTRANew
    {
         private int id;
        private string title;
        private string shortDescription;
        private string newUrl;
        /// <summary>
        /// Before insertion holds the posted file name, whose extension names the upload;
        /// afterwards the picture's library URL.
        /// </summary>
        private String image;
        private byte[] imageContent = null;
        private string thumbnail;
        private byte[] thumbImageContent = null;
        private DateTime createdDay;
        private DateTime modifiedDay;

        /// <summary>
        /// Stays 0 until read from a list item; UpdateNew uses it to find the item.
        /// </summary>
        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        public string ShortDescription
        {
            get { return shortDescription; }
            set { shortDescription = value; }
        }

        public string NewUrl
        {
            get { return newUrl; }
            set { newUrl = value; }
        }

        public String Image
        {
            get { return image; }
            set { image = value; }
        }

        public byte[] ImageContent
        {
            get { return imageContent; }
            set { imageContent = value; }
        }

        public string Thumbnail
        {
            get { return thumbnail; }
            set { thumbnail = value; }
        }

        public byte[] ThumbnailContent
        {
            get { return thumbImageContent; }
            set { thumbImageContent = value; }
        }

        /// <summary>
        /// Filled only when read from a list item; writing back leaves these to SharePoint.
        /// </summary>
        public DateTime CreatedDay
        {
            get { return createdDay; }
            set { createdDay = value; }
        }

        public DateTime ModifiedDay
        {
            get { return modifiedDay; }
            set { modifiedDay = value; }
        }
        
    }
}
