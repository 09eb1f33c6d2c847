/*
 * Builds a main form and its colour form directly, without Helpers.Start. It clicks the colour
 * form's presets and tracks through their handlers, then checks the main form's colour or opacity
 * and the color.ini text written under Helpers.Setting. The using blocks dispose both forms at the
 * end of each test.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace aIE_II.Tests
{
    public class ColorFormTests : TestBase
    {
        [Fact]
        public void PresetRecoloursTheWindowAndSavesWithoutSpaces()
        {
            using (var mf = new mainForm())
            using (var cf = new colorForm(mf))
            {
                // The saved text is the three channels joined by bare commas, with no spaces.
                Helpers.Call(cf, "Color_Pic_1_Click", cf, EventArgs.Empty);
                Assert.Equal(Color.FromArgb(45, 159, 226), mf.BackColor);
                Assert.Equal(Color.FromArgb(45, 159, 226), mf.tabControl1.myBackColor);
                Assert.Equal("45,159,226", File.ReadAllText(Path.Combine(Helpers.Setting, "color", "color.ini")));
            }
        }

        [Fact]
        public void TrackClickSetsTheChannelFromTheThumb()
        {
            using (var mf = new mainForm())
            using (var cf = new colorForm(mf))
            {
                Helpers.Call(cf, "Color_Pic_8_Click", cf, EventArgs.Empty);
                // The press records where the track was hit and the Click that follows applies it,
                // so both are called, in that order.
                Helpers.Call(cf, "Color_Panel_1_MouseDown", cf, Helpers.Left(60, 3));
                Helpers.Call(cf, "Color_Panel_1_Click", cf, EventArgs.Empty);
                // A click at X 60 centres the 10 px thumb at Left 55: red becomes 110, and the
                // preset's green and blue stay as they were.
                Assert.Equal(Color.FromArgb(110, 232, 232), mf.BackColor);
                Assert.StartsWith("110,", File.ReadAllText(Path.Combine(Helpers.Setting, "color", "color.ini")));

                // A quick drag carries the thumb past the track's right end: the release snaps
                // it back to 112 and applies that.
                Helpers.Get<Control>(cf, "Color_Move_1").Left = 171;
                // The release checks the thumb's position. Both cases here fit red being twice the
                // thumb's Left: 55 gives 110, and 112 gives 224.
                Helpers.Call(cf, "Color_Move_1_MouseUp", cf, Helpers.Left(5, 5));
                Assert.Equal(Color.FromArgb(224, 232, 232), mf.BackColor);
                Assert.StartsWith("224,", File.ReadAllText(Path.Combine(Helpers.Setting, "color", "color.ini")));
            }
        }

        [Fact]
        public void TransparencyTrackSetsOpacity()
        {
            using (var mf = new mainForm())
            using (var cf = new colorForm(mf))
            {
                // The same press-then-click order on the transparency track: a click at X 47 must
                // give an opacity of 0.53, compared to two decimal places.
                Helpers.Call(cf, "Color_Panel_4_MouseDown", cf, Helpers.Left(47, 3));
                Helpers.Call(cf, "Color_Panel_4_Click", cf, EventArgs.Empty);
                Assert.Equal(0.53, mf.Opacity, 2);
            }
        }
    }
}
