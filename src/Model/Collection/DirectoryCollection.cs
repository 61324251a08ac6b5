/*
 * Specializes FileSystemObjectCollection for Directory items without adding any behaviour of its
 * own.
 */
using cyneVex.Tools.SlideShow.Properties;

namespace cyneVex.Tools.SlideShow.Model.Collection
{
	public class DirectoryCollection : FileSystemObjectCollection<Directory>
	{
		#region Constructors and Destructors

		public DirectoryCollection()
			: base()
		{

		}
		#endregion
	}
}
