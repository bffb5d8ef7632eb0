using System;
using System.Collections.Generic;
using Microsoft.Exchange.WebServices.Data;
using Microsoft.Exchange.WebServices.Autodiscover;
using System.Runtime.CompilerServices;

namespace Office365Writer
{
    #region Public Class
    /// <summary>
    /// This class has all the Subroutines for Folder management in Office365
    /// </summary>
    class Office365Folder
    {
        /// <summary>
        /// This Subroutine is used to create Folder.
        /// </summary>
        /// <param name="p_ExchangeService">Pass the Exchange Service Object</param>
        /// <param name="p_FolderPath">Pass the Folder Path</param>
        /// <param name="p_FolderType">Pass the Folder Type</param>
        /// <returns>The last folder of the path, or null on error</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Folder createFolders(ExchangeService p_ExchangeService, string p_FolderPath, string p_FolderType)
        {
            // The method returns objRootFolder, the last folder reached, not objCreatedFolder. If
            // every path segment is empty, that is the mailbox root.
            Folder objCreatedFolder = null;
            Folder objRootFolder = null;

            try
            {
                if (p_ExchangeService != null)
                {
                    if (!string.IsNullOrEmpty(p_FolderPath))
                    {

                        // The walk starts under the top of the message folder tree, so a path such
                        // as "Inbox\Old" resolves below the mailbox root, not below any single
                        // well-known folder.
                        objRootFolder = Folder.Bind(p_ExchangeService, WellKnownFolderName.MsgFolderRoot);

                        // Backslash separates levels. A literal backslash, slash or percent inside
                        // a folder name must arrive escaped as %5C, %2F or %25 so the split does
                        // not break it apart.
                        string[] arrFolders = p_FolderPath.Split('\\');

                        if (arrFolders != null)
                        {
                            for (int i = 0; i < arrFolders.Length; i++)
                            {
                                string thisFolderName = arrFolders[i];
                                try
                                {
                                   
                                    // Empty segments, such as those from a leading, trailing or
                                    // doubled backslash, are skipped and leave the current parent
                                    // unchanged.
                                    if (!string.IsNullOrEmpty(thisFolderName))
                                    {
                                        //Replace Special Characters with the Correct Ones
                                        thisFolderName = thisFolderName.Replace("%5C", @"\");
                                        thisFolderName = thisFolderName.Replace("%2F", @"/");
                                        // %25 is unescaped last. If it went first, an escaped
                                        // "%255C" would turn into "%5C" and then wrongly into a
                                        // backslash.
                                        thisFolderName = thisFolderName.Replace("%25", @"%");

                                        objCreatedFolder = new Folder(p_ExchangeService);
                                        if (!string.IsNullOrEmpty(p_FolderType))
                                            objCreatedFolder.FolderClass = p_FolderType;
                                        objCreatedFolder.DisplayName = thisFolderName;
                                        // Save fails when a folder with this name already exists
                                        // under the parent. That failure is what sends the code to
                                        // the catch block, which finds and reuses the existing
                                        // folder.
                                        objCreatedFolder.Save(objRootFolder.Id);
                                        // Each created folder becomes the parent of the next
                                        // segment, so the path is built one level at a time.
                                        objRootFolder = objCreatedFolder;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    List<SearchFilter> searchFilterCollection = new List<SearchFilter>();
                                    // ContainsSubstring can match names that only contain this
                                    // text, for example "Archive" matching "Old Archive". The
                                    // exact check below picks the right one.
                                    searchFilterCollection.Add(new SearchFilter.ContainsSubstring(FolderSchema.DisplayName, thisFolderName));

                                    SearchFilter searchFilter = new SearchFilter.SearchFilterCollection(LogicalOperator.Or, searchFilterCollection.ToArray());
                                    // Only the first 10 matches are read. If the existing folder
                                    // falls beyond them, no match is found and the call fails as
                                    // below.
                                    FindFoldersResults findFolderResults = p_ExchangeService.FindFolders(objRootFolder.Id, searchFilter, new FolderView(10));

                                    if (findFolderResults != null)
                                    {
                                        if ((findFolderResults.Folders != null) && (findFolderResults.Folders.Count > 0))
                                        {
                                            foreach (Folder echFoundFolder in findFolderResults.Folders)
                                            {
                                                try
                                                {
                                                    if ((echFoundFolder != null) && (!string.IsNullOrEmpty(echFoundFolder.DisplayName)))
                                                    {
                                                        // The comparison ignores case, so "inbox" reuses an
                                                        // existing "Inbox".
                                                        if (echFoundFolder.DisplayName.ToUpper() == thisFolderName.ToUpper())
                                                        {
                                                            objCreatedFolder = echFoundFolder;
                                                            objRootFolder = echFoundFolder;
                                                            break;
                                                        }
                                                    }
                                                }
                                                catch (Exception exChild)
                                                {
                                                }
                                            }
                                        }
                                    }

                                    // When nothing matches, the save failed for another reason
                                    // (rights, network...): it is passed to the handler below
                                    // rather than nesting later segments under the wrong parent.
                                    if (objRootFolder != objCreatedFolder)
                                        throw;
                                }                                
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.logError("Office365Writer Office365Folder Class createFolders() :", ex);
                // Any failure outside the per-segment handling, such as a failed bind to the root,
                // or a segment that can be neither created nor found, makes the whole call return
                // null. Callers must check for null before using the
                // result.
                return null;
            }
            return objRootFolder;
        }
        
    }
    #endregion
}
