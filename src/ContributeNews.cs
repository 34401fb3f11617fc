using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.SharePoint;
using CyviVel.Model;
using CyviVel.Business_Constants;

namespace CyviVel
{
    public class ContributeNews : IContributeNews

    {
        JALVOTRAUtility utility = new JALVOTRAUtility();

        /// <summary>
        /// Insert new to list name with rootUrl.
        /// </summary>
        /// <param name="jalvotraNew">JALVOTRANew Item with all information of a new.</param>
        /// <param name="rootUrl">The Url from where the call to this function is came from.</param>
        /// <param name="listName">Retrieve the list with that list name</param>
        
        public bool InsertNew(JALVOTRANew jalvotraNew, string rootUrl, string listName)
        {
            try
            {
                SPList list = utility.GetSPList(rootUrl, listName);
                SPListItem item = list.AddItem();
                string imageName;

                // Fields that are null are left unset, so the list's defaults apply.
                if (jalvotraNew.Title != null)
                {
                    item[ItemConstants.Title] = jalvotraNew.Title;
                }

                if (jalvotraNew.ShortDescription != null)
                {
                    item[ItemConstants.ShortDesc] = jalvotraNew.ShortDescription;
                }

                if (jalvotraNew.NewUrl != null)
                {
                    item[ItemConstants.NewUrl] = jalvotraNew.NewUrl;
                }

                if (jalvotraNew.Image != null)
                {
                    // The name is built from title, id and the extension of the given file name.
                    // For example, title "Launch", id 7 and "photo.jpg" give "Launch7.jpg". The item is
                    // saved first, as it has no ID before.
                    item.Update();
                    imageName = CreatePictureName(jalvotraNew, item.ID);
                    // If the upload fails, the item is still saved, just without NewImage.
                    if (UpLoadImageToLibrary(imageName, jalvotraNew.ImageContent, ItemConstants.PictureLibrary, rootUrl))
                    {
                        // The stored URL is built from the current site's URL, not from rootUrl.
                        jalvotraNew.Image = SPContext.Current.Site.Url.TrimEnd('/') + "/Lists/" + ItemConstants.PictureLibrary + "/" + ItemConstants.Slider_Folder + "/" + imageName;
                        item[ItemConstants.Image] = jalvotraNew.Image;
                    }
                }

                if (jalvotraNew.Thumbnail != null)
                {
                    item[ItemConstants.Thumbnail] = jalvotraNew.Thumbnail;
                }
                item.Update();
            }
            catch (Exception ex)
            {
                // Only the message is kept. The original exception type and stack trace are
                // dropped.
                throw new Exception(ex.Message);
            }
            // Failures are reported by exception, never by returning false.
            return true;
        }

        /// <summary>
        /// Update function to update a new
        /// </summary>
        /// <param name="jalvotraNew">JALVOTRANew which is for updating</param>
        /// <param name="rootUrl">Site url</param>
        /// <param name="listName">List name</param>
        
        public bool UpdateNew(JALVOTRANew jalvotraNew, string rootUrl, string listName)
        {
            try
            {
                SPListItem item = utility.GetSPList(rootUrl, listName).GetItemById(jalvotraNew.ID);
                utility.ConvertToSPListItem(item, jalvotraNew);
                item.Update();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return true;
        }

        /// <summary>
        /// Delete a new
        /// </summary>
        /// <param name="id">JALVOTRANew id which is for deleting</param>
        /// <param name="rootUrl">Site url</param>
        /// <param name="listName">List name</param>
        
        public bool DeleteNew(int id, string rootUrl, string listName)
        {
            try
            {
                utility.GetSPList(rootUrl, listName).GetItemById(id).Delete();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return true;
        }
        private bool UpLoadImageToLibrary(string fileName, byte[] contentImage, String libraryName, String url)
        {
            try
            {
                SPList spList = utility.GetSPList(url, libraryName);
                // The picture goes into the library's Slider Images folder, which the JALVOTRADemo
                // feature provisions.
                SPFolder folder = spList.RootFolder.SubFolders[ItemConstants.Slider_Folder];
                folder.Files.Add(fileName, contentImage);
                folder.Update();
                return true;
            }
            catch
            {
                // Any failure becomes false, so the caller leaves the image field out.
                return false;
            }
        }

        private string CreatePictureName(JALVOTRANew jalvotraNew, int id)
        {
            var extension = System.IO.Path.GetExtension(jalvotraNew.Image);
            return jalvotraNew.Title + id.ToString() + extension;
        }

    }
}
