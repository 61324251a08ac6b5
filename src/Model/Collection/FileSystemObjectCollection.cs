using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace cyneVex.Tools.SlideShow.Model.Collection
{
    /// <summary>
    /// Collection of selected files and directories. The type parameter name hides the
    /// FileSystemObject type.
    /// </summary>
    public class FileSystemObjectCollection<FileSystemObject> : BaseModelCollection<FileSystemObject>
    {
        public FileSystemObjectCollection()
        {
        }
        public FileSystemObjectCollection(IEnumerable<FileSystemObject> collection)
            : base(collection)
        {
        }
    }
}
