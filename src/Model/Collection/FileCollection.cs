/*
 * The play list type: an observable collection of Model.File entries that adds no members of its
 * own.
 */
using cyneVex.Tools.SlideShow.Helper;
using cyneVex.Tools.SlideShow.Model;

namespace cyneVex.Tools.SlideShow.Model.Collection
{
    public class FileCollection : FileSystemObjectCollection<Model.File>
    {
        public FileCollection()
            : base()
        {
        }
    }
}
