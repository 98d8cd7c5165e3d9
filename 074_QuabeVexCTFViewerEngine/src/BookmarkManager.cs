/*
 * Keeps an observable in-memory list of bookmarks, each tied to a record id and a file name, and
 * saves or loads it as an XML document whose root element is CtfBookmarks. Toggling adds or
 * removes the bookmark for a record. The record-id lookups find the nearest bookmark before or
 * after a record in one file. The bookmark-based lookups walk the list in insertion order,
 * wrapping around, and stop only at enabled bookmarks. The same collection is handed out through
 * Bookmarks, so changes made here raise change notifications for anyone bound to it.
 */
namespace QuabeVex.CTF.Viewer.Engine
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Text;
    using System.IO;
    using System.Xml;

    using QuabeVex.COBOL.Info;

    [Serializable]
    [SourceVersion("@(#) $Id$")]
    [Settings(0, 4, 0)]
    [Charset("ASCII")]
    public class BookmarkManager
    {

        /// <summary>
        /// Backing list for every operation; its index order is insertion order, which the
        /// wrap-around lookups walk.
        /// </summary>
        private ObservableCollection<Bookmark> _bookmarks;

        public BookmarkManager()
            : base()
        {
            this._bookmarks = new System.Collections.ObjectModel.ObservableCollection<Bookmark>();
        }

        /// <summary>
        /// Creates a missing target directory, then overwrites the file with an indented ASCII XML
        /// document in which each bookmark writes its own element inside the CtfBookmarks root.
        /// Exceptions raised while writing are caught and not rethrown, and the stream is disposed
        /// in finally either way. Exceptions from File.Open are outside the try and reach the
        /// caller.
        /// </summary>
        public virtual void SaveToFile(String p_fileName)
        {
            // A bare file name yields an empty directory string, which is skipped so the file
            // lands in the current directory.
            String dirPath = Path.GetDirectoryName(p_fileName);
            if (!String.IsNullOrEmpty(dirPath) && !Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
            }
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = Encoding.ASCII;
            settings.Indent = true;
            settings.NewLineOnAttributes = true;
            settings.OmitXmlDeclaration = false;
            settings.ConformanceLevel = ConformanceLevel.Document;
            Stream fs = File.Open(p_fileName, FileMode.Create);
            try
            {
                var writer = XmlWriter.Create(fs, settings);
                writer.WriteStartDocument();
                writer.WriteStartElement("CtfBookmarks");
                foreach (Bookmark bm in this._bookmarks)
                {
                    bm.SerializeToXml(writer);
                }
                writer.WriteEndElement();
                writer.WriteEndDocument();
                // Close flushes the writer's buffered output into the stream before finally
                // disposes the stream.
                writer.Close();
            }
            catch (Exception)
            {
            }
            finally
            {
                fs?.Dispose();
            }
        }

        /// <summary>
        /// Appends the bookmarks read to the existing list without clearing it, so loading the same
        /// file twice duplicates entries. Returns true only when a CtfBookmarks element was found,
        /// and Bookmark elements count only after that element has appeared. A parse error returns
        /// false but keeps the bookmarks already added. A failure in File.Open propagates to the
        /// caller.
        /// </summary>
        public virtual Boolean LoadFromFile(String p_fileName)
        {
            bool rc = false;
            bool success = false;
            Stream fs = File.Open(p_fileName, FileMode.Open, FileAccess.Read);
            try
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.ConformanceLevel = ConformanceLevel.Document;
                var reader = XmlReader.Create(fs, settings);

                while (true)
                {
                    // The return value of Read is not checked; the loop ends when ReadState
                    // reports EndOfFile after the last node.
                    reader.Read();

                    if (reader.ReadState == ReadState.EndOfFile)
                    {
                        break;
                    }
                    else if (reader.NodeType == XmlNodeType.Element)
                    {
                        // Name matches ignore case, so ctfbookmarks or BOOKMARK are accepted as
                        // well.
                        if (reader.LocalName.Equals("CtfBookmarks", StringComparison.CurrentCultureIgnoreCase))
                        {
                            success = true;
                        }
                        else if (success && reader.LocalName.Equals("Bookmark", StringComparison.CurrentCultureIgnoreCase))
                        {
                            this._bookmarks.Add(new Bookmark(reader));

                        }
                    }
                }

                reader.Close();
                fs.Close();

                rc = success;
            }
            catch (Exception)
            {
                rc = false;
            }
            finally
            {
                fs?.Dispose();
            }

            return rc;
        }

        public virtual ObservableCollection<Bookmark> Bookmarks
        {
            get
            {
                return this._bookmarks;
            }
        }

        /// <summary>
        /// Linear search that returns the first bookmark whose record id and file name both match
        /// exactly, or null. ToggleBookmark uses it to decide between adding and removing.
        /// </summary>
        public virtual Bookmark GetBookmark(int p_traceId, String p_fileName)
        {
            Bookmark rc = null;
            foreach (var bookmark in this._bookmarks)
            {
                if (bookmark.RecordId == p_traceId && bookmark.FileName == p_fileName)
                {
                    rc = bookmark;
                    break;
                }
            }

            return rc;
        }

        /// <summary>
        /// Collects the bookmarks of the same file whose record id is strictly greater, sorts them
        /// by Bookmark's own ordering and returns the first, or null when none qualify. It ignores
        /// IsEnabled. Example: with bookmarks at records 3, 7 and 12 and p_traceId 7, the only
        /// candidate is 12, because 7 itself is excluded.
        /// </summary>
        public virtual Bookmark GetNextBookmark(int p_traceId, String p_fileName)
        {
            Bookmark rc = null;
            List<Bookmark> bms = new List<Bookmark>();
            foreach (var bookmark in this._bookmarks)
            {
                if (bookmark.FileName == p_fileName &&
                    bookmark.RecordId > p_traceId)
                {
                    bms.Add(bookmark);
                }
            }
            if (bms.Count > 0)
            {
                bms.Sort();
                rc = bms[0];
            }
            return rc;
        }

        /// <summary>
        /// Mirrors the forward search: it keeps record ids strictly smaller and returns the last
        /// element after sorting, or null. With records 3, 7 and 12 and p_traceId 7, only 3
        /// qualifies.
        /// </summary>
        public virtual Bookmark GetPrevBookmark(int p_traceId, String p_fileName)
        {
            Bookmark rc = null;
            List<Bookmark> bms = new List<Bookmark>();
            foreach (var bookmark in this._bookmarks)
            {
                if (bookmark.FileName == p_fileName &&
                    bookmark.RecordId < p_traceId)
                {
                    bms.Add(bookmark);
                }
            }
            if (bms.Count > 0)
            {
                bms.Sort();
                rc = bms[bms.Count - 1];
            }
            return rc;
        }

        /// <summary>
        /// A null start returns the first bookmark in list order, enabled or not, or null for an
        /// empty list. Otherwise the search steps forward from the start's index, wrapping at the
        /// end, over at most Count - 1 other bookmarks and returns the first enabled one. The start
        /// itself is never returned, so a single bookmark yields null.
        /// </summary>
        public virtual Bookmark GetNextBookmark(Bookmark p_start)
        {
            Bookmark rc = null;
            if (p_start == null)
            {
                if (this._bookmarks.Count > 0)
                {
                    rc = this._bookmarks.First();
                }
            }
            else
            {
                int startIndex = this._bookmarks.IndexOf(p_start);
                for (int i = 1; i < this._bookmarks.Count; ++i)
                {
                    // Example with 4 bookmarks and startIndex 2: i = 1, 2, 3 visits indices 3, 0,
                    // 1. If the start is not in the list, IndexOf gives -1 and the visits run from
                    // 0 to Count - 2.
                    Bookmark curBm = this._bookmarks[(startIndex + i) % this._bookmarks.Count];
                    if (curBm.IsEnabled)
                    {
                        rc = curBm;
                        break;
                    }
                }
            }
            return rc;

        }

        /// <summary>
        /// Walks backwards the same way; a null start still yields the first bookmark in the list.
        /// </summary>
        public virtual Bookmark GetPrevBookmark(Bookmark p_start)
        {
            Bookmark rc = null;

            if (p_start == null)
            {
                if (this._bookmarks.Count > 0)
                {
                    rc = this._bookmarks.First();
                }
            }
            else
            {
                int startIndex = this._bookmarks.IndexOf(p_start);

                for (int i = 1; i < this._bookmarks.Count; ++i)
                {
                    // Adding Count keeps the left operand non-negative, because % in C# keeps the
                    // sign of the dividend. With 4 bookmarks and startIndex 2 the visits are 1, 0,
                    // 3; a missing start (-1) gives 2, 1, 0.
                    Bookmark curBm = this._bookmarks[(startIndex + this._bookmarks.Count - i) % this._bookmarks.Count];
                    if (curBm.IsEnabled)
                    {
                        rc = curBm;
                        break;
                    }
                }
            }
            return rc;
        }

        /// <summary>
        /// Removes the bookmark for this record and file if one exists, and otherwise adds a new
        /// one. The description plays no part in the match and is ignored on removal.
        /// </summary>
        public virtual void ToggleBookmark(int p_recordId, String p_fileName, String p_description)
        {
            Bookmark bm = GetBookmark(p_recordId, p_fileName);
            if (bm == null)
            {
                this._bookmarks.Add(new Bookmark(p_recordId, p_fileName, p_description));
            }
            else
            {
                this._bookmarks.Remove(bm);
            }
        }
    }
}
