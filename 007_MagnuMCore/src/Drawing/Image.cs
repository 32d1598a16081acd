/*
 * An empty drawing image type with only a parameterless constructor.
 */
namespace MagnuM.Core.Drawing
{
    public class Image
    {
        public Image()
        {
        }
    }
}
