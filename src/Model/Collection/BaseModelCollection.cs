/*
 * Both constructors go straight to ObservableCollection, so add, remove and clear raise change
 * notifications, and the sequence constructor starts with copies of the given items.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace cyneVex.Tools.SlideShow.Model.Collection
{
    /// <summary>
    /// ObservableCollection base for the model collections.
    /// </summary>
    public class BaseModelCollection<T> : ObservableCollection<T>
    {
        public BaseModelCollection()
        {
        }
        public BaseModelCollection(IEnumerable<T> collection)
            : base(collection)
        {
        }
    }
}
