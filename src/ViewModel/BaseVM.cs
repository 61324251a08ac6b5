/*
 * Base for view models: OnPropertyChanged raises PropertyChanged with the given property name, and
 * does nothing while no handler is subscribed.
 */
using System.ComponentModel;

namespace cyneVex.Tools.SlideShow.ViewModel
{
    public class BaseVM : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }
}
