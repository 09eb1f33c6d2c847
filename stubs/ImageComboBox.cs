// Stand-in for the third-party ControlLibrary.ImageComboBox: an owner-drawn ComboBox; the
// browser draws its items itself through DrawItem and MeasureItem.
using System.Windows.Forms;

namespace ControlLibrary
{
    public class ImageComboBox : ComboBox
    {
        public ImageComboBox()
        {
            DrawMode = DrawMode.OwnerDrawVariable;
        }
    }
}
