/*
 * Names shared by the news code: the news list, the picture library and its slider folder, and the
 * internal field names each news item is read from and written to.
 */
using Microsoft.SharePoint;
using System;

namespace CyviVel.Business_Constants
{
    public class ItemConstants
    {
        /// <summary>
        /// Alway add item to JALVOTRA News list
        /// </summary>
        public const String ListName = "JALVOTRA News";
        /// <summary>
        /// Uploaded pictures are stored in this library's slider folder.
        /// </summary>
        public const String PictureLibrary = "JALVOTRAPictures";
        public const string Slider_Folder = "Slider Images";
        public const string ID = "ID";
        public const string Title = "Title";
        public const string ShortDesc = "ShortDescription";
        public const string NewUrl = "NewUrl";
        public const string Image = "NewImage";
        public const string Thumbnail = "NewThumbImage";
        public const string CreatedDay = "Created";
        public const string ModifiedDay = "Modified";
    }
}
