#region

using System;
using System.IO;
using System.Linq;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using cyneVex.Tools.SlideShow.Model.Collection;

#endregion

namespace cyneVex.Tools.SlideShow.Utility
{
	/// <summary>
	/// Finds the pictures under a folder and reads a picture file.
	/// </summary>
	public static class FileHelper
	{
		/// <summary>
		/// Adds a file to the list for each file of the folder whose extension is one of the
		/// extensions, in any case, and whose length in bytes is at least the minimum size. With
		/// recursive, the subfolders are searched too; a folder that may not be read is skipped.
		/// </summary>
		public static void TraverseDirectories(string path, bool recursive, FileCollection files, long minimumSize, string[] extensions)
		{
			try
			{
				foreach (string filePath in Directory.GetFiles(path))
				{
					if (extensions.Any(x => string.Equals(x, Path.GetExtension(filePath), StringComparison.OrdinalIgnoreCase))
						&& new FileInfo(filePath).Length >= minimumSize)
					{
						files.Add(new Model.File() { Path = filePath });
					}
				}
				if (recursive)
				{
					foreach (string directoryPath in Directory.GetDirectories(path))
					{
						TraverseDirectories(directoryPath, true, files, minimumSize, extensions);
					}
				}
			}
			catch (UnauthorizedAccessException)
			{
			}
		}

		/// <summary>
		/// Reads the picture at the path, or returns null for a file that can't be read as one.
		/// </summary>
		public static ImageSource GetImageSource(string path)
		{
			try
			{
				var image = new BitmapImage();
				image.BeginInit();
				// OnLoad reads the file at once, so it is not kept open.
				image.CacheOption = BitmapCacheOption.OnLoad;
				image.UriSource = new Uri(path);
				image.EndInit();
				image.Freeze();
				return image;
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}
