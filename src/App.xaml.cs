/*
 * Keeps the chosen image folders and files across runs through the user settings. On startup, any
 * stored paths rebuild the main view model's selection, and the launch count goes up by one. On
 * exit, Abort is called on any running search thread, the current selection's paths replace the
 * stored list, and the settings are saved.
 */
using cyneVex.Tools.SlideShow.Model;
using cyneVex.Tools.SlideShow.Model.Collection;
using cyneVex.Tools.SlideShow.Properties;
using cyneVex.Tools.SlideShow.ViewModel;
using System;
using System.Linq;
using System.Windows;

namespace cyneVex.Tools.SlideShow
{
	/// <summary>
	/// Interaction logic for App.xaml
	/// </summary>
	public partial class App
	{
		protected override void OnExit(ExitEventArgs e)
		{
			if(ViewModelLocator.MainStatic.SearchThread != null)
			{
				ViewModelLocator.MainStatic.SearchThread.Abort();
			}

			if (ViewModelLocator.MainStatic.SelectedFileSystemObjectPaths != null)
			{
				// A new collection replaces the stored one, so paths removed during the session
				// drop out instead of piling up.
				Settings.Default.ImageFoldersAndFiles = new System.Collections.Specialized.StringCollection();
				Settings.Default.ImageFoldersAndFiles.AddRange(ViewModelLocator.MainStatic.SelectedFileSystemObjectPaths.Select(x => x.Path).ToArray());
			}
			Settings.Default.Save();
			base.OnExit(e);
		}

		protected override void OnStartup(StartupEventArgs e)
		{
			if (Settings.Default.ImageFoldersAndFiles != null)
			{
				ViewModelLocator.MainStatic.SelectedFileSystemObjectPaths = new FileSystemObjectCollection<FileSystemObject>();
				var paths = new string[Settings.Default.ImageFoldersAndFiles.Count];
				Settings.Default.ImageFoldersAndFiles.CopyTo(paths, 0);
				ViewModelLocator.MainStatic.AddSelectedFileSystemObjectPaths(paths);
			}
			ViewModelLocator.MainStatic.AppSettings.LaunchCount++;

			base.OnStartup(e);
		}
	}
}
