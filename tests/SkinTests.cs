/*
 * Checks that Skin maps a control group and button name to the bitmap for its hover, rest or
 * pressed look, and returns null for pairs it does not know.
 */
using System.Drawing;
using aIE_II.Properties;
using Xunit;

namespace aIE_II.Tests
{
    public class SkinTests : TestBase
    {
        /// <summary>
        /// Compares images by their top-left pixel only, which is enough to tell these resources
        /// apart.
        /// </summary>
        static Color Of(Bitmap b) => b.GetPixel(0, 0);

        [Fact]
        public void HoverRestAndPressedLooksComeFromTheirResources()
        {
            var skin = new Skin();
            Assert.Equal(Of(Resources.back1), Of(skin.MouseEnter("web", "back")));
            Assert.Equal(Of(Resources.back), Of(skin.MouseLeave("web", "back")));
            Assert.Equal(Of(Resources.back2), Of(skin.MouseClick("web", "back")));
            Assert.Equal(Of(Resources.blue1), Of(skin.MouseEnter("color", "c1")));
            Assert.Equal(Of(Resources.M_TimeMove1), Of(skin.MouseEnter("music", "sound")));
        }

        [Fact]
        public void ViewButtonSwapsItsImages()
        {
            var skin = new Skin();
            // For the view button, hover gives backTo and rest gives backTo1, the opposite order
            // of the other buttons.
            Assert.Equal(Of(Resources.backTo), Of(skin.MouseEnter("web", "view")));
            Assert.Equal(Of(Resources.backTo1), Of(skin.MouseLeave("web", "view")));
        }

        [Fact]
        public void UnknownKeysGiveNull()
        {
            var skin = new Skin();
            Assert.Null(skin.MouseEnter("web", "addTab"));
            Assert.Null(skin.MouseClick("top", "menu"));
            Assert.Null(skin.MouseLeave("nowhere", "back"));
        }
    }
}
