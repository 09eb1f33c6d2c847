/*
 * Lets the user pick the main form's colour and opacity, and keeps both in text files under the
 * application's SettingInfo\color folder. The constructor builds the controls, loads the swatch
 * images through Skin and hooks the click, hover and slider events. The Load handler then reads
 * color.ini and Trans.ini, creating them with defaults when absent, and places the slider thumbs
 * from them. Clicking one of nine swatches, or releasing a red, green or blue thumb or clicking
 * its bar, calls changeMF to repaint the main form and recordColor to save the triple. Each
 * channel is the thumb's Left doubled, and saved colour text becomes thumb positions by halving,
 * while the fourth bar sets the main form's Opacity directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;


namespace aIE_II
{
	//皮肤颜色部分
    public class colorForm : System.Windows.Forms.Form
    {
        #region 界面
        /// <summary>
        /// Holds designer-created components; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The nine Color_Pic boxes are the preset swatches; their images come from Skin, not from
        /// the designer.
        /// </summary>
        private System.Windows.Forms.PictureBox Color_Pic_1;
        private System.Windows.Forms.PictureBox Color_Pic_2;
        private System.Windows.Forms.PictureBox Color_Pic_3;
        private System.Windows.Forms.PictureBox Color_Pic_4;
        private System.Windows.Forms.PictureBox Color_Pic_5;
        private System.Windows.Forms.PictureBox Color_Pic_6;
        private System.Windows.Forms.PictureBox Color_Pic_7;
        private System.Windows.Forms.PictureBox Color_Pic_8;
        private System.Windows.Forms.Panel Color_Panel_1;
        private System.Windows.Forms.Panel Color_Panel_2;
        private System.Windows.Forms.Panel Color_Panel_3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel Color_Panel_4;
        /// <summary>
        /// The Color_Move boxes are the draggable thumbs; thumbs 1 to 3 sit inside the 123-pixel
        /// red, green and blue bars, and thumb 4 sits inside the 97-pixel opacity bar.
        /// </summary>
        private System.Windows.Forms.PictureBox Color_Move_1;
        private System.Windows.Forms.PictureBox Color_Move_2;
        private System.Windows.Forms.PictureBox Color_Move_3;
        private System.Windows.Forms.PictureBox Color_Move_4;
        private System.Windows.Forms.PictureBox Color_Pic_9;

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        #endregion

        /// <summary>
        /// The main form whose panels and Opacity this form changes; changeMF and the opacity
        /// handlers dereference it, so the constructor's argument must not be null.
        /// </summary>
        private mainForm _mf = null;
		#region 换肤文件

		/// <summary>
		/// Supplies swatch images by group "color" and keys "c1" to "c9", with one image for the
		/// normal state and one for hover.
		/// </summary>
		private Skin _skin = new Skin();

        #endregion

        /// <summary>
        /// Each panelN point keeps where the mouse went down on bar N, and each moveN point keeps
        /// where it went down on thumb N; the Click and MouseMove handlers read them back. Bar 1
        /// uses panelXY and moveXY.
        /// </summary>
        private System.Drawing.Point panel4;
        private System.Drawing.Point move4;
        private System.Drawing.Point panel3;
        private System.Drawing.Point move3;
        private System.Drawing.Point panel2;
        private System.Drawing.Point move2;
        private System.Drawing.Point panelXY;
        /// <summary>
        /// Set on a left press of thumb 1 and cleared on its release; only thumb 1's drag checks
        /// it.
        /// </summary>
        private bool colorMove1 = false;
        private System.Drawing.Point moveXY;
        /// <summary>
        /// Folder holding color.ini and Trans.ini, relative to the executable's folder.
        /// </summary>
        private string path = Application.StartupPath + "\\SettingInfo\\color\\";
        /// <summary>
        /// Last colour as "r,g,b" text, either read from color.ini or set by a swatch click;
        /// colorPassbar reads it to place the thumbs.
        /// </summary>
        private string color = "";
        /// <summary>
        /// Opacity setting text from Trans.ini; "1" is written when the file is absent.
        /// </summary>
        private string Trans = "";
        /// <summary>
        /// Takes the main form whose colours and opacity the sliders drive.
        /// </summary>
        public colorForm(mainForm mf)
        {
            // Runs first because LoadPic and every wiring method below touch controls created
            // here.
            InitializeComponent();
            _mf = mf;
            //初始化图片
            LoadPic();
            //单击事件
            _Click();
            //悬停事件
            EnTer();
            //离开事件
            _Leave();
            //滑动色条
            MoveColor();

        }
        /// <summary>
        /// 初始化颜色图片
        /// </summary>
		public void LoadPic()
        {
            // Each swatch starts with its normal image, the same one the MouseLeave handlers
            // restore.
            Color_Pic_1.Image = _skin.MouseLeave("color", "c1");
            Color_Pic_2.Image = _skin.MouseLeave("color", "c2");
            Color_Pic_3.Image = _skin.MouseLeave("color", "c3");
            Color_Pic_4.Image = _skin.MouseLeave("color", "c4");
            Color_Pic_5.Image = _skin.MouseLeave("color", "c5");
            Color_Pic_6.Image = _skin.MouseLeave("color", "c6");
            Color_Pic_7.Image = _skin.MouseLeave("color", "c7");
            Color_Pic_8.Image = _skin.MouseLeave("color", "c8");
            Color_Pic_9.Image = _skin.MouseLeave("color", "c9");
            // The Load handler is attached here, so LoadPic must run before the form is first
            // shown, as the constructor does.
            this.Load += new EventHandler(colorForm_Load);
        }
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void colorForm_Load(object sender, EventArgs e)
        {
            // Reads the saved colour, or writes the default triple when color.ini is absent so the
            // next start finds a file.
            if(File.Exists(path+"color.ini"))
            color = File.ReadAllText(path+"color.ini");
            else
            {
                // Default colour, which colorPassbar turns into thumb positions 75, 115 and 116.
                color = "151,231,232";
                 File.WriteAllText(path + "color.ini", color);
            }

            // Same read-or-create pattern for the opacity setting.
            if (File.Exists(path + "Trans.ini"))
            Trans = File.ReadAllText(path+"Trans.ini");
            else
            {
                // Default "1", which Transparency turns into thumb 4 at Left 0.
                Trans = "1";
                File.WriteAllText(path + "Trans.ini", Trans);
            }
            // Only the thumbs are placed on load; the main form's colours and Opacity are not
            // changed here.
            colorPassbar();
            Transparency();
        }
        /// <summary>
        /// 色条
        /// </summary>
        private void colorPassbar()
        {
            // An empty color.ini leaves the three thumbs at their designer positions.
            if (color != "")
            {
                // Places each thumb from the saved "r,g,b" text at value / 2, the Left that the
                // slider handlers read back as Left * 2, so 151 gives 75. Splitting the preset strings
                // leaves a leading space, as in " 232", and Convert.ToInt32 accepts it.
                Color_Move_1.Left = Math.Abs(Convert.ToInt32(Convert.ToInt32(color.Split(',')[0].ToString()) / 2));
                Color_Move_2.Left = Math.Abs(Convert.ToInt32(Convert.ToInt32(color.Split(',')[1].ToString()) / 2));
                Color_Move_3.Left = Math.Abs(Convert.ToInt32(Convert.ToInt32(color.Split(',')[2].ToString()) / 2));
            }
        }
        /// <summary>
        /// 透明度
        /// </summary>
        private void Transparency()
        {
            // An empty Trans.ini leaves thumb 4 at its designer position of 42.
            if (Trans != "")
            {

                // Maps the setting to a thumb position; with Trans "1" this gives (1 - 1) * 100 =
                // 0, the left end of the bar.
                Color_Move_4.Left = (1 - Convert.ToInt32(Trans)) * 100;
            }
        }
        /// <summary>
        /// 选择颜色
        /// </summary>
        public void _Click()
        {
            // Each swatch gets its own handler carrying a fixed colour triple.
            Color_Pic_1.Click += new EventHandler(Color_Pic_1_Click);
            Color_Pic_2.Click += new EventHandler(Color_Pic_2_Click);
            Color_Pic_3.Click += new EventHandler(Color_Pic_3_Click);
            Color_Pic_4.Click += new EventHandler(Color_Pic_4_Click);
            Color_Pic_5.Click += new EventHandler(Color_Pic_5_Click);
            Color_Pic_6.Click += new EventHandler(Color_Pic_6_Click);
            Color_Pic_7.Click += new EventHandler(Color_Pic_7_Click);
            Color_Pic_8.Click += new EventHandler(Color_Pic_8_Click);
            Color_Pic_9.Click += new EventHandler(Color_Pic_9_Click);
        }

        private void Color_Pic_9_Click(object sender, EventArgs e)
        {
            // The same triple goes three ways: to the main form, into the thumbs through the color
            // text, and into color.ini; here the thumbs land at 127, 60 and 83.
            changeMF(255, 120, 167);
            // Uses the same comma-separated layout that colorPassbar splits; the space before 167
            // does not stop the conversion.
            color = "255,120, 167";
            colorPassbar();
            // Overwrites color.ini with "255,120,167", which colorForm_Load reads on the next
            // start.
            recordColor(255, 120, 167);
        }

        private void Color_Pic_8_Click(object sender, EventArgs e)
        {
            changeMF(149, 232, 232);
            color = "149, 232, 232";
            colorPassbar();
            recordColor(149, 232, 232);
        }

        private void Color_Pic_7_Click(object sender, EventArgs e)
        {
            changeMF(4, 168, 181);
            color = "4, 168, 181";
            colorPassbar();
            recordColor(4, 168, 181);
        }

        private void Color_Pic_6_Click(object sender, EventArgs e)
        {
            changeMF(46, 177, 39);
            color = "46, 177, 39";
            colorPassbar();
            recordColor(46, 177, 39);
        }

        private void Color_Pic_5_Click(object sender, EventArgs e)
        {
            changeMF(227, 16, 12);
            color = "227, 16, 12";
            colorPassbar();
            recordColor(227, 16, 12);
        }

        private void Color_Pic_4_Click(object sender, EventArgs e)
        {
            changeMF(147, 90, 221);
            color = "147, 90, 221";
            colorPassbar();
            recordColor(147, 90, 221);
        }

        private void Color_Pic_3_Click(object sender, EventArgs e)
        {
            changeMF(245, 190, 10);
            color = "245, 190, 10";
            colorPassbar();
            recordColor(245, 190, 10);
        }

        private void Color_Pic_2_Click(object sender, EventArgs e)
        {
            changeMF(248, 150, 4);
            color = "248, 150, 4";
            colorPassbar();
            recordColor(248, 150, 4);
        }

        private void Color_Pic_1_Click(object sender, EventArgs e)
        {
            changeMF(45, 159, 226);
            color = "45, 159, 226";
            colorPassbar();
            recordColor(45, 159, 226);
        }
        /// <summary>
        /// 悬停颜色
        /// </summary>
        public void EnTer()
        {
            // Hovering a swatch swaps in its hover image from Skin; the matching MouseLeave
            // handler swaps the normal one back.
            Color_Pic_1.MouseEnter += new EventHandler(Color_Pic_1_MouseEnter);
            Color_Pic_2.MouseEnter += new EventHandler(Color_Pic_2_MouseEnter);
            Color_Pic_3.MouseEnter += new EventHandler(Color_Pic_3_MouseEnter);
            Color_Pic_4.MouseEnter += new EventHandler(Color_Pic_4_MouseEnter);
            Color_Pic_5.MouseEnter += new EventHandler(Color_Pic_5_MouseEnter);
            Color_Pic_6.MouseEnter += new EventHandler(Color_Pic_6_MouseEnter);
            Color_Pic_7.MouseEnter += new EventHandler(Color_Pic_7_MouseEnter);
            Color_Pic_8.MouseEnter += new EventHandler(Color_Pic_8_MouseEnter);
            Color_Pic_9.MouseEnter += new EventHandler(Color_Pic_9_MouseEnter);
        }

        private void Color_Pic_9_MouseEnter(object sender, EventArgs e)
        {
            Color_Pic_9.Image = _skin.MouseEnter("color", "c9");
        }

        private void Color_Pic_8_MouseEnter(object sender, EventArgs e)
        {
            Color_Pic_8.Image = _skin.MouseEnter("color", "c8");
        }

        private void Color_Pic_7_MouseEnter(object sender, EventArgs e)
        {
            Color_Pic_7.Image = _skin.MouseEnter("color", "c7");
        }

        private void Color_Pic_6_MouseEnter(object sender, EventArgs e)
        {
            Color_Pic_6.Image = _skin.MouseEnter("color", "c6");
        }

        private void Color_Pic_5_MouseEnter(object sender, EventArgs e)
        {
            Color_Pic_5.Image = _skin.MouseEnter("color", "c5");
        }

        private void Color_Pic_4_MouseEnter(object sender, EventArgs e)
        {
            Color_Pic_4.Image = _skin.MouseEnter("color", "c4");
        }

        private void Color_Pic_3_MouseEnter(object sender, EventArgs e)
        {
            Color_Pic_3.Image = _skin.MouseEnter("color", "c3");
        }

        private void Color_Pic_2_MouseEnter(object sender, EventArgs e)
        {
            Color_Pic_2.Image = _skin.MouseEnter("color", "c2");
        }

        private void Color_Pic_1_MouseEnter(object sender, EventArgs e)
        {
            Color_Pic_1.Image = _skin.MouseEnter("color", "c1");
        }
        /// <summary>
        /// 离开颜色
        /// </summary>
        public void _Leave()
        {
            // Restores the normal swatch image when the pointer leaves, matching what LoadPic
            // first set.
            Color_Pic_1.MouseLeave += new EventHandler(Color_Pic_1_MouseLeave);
            Color_Pic_2.MouseLeave += new EventHandler(Color_Pic_2_MouseLeave);
            Color_Pic_3.MouseLeave += new EventHandler(Color_Pic_3_MouseLeave);
            Color_Pic_4.MouseLeave += new EventHandler(Color_Pic_4_MouseLeave);
            Color_Pic_5.MouseLeave += new EventHandler(Color_Pic_5_MouseLeave);
            Color_Pic_6.MouseLeave += new EventHandler(Color_Pic_6_MouseLeave);
            Color_Pic_7.MouseLeave += new EventHandler(Color_Pic_7_MouseLeave);
            Color_Pic_8.MouseLeave += new EventHandler(Color_Pic_8_MouseLeave);
            Color_Pic_9.MouseLeave += new EventHandler(Color_Pic_9_MouseLeave);
        }

        private void Color_Pic_9_MouseLeave(object sender, EventArgs e)
        {
            Color_Pic_9.Image = _skin.MouseLeave("color", "c9");
        }

        private void Color_Pic_8_MouseLeave(object sender, EventArgs e)
        {
            Color_Pic_8.Image = _skin.MouseLeave("color", "c8");
        }

        private void Color_Pic_7_MouseLeave(object sender, EventArgs e)
        {
            Color_Pic_7.Image = _skin.MouseLeave("color", "c7");
        }

        private void Color_Pic_6_MouseLeave(object sender, EventArgs e)
        {
            Color_Pic_6.Image = _skin.MouseLeave("color", "c6");
        }

        private void Color_Pic_5_MouseLeave(object sender, EventArgs e)
        {
            Color_Pic_5.Image = _skin.MouseLeave("color", "c5");
        }

        private void Color_Pic_4_MouseLeave(object sender, EventArgs e)
        {
            Color_Pic_4.Image = _skin.MouseLeave("color", "c4");
        }

        private void Color_Pic_3_MouseLeave(object sender, EventArgs e)
        {
            Color_Pic_3.Image = _skin.MouseLeave("color", "c3");
        }

        private void Color_Pic_2_MouseLeave(object sender, EventArgs e)
        {
            Color_Pic_2.Image = _skin.MouseLeave("color", "c2");
        }

        private void Color_Pic_1_MouseLeave(object sender, EventArgs e)
        {
            Color_Pic_1.Image = _skin.MouseLeave("color", "c1");
        }

        /// <summary>
        /// 色条移动事件
        /// </summary>
        private void MoveColor()
        {
            // Each bar gets the same five handlers: press, drag and release on its thumb, plus
            // press and click on the bar itself.
            Color_Move_1.MouseMove += new MouseEventHandler(Color_Move_1_MouseMove);
            Color_Move_1.MouseDown += new MouseEventHandler(Color_Move_1_MouseDown);
            Color_Move_1.MouseUp += new MouseEventHandler(Color_Move_1_MouseUp);
            Color_Panel_1.Click += new EventHandler(Color_Panel_1_Click);
            Color_Panel_1.MouseDown += new MouseEventHandler(Color_Panel_1_MouseDown);

            Color_Move_2.MouseMove += new MouseEventHandler(Color_Move_2_MouseMove);
            Color_Move_2.MouseDown += new MouseEventHandler(Color_Move_2_MouseDown);
            Color_Move_2.MouseUp += new MouseEventHandler(Color_Move_2_MouseUp);
            Color_Panel_2.Click += new EventHandler(Color_Panel_2_Click);
            Color_Panel_2.MouseDown += new MouseEventHandler(Color_Panel_2_MouseDown);
            
            Color_Move_3.MouseMove += new MouseEventHandler(Color_Move_3_MouseMove);
            Color_Move_3.MouseDown += new MouseEventHandler(Color_Move_3_MouseDown);
            Color_Move_3.MouseUp += new MouseEventHandler(Color_Move_3_MouseUp);
            Color_Panel_3.Click += new EventHandler(Color_Panel_3_Click);
            Color_Panel_3.MouseDown += new MouseEventHandler(Color_Panel_3_MouseDown);

            Color_Move_4.MouseMove += new MouseEventHandler(Color_Move_4_MouseMove);
            Color_Move_4.MouseDown += new MouseEventHandler(Color_Move_4_MouseDown);
            Color_Move_4.MouseUp += new MouseEventHandler(Color_Move_4_MouseUp);
            Color_Panel_4.Click += new EventHandler(Color_Panel_4_Click);
            Color_Panel_4.MouseDown += new MouseEventHandler(Color_Panel_4_MouseDown);
        }

        /// <summary>
        /// Keeps the press point so the Click that follows, which carries no coordinates, can jump
        /// the thumb there.
        /// </summary>
        private void Color_Panel_4_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                panel4 = new System.Drawing.Point(e.X, e.Y);
            }
        }

        /// <summary>
        /// Centres the thumb on the click and derives opacity from the thumb's centre; a click at X
        /// 50 gives Left 45 and Opacity 1 - (45 + 5) * 0.01 = 0.5.
        /// </summary>
        private void Color_Panel_4_Click(object sender, EventArgs e)
        {
            Color_Move_4.Left = (panel4.X - Color_Move_4.Width / 2);
            // Only a click on the bar changes opacity within the range; a drag alone moves thumb 4
            // without touching Opacity.
            _mf.Opacity = 1 - (Color_Move_4.Left + Color_Move_4.Width / 2) * 0.01;
        }

        /// <summary>
        /// A release inside the bar leaves Opacity as it was; only a thumb at or past an end is
        /// snapped and changes it.
        /// </summary>
        private void Color_Move_4_MouseUp(object sender, MouseEventArgs e)
        {
            //鼠标抬起事件
            if (e.Button == MouseButtons.Left)
            {
                move4 = new System.Drawing.Point(e.X, e.Y);
                // Snaps a thumb at or beyond either end back inside, picking the side by which
                // half of the bar it is nearer.
                if ((Color_Move_4.Left <= 0) || (Color_Move_4.Left + Color_Move_1.Width >= Color_Panel_4.Width))
                {
                    if (Color_Move_4.Left < Color_Panel_4.Width / 2)
                    {
                        // The left end means fully opaque.
                        Color_Move_4.Left = 1;
                        _mf.Opacity = 1;
                    }

                    else
                    {
                        // With the 97-pixel bar and 10-pixel thumb this places the thumb at 86; if
                        // Opacity is at least 0.2 it then becomes 1 - (86 + 10) * 0.01 = 0.04,
                        // otherwise 0.21.
                        Color_Move_4.Left = Color_Panel_4.Width - Color_Move_4.Width - 1;
                        if (_mf.Opacity >= 0.2)
                            _mf.Opacity = 1 - (Color_Move_4.Left + Color_Move_4.Width) * 0.01;
                        else _mf.Opacity = 0.21;
                    }
                }
            }
        }

        private void Color_Move_4_MouseDown(object sender, MouseEventArgs e)
        {
            //鼠标按下事件
            if (e.Button == MouseButtons.Left)
            {
                // Keeps the grab point inside the thumb so MouseMove can shift it by the pointer's
                // offset from that point.
                move4 = new System.Drawing.Point(e.X, e.Y);
            }

        }

        private void Color_Move_4_MouseMove(object sender, MouseEventArgs e)
        {
            //滑动事件     
            if (e.Button == MouseButtons.Left)//当鼠标左键按下时
            {
                // e.X is in the thumb's own coordinates, so each move shifts Left by how far the
                // pointer is from the grab point; grabbed at 4 and moved to 7 gives Left += 3.
                // Once the thumb leaves the bar, further moves are ignored until MouseUp snaps it
                // back.
                if ((Color_Move_4.Left >= 0) && (Color_Move_4.Left + Color_Move_1.Width <= Color_Panel_4.Width)) //滑块属于该区域
                {
                    Color_Move_4.Left += e.X - move4.X;

                }
                else if (Color_Move_4.Left < 0)//属于区域左边
                {
                }
                else if (Color_Move_4.Left + Color_Move_4.Width > Color_Panel_4.Width)
                {

                }

            }


        }

        /// <summary>
        /// Same press-point capture as the opacity bar, for the blue bar.
        /// </summary>
        private void Color_Panel_3_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                panel3 = new System.Drawing.Point(e.X, e.Y);
            }
        }

        /// <summary>
        /// Jumps the blue thumb to the click, then rebuilds the colour from all three thumbs; a
        /// click at X 2 gives Left -3 and Math.Abs turns that into a blue channel of 6.
        /// </summary>
        private void Color_Panel_3_Click(object sender, EventArgs e)
        {
            //单击事件,跳到滑动条处

            Color_Move_3.Left = (panel3.X - Color_Move_3.Width / 2);
            // Every channel is recomputed from its thumb's Left times two, so the triple always
            // mirrors the three thumbs.
            changeMF(Math.Abs(Color_Move_1.Left * 2), Math.Abs(Color_Move_2.Left * 2), Math.Abs(Color_Move_3.Left * 2));
            recordColor(Math.Abs(Color_Move_1.Left * 2), Math.Abs(Color_Move_2.Left * 2), Math.Abs(Color_Move_3.Left * 2));
        }

        /// <summary>
        /// Releasing the blue thumb applies and saves the colour whether or not it was snapped.
        /// </summary>
        private void Color_Move_3_MouseUp(object sender, MouseEventArgs e)
        {
            //鼠标抬起事件
            if (e.Button == MouseButtons.Left)
            {
                move3 = new System.Drawing.Point(e.X, e.Y);
            }
            // A thumb dragged past either end is snapped back first, so the colour applied and
            // saved is the one the thumb shows, and no channel passes 255.
            if ((Color_Move_3.Left + Color_Move_3.Width >= Color_Panel_3.Width) || (Color_Move_3.Left <= 0))
            {
                if (Color_Move_3.Left < Color_Panel_3.Width / 2)
                    Color_Move_3.Left = 1;
                else
                    Color_Move_3.Left = Color_Panel_3.Width - Color_Move_3.Width - 1;
            }
            changeMF(Math.Abs(Color_Move_1.Left * 2), Math.Abs(Color_Move_2.Left * 2), Math.Abs(Color_Move_3.Left * 2));
            recordColor(Math.Abs(Color_Move_1.Left * 2), Math.Abs(Color_Move_2.Left * 2), Math.Abs(Color_Move_3.Left * 2));
        }

        /// <summary>
        /// Unlike the red and green thumbs, a press here already applies and saves the current
        /// thumb positions before any drag.
        /// </summary>
        private void Color_Move_3_MouseDown(object sender, MouseEventArgs e)
        {
            //鼠标按下事件
            if (e.Button == MouseButtons.Left)
            {
                move3 = new System.Drawing.Point(e.X, e.Y);
            }
            changeMF(Math.Abs(Color_Move_1.Left * 2), Math.Abs(Color_Move_2.Left * 2), Math.Abs(Color_Move_3.Left * 2));
            recordColor(Math.Abs(Color_Move_1.Left * 2), Math.Abs(Color_Move_2.Left * 2), Math.Abs(Color_Move_3.Left * 2));
        }

        /// <summary>
        /// Same offset drag as thumb 4; the strict less-than check stops it once its right edge
        /// reaches the bar's edge.
        /// </summary>
        private void Color_Move_3_MouseMove(object sender, MouseEventArgs e)
        {
            //滑动事件     
            if (e.Button == MouseButtons.Left)//当鼠标左键按下时
            {
                if ((Color_Move_3.Left + Color_Move_3.Width < Color_Panel_3.Width) && (Color_Move_3.Left >= 0)) //滑块属于该区域
                {
                    Color_Move_3.Left += e.X - move3.X;
                }
                else if (Color_Move_3.Left < 0)//属于区域左边
                {
                }
                else if ((Color_Move_3.Left+Color_Move_1.Width) > Color_Panel_3.Width)
                {

                }
            }
        }

        /// <summary>
        /// Press-point capture for the green bar, read back by Color_Panel_2_Click.
        /// </summary>
        private void Color_Panel_2_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                panel2 = new System.Drawing.Point(e.X, e.Y);
            }
        }

        /// <summary>
        /// Jumps the green thumb to the click, centring its 10-pixel width there; a click at X 60
        /// gives Left 55 and a green channel of 110.
        /// </summary>
        private void Color_Panel_2_Click(object sender, EventArgs e)
        {
            //单击事件,跳到滑动条处

            Color_Move_2.Left = (panel2.X - Color_Move_2.Width / 2);
            changeMF(Math.Abs(Color_Move_1.Left * 2), Math.Abs(Color_Move_2.Left * 2), Math.Abs(Color_Move_3.Left * 2));
            recordColor(Math.Abs(Color_Move_1.Left * 2), Math.Abs(Color_Move_2.Left * 2), Math.Abs(Color_Move_3.Left * 2));
        }

        /// <summary>
        /// Snaps then applies, so a release at the far right sets Left to 123 - 10 - 1 = 112 and
        /// green to 224.
        /// </summary>
        private void Color_Move_2_MouseUp(object sender, MouseEventArgs e)
        {
            //鼠标抬起事件
            if (e.Button == MouseButtons.Left)
            {
                move2 = new System.Drawing.Point(e.X, e.Y);
            }
            if ((Color_Move_2.Left + Color_Move_2.Width >= Color_Panel_2.Width) || (Color_Move_2.Left <= 0))
            {
                if (Color_Move_2.Left < Color_Panel_2.Width / 2)
                    Color_Move_2.Left = 1;
                else
                    Color_Move_2.Left = Color_Panel_2.Width - Color_Move_2.Width - 1;
            }
            changeMF(Math.Abs(Color_Move_1.Left * 2), Math.Abs(Color_Move_2.Left * 2), Math.Abs(Color_Move_3.Left * 2));
            recordColor(Math.Abs(Color_Move_1.Left * 2), Math.Abs(Color_Move_2.Left * 2), Math.Abs(Color_Move_3.Left * 2));
        }

        /// <summary>
        /// Only records the grab point; the colour changes on release or bar click.
        /// </summary>
        private void Color_Move_2_MouseDown(object sender, MouseEventArgs e)
        {
            //鼠标按下事件
            if (e.Button == MouseButtons.Left)
            {
                move2 = new System.Drawing.Point(e.X, e.Y);
            }
        }

        /// <summary>
        /// Offset drag for the green thumb; out-of-range positions are left to MouseUp to correct.
        /// </summary>
        private void Color_Move_2_MouseMove(object sender, MouseEventArgs e)
        {
            //滑动事件     
            if (e.Button == MouseButtons.Left)//当鼠标左键按下时
            {
                if ((Color_Move_2.Left + Color_Move_2.Width <= Color_Panel_2.Width) && (Color_Move_2.Left >= 0)) //滑块属于该区域
                {
                    Color_Move_2.Left += e.X - move2.X;
                }
                else if (Color_Move_2.Left < 0)//属于区域左边
                {
                }
                else if ((Color_Move_2.Left + Color_Move_2.Width) > Color_Panel_2.Width)
                {

                }

            }
        }

        /// <summary>
        /// Press-point capture for the red bar, read back by Color_Panel_1_Click.
        /// </summary>
        private void Color_Panel_1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                panelXY = new System.Drawing.Point(e.X, e.Y);
            }
        }

        /// <summary>
        /// Jumps the red thumb to the click and rebuilds the triple from all three thumbs, then
        /// saves it.
        /// </summary>
        private void Color_Panel_1_Click(object sender, EventArgs e)
        {
            //单击事件,跳到滑动条处

            Color_Move_1.Left = (panelXY.X - Color_Move_1.Width / 2);
            changeMF(Math.Abs(Color_Move_1.Left * 2), Math.Abs(Color_Move_2.Left * 2), Math.Abs(Color_Move_3.Left * 2));
            recordColor(Math.Abs(Color_Move_1.Left * 2), Math.Abs(Color_Move_2.Left * 2), Math.Abs(Color_Move_3.Left * 2));
           
        }

        /// <summary>
        /// Clears the drag flag before snapping, so no later move can shift the thumb until the
        /// next left press.
        /// </summary>
        private void Color_Move_1_MouseUp(object sender, MouseEventArgs e)
        {
            //鼠标抬起事件
            if (e.Button == MouseButtons.Left)
            {
                colorMove1 = false;
                moveXY = new System.Drawing.Point(e.X, e.Y);
            }
            // A release at or left of zero snaps to Left 1, giving a red channel of 2.
            if ((Color_Move_1.Left + Color_Move_1.Width >= Color_Panel_1.Width) || (Color_Move_1.Left <= 0))
            {
                if (Color_Move_1.Left < Color_Panel_1.Width / 2)
                    Color_Move_1.Left = 1;
                else
                    Color_Move_1.Left = Color_Panel_1.Width - Color_Move_1.Width -1;
            }
            changeMF(Math.Abs(Color_Move_1.Left*2), Math.Abs(Color_Move_2.Left*2), Math.Abs(Color_Move_3.Left*2));
            recordColor(Math.Abs(Color_Move_1.Left * 2), Math.Abs(Color_Move_2.Left * 2), Math.Abs(Color_Move_3.Left * 2));
        }

        /// <summary>
        /// Setting colorMove1 here is what lets MouseMove drag thumb 1.
        /// </summary>
        private void Color_Move_1_MouseDown(object sender, MouseEventArgs e)
        {
            //鼠标按下事件
            if (e.Button == MouseButtons.Left)
            {
                colorMove1 = true;
                moveXY = new System.Drawing.Point(e.X, e.Y);
            }

        }

        /// <summary>
        /// Moves only while the left button is down and a press began on this thumb, using the same
        /// offset arithmetic as the other thumbs.
        /// </summary>
        private void Color_Move_1_MouseMove(object sender, MouseEventArgs e)
        {
            //滑动事件     
            if (e.Button == MouseButtons.Left && colorMove1)//当鼠标左键按下时
            {
                if ((Color_Move_1.Left + Color_Move_1.Width < Color_Panel_1.Width) && (Color_Move_1.Left >= 0)) //滑块属于该区域
                {
                    Color_Move_1.Left += e.X - moveXY.X;
                }
                else if (Color_Move_1.Left < 0)//属于区域左边
                {
                }
                else if ((Color_Move_1.Left + Color_Move_1.Width) > Color_Panel_1.Width)
                {

                }

            }
            

        }
        /// <summary>
        /// 记录色值
        /// </summary>
        /// <param name="r"></param>
        /// <param name="g"></param>
        /// <param name="b"></param>
        private void recordColor(int r, int g, int b)
        {
            // Writes the triple without spaces, such as "45,159,226", replacing the whole of
            // color.ini.
            string value = r + "," + g + "," + b;
            File.WriteAllText(path+"color.ini", value);
        }
        /// <summary>
        /// 透明度
        /// </summary>
        /// <param name="values"></param>
        private void _Transparency(int values)
        {
            // Writes values as decimal text over color.ini, the same file recordColor writes, so
            // it would replace any saved colour.
            string value = values.ToString();
            File.WriteAllText(path+"color.ini", value);
        }
        /// <summary>
        /// 主界面色值
        /// </summary>
        /// <param name="r"></param>
        /// <param name="g"></param>
        /// <param name="b"></param>
        private void changeMF(int r, int g, int b)
        {

            // Builds the same colour for each main-form member; Color.FromArgb throws
            // ArgumentException for any channel outside 0 to 255.
            _mf.topPanel.BackColor = Color.FromArgb(r, g, b);
            _mf.headPanel.BackColor = Color.FromArgb(r, g, b);
            _mf.HeadClick_Panel.BackColor = Color.FromArgb(r, g, b);
            _mf.Bottom_Panel.BackColor = Color.FromArgb(r, g, b);
            _mf.BottomRight_Panel.BackColor = Color.FromArgb(r, g, b);
            _mf.tab_Panel.BackColor = Color.FromArgb(r, g, b);
            // This member takes the colour through myBackColor rather than BackColor.
            _mf.tabControl1.myBackColor = Color.FromArgb(r, g, b);
            _mf.mainPanel.BackColor = Color.FromArgb(r, g, b);
            // The main form's own background changes along with its panels.
            _mf.BackColor = Color.FromArgb(r, g, b);
            _mf.MListPanel.BackColor = Color.FromArgb(r, g, b);
           
        }

        /// <summary>
        /// Releases the designer components before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls: three 123-by-15 bars with 10-by-15 thumbs, a 97-by-15
        /// opacity bar, nine 28-by-28 swatches and three channel icons, on a 161-by-212 borderless
        /// form that stays out of the taskbar and is positioned by its caller.
        /// </summary>
        private void InitializeComponent()
        {
            this.Color_Panel_1 = new System.Windows.Forms.Panel();
            this.Color_Move_1 = new System.Windows.Forms.PictureBox();
            this.Color_Panel_2 = new System.Windows.Forms.Panel();
            this.Color_Move_2 = new System.Windows.Forms.PictureBox();
            this.Color_Panel_3 = new System.Windows.Forms.Panel();
            this.Color_Move_3 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Color_Panel_4 = new System.Windows.Forms.Panel();
            this.Color_Move_4 = new System.Windows.Forms.PictureBox();
            this.Color_Pic_8 = new System.Windows.Forms.PictureBox();
            this.Color_Pic_7 = new System.Windows.Forms.PictureBox();
            this.Color_Pic_6 = new System.Windows.Forms.PictureBox();
            this.Color_Pic_5 = new System.Windows.Forms.PictureBox();
            this.Color_Pic_4 = new System.Windows.Forms.PictureBox();
            this.Color_Pic_3 = new System.Windows.Forms.PictureBox();
            this.Color_Pic_2 = new System.Windows.Forms.PictureBox();
            this.Color_Pic_1 = new System.Windows.Forms.PictureBox();
            this.Color_Pic_9 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.Color_Panel_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Color_Move_1)).BeginInit();
            this.Color_Panel_2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Color_Move_2)).BeginInit();
            this.Color_Panel_3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Color_Move_3)).BeginInit();
            this.Color_Panel_4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Color_Move_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Color_Pic_8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Color_Pic_7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Color_Pic_6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Color_Pic_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Color_Pic_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Color_Pic_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Color_Pic_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Color_Pic_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Color_Pic_9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // Color_Panel_1
            // 
            this.Color_Panel_1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(244)))), ((int)(((byte)(230)))));
            this.Color_Panel_1.BackgroundImage = global::aIE_II.Properties.Resources.r;
            this.Color_Panel_1.Controls.Add(this.Color_Move_1);
            this.Color_Panel_1.Location = new System.Drawing.Point(30, 109);
            this.Color_Panel_1.Name = "Color_Panel_1";
            this.Color_Panel_1.Size = new System.Drawing.Size(123, 15);
            this.Color_Panel_1.TabIndex = 8;
            // 
            // Color_Move_1
            // 
            this.Color_Move_1.Image = global::aIE_II.Properties.Resources.color_Move;
            this.Color_Move_1.Location = new System.Drawing.Point(12, 1);
            this.Color_Move_1.Name = "Color_Move_1";
            this.Color_Move_1.Size = new System.Drawing.Size(10, 15);
            this.Color_Move_1.TabIndex = 0;
            this.Color_Move_1.TabStop = false;
            // 
            // Color_Panel_2
            // 
            this.Color_Panel_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(244)))), ((int)(((byte)(230)))));
            this.Color_Panel_2.BackgroundImage = global::aIE_II.Properties.Resources.g;
            this.Color_Panel_2.Controls.Add(this.Color_Move_2);
            this.Color_Panel_2.Location = new System.Drawing.Point(30, 131);
            this.Color_Panel_2.Name = "Color_Panel_2";
            this.Color_Panel_2.Size = new System.Drawing.Size(123, 15);
            this.Color_Panel_2.TabIndex = 9;
            // 
            // Color_Move_2
            // 
            this.Color_Move_2.Image = global::aIE_II.Properties.Resources.color_Move;
            this.Color_Move_2.Location = new System.Drawing.Point(56, 0);
            this.Color_Move_2.Name = "Color_Move_2";
            this.Color_Move_2.Size = new System.Drawing.Size(10, 15);
            this.Color_Move_2.TabIndex = 1;
            this.Color_Move_2.TabStop = false;
            // 
            // Color_Panel_3
            // 
            this.Color_Panel_3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(244)))), ((int)(((byte)(230)))));
            this.Color_Panel_3.BackgroundImage = global::aIE_II.Properties.Resources.b;
            this.Color_Panel_3.Controls.Add(this.Color_Move_3);
            this.Color_Panel_3.Location = new System.Drawing.Point(30, 156);
            this.Color_Panel_3.Name = "Color_Panel_3";
            this.Color_Panel_3.Size = new System.Drawing.Size(123, 15);
            this.Color_Panel_3.TabIndex = 10;
            // 
            // Color_Move_3
            // 
            this.Color_Move_3.Image = global::aIE_II.Properties.Resources.color_Move;
            this.Color_Move_3.Location = new System.Drawing.Point(56, 0);
            this.Color_Move_3.Name = "Color_Move_3";
            this.Color_Move_3.Size = new System.Drawing.Size(10, 15);
            this.Color_Move_3.TabIndex = 2;
            this.Color_Move_3.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(244)))), ((int)(((byte)(230)))));
            this.label1.Location = new System.Drawing.Point(11, 185);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 11;
            this.label1.Text = "透明度";
            // 
            // Color_Panel_4
            // 
            this.Color_Panel_4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(244)))), ((int)(((byte)(230)))));
            this.Color_Panel_4.BackgroundImage = global::aIE_II.Properties.Resources.tm;
            this.Color_Panel_4.Controls.Add(this.Color_Move_4);
            this.Color_Panel_4.Location = new System.Drawing.Point(56, 183);
            this.Color_Panel_4.Name = "Color_Panel_4";
            this.Color_Panel_4.Size = new System.Drawing.Size(97, 15);
            this.Color_Panel_4.TabIndex = 12;
            // 
            // Color_Move_4
            // 
            this.Color_Move_4.Image = global::aIE_II.Properties.Resources.color_Move;
            this.Color_Move_4.Location = new System.Drawing.Point(42, 0);
            this.Color_Move_4.Name = "Color_Move_4";
            this.Color_Move_4.Size = new System.Drawing.Size(10, 15);
            this.Color_Move_4.TabIndex = 3;
            this.Color_Move_4.TabStop = false;
            // 
            // Color_Pic_8
            // 
            this.Color_Pic_8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(244)))), ((int)(((byte)(230)))));
            this.Color_Pic_8.Location = new System.Drawing.Point(24, 5);
            this.Color_Pic_8.Name = "Color_Pic_8";
            this.Color_Pic_8.Size = new System.Drawing.Size(28, 28);
            this.Color_Pic_8.TabIndex = 7;
            this.Color_Pic_8.TabStop = false;
            // 
            // Color_Pic_7
            // 
            this.Color_Pic_7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(244)))), ((int)(((byte)(230)))));
            this.Color_Pic_7.Location = new System.Drawing.Point(85, 75);
            this.Color_Pic_7.Name = "Color_Pic_7";
            this.Color_Pic_7.Size = new System.Drawing.Size(28, 28);
            this.Color_Pic_7.TabIndex = 6;
            this.Color_Pic_7.TabStop = false;
            // 
            // Color_Pic_6
            // 
            this.Color_Pic_6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(244)))), ((int)(((byte)(230)))));
            this.Color_Pic_6.Location = new System.Drawing.Point(116, 75);
            this.Color_Pic_6.Name = "Color_Pic_6";
            this.Color_Pic_6.Size = new System.Drawing.Size(28, 28);
            this.Color_Pic_6.TabIndex = 5;
            this.Color_Pic_6.TabStop = false;
            // 
            // Color_Pic_5
            // 
            this.Color_Pic_5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(244)))), ((int)(((byte)(230)))));
            this.Color_Pic_5.Location = new System.Drawing.Point(24, 44);
            this.Color_Pic_5.Name = "Color_Pic_5";
            this.Color_Pic_5.Size = new System.Drawing.Size(28, 28);
            this.Color_Pic_5.TabIndex = 4;
            this.Color_Pic_5.TabStop = false;
            // 
            // Color_Pic_4
            // 
            this.Color_Pic_4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(244)))), ((int)(((byte)(230)))));
            this.Color_Pic_4.Location = new System.Drawing.Point(24, 75);
            this.Color_Pic_4.Name = "Color_Pic_4";
            this.Color_Pic_4.Size = new System.Drawing.Size(28, 28);
            this.Color_Pic_4.TabIndex = 3;
            this.Color_Pic_4.TabStop = false;
            // 
            // Color_Pic_3
            // 
            this.Color_Pic_3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(244)))), ((int)(((byte)(230)))));
            this.Color_Pic_3.Location = new System.Drawing.Point(116, 44);
            this.Color_Pic_3.Name = "Color_Pic_3";
            this.Color_Pic_3.Size = new System.Drawing.Size(28, 28);
            this.Color_Pic_3.TabIndex = 2;
            this.Color_Pic_3.TabStop = false;
            // 
            // Color_Pic_2
            // 
            this.Color_Pic_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(244)))), ((int)(((byte)(230)))));
            this.Color_Pic_2.Location = new System.Drawing.Point(85, 44);
            this.Color_Pic_2.Name = "Color_Pic_2";
            this.Color_Pic_2.Size = new System.Drawing.Size(28, 28);
            this.Color_Pic_2.TabIndex = 1;
            this.Color_Pic_2.TabStop = false;
            // 
            // Color_Pic_1
            // 
            this.Color_Pic_1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(244)))), ((int)(((byte)(230)))));
            this.Color_Pic_1.Location = new System.Drawing.Point(54, 75);
            this.Color_Pic_1.Name = "Color_Pic_1";
            this.Color_Pic_1.Size = new System.Drawing.Size(28, 28);
            this.Color_Pic_1.TabIndex = 0;
            this.Color_Pic_1.TabStop = false;
            // 
            // Color_Pic_9
            // 
            this.Color_Pic_9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(244)))), ((int)(((byte)(230)))));
            this.Color_Pic_9.Location = new System.Drawing.Point(54, 44);
            this.Color_Pic_9.Name = "Color_Pic_9";
            this.Color_Pic_9.Size = new System.Drawing.Size(28, 28);
            this.Color_Pic_9.TabIndex = 13;
            this.Color_Pic_9.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(244)))), ((int)(((byte)(230)))));
            this.pictureBox1.Image = global::aIE_II.Properties.Resources._r;
            this.pictureBox1.Location = new System.Drawing.Point(15, 113);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(9, 11);
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(244)))), ((int)(((byte)(230)))));
            this.pictureBox2.Image = global::aIE_II.Properties.Resources._g;
            this.pictureBox2.Location = new System.Drawing.Point(15, 135);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(9, 11);
            this.pictureBox2.TabIndex = 15;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(244)))), ((int)(((byte)(230)))));
            this.pictureBox3.Image = global::aIE_II.Properties.Resources._b;
            this.pictureBox3.Location = new System.Drawing.Point(15, 156);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(9, 10);
            this.pictureBox3.TabIndex = 16;
            this.pictureBox3.TabStop = false;
            // 
            // colorForm
            // 
            this.BackgroundImage = global::aIE_II.Properties.Resources.ColorFormBG;
            this.ClientSize = new System.Drawing.Size(161, 212);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.Color_Pic_9);
            this.Controls.Add(this.Color_Panel_4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Color_Panel_3);
            this.Controls.Add(this.Color_Panel_2);
            this.Controls.Add(this.Color_Panel_1);
            this.Controls.Add(this.Color_Pic_8);
            this.Controls.Add(this.Color_Pic_7);
            this.Controls.Add(this.Color_Pic_6);
            this.Controls.Add(this.Color_Pic_5);
            this.Controls.Add(this.Color_Pic_4);
            this.Controls.Add(this.Color_Pic_3);
            this.Controls.Add(this.Color_Pic_2);
            this.Controls.Add(this.Color_Pic_1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "colorForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Color_Panel_1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Color_Move_1)).EndInit();
            this.Color_Panel_2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Color_Move_2)).EndInit();
            this.Color_Panel_3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Color_Move_3)).EndInit();
            this.Color_Panel_4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Color_Move_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Color_Pic_8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Color_Pic_7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Color_Pic_6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Color_Pic_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Color_Pic_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Color_Pic_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Color_Pic_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Color_Pic_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Color_Pic_9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


    }
}
