namespace cyneVex.Tools.SlideShow.ViewModel
{
    /// <summary>
    /// Hands the program's one MainViewModel to the App, the windows and their XAML.
    /// </summary>
    public class ViewModelLocator
    {
        public static MainViewModel MainStatic { get; } = new MainViewModel();
    }
}
