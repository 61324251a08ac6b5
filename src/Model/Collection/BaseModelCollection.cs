using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace cyneVex.Tools.SlideShow.Model.Collection
{
    /// <summary>
    /// ObservableCollection base for the model collections. The type parameter is named BaseModel
    /// but takes any type.
    /// </summary>
    public class BaseModelCollection<BaseModel> : ObservableCollection<BaseModel>
    {
        public BaseModelCollection()
        {
        }
        public BaseModelCollection(IEnumerable<BaseModel> collection)
            : base(collection)
        {
        }
    }
}
