/*
 * Both constructors pass straight through to BaseModelCollection, adding no members, so items get
 * observable change notifications and the sequence constructor starts with copied items.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace cyneVex.Tools.SlideShow.Model.Collection
{
    /// <summary>
    /// Collection of selected files and directories.
    /// </summary>
    public class FileSystemObjectCollection<T> : BaseModelCollection<T>
    {
        public FileSystemObjectCollection()
        {
        }
        public FileSystemObjectCollection(IEnumerable<T> collection)
            : base(collection)
        {
        }
    }
}
