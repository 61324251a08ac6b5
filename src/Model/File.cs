/*
 * Marks a FileSystemObject as a file without adding any members.
 */
#region

using cyneVex.Tools.SlideShow.Properties;

#endregion

namespace cyneVex.Tools.SlideShow.Model
{
	public class File : FileSystemObject
    {

    }
}
