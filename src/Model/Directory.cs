/*
 * Marks a FileSystemObject as a directory without adding any members.
 */
using cyneVex.Tools.SlideShow.Properties;

namespace cyneVex.Tools.SlideShow.Model
{
	public class Directory : FileSystemObject
	{

	}
}
