using cyneVex.Tools.SlideShow.Model;
using cyneVex.Tools.SlideShow.View;
using cyneVex.Tools.SlideShow.ViewModel;
using System.Windows;

namespace cyneVex.Tools.SlideShow
{
	/// <summary>
	/// Interaction logic for MainWindow.xaml, the start screen.
	/// </summary>
	public partial class MainWindow : Window
	{
		public MainWindow()
		{
			this.InitializeComponent();
		}

		private void SelectedPathsList_Drop(object sender, DragEventArgs e)
		{
			// The view model takes the dropped paths as they come and skips those that don't exist.
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				ViewModelLocator.MainStatic.AddSelectedFileSystemObjectPaths((string[])e.Data.GetData(DataFormats.FileDrop));
			}
		}

		private void RemoveButton_Click(object sender, RoutedEventArgs e)
		{
			ViewModelLocator.MainStatic.SelectedFileSystemObjectPaths.Remove(this.SelectedPathsList.SelectedItem as FileSystemObject);
		}

		private void StartButton_Click(object sender, RoutedEventArgs e)
		{
			if (ViewModelLocator.MainStatic.LoadImageList())
			{
				ViewModelLocator.MainStatic.ViewerWindow = new ViewerHost();
				ViewModelLocator.MainStatic.ViewerWindow.Show();
			}
			else
			{
				MessageBox.Show(this, "No pictures were found. Drop folders or pictures on the list first.", this.Title);
			}
		}
	}
}
