/*
 * An empty class with only a parameterless constructor; it adds no state and no behaviour.
 */
namespace cyneVex.Tools.SlideShow.Model
{
    public class BaseModel
    {
        public BaseModel()
        {
        }
    }
}
