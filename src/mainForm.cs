/*
 * Builds the borderless browser window's control tree, menus, music panel and hidden LAN user
 * panel, and wires their event handlers.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Permissions;
using System.Drawing.Design;
using System.Threading;
using WMPLib;
using ControlLibrary;
using System.Management;
using System.Collections.Generic;
using mshtml;
using SHDocVw;
using AxSHDocVw;

namespace aIE_II
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// Layout is suspended on each container before its children are added and resumed only at
        /// the end, so nothing reflows midway.
        /// </summary>
        public void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainForm));
            this.mainPanel = new System.Windows.Forms.Panel();
            this.Bottom_Panel = new System.Windows.Forms.Panel();
            this.BottomRight_Panel = new System.Windows.Forms.Panel();
            this.T_ws = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.ipmsg_pic = new System.Windows.Forms.PictureBox();
            this.WebSize_lab = new System.Windows.Forms.Label();
            this.webSize_Pic = new System.Windows.Forms.PictureBox();
            this.downLoad_Pic = new System.Windows.Forms.PictureBox();
            this.proBar = new System.Windows.Forms.ProgressBar();
            this.T_cut = new System.Windows.Forms.PictureBox();
            this.T_mail = new System.Windows.Forms.PictureBox();
            this.T_fy = new System.Windows.Forms.PictureBox();
            this.T_ip = new System.Windows.Forms.PictureBox();
            this.statelabe = new System.Windows.Forms.Label();
            this.BottomIcon_Pic = new System.Windows.Forms.PictureBox();
            this.tab_Panel = new System.Windows.Forms.Panel();
            this.TabPanel = new System.Windows.Forms.Panel();
            this.addTab_Pic = new System.Windows.Forms.PictureBox();
            this.reDo_Pic = new System.Windows.Forms.PictureBox();
            this.urlHistoryItmes = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tabConrolMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CloseTabMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem29 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripSeparator();
            this.addToFavMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.RefreshMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.StopMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.urlIcon = new System.Windows.Forms.ImageList(this.components);
            this.webPanel = new System.Windows.Forms.Panel();
            this.ipmsg_panel = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.lvwDisplayUser = new System.Windows.Forms.ListView();
            this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader6 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader7 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.ipmsgRightMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SendMessage_menu = new System.Windows.Forms.ToolStripMenuItem();
            this.changeNoteName_menu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripSeparator();
            this.refrash_menu = new System.Windows.Forms.ToolStripMenuItem();
            this.history_menu = new System.Windows.Forms.ToolStripMenuItem();
            this.lblUserCount = new System.Windows.Forms.Label();
            this.ipName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.localName = new System.Windows.Forms.Label();
            this.ChangeName_txt = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.MListPanel = new System.Windows.Forms.Panel();
            this.McontentPanel = new System.Windows.Forms.Panel();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.MusicRight = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.PlayItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ProveItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NextItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.AddItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.DelSelectItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ClearItem = new System.Windows.Forms.ToolStripMenuItem();
            this.M_L_Head = new System.Windows.Forms.Panel();
            this.AudioBook = new System.Windows.Forms.Label();
            this.MusicList = new System.Windows.Forms.Label();
            this.PlayList = new System.Windows.Forms.Label();
            this._axMusic = new AxWMPLib.AxWindowsMediaPlayer();
            this.topPanel = new System.Windows.Forms.Panel();
            this.MusicPanel = new System.Windows.Forms.Panel();
            this.ku_Pic = new System.Windows.Forms.Label();
            this.M_Setting = new System.Windows.Forms.Label();
            this.MusicTimeLine = new System.Windows.Forms.Panel();
            this.lbl_now_position = new System.Windows.Forms.Label();
            this.Sound = new System.Windows.Forms.Panel();
            this.SoundMove = new System.Windows.Forms.PictureBox();
            this.MSound = new System.Windows.Forms.PictureBox();
            this.MNext = new System.Windows.Forms.PictureBox();
            this.MPlay = new System.Windows.Forms.PictureBox();
            this.Mprove = new System.Windows.Forms.PictureBox();
            this.M_SearchPanel = new System.Windows.Forms.Panel();
            this.Msearch = new System.Windows.Forms.PictureBox();
            this.MusicSearch = new System.Windows.Forms.TextBox();
            this.Mpause = new System.Windows.Forms.PictureBox();
            this.MNoSound = new System.Windows.Forms.PictureBox();
            this.headPanel = new System.Windows.Forms.Panel();
            this.FileMenu_Panel = new System.Windows.Forms.Panel();
            this.MenuBack_Pic = new System.Windows.Forms.PictureBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.文件FToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.新建NToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.主页ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.当前页ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.空白页ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.剪贴板地址ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.新窗口ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.打开文件OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.保存SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打印ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.网页属性ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.退出EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.管理ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.FindText = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem26 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem25 = new System.Windows.Forms.ToolStripMenuItem();
            this.书签管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.源文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            this.aIE浏览器选项ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.internet选项ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripSeparator();
            this.关于ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HeadClick_Panel = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.FileMenu = new System.Windows.Forms.Label();
            this.Menu_Pic = new System.Windows.Forms.PictureBox();
            this.Color_Pic = new System.Windows.Forms.PictureBox();
            this.Close_Pic = new System.Windows.Forms.PictureBox();
            this.Small_Pic = new System.Windows.Forms.PictureBox();
            this.Normal_Pic = new System.Windows.Forms.PictureBox();
            this.imageComboBox1 = new ControlLibrary.ImageComboBox();
            this.urlAdd_rightKey = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem21 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem23 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem24 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripSeparator();
            this.清空列表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Go_Pic = new System.Windows.Forms.PictureBox();
            this.icon_Pic = new System.Windows.Forms.PictureBox();
            this.ViewHistory_Pic = new System.Windows.Forms.PictureBox();
            this.Fav_Pic = new System.Windows.Forms.PictureBox();
            this.Home_Pic = new System.Windows.Forms.PictureBox();
            this.nowUrlTitle = new System.Windows.Forms.Label();
            this.Refresh_Pic = new System.Windows.Forms.PictureBox();
            this.Stop_Pic = new System.Windows.Forms.PictureBox();
            this.Forward_Pic = new System.Windows.Forms.PictureBox();
            this.Back_Pic = new System.Windows.Forms.PictureBox();
            this.Logo_Pic = new System.Windows.Forms.PictureBox();
            this.FileMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.新建NToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.File_Home = new System.Windows.Forms.ToolStripMenuItem();
            this.File_This = new System.Windows.Forms.ToolStripMenuItem();
            this.File_None = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.File_ClibardUrl = new System.Windows.Forms.ToolStripMenuItem();
            this.File_NewForm = new System.Windows.Forms.ToolStripMenuItem();
            this.File_OpenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.File_Save = new System.Windows.Forms.ToolStripMenuItem();
            this.File_Print = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.File_WebProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.File_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.管理ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.工具栏TToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem27 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem28 = new System.Windows.Forms.ToolStripMenuItem();
            this.Manage_BookMarks = new System.Windows.Forms.ToolStripMenuItem();
            this.Manage_ViewSource = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.Manage_aIEItems = new System.Windows.Forms.ToolStripMenuItem();
            this.Manage_IEItems = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.Manage_AboutUs = new System.Windows.Forms.ToolStripMenuItem();
            this.新建ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.新建NToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.空白页ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.新窗口ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.favoriteRight = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.MusicTime = new System.Windows.Forms.Timer(this.components);
            this.Head = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.ge = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.openAddmusic = new System.Windows.Forms.OpenFileDialog();
            this.musicTimer = new System.Windows.Forms.Timer(this.components);
            this.MusicTitle = new System.Windows.Forms.Timer(this.components);
            this.MusicStar = new System.Windows.Forms.Timer(this.components);
            this.Zoom = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.zoom_20_ = new System.Windows.Forms.ToolStripMenuItem();
            this.zoom_20 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripSeparator();
            this.zoom50 = new System.Windows.Forms.ToolStripMenuItem();
            this.zoom75 = new System.Windows.Forms.ToolStripMenuItem();
            this.zoom100 = new System.Windows.Forms.ToolStripMenuItem();
            this.zoom125 = new System.Windows.Forms.ToolStripMenuItem();
            this.zoom150 = new System.Windows.Forms.ToolStripMenuItem();
            this.zoom200 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripSeparator();
            this.zoomSetDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.openNewTabUrl = new System.Windows.Forms.Timer(this.components);
            this.NewsTimer = new System.Windows.Forms.Timer(this.components);
            this.tabControl1 = new FlatTabControl.FlatTabControl();
            this.mainPanel.SuspendLayout();
            this.Bottom_Panel.SuspendLayout();
            this.BottomRight_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.T_ws)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipmsg_pic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.webSize_Pic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.downLoad_Pic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.T_cut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.T_mail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.T_fy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.T_ip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomIcon_Pic)).BeginInit();
            this.tab_Panel.SuspendLayout();
            this.TabPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addTab_Pic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reDo_Pic)).BeginInit();
            this.tabConrolMenu.SuspendLayout();
            this.webPanel.SuspendLayout();
            this.ipmsg_panel.SuspendLayout();
            this.ipmsgRightMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.MListPanel.SuspendLayout();
            this.McontentPanel.SuspendLayout();
            this.MusicRight.SuspendLayout();
            this.M_L_Head.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._axMusic)).BeginInit();
            this.topPanel.SuspendLayout();
            this.MusicPanel.SuspendLayout();
            this.Sound.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SoundMove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MSound)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MPlay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Mprove)).BeginInit();
            this.M_SearchPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Msearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Mpause)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MNoSound)).BeginInit();
            this.headPanel.SuspendLayout();
            this.FileMenu_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MenuBack_Pic)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.HeadClick_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Menu_Pic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Color_Pic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Close_Pic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Small_Pic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Normal_Pic)).BeginInit();
            this.urlAdd_rightKey.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Go_Pic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icon_Pic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewHistory_Pic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Fav_Pic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Home_Pic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Refresh_Pic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Stop_Pic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Forward_Pic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Back_Pic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Logo_Pic)).BeginInit();
            this.FileMenuStrip.SuspendLayout();
            this.Head.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ge)).BeginInit();
            this.Zoom.SuspendLayout();
            this.SuspendLayout();
            //
            // mainPanel
            //
            this.mainPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(182)))), ((int)(((byte)(239)))));
            this.mainPanel.Controls.Add(this.Bottom_Panel);
            this.mainPanel.Controls.Add(this.tab_Panel);
            this.mainPanel.Controls.Add(this.webPanel);
            this.mainPanel.Location = new System.Drawing.Point(1, 1);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(886, 554);
            this.mainPanel.TabIndex = 0;
            this.mainPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mainForm_MouseDown);
            //
            // Bottom_Panel
            //
            this.Bottom_Panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(231)))), ((int)(((byte)(232)))));
            this.Bottom_Panel.BackgroundImage = global::aIE_II.Properties.Resources.bottombg;
            this.Bottom_Panel.Controls.Add(this.BottomRight_Panel);
            this.Bottom_Panel.Controls.Add(this.statelabe);
            this.Bottom_Panel.Controls.Add(this.BottomIcon_Pic);
            this.Bottom_Panel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Bottom_Panel.Location = new System.Drawing.Point(0, 529);
            this.Bottom_Panel.Name = "Bottom_Panel";
            this.Bottom_Panel.Size = new System.Drawing.Size(886, 25);
            this.Bottom_Panel.TabIndex = 5;
            //
            // BottomRight_Panel
            //
            this.BottomRight_Panel.BackgroundImage = global::aIE_II.Properties.Resources.bottombg;
            this.BottomRight_Panel.Controls.Add(this.T_ws);
            this.BottomRight_Panel.Controls.Add(this.pictureBox5);
            this.BottomRight_Panel.Controls.Add(this.ipmsg_pic);
            this.BottomRight_Panel.Controls.Add(this.WebSize_lab);
            this.BottomRight_Panel.Controls.Add(this.webSize_Pic);
            this.BottomRight_Panel.Controls.Add(this.downLoad_Pic);
            this.BottomRight_Panel.Controls.Add(this.proBar);
            this.BottomRight_Panel.Controls.Add(this.T_cut);
            this.BottomRight_Panel.Controls.Add(this.T_mail);
            this.BottomRight_Panel.Controls.Add(this.T_fy);
            this.BottomRight_Panel.Controls.Add(this.T_ip);
            this.BottomRight_Panel.Dock = System.Windows.Forms.DockStyle.Right;
            this.BottomRight_Panel.Location = new System.Drawing.Point(489, 0);
            this.BottomRight_Panel.Name = "BottomRight_Panel";
            this.BottomRight_Panel.Size = new System.Drawing.Size(397, 25);
            this.BottomRight_Panel.TabIndex = 3;
            //
            // T_ws
            //
            this.T_ws.BackgroundImage = global::aIE_II.Properties.Resources.bottombg;
            this.T_ws.Cursor = System.Windows.Forms.Cursors.Hand;
            this.T_ws.Image = global::aIE_II.Properties.Resources.ws;
            this.T_ws.Location = new System.Drawing.Point(309, 3);
            this.T_ws.Name = "T_ws";
            this.T_ws.Size = new System.Drawing.Size(16, 16);
            this.T_ws.TabIndex = 6;
            this.T_ws.TabStop = false;
            this.toolTip1.SetToolTip(this.T_ws, "网速查询");
            //
            // pictureBox5
            //
            this.pictureBox5.BackgroundImage = global::aIE_II.Properties.Resources.bottombg;
            this.pictureBox5.Image = global::aIE_II.Properties.Resources.rightBtn;
            this.pictureBox5.Location = new System.Drawing.Point(380, 10);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(12, 11);
            this.pictureBox5.TabIndex = 4;
            this.pictureBox5.TabStop = false;
            //
            // ipmsg_pic
            //
            this.ipmsg_pic.BackgroundImage = global::aIE_II.Properties.Resources.bottombg;
            this.ipmsg_pic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ipmsg_pic.Image = global::aIE_II.Properties.Resources.ipmsg;
            this.ipmsg_pic.Location = new System.Drawing.Point(329, 3);
            this.ipmsg_pic.Name = "ipmsg_pic";
            this.ipmsg_pic.Size = new System.Drawing.Size(16, 16);
            this.ipmsg_pic.TabIndex = 0;
            this.ipmsg_pic.TabStop = false;
            this.toolTip1.SetToolTip(this.ipmsg_pic, "局域网文件传送(Alt+W)");
            this.ipmsg_pic.Click += new System.EventHandler(this.ipmsg_pic_Click);
            //
            // WebSize_lab
            //
            this.WebSize_lab.AutoSize = true;
            this.WebSize_lab.Image = global::aIE_II.Properties.Resources.bottombg;
            this.WebSize_lab.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.WebSize_lab.Location = new System.Drawing.Point(116, 8);
            this.WebSize_lab.Name = "WebSize_lab";
            this.WebSize_lab.Size = new System.Drawing.Size(29, 12);
            this.WebSize_lab.TabIndex = 5;
            this.WebSize_lab.Text = "100%";
            this.WebSize_lab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.WebSize_lab.Visible = false;
            //
            // webSize_Pic
            //
            this.webSize_Pic.BackgroundImage = global::aIE_II.Properties.Resources.bottombg;
            this.webSize_Pic.Image = global::aIE_II.Properties.Resources.size;
            this.webSize_Pic.Location = new System.Drawing.Point(115, 1);
            this.webSize_Pic.Name = "webSize_Pic";
            this.webSize_Pic.Size = new System.Drawing.Size(23, 21);
            this.webSize_Pic.TabIndex = 4;
            this.webSize_Pic.TabStop = false;
            this.webSize_Pic.Visible = false;
            //
            // downLoad_Pic
            //
            this.downLoad_Pic.BackgroundImage = global::aIE_II.Properties.Resources.bottombg;
            this.downLoad_Pic.Location = new System.Drawing.Point(112, 0);
            this.downLoad_Pic.Name = "downLoad_Pic";
            this.downLoad_Pic.Size = new System.Drawing.Size(32, 21);
            this.downLoad_Pic.TabIndex = 3;
            this.downLoad_Pic.TabStop = false;
            //
            // proBar
            //
            this.proBar.Location = new System.Drawing.Point(3, 5);
            this.proBar.Name = "proBar";
            this.proBar.Size = new System.Drawing.Size(100, 15);
            this.proBar.TabIndex = 2;
            //
            // T_cut
            //
            this.T_cut.BackgroundImage = global::aIE_II.Properties.Resources.bottombg;
            this.T_cut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.T_cut.Image = global::aIE_II.Properties.Resources.T_cutPm;
            this.T_cut.Location = new System.Drawing.Point(289, 3);
            this.T_cut.Name = "T_cut";
            this.T_cut.Size = new System.Drawing.Size(16, 16);
            this.T_cut.TabIndex = 1;
            this.T_cut.TabStop = false;
            this.toolTip1.SetToolTip(this.T_cut, "截屏：快捷键Alt+X");
            //
            // T_mail
            //
            this.T_mail.BackgroundImage = global::aIE_II.Properties.Resources.bottombg;
            this.T_mail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.T_mail.Image = global::aIE_II.Properties.Resources.T_mail;
            this.T_mail.Location = new System.Drawing.Point(176, 3);
            this.T_mail.Name = "T_mail";
            this.T_mail.Size = new System.Drawing.Size(32, 16);
            this.T_mail.TabIndex = 3;
            this.T_mail.TabStop = false;
            this.toolTip1.SetToolTip(this.T_mail, "邮件查询");
            this.T_mail.Visible = false;
            //
            // T_fy
            //
            this.T_fy.BackgroundImage = global::aIE_II.Properties.Resources.bottombg;
            this.T_fy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.T_fy.Image = global::aIE_II.Properties.Resources.T_fy;
            this.T_fy.Location = new System.Drawing.Point(157, 3);
            this.T_fy.Name = "T_fy";
            this.T_fy.Size = new System.Drawing.Size(32, 16);
            this.T_fy.TabIndex = 0;
            this.T_fy.TabStop = false;
            this.toolTip1.SetToolTip(this.T_fy, "在线翻译");
            this.T_fy.Visible = false;
            //
            // T_ip
            //
            this.T_ip.BackgroundImage = global::aIE_II.Properties.Resources.bottombg;
            this.T_ip.Cursor = System.Windows.Forms.Cursors.Hand;
            this.T_ip.Image = global::aIE_II.Properties.Resources.T_ip;
            this.T_ip.Location = new System.Drawing.Point(349, 3);
            this.T_ip.Name = "T_ip";
            this.T_ip.Size = new System.Drawing.Size(16, 16);
            this.T_ip.TabIndex = 2;
            this.T_ip.TabStop = false;
            this.toolTip1.SetToolTip(this.T_ip, "IP查询");
            //
            // statelabe
            //
            this.statelabe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.statelabe.Image = global::aIE_II.Properties.Resources.bottombg1;
            this.statelabe.Location = new System.Drawing.Point(26, 1);
            this.statelabe.Name = "statelabe";
            this.statelabe.Size = new System.Drawing.Size(457, 19);
            this.statelabe.TabIndex = 1;
            this.statelabe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // BottomIcon_Pic
            //
            this.BottomIcon_Pic.BackgroundImage = global::aIE_II.Properties.Resources.bottombg;
            this.BottomIcon_Pic.Image = global::aIE_II.Properties.Resources.tabIco;
            this.BottomIcon_Pic.Location = new System.Drawing.Point(3, 3);
            this.BottomIcon_Pic.Name = "BottomIcon_Pic";
            this.BottomIcon_Pic.Size = new System.Drawing.Size(17, 16);
            this.BottomIcon_Pic.TabIndex = 0;
            this.BottomIcon_Pic.TabStop = false;
            //
            // tab_Panel
            //
            this.tab_Panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tab_Panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(231)))), ((int)(((byte)(232)))));
            this.tab_Panel.Controls.Add(this.TabPanel);
            this.tab_Panel.Location = new System.Drawing.Point(0, 84);
            this.tab_Panel.Name = "tab_Panel";
            this.tab_Panel.Size = new System.Drawing.Size(886, 33);
            this.tab_Panel.TabIndex = 4;
            //
            // TabPanel
            //
            this.TabPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TabPanel.Controls.Add(this.addTab_Pic);
            this.TabPanel.Controls.Add(this.reDo_Pic);
            this.TabPanel.Controls.Add(this.tabControl1);
            this.TabPanel.Location = new System.Drawing.Point(0, 0);
            this.TabPanel.Name = "TabPanel";
            this.TabPanel.Size = new System.Drawing.Size(886, 32);
            this.TabPanel.TabIndex = 0;
            //
            // addTab_Pic
            //
            this.addTab_Pic.Dock = System.Windows.Forms.DockStyle.Left;
            this.addTab_Pic.Image = global::aIE_II.Properties.Resources.newTab;
            this.addTab_Pic.Location = new System.Drawing.Point(0, 0);
            this.addTab_Pic.Name = "addTab_Pic";
            this.addTab_Pic.Size = new System.Drawing.Size(32, 32);
            this.addTab_Pic.TabIndex = 0;
            this.addTab_Pic.TabStop = false;
            //
            // reDo_Pic
            //
            this.reDo_Pic.ContextMenuStrip = this.urlHistoryItmes;
            this.reDo_Pic.Dock = System.Windows.Forms.DockStyle.Right;
            this.reDo_Pic.Image = global::aIE_II.Properties.Resources.reDo;
            this.reDo_Pic.Location = new System.Drawing.Point(849, 0);
            this.reDo_Pic.Name = "reDo_Pic";
            this.reDo_Pic.Size = new System.Drawing.Size(37, 32);
            this.reDo_Pic.TabIndex = 0;
            this.reDo_Pic.TabStop = false;
            //
            // urlHistoryItmes
            //
            this.urlHistoryItmes.BackColor = System.Drawing.SystemColors.Control;
            this.urlHistoryItmes.DropShadowEnabled = false;
            this.urlHistoryItmes.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.urlHistoryItmes.Name = "urlHistoryItmes";
            this.urlHistoryItmes.Size = new System.Drawing.Size(61, 4);
            //
            // tabConrolMenu
            //
            this.tabConrolMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CloseTabMenu,
            this.toolStripMenuItem29,
            this.toolStripMenuItem17,
            this.addToFavMenu,
            this.RefreshMenu,
            this.StopMenu});
            this.tabConrolMenu.Name = "tabConrolMenu";
            this.tabConrolMenu.ShowImageMargin = false;
            this.tabConrolMenu.Size = new System.Drawing.Size(118, 120);
            //
            // CloseTabMenu
            //
            this.CloseTabMenu.Name = "CloseTabMenu";
            this.CloseTabMenu.Size = new System.Drawing.Size(117, 22);
            this.CloseTabMenu.Text = "关闭标签";
            //
            // toolStripMenuItem29
            //
            this.toolStripMenuItem29.Name = "toolStripMenuItem29";
            this.toolStripMenuItem29.Size = new System.Drawing.Size(117, 22);
            this.toolStripMenuItem29.Text = "添加标签";
            this.toolStripMenuItem29.Click += new System.EventHandler(this.addTab_Pic_Click);
            //
            // toolStripMenuItem17
            //
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.Size = new System.Drawing.Size(114, 6);
            //
            // addToFavMenu
            //
            this.addToFavMenu.Name = "addToFavMenu";
            this.addToFavMenu.Size = new System.Drawing.Size(117, 22);
            this.addToFavMenu.Text = "添加到收藏夹";
            this.addToFavMenu.Click += new System.EventHandler(this.addToFav_Click);
            //
            // RefreshMenu
            //
            this.RefreshMenu.Name = "RefreshMenu";
            this.RefreshMenu.Size = new System.Drawing.Size(117, 22);
            this.RefreshMenu.Text = "刷新页面";
            this.RefreshMenu.Click += new System.EventHandler(this.Refresh_Pic_Click);
            //
            // StopMenu
            //
            this.StopMenu.Name = "StopMenu";
            this.StopMenu.Size = new System.Drawing.Size(117, 22);
            this.StopMenu.Text = "停止";
            this.StopMenu.Click += new System.EventHandler(this.Stop_Pic_Click);
            //
            // urlIcon
            //
            this.urlIcon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("urlIcon.ImageStream")));
            this.urlIcon.TransparentColor = System.Drawing.Color.Transparent;
            this.urlIcon.Images.SetKeyName(0, "tabIco.png");
            //
            // webPanel
            //
            this.webPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.webPanel.BackColor = System.Drawing.Color.White;
            this.webPanel.Controls.Add(this.ipmsg_panel);
            this.webPanel.Location = new System.Drawing.Point(0, 114);
            this.webPanel.Name = "webPanel";
            this.webPanel.Size = new System.Drawing.Size(886, 415);
            this.webPanel.TabIndex = 3;
            //
            // ipmsg_panel
            //
            this.ipmsg_panel.BackgroundImage = global::aIE_II.Properties.Resources.ipsmgBG;
            this.ipmsg_panel.Controls.Add(this.label10);
            this.ipmsg_panel.Controls.Add(this.lvwDisplayUser);
            this.ipmsg_panel.Controls.Add(this.lblUserCount);
            this.ipmsg_panel.Controls.Add(this.ipName);
            this.ipmsg_panel.Controls.Add(this.label1);
            this.ipmsg_panel.Controls.Add(this.label9);
            this.ipmsg_panel.Controls.Add(this.localName);
            this.ipmsg_panel.Controls.Add(this.ChangeName_txt);
            this.ipmsg_panel.Controls.Add(this.label7);
            this.ipmsg_panel.Controls.Add(this.label8);
            this.ipmsg_panel.Controls.Add(this.label6);
            this.ipmsg_panel.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.ipmsg_panel.Location = new System.Drawing.Point(192, 204);
            this.ipmsg_panel.Name = "ipmsg_panel";
            this.ipmsg_panel.Size = new System.Drawing.Size(328, 195);
            this.ipmsg_panel.TabIndex = 0;
            this.ipmsg_panel.Visible = false;
            this.ipmsg_panel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ipmsg_panel_MouseDown);
            //
            // label10
            //
            this.label10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(182)))), ((int)(((byte)(240)))));
            this.label10.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label10.Location = new System.Drawing.Point(256, 27);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 12);
            this.label10.TabIndex = 17;
            this.label10.Text = "历史记录";
            this.label10.Click += new System.EventHandler(this.label10_Click_1);
            //
            // lvwDisplayUser
            //
            this.lvwDisplayUser.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvwDisplayUser.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.lvwDisplayUser.ContextMenuStrip = this.ipmsgRightMenu;
            this.lvwDisplayUser.FullRowSelect = true;
            this.lvwDisplayUser.Location = new System.Drawing.Point(13, 67);
            this.lvwDisplayUser.Name = "lvwDisplayUser";
            this.lvwDisplayUser.OwnerDraw = true;
            this.lvwDisplayUser.Size = new System.Drawing.Size(306, 114);
            this.lvwDisplayUser.TabIndex = 16;
            this.lvwDisplayUser.UseCompatibleStateImageBehavior = false;
            this.lvwDisplayUser.View = System.Windows.Forms.View.Details;
            this.lvwDisplayUser.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.lvwDisplayUser_DrawItem);
            this.lvwDisplayUser.DoubleClick += new System.EventHandler(this.lvwDisplayUser_DoubleClick);
            this.lvwDisplayUser.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lvwDisplayUser_DrawSubItem);
            this.lvwDisplayUser.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lvwDisplayUser_DrawColumnHeader);
            //
            // columnHeader5
            //
            this.columnHeader5.Text = "用户名";
            this.columnHeader5.Width = 69;
            //
            // columnHeader6
            //
            this.columnHeader6.Text = "局域网IP";
            this.columnHeader6.Width = 144;
            //
            // columnHeader7
            //
            this.columnHeader7.Text = "备注";
            this.columnHeader7.Width = 73;
            //
            // ipmsgRightMenu
            //
            this.ipmsgRightMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SendMessage_menu,
            this.changeNoteName_menu,
            this.toolStripMenuItem16,
            this.refrash_menu,
            this.history_menu});
            this.ipmsgRightMenu.Name = "ipmsgRightMenu";
            this.ipmsgRightMenu.ShowImageMargin = false;
            this.ipmsgRightMenu.Size = new System.Drawing.Size(94, 98);
            //
            // SendMessage_menu
            //
            this.SendMessage_menu.Name = "SendMessage_menu";
            this.SendMessage_menu.Size = new System.Drawing.Size(93, 22);
            this.SendMessage_menu.Text = "发送消息";
            this.SendMessage_menu.Click += new System.EventHandler(this.lvwDisplayUser_DoubleClick);
            //
            // changeNoteName_menu
            //
            this.changeNoteName_menu.Name = "changeNoteName_menu";
            this.changeNoteName_menu.Size = new System.Drawing.Size(93, 22);
            this.changeNoteName_menu.Text = "修改备注";
            this.changeNoteName_menu.Click += new System.EventHandler(this.changeNoteName_menu_Click);
            //
            // toolStripMenuItem16
            //
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Size = new System.Drawing.Size(90, 6);
            //
            // refrash_menu
            //
            this.refrash_menu.Name = "refrash_menu";
            this.refrash_menu.Size = new System.Drawing.Size(93, 22);
            this.refrash_menu.Text = "刷新列表";
            this.refrash_menu.Click += new System.EventHandler(this.label6_Click);
            //
            // history_menu
            //
            this.history_menu.Name = "history_menu";
            this.history_menu.Size = new System.Drawing.Size(93, 22);
            this.history_menu.Text = "历史记录";
            this.history_menu.Click += new System.EventHandler(this.label10_Click_1);
            //
            // lblUserCount
            //
            this.lblUserCount.AutoSize = true;
            this.lblUserCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(182)))), ((int)(((byte)(240)))));
            this.lblUserCount.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblUserCount.Location = new System.Drawing.Point(139, 13);
            this.lblUserCount.Name = "lblUserCount";
            this.lblUserCount.Size = new System.Drawing.Size(0, 12);
            this.lblUserCount.TabIndex = 15;
            //
            // ipName
            //
            this.ipName.AutoSize = true;
            this.ipName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(182)))), ((int)(((byte)(240)))));
            this.ipName.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ipName.Location = new System.Drawing.Point(224, 39);
            this.ipName.Name = "ipName";
            this.ipName.Size = new System.Drawing.Size(41, 12);
            this.ipName.TabIndex = 13;
            this.ipName.Text = "label6";
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(182)))), ((int)(((byte)(240)))));
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label1.Location = new System.Drawing.Point(165, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = "IP地址：";
            //
            // label9
            //
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(182)))), ((int)(((byte)(240)))));
            this.label9.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label9.Location = new System.Drawing.Point(10, 39);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 12);
            this.label9.TabIndex = 10;
            this.label9.Text = "昵称：";
            //
            // localName
            //
            this.localName.AutoSize = true;
            this.localName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(182)))), ((int)(((byte)(240)))));
            this.localName.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.localName.Location = new System.Drawing.Point(50, 39);
            this.localName.Name = "localName";
            this.localName.Size = new System.Drawing.Size(41, 12);
            this.localName.TabIndex = 11;
            this.localName.Text = "label4";
            this.localName.DoubleClick += new System.EventHandler(this.localName_DoubleClick);
            //
            // ChangeName_txt
            //
            this.ChangeName_txt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ChangeName_txt.Location = new System.Drawing.Point(51, 38);
            this.ChangeName_txt.Name = "ChangeName_txt";
            this.ChangeName_txt.Size = new System.Drawing.Size(100, 14);
            this.ChangeName_txt.TabIndex = 14;
            this.ChangeName_txt.Visible = false;
            //
            // label7
            //
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(182)))), ((int)(((byte)(240)))));
            this.label7.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label7.Location = new System.Drawing.Point(256, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 4;
            this.label7.Text = "设置";
            this.label7.Click += new System.EventHandler(this.label7_Click);
            //
            // label8
            //
            this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(182)))), ((int)(((byte)(240)))));
            this.label8.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label8.Location = new System.Drawing.Point(281, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 12);
            this.label8.TabIndex = 5;
            this.label8.Text = "|关闭";
            this.label8.Click += new System.EventHandler(this.label8_Click);
            //
            // label6
            //
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(182)))), ((int)(((byte)(240)))));
            this.label6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label6.Location = new System.Drawing.Point(226, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 12);
            this.label6.TabIndex = 3;
            this.label6.Text = "刷新|";
            this.label6.Click += new System.EventHandler(this.label6_Click);
            //
            // pictureBox4
            //
            this.pictureBox4.Image = global::aIE_II.Properties.Resources.icon_PicBg;
            this.pictureBox4.Location = new System.Drawing.Point(0, 3);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(26, 25);
            this.pictureBox4.TabIndex = 1;
            this.pictureBox4.TabStop = false;
            //
            // pictureBox1
            //
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = global::aIE_II.Properties.Resources.addBG_left;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(3, 31);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            //
            // MListPanel
            //
            this.MListPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(231)))), ((int)(((byte)(232)))));
            this.MListPanel.Controls.Add(this.McontentPanel);
            this.MListPanel.Controls.Add(this.M_L_Head);
            this.MListPanel.Location = new System.Drawing.Point(605, 83);
            this.MListPanel.Name = "MListPanel";
            this.MListPanel.Size = new System.Drawing.Size(281, 400);
            this.MListPanel.TabIndex = 0;
            this.MListPanel.Visible = false;
            //
            // McontentPanel
            //
            this.McontentPanel.Controls.Add(this.listView1);
            this.McontentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.McontentPanel.Location = new System.Drawing.Point(0, 31);
            this.McontentPanel.Name = "McontentPanel";
            this.McontentPanel.Size = new System.Drawing.Size(281, 369);
            this.McontentPanel.TabIndex = 1;
            //
            // listView1
            //
            this.listView1.AllowDrop = true;
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.listView1.ContextMenuStrip = this.MusicRight;
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new System.Drawing.Point(1, 0);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.OwnerDraw = true;
            this.listView1.Size = new System.Drawing.Size(278, 367);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.DoubleClick += new System.EventHandler(this.MPlay_Click);
            //
            // columnHeader1
            //
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 26;
            //
            // columnHeader2
            //
            this.columnHeader2.Text = "歌名";
            this.columnHeader2.Width = 97;
            //
            // columnHeader3
            //
            this.columnHeader3.Text = "歌手";
            this.columnHeader3.Width = 76;
            //
            // columnHeader4
            //
            this.columnHeader4.Text = "时间";
            this.columnHeader4.Width = 63;
            //
            // MusicRight
            //
            this.MusicRight.DropShadowEnabled = false;
            this.MusicRight.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PlayItem,
            this.ProveItem,
            this.NextItem,
            this.toolStripSeparator1,
            this.AddItem,
            this.toolStripSeparator2,
            this.DelSelectItem,
            this.ClearItem});
            this.MusicRight.Name = "contextMenuStrip1";
            this.MusicRight.ShowImageMargin = false;
            this.MusicRight.Size = new System.Drawing.Size(118, 148);
            //
            // PlayItem
            //
            this.PlayItem.Name = "PlayItem";
            this.PlayItem.Size = new System.Drawing.Size(117, 22);
            this.PlayItem.Text = "播放";
            this.PlayItem.Click += new System.EventHandler(this.PlayItem_Click);
            //
            // ProveItem
            //
            this.ProveItem.Name = "ProveItem";
            this.ProveItem.Size = new System.Drawing.Size(117, 22);
            this.ProveItem.Text = "上一曲";
            this.ProveItem.Visible = false;
            this.ProveItem.Click += new System.EventHandler(this.ProveItem_Click);
            //
            // NextItem
            //
            this.NextItem.Name = "NextItem";
            this.NextItem.Size = new System.Drawing.Size(117, 22);
            this.NextItem.Text = "下一曲";
            this.NextItem.Visible = false;
            this.NextItem.Click += new System.EventHandler(this.NextItem_Click);
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(114, 6);
            //
            // AddItem
            //
            this.AddItem.Name = "AddItem";
            this.AddItem.Size = new System.Drawing.Size(117, 22);
            this.AddItem.Text = "添加歌曲";
            this.AddItem.Click += new System.EventHandler(this.AddItem_Click);
            //
            // toolStripSeparator2
            //
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(114, 6);
            //
            // DelSelectItem
            //
            this.DelSelectItem.Name = "DelSelectItem";
            this.DelSelectItem.Size = new System.Drawing.Size(117, 22);
            this.DelSelectItem.Text = "删除所选歌曲";
            this.DelSelectItem.Click += new System.EventHandler(this.DelSelectItem_Click);
            //
            // ClearItem
            //
            this.ClearItem.Name = "ClearItem";
            this.ClearItem.Size = new System.Drawing.Size(117, 22);
            this.ClearItem.Text = "清空列表";
            this.ClearItem.Click += new System.EventHandler(this.ClearItem_Click);
            //
            // M_L_Head
            //
            this.M_L_Head.BackgroundImage = global::aIE_II.Properties.Resources.M_L_Head;
            this.M_L_Head.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.M_L_Head.Controls.Add(this.AudioBook);
            this.M_L_Head.Controls.Add(this.MusicList);
            this.M_L_Head.Controls.Add(this.PlayList);
            this.M_L_Head.Controls.Add(this._axMusic);
            this.M_L_Head.Dock = System.Windows.Forms.DockStyle.Top;
            this.M_L_Head.Location = new System.Drawing.Point(0, 0);
            this.M_L_Head.Name = "M_L_Head";
            this.M_L_Head.Size = new System.Drawing.Size(281, 31);
            this.M_L_Head.TabIndex = 0;
            //
            // AudioBook
            //
            this.AudioBook.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AudioBook.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(123)))), ((int)(((byte)(170)))));
            this.AudioBook.Image = global::aIE_II.Properties.Resources.M_L_ButtonBG;
            this.AudioBook.Location = new System.Drawing.Point(188, 1);
            this.AudioBook.Name = "AudioBook";
            this.AudioBook.Size = new System.Drawing.Size(91, 29);
            this.AudioBook.TabIndex = 2;
            this.AudioBook.Text = "语音书";
            this.AudioBook.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // MusicList
            //
            this.MusicList.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MusicList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(123)))), ((int)(((byte)(170)))));
            this.MusicList.Image = global::aIE_II.Properties.Resources.M_L_ButtonBG;
            this.MusicList.Location = new System.Drawing.Point(95, 1);
            this.MusicList.Name = "MusicList";
            this.MusicList.Size = new System.Drawing.Size(91, 29);
            this.MusicList.TabIndex = 1;
            this.MusicList.Text = "热门音乐";
            this.MusicList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // PlayList
            //
            this.PlayList.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PlayList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(123)))), ((int)(((byte)(170)))));
            this.PlayList.Image = global::aIE_II.Properties.Resources.M_L_ButtonBG;
            this.PlayList.Location = new System.Drawing.Point(2, 1);
            this.PlayList.Name = "PlayList";
            this.PlayList.Size = new System.Drawing.Size(91, 29);
            this.PlayList.TabIndex = 0;
            this.PlayList.Text = "播放列表";
            this.PlayList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // _axMusic
            //
            this._axMusic.Enabled = true;
            this._axMusic.Location = new System.Drawing.Point(131, 5);
            this._axMusic.Name = "_axMusic";
            this._axMusic.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("_axMusic.OcxState")));
            this._axMusic.Size = new System.Drawing.Size(36, 18);
            this._axMusic.TabIndex = 221;
            //
            // topPanel
            //
            this.topPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(231)))), ((int)(((byte)(232)))));
            this.topPanel.BackgroundImage = global::aIE_II.Properties.Resources.headBg;
            this.topPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.topPanel.Controls.Add(this.MusicPanel);
            this.topPanel.Controls.Add(this.headPanel);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.topPanel.Location = new System.Drawing.Point(608, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(281, 85);
            this.topPanel.TabIndex = 2;
            //
            // MusicPanel
            //
            this.MusicPanel.BackgroundImage = global::aIE_II.Properties.Resources.Music_backPic;
            this.MusicPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.MusicPanel.Controls.Add(this.ku_Pic);
            this.MusicPanel.Controls.Add(this.M_Setting);
            this.MusicPanel.Controls.Add(this.MusicTimeLine);
            this.MusicPanel.Controls.Add(this.lbl_now_position);
            this.MusicPanel.Controls.Add(this.Sound);
            this.MusicPanel.Controls.Add(this.MSound);
            this.MusicPanel.Controls.Add(this.MNext);
            this.MusicPanel.Controls.Add(this.MPlay);
            this.MusicPanel.Controls.Add(this.Mprove);
            this.MusicPanel.Controls.Add(this.M_SearchPanel);
            this.MusicPanel.Controls.Add(this.Mpause);
            this.MusicPanel.Controls.Add(this.MNoSound);
            this.MusicPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.MusicPanel.Location = new System.Drawing.Point(0, 22);
            this.MusicPanel.Name = "MusicPanel";
            this.MusicPanel.Size = new System.Drawing.Size(281, 60);
            this.MusicPanel.TabIndex = 8;
            //
            // ku_Pic
            //
            this.ku_Pic.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ku_Pic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(123)))), ((int)(((byte)(170)))));
            this.ku_Pic.Image = global::aIE_II.Properties.Resources.M_Home;
            this.ku_Pic.Location = new System.Drawing.Point(232, 7);
            this.ku_Pic.Name = "ku_Pic";
            this.ku_Pic.Size = new System.Drawing.Size(43, 19);
            this.ku_Pic.TabIndex = 10;
            this.ku_Pic.Text = "乐库";
            this.ku_Pic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // M_Setting
            //
            this.M_Setting.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.M_Setting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(123)))), ((int)(((byte)(170)))));
            this.M_Setting.Image = global::aIE_II.Properties.Resources.M_Setting;
            this.M_Setting.Location = new System.Drawing.Point(232, 30);
            this.M_Setting.Name = "M_Setting";
            this.M_Setting.Size = new System.Drawing.Size(43, 19);
            this.M_Setting.TabIndex = 9;
            this.M_Setting.Text = "列表";
            this.M_Setting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // MusicTimeLine
            //
            this.MusicTimeLine.BackgroundImage = global::aIE_II.Properties.Resources.MusicTimeLine;
            this.MusicTimeLine.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.MusicTimeLine.Location = new System.Drawing.Point(12, 33);
            this.MusicTimeLine.Name = "MusicTimeLine";
            this.MusicTimeLine.Size = new System.Drawing.Size(215, 6);
            this.MusicTimeLine.TabIndex = 0;
            //
            // lbl_now_position
            //
            this.lbl_now_position.AutoSize = true;
            this.lbl_now_position.Font = new System.Drawing.Font("新宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_now_position.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(123)))), ((int)(((byte)(170)))));
            this.lbl_now_position.Image = global::aIE_II.Properties.Resources.TimeLabelBG;
            this.lbl_now_position.Location = new System.Drawing.Point(177, 41);
            this.lbl_now_position.Name = "lbl_now_position";
            this.lbl_now_position.Size = new System.Drawing.Size(47, 14);
            this.lbl_now_position.TabIndex = 5;
            this.lbl_now_position.Text = "00:00";
            //
            // Sound
            //
            this.Sound.BackgroundImage = global::aIE_II.Properties.Resources.Volume;
            this.Sound.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Sound.Controls.Add(this.SoundMove);
            this.Sound.Location = new System.Drawing.Point(88, 44);
            this.Sound.Name = "Sound";
            this.Sound.Size = new System.Drawing.Size(64, 10);
            this.Sound.TabIndex = 0;
            //
            // SoundMove
            //
            this.SoundMove.BackgroundImage = global::aIE_II.Properties.Resources.M_TimeMoveBG;
            this.SoundMove.Image = global::aIE_II.Properties.Resources.M_TimeMove;
            this.SoundMove.Location = new System.Drawing.Point(44, 0);
            this.SoundMove.Name = "SoundMove";
            this.SoundMove.Size = new System.Drawing.Size(10, 10);
            this.SoundMove.TabIndex = 0;
            this.SoundMove.TabStop = false;
            //
            // MSound
            //
            this.MSound.BackgroundImage = global::aIE_II.Properties.Resources.MButtonBG;
            this.MSound.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.MSound.Image = global::aIE_II.Properties.Resources.M_Sound;
            this.MSound.Location = new System.Drawing.Point(68, 39);
            this.MSound.Name = "MSound";
            this.MSound.Size = new System.Drawing.Size(14, 17);
            this.MSound.TabIndex = 4;
            this.MSound.TabStop = false;
            this.toolTip1.SetToolTip(this.MSound, "静音");
            //
            // MNext
            //
            this.MNext.BackgroundImage = global::aIE_II.Properties.Resources.MButtonBG;
            this.MNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.MNext.Image = global::aIE_II.Properties.Resources.M_Next;
            this.MNext.Location = new System.Drawing.Point(51, 39);
            this.MNext.Name = "MNext";
            this.MNext.Size = new System.Drawing.Size(14, 17);
            this.MNext.TabIndex = 3;
            this.MNext.TabStop = false;
            this.toolTip1.SetToolTip(this.MNext, "下一曲");
            //
            // MPlay
            //
            this.MPlay.BackgroundImage = global::aIE_II.Properties.Resources.MButtonBG;
            this.MPlay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.MPlay.Image = global::aIE_II.Properties.Resources.M_Play;
            this.MPlay.Location = new System.Drawing.Point(32, 39);
            this.MPlay.Name = "MPlay";
            this.MPlay.Size = new System.Drawing.Size(14, 17);
            this.MPlay.TabIndex = 2;
            this.MPlay.TabStop = false;
            this.toolTip1.SetToolTip(this.MPlay, "播放");
            //
            // Mprove
            //
            this.Mprove.BackgroundImage = global::aIE_II.Properties.Resources.MButtonBG;
            this.Mprove.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Mprove.Image = global::aIE_II.Properties.Resources.M_Prove;
            this.Mprove.Location = new System.Drawing.Point(14, 39);
            this.Mprove.Name = "Mprove";
            this.Mprove.Size = new System.Drawing.Size(14, 17);
            this.Mprove.TabIndex = 1;
            this.Mprove.TabStop = false;
            this.toolTip1.SetToolTip(this.Mprove, "上一曲");
            //
            // M_SearchPanel
            //
            this.M_SearchPanel.BackgroundImage = global::aIE_II.Properties.Resources.M_SearchBG;
            this.M_SearchPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.M_SearchPanel.Controls.Add(this.Msearch);
            this.M_SearchPanel.Controls.Add(this.MusicSearch);
            this.M_SearchPanel.Location = new System.Drawing.Point(12, 4);
            this.M_SearchPanel.Name = "M_SearchPanel";
            this.M_SearchPanel.Size = new System.Drawing.Size(217, 29);
            this.M_SearchPanel.TabIndex = 0;
            //
            // Msearch
            //
            this.Msearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.Msearch.Image = global::aIE_II.Properties.Resources.M_Search;
            this.Msearch.Location = new System.Drawing.Point(193, 6);
            this.Msearch.Name = "Msearch";
            this.Msearch.Size = new System.Drawing.Size(16, 14);
            this.Msearch.TabIndex = 1;
            this.Msearch.TabStop = false;
            this.toolTip1.SetToolTip(this.Msearch, "搜索歌曲");
            //
            // MusicSearch
            //
            this.MusicSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.MusicSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MusicSearch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(123)))), ((int)(((byte)(170)))));
            this.MusicSearch.Location = new System.Drawing.Point(7, 6);
            this.MusicSearch.Name = "MusicSearch";
            this.MusicSearch.Size = new System.Drawing.Size(177, 14);
            this.MusicSearch.TabIndex = 0;
            this.MusicSearch.Text = "点击播放音乐";
            this.MusicSearch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // Mpause
            //
            this.Mpause.BackgroundImage = global::aIE_II.Properties.Resources.MButtonBG;
            this.Mpause.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Mpause.Image = global::aIE_II.Properties.Resources.M_pause;
            this.Mpause.Location = new System.Drawing.Point(157, 41);
            this.Mpause.Name = "Mpause";
            this.Mpause.Size = new System.Drawing.Size(14, 17);
            this.Mpause.TabIndex = 6;
            this.Mpause.TabStop = false;
            this.Mpause.Visible = false;
            //
            // MNoSound
            //
            this.MNoSound.BackgroundImage = global::aIE_II.Properties.Resources.MButtonBG;
            this.MNoSound.Image = global::aIE_II.Properties.Resources.M_Sound2;
            this.MNoSound.Location = new System.Drawing.Point(158, 41);
            this.MNoSound.Name = "MNoSound";
            this.MNoSound.Size = new System.Drawing.Size(14, 17);
            this.MNoSound.TabIndex = 7;
            this.MNoSound.TabStop = false;
            this.MNoSound.Visible = false;
            //
            // headPanel
            //
            this.headPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(231)))), ((int)(((byte)(232)))));
            this.headPanel.BackgroundImage = global::aIE_II.Properties.Resources.topBackPic;
            this.headPanel.Controls.Add(this.FileMenu_Panel);
            this.headPanel.Controls.Add(this.HeadClick_Panel);
            this.headPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headPanel.Location = new System.Drawing.Point(0, 0);
            this.headPanel.Name = "headPanel";
            this.headPanel.Size = new System.Drawing.Size(281, 22);
            this.headPanel.TabIndex = 0;
            this.headPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mainForm_MouseDown);
            this.headPanel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.nowUrlTitle_MouseDoubleClick);
            //
            // FileMenu_Panel
            //
            this.FileMenu_Panel.BackgroundImage = global::aIE_II.Properties.Resources.topBackPic;
            this.FileMenu_Panel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.FileMenu_Panel.Controls.Add(this.MenuBack_Pic);
            this.FileMenu_Panel.Controls.Add(this.menuStrip1);
            this.FileMenu_Panel.Location = new System.Drawing.Point(4, 0);
            this.FileMenu_Panel.Name = "FileMenu_Panel";
            this.FileMenu_Panel.Size = new System.Drawing.Size(164, 22);
            this.FileMenu_Panel.TabIndex = 0;
            this.FileMenu_Panel.Visible = false;
            this.FileMenu_Panel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mainForm_MouseDown);
            this.FileMenu_Panel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.nowUrlTitle_MouseDoubleClick);
            //
            // MenuBack_Pic
            //
            this.MenuBack_Pic.BackgroundImage = global::aIE_II.Properties.Resources.topBackPic;
            this.MenuBack_Pic.Image = global::aIE_II.Properties.Resources.menubc;
            this.MenuBack_Pic.Location = new System.Drawing.Point(22, 0);
            this.MenuBack_Pic.Name = "MenuBack_Pic";
            this.MenuBack_Pic.Size = new System.Drawing.Size(20, 21);
            this.MenuBack_Pic.TabIndex = 9;
            this.MenuBack_Pic.TabStop = false;
            //
            // menuStrip1
            //
            this.menuStrip1.BackgroundImage = global::aIE_II.Properties.Resources.topBackPic;
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.文件FToolStripMenuItem,
            this.管理ToolStripMenuItem2});
            this.menuStrip1.Location = new System.Drawing.Point(39, -1);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(126, 24);
            this.menuStrip1.TabIndex = 10;
            //
            // 文件FToolStripMenuItem
            //
            this.文件FToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新建NToolStripMenuItem2,
            this.新窗口ToolStripMenuItem1,
            this.打开文件OToolStripMenuItem,
            this.toolStripMenuItem9,
            this.保存SToolStripMenuItem,
            this.打印ToolStripMenuItem,
            this.toolStripMenuItem10,
            this.网页属性ToolStripMenuItem,
            this.toolStripMenuItem11,
            this.退出EToolStripMenuItem});
            this.文件FToolStripMenuItem.Name = "文件FToolStripMenuItem";
            this.文件FToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.文件FToolStripMenuItem.Text = "文件(&F)";
            //
            // 新建NToolStripMenuItem2
            //
            this.新建NToolStripMenuItem2.BackColor = System.Drawing.SystemColors.Control;
            this.新建NToolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.主页ToolStripMenuItem,
            this.当前页ToolStripMenuItem,
            this.空白页ToolStripMenuItem1,
            this.toolStripMenuItem8,
            this.剪贴板地址ToolStripMenuItem});
            this.新建NToolStripMenuItem2.Name = "新建NToolStripMenuItem2";
            this.新建NToolStripMenuItem2.Size = new System.Drawing.Size(195, 22);
            this.新建NToolStripMenuItem2.Text = "新建";
            //
            // 主页ToolStripMenuItem
            //
            this.主页ToolStripMenuItem.Name = "主页ToolStripMenuItem";
            this.主页ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.主页ToolStripMenuItem.Text = "主  页";
            this.主页ToolStripMenuItem.Click += new System.EventHandler(this.File_Home_Click);
            //
            // 当前页ToolStripMenuItem
            //
            this.当前页ToolStripMenuItem.Name = "当前页ToolStripMenuItem";
            this.当前页ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.当前页ToolStripMenuItem.Text = "当前页";
            this.当前页ToolStripMenuItem.Click += new System.EventHandler(this.File_This_Click);
            //
            // 空白页ToolStripMenuItem1
            //
            this.空白页ToolStripMenuItem1.Name = "空白页ToolStripMenuItem1";
            this.空白页ToolStripMenuItem1.Size = new System.Drawing.Size(130, 22);
            this.空白页ToolStripMenuItem1.Text = "空白页";
            this.空白页ToolStripMenuItem1.Click += new System.EventHandler(this.File_None_Click);
            //
            // toolStripMenuItem8
            //
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(127, 6);
            //
            // 剪贴板地址ToolStripMenuItem
            //
            this.剪贴板地址ToolStripMenuItem.Name = "剪贴板地址ToolStripMenuItem";
            this.剪贴板地址ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.剪贴板地址ToolStripMenuItem.Text = "剪贴板地址";
            this.剪贴板地址ToolStripMenuItem.Click += new System.EventHandler(this.File_ClibardUrl_Click);
            //
            // 新窗口ToolStripMenuItem1
            //
            this.新窗口ToolStripMenuItem1.BackColor = System.Drawing.SystemColors.Control;
            this.新窗口ToolStripMenuItem1.Name = "新窗口ToolStripMenuItem1";
            this.新窗口ToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.新窗口ToolStripMenuItem1.Size = new System.Drawing.Size(195, 22);
            this.新窗口ToolStripMenuItem1.Text = "新窗口(&N)";
            this.新窗口ToolStripMenuItem1.Visible = false;
            this.新窗口ToolStripMenuItem1.Click += new System.EventHandler(this.File_NewForm_Click);
            //
            // 打开文件OToolStripMenuItem
            //
            this.打开文件OToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.打开文件OToolStripMenuItem.Name = "打开文件OToolStripMenuItem";
            this.打开文件OToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.打开文件OToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.打开文件OToolStripMenuItem.Text = "打开文件(&O)...";
            this.打开文件OToolStripMenuItem.Click += new System.EventHandler(this.File_OpenFile_Click);
            //
            // toolStripMenuItem9
            //
            this.toolStripMenuItem9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.toolStripMenuItem9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(192, 6);
            //
            // 保存SToolStripMenuItem
            //
            this.保存SToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.保存SToolStripMenuItem.Name = "保存SToolStripMenuItem";
            this.保存SToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.保存SToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.保存SToolStripMenuItem.Text = "保存(&S)";
            this.保存SToolStripMenuItem.Click += new System.EventHandler(this.File_Save_Click);
            //
            // 打印ToolStripMenuItem
            //
            this.打印ToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.打印ToolStripMenuItem.Name = "打印ToolStripMenuItem";
            this.打印ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.打印ToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.打印ToolStripMenuItem.Text = "打印(&P)";
            this.打印ToolStripMenuItem.Click += new System.EventHandler(this.File_Print_Click);
            //
            // toolStripMenuItem10
            //
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(192, 6);
            //
            // 网页属性ToolStripMenuItem
            //
            this.网页属性ToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.网页属性ToolStripMenuItem.Name = "网页属性ToolStripMenuItem";
            this.网页属性ToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.网页属性ToolStripMenuItem.Text = "网页属性";
            this.网页属性ToolStripMenuItem.Click += new System.EventHandler(this.File_WebProperty_Click);
            //
            // toolStripMenuItem11
            //
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(192, 6);
            //
            // 退出EToolStripMenuItem
            //
            this.退出EToolStripMenuItem.Name = "退出EToolStripMenuItem";
            this.退出EToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.退出EToolStripMenuItem.Text = "退出(&E)";
            this.退出EToolStripMenuItem.Click += new System.EventHandler(this.File_Exit_Click);
            //
            // 管理ToolStripMenuItem2
            //
            this.管理ToolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FindText,
            this.toolStripMenuItem26,
            this.toolStripMenuItem25,
            this.书签管理ToolStripMenuItem,
            this.源文件ToolStripMenuItem,
            this.toolStripMenuItem12,
            this.aIE浏览器选项ToolStripMenuItem,
            this.internet选项ToolStripMenuItem,
            this.toolStripMenuItem13,
            this.关于ToolStripMenuItem});
            this.管理ToolStripMenuItem2.Name = "管理ToolStripMenuItem2";
            this.管理ToolStripMenuItem2.Size = new System.Drawing.Size(59, 20);
            this.管理ToolStripMenuItem2.Text = "管理(&E)";
            //
            // FindText
            //
            this.FindText.Name = "FindText";
            this.FindText.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.FindText.Size = new System.Drawing.Size(177, 22);
            this.FindText.Text = "查找(&F)";
            //
            // toolStripMenuItem26
            //
            this.toolStripMenuItem26.Name = "toolStripMenuItem26";
            this.toolStripMenuItem26.Size = new System.Drawing.Size(174, 6);
            //
            // toolStripMenuItem25
            //
            this.toolStripMenuItem25.Name = "toolStripMenuItem25";
            this.toolStripMenuItem25.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.toolStripMenuItem25.Size = new System.Drawing.Size(177, 22);
            this.toolStripMenuItem25.Text = "添加收藏(&D)";
            this.toolStripMenuItem25.Click += new System.EventHandler(this.addToFav_Click);
            //
            // 书签管理ToolStripMenuItem
            //
            this.书签管理ToolStripMenuItem.Name = "书签管理ToolStripMenuItem";
            this.书签管理ToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.书签管理ToolStripMenuItem.Text = "书签管理";
            this.书签管理ToolStripMenuItem.Click += new System.EventHandler(this.Manage_BookMarks_Click);
            //
            // 源文件ToolStripMenuItem
            //
            this.源文件ToolStripMenuItem.Name = "源文件ToolStripMenuItem";
            this.源文件ToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.源文件ToolStripMenuItem.Text = "源文件";
            this.源文件ToolStripMenuItem.Click += new System.EventHandler(this.Manage_ViewSource_Click);
            //
            // toolStripMenuItem12
            //
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(174, 6);
            //
            // aIE浏览器选项ToolStripMenuItem
            //
            this.aIE浏览器选项ToolStripMenuItem.Name = "aIE浏览器选项ToolStripMenuItem";
            this.aIE浏览器选项ToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.aIE浏览器选项ToolStripMenuItem.Text = "aIE浏览器选项";
            this.aIE浏览器选项ToolStripMenuItem.Click += new System.EventHandler(this.Manage_aIEItems_Click);
            //
            // internet选项ToolStripMenuItem
            //
            this.internet选项ToolStripMenuItem.Name = "internet选项ToolStripMenuItem";
            this.internet选项ToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.internet选项ToolStripMenuItem.Text = "Internet 选项";
            this.internet选项ToolStripMenuItem.Click += new System.EventHandler(this.Manage_IEItems_Click);
            //
            // toolStripMenuItem13
            //
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(174, 6);
            //
            // 关于ToolStripMenuItem
            //
            this.关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
            this.关于ToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.关于ToolStripMenuItem.Text = "关于(&A)";
            this.关于ToolStripMenuItem.Click += new System.EventHandler(this.Manage_AboutUs_Click);
            //
            // HeadClick_Panel
            //
            this.HeadClick_Panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(231)))), ((int)(((byte)(232)))));
            this.HeadClick_Panel.BackgroundImage = global::aIE_II.Properties.Resources.topBackPic;
            this.HeadClick_Panel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.HeadClick_Panel.Controls.Add(this.pictureBox2);
            this.HeadClick_Panel.Controls.Add(this.FileMenu);
            this.HeadClick_Panel.Controls.Add(this.Menu_Pic);
            this.HeadClick_Panel.Controls.Add(this.Color_Pic);
            this.HeadClick_Panel.Controls.Add(this.Close_Pic);
            this.HeadClick_Panel.Controls.Add(this.Small_Pic);
            this.HeadClick_Panel.Controls.Add(this.Normal_Pic);
            this.HeadClick_Panel.Dock = System.Windows.Forms.DockStyle.Right;
            this.HeadClick_Panel.Location = new System.Drawing.Point(112, 0);
            this.HeadClick_Panel.Name = "HeadClick_Panel";
            this.HeadClick_Panel.Size = new System.Drawing.Size(169, 22);
            this.HeadClick_Panel.TabIndex = 0;
            //
            // pictureBox2
            //
            this.pictureBox2.Image = global::aIE_II.Properties.Resources.fenGe;
            this.pictureBox2.Location = new System.Drawing.Point(64, 2);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(1, 19);
            this.pictureBox2.TabIndex = 8;
            this.pictureBox2.TabStop = false;
            //
            // FileMenu
            //
            this.FileMenu.Image = global::aIE_II.Properties.Resources.menuTxtBg;
            this.FileMenu.Location = new System.Drawing.Point(25, 5);
            this.FileMenu.Name = "FileMenu";
            this.FileMenu.Size = new System.Drawing.Size(29, 12);
            this.FileMenu.TabIndex = 5;
            this.FileMenu.Text = "菜单";
            //
            // Menu_Pic
            //
            this.Menu_Pic.BackgroundImage = global::aIE_II.Properties.Resources.topBackPic;
            this.Menu_Pic.Image = global::aIE_II.Properties.Resources.menu;
            this.Menu_Pic.Location = new System.Drawing.Point(3, -1);
            this.Menu_Pic.Name = "Menu_Pic";
            this.Menu_Pic.Size = new System.Drawing.Size(20, 21);
            this.Menu_Pic.TabIndex = 4;
            this.Menu_Pic.TabStop = false;
            //
            // Color_Pic
            //
            this.Color_Pic.BackgroundImage = global::aIE_II.Properties.Resources.topBackPic;
            this.Color_Pic.Image = global::aIE_II.Properties.Resources.color;
            this.Color_Pic.Location = new System.Drawing.Point(72, 5);
            this.Color_Pic.Name = "Color_Pic";
            this.Color_Pic.Size = new System.Drawing.Size(12, 12);
            this.Color_Pic.TabIndex = 0;
            this.Color_Pic.TabStop = false;
            //
            // Close_Pic
            //
            this.Close_Pic.BackgroundImage = global::aIE_II.Properties.Resources.topBackPic;
            this.Close_Pic.Image = global::aIE_II.Properties.Resources.close;
            this.Close_Pic.Location = new System.Drawing.Point(142, 2);
            this.Close_Pic.Name = "Close_Pic";
            this.Close_Pic.Size = new System.Drawing.Size(26, 20);
            this.Close_Pic.TabIndex = 3;
            this.Close_Pic.TabStop = false;
            //
            // Small_Pic
            //
            this.Small_Pic.BackgroundImage = global::aIE_II.Properties.Resources.topBackPic;
            this.Small_Pic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Small_Pic.Image = global::aIE_II.Properties.Resources.small;
            this.Small_Pic.Location = new System.Drawing.Point(89, 1);
            this.Small_Pic.Name = "Small_Pic";
            this.Small_Pic.Size = new System.Drawing.Size(26, 20);
            this.Small_Pic.TabIndex = 1;
            this.Small_Pic.TabStop = false;
            //
            // Normal_Pic
            //
            this.Normal_Pic.BackgroundImage = global::aIE_II.Properties.Resources.topBackPic;
            this.Normal_Pic.Image = global::aIE_II.Properties.Resources.normal;
            this.Normal_Pic.Location = new System.Drawing.Point(116, 2);
            this.Normal_Pic.Name = "Normal_Pic";
            this.Normal_Pic.Size = new System.Drawing.Size(26, 20);
            this.Normal_Pic.TabIndex = 2;
            this.Normal_Pic.TabStop = false;
            //
            // imageComboBox1
            //
            this.imageComboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.imageComboBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.imageComboBox1.ContextMenuStrip = this.urlAdd_rightKey;
            this.imageComboBox1.DisplayMember = "ItemData";
            this.imageComboBox1.DropDownHeight = 250;
            this.imageComboBox1.DropDownWidth = 281;
            this.imageComboBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.imageComboBox1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.imageComboBox1.FormattingEnabled = true;
            this.imageComboBox1.IntegralHeight = false;
            this.imageComboBox1.Location = new System.Drawing.Point(24, 4);
            this.imageComboBox1.Name = "imageComboBox1";
            this.imageComboBox1.Size = new System.Drawing.Size(290, 24);
            this.imageComboBox1.TabIndex = 3;
            //
            // urlAdd_rightKey
            //
            this.urlAdd_rightKey.DropShadowEnabled = false;
            this.urlAdd_rightKey.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem18,
            this.toolStripMenuItem21,
            this.toolStripMenuItem23,
            this.toolStripMenuItem22,
            this.toolStripMenuItem19,
            this.toolStripMenuItem24,
            this.toolStripMenuItem20,
            this.清空列表ToolStripMenuItem});
            this.urlAdd_rightKey.Name = "urlAdd_rightKey";
            this.urlAdd_rightKey.ShowImageMargin = false;
            this.urlAdd_rightKey.Size = new System.Drawing.Size(106, 148);
            //
            // toolStripMenuItem18
            //
            this.toolStripMenuItem18.Name = "toolStripMenuItem18";
            this.toolStripMenuItem18.Size = new System.Drawing.Size(105, 22);
            this.toolStripMenuItem18.Text = "粘贴并打开";
            this.toolStripMenuItem18.Click += new System.EventHandler(this.toolStripMenuItem18_Click);
            //
            // toolStripMenuItem21
            //
            this.toolStripMenuItem21.Name = "toolStripMenuItem21";
            this.toolStripMenuItem21.Size = new System.Drawing.Size(102, 6);
            //
            // toolStripMenuItem23
            //
            this.toolStripMenuItem23.Name = "toolStripMenuItem23";
            this.toolStripMenuItem23.Size = new System.Drawing.Size(105, 22);
            this.toolStripMenuItem23.Text = "复制";
            this.toolStripMenuItem23.Click += new System.EventHandler(this.toolStripMenuItem23_Click);
            //
            // toolStripMenuItem22
            //
            this.toolStripMenuItem22.Name = "toolStripMenuItem22";
            this.toolStripMenuItem22.Size = new System.Drawing.Size(105, 22);
            this.toolStripMenuItem22.Text = "剪切";
            this.toolStripMenuItem22.Click += new System.EventHandler(this.toolStripMenuItem22_Click);
            //
            // toolStripMenuItem19
            //
            this.toolStripMenuItem19.Name = "toolStripMenuItem19";
            this.toolStripMenuItem19.Size = new System.Drawing.Size(105, 22);
            this.toolStripMenuItem19.Text = "粘贴";
            this.toolStripMenuItem19.Click += new System.EventHandler(this.toolStripMenuItem19_Click);
            //
            // toolStripMenuItem24
            //
            this.toolStripMenuItem24.Name = "toolStripMenuItem24";
            this.toolStripMenuItem24.Size = new System.Drawing.Size(105, 22);
            this.toolStripMenuItem24.Text = "删除";
            this.toolStripMenuItem24.Click += new System.EventHandler(this.toolStripMenuItem24_Click);
            //
            // toolStripMenuItem20
            //
            this.toolStripMenuItem20.Name = "toolStripMenuItem20";
            this.toolStripMenuItem20.Size = new System.Drawing.Size(102, 6);
            //
            // 清空列表ToolStripMenuItem
            //
            this.清空列表ToolStripMenuItem.Name = "清空列表ToolStripMenuItem";
            this.清空列表ToolStripMenuItem.Size = new System.Drawing.Size(105, 22);
            this.清空列表ToolStripMenuItem.Text = "清空列表";
            this.清空列表ToolStripMenuItem.Click += new System.EventHandler(this.清空列表ToolStripMenuItem_Click);
            //
            // Go_Pic
            //
            this.Go_Pic.BackgroundImage = global::aIE_II.Properties.Resources.buttonBG;
            this.Go_Pic.Image = global::aIE_II.Properties.Resources.go;
            this.Go_Pic.Location = new System.Drawing.Point(319, 1);
            this.Go_Pic.Name = "Go_Pic";
            this.Go_Pic.Size = new System.Drawing.Size(24, 28);
            this.Go_Pic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Go_Pic.TabIndex = 2;
            this.Go_Pic.TabStop = false;
            this.toolTip1.SetToolTip(this.Go_Pic, "访问网页");
            //
            // icon_Pic
            //
            this.icon_Pic.BackgroundImage = global::aIE_II.Properties.Resources.icon_PicBg;
            this.icon_Pic.Image = global::aIE_II.Properties.Resources.tabIco;
            this.icon_Pic.Location = new System.Drawing.Point(5, 7);
            this.icon_Pic.Name = "icon_Pic";
            this.icon_Pic.Size = new System.Drawing.Size(16, 16);
            this.icon_Pic.TabIndex = 0;
            this.icon_Pic.TabStop = false;
            //
            // ViewHistory_Pic
            //
            this.ViewHistory_Pic.BackgroundImage = global::aIE_II.Properties.Resources.buttonBG;
            this.ViewHistory_Pic.Enabled = false;
            this.ViewHistory_Pic.Image = global::aIE_II.Properties.Resources.backTo;
            this.ViewHistory_Pic.Location = new System.Drawing.Point(29, 32);
            this.ViewHistory_Pic.Name = "ViewHistory_Pic";
            this.ViewHistory_Pic.Size = new System.Drawing.Size(14, 16);
            this.ViewHistory_Pic.TabIndex = 7;
            this.ViewHistory_Pic.TabStop = false;
            this.ViewHistory_Pic.Visible = false;
            //
            // Fav_Pic
            //
            this.Fav_Pic.BackgroundImage = global::aIE_II.Properties.Resources.buttonBG;
            this.Fav_Pic.Image = global::aIE_II.Properties.Resources.fav;
            this.Fav_Pic.Location = new System.Drawing.Point(227, 26);
            this.Fav_Pic.Name = "Fav_Pic";
            this.Fav_Pic.Size = new System.Drawing.Size(32, 32);
            this.Fav_Pic.TabIndex = 6;
            this.Fav_Pic.TabStop = false;
            this.toolTip1.SetToolTip(this.Fav_Pic, "收藏夹");
            //
            // Home_Pic
            //
            this.Home_Pic.BackgroundImage = global::aIE_II.Properties.Resources.buttonBG;
            this.Home_Pic.Image = global::aIE_II.Properties.Resources.home;
            this.Home_Pic.Location = new System.Drawing.Point(195, 26);
            this.Home_Pic.Name = "Home_Pic";
            this.Home_Pic.Size = new System.Drawing.Size(32, 32);
            this.Home_Pic.TabIndex = 5;
            this.Home_Pic.TabStop = false;
            this.toolTip1.SetToolTip(this.Home_Pic, "主页");
            //
            // nowUrlTitle
            //
            this.nowUrlTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.nowUrlTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.nowUrlTitle.Image = global::aIE_II.Properties.Resources.topTxtbg;
            this.nowUrlTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.nowUrlTitle.Location = new System.Drawing.Point(62, 5);
            this.nowUrlTitle.Name = "nowUrlTitle";
            this.nowUrlTitle.Size = new System.Drawing.Size(541, 15);
            this.nowUrlTitle.TabIndex = 1;
            this.nowUrlTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.nowUrlTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mainForm_MouseDown);
            this.nowUrlTitle.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.nowUrlTitle_MouseDoubleClick);
            //
            // Refresh_Pic
            //
            this.Refresh_Pic.BackgroundImage = global::aIE_II.Properties.Resources.buttonBG;
            this.Refresh_Pic.Image = global::aIE_II.Properties.Resources.refresh;
            this.Refresh_Pic.Location = new System.Drawing.Point(160, 25);
            this.Refresh_Pic.Name = "Refresh_Pic";
            this.Refresh_Pic.Size = new System.Drawing.Size(32, 32);
            this.Refresh_Pic.TabIndex = 4;
            this.Refresh_Pic.TabStop = false;
            this.toolTip1.SetToolTip(this.Refresh_Pic, "刷新");
            //
            // Stop_Pic
            //
            this.Stop_Pic.BackgroundImage = global::aIE_II.Properties.Resources.buttonBG;
            this.Stop_Pic.Image = global::aIE_II.Properties.Resources.stop;
            this.Stop_Pic.Location = new System.Drawing.Point(129, 25);
            this.Stop_Pic.Name = "Stop_Pic";
            this.Stop_Pic.Size = new System.Drawing.Size(32, 32);
            this.Stop_Pic.TabIndex = 3;
            this.Stop_Pic.TabStop = false;
            this.toolTip1.SetToolTip(this.Stop_Pic, "停止");
            //
            // Forward_Pic
            //
            this.Forward_Pic.BackgroundImage = global::aIE_II.Properties.Resources.buttonBG;
            this.Forward_Pic.Enabled = false;
            this.Forward_Pic.Image = global::aIE_II.Properties.Resources.forward4;
            this.Forward_Pic.Location = new System.Drawing.Point(97, 25);
            this.Forward_Pic.Name = "Forward_Pic";
            this.Forward_Pic.Size = new System.Drawing.Size(32, 32);
            this.Forward_Pic.TabIndex = 2;
            this.Forward_Pic.TabStop = false;
            this.toolTip1.SetToolTip(this.Forward_Pic, "前进");
            //
            // Back_Pic
            //
            this.Back_Pic.BackgroundImage = global::aIE_II.Properties.Resources.buttonBG;
            this.Back_Pic.Enabled = false;
            this.Back_Pic.Image = global::aIE_II.Properties.Resources.back4;
            this.Back_Pic.Location = new System.Drawing.Point(65, 25);
            this.Back_Pic.Name = "Back_Pic";
            this.Back_Pic.Size = new System.Drawing.Size(32, 32);
            this.Back_Pic.TabIndex = 1;
            this.Back_Pic.TabStop = false;
            this.toolTip1.SetToolTip(this.Back_Pic, "后退");
            //
            // Logo_Pic
            //
            this.Logo_Pic.Image = global::aIE_II.Properties.Resources.logo;
            this.Logo_Pic.Location = new System.Drawing.Point(0, 0);
            this.Logo_Pic.Name = "Logo_Pic";
            this.Logo_Pic.Size = new System.Drawing.Size(64, 63);
            this.Logo_Pic.TabIndex = 0;
            this.Logo_Pic.TabStop = false;
            this.toolTip1.SetToolTip(this.Logo_Pic, "打开起始页");
            //
            // FileMenuStrip
            //
            this.FileMenuStrip.BackColor = System.Drawing.SystemColors.Control;
            this.FileMenuStrip.DropShadowEnabled = false;
            this.FileMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.文件ToolStripMenuItem,
            this.管理ToolStripMenuItem1});
            this.FileMenuStrip.Name = "FileMenuStrip";
            this.FileMenuStrip.ShowImageMargin = false;
            this.FileMenuStrip.Size = new System.Drawing.Size(88, 48);
            //
            // 文件ToolStripMenuItem
            //
            this.文件ToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.文件ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新建NToolStripMenuItem1,
            this.File_NewForm,
            this.File_OpenFile,
            this.toolStripMenuItem3,
            this.File_Save,
            this.File_Print,
            this.toolStripMenuItem4,
            this.File_WebProperty,
            this.toolStripMenuItem5,
            this.File_Exit});
            this.文件ToolStripMenuItem.Name = "文件ToolStripMenuItem";
            this.文件ToolStripMenuItem.RightToLeftAutoMirrorImage = true;
            this.文件ToolStripMenuItem.Size = new System.Drawing.Size(87, 22);
            this.文件ToolStripMenuItem.Text = "文件(&F)";
            //
            // 新建NToolStripMenuItem1
            //
            this.新建NToolStripMenuItem1.BackColor = System.Drawing.SystemColors.Control;
            this.新建NToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.File_Home,
            this.File_This,
            this.File_None,
            this.toolStripMenuItem2,
            this.File_ClibardUrl});
            this.新建NToolStripMenuItem1.Name = "新建NToolStripMenuItem1";
            this.新建NToolStripMenuItem1.Size = new System.Drawing.Size(195, 22);
            this.新建NToolStripMenuItem1.Text = "新建(&N)";
            this.新建NToolStripMenuItem1.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            //
            // File_Home
            //
            this.File_Home.Name = "File_Home";
            this.File_Home.Size = new System.Drawing.Size(130, 22);
            this.File_Home.Text = "主  页";
            //
            // File_This
            //
            this.File_This.Name = "File_This";
            this.File_This.Size = new System.Drawing.Size(130, 22);
            this.File_This.Text = "当前页";
            //
            // File_None
            //
            this.File_None.Name = "File_None";
            this.File_None.Size = new System.Drawing.Size(130, 22);
            this.File_None.Text = "空白页";
            //
            // toolStripMenuItem2
            //
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(127, 6);
            //
            // File_ClibardUrl
            //
            this.File_ClibardUrl.Name = "File_ClibardUrl";
            this.File_ClibardUrl.Size = new System.Drawing.Size(130, 22);
            this.File_ClibardUrl.Text = "剪贴板地址";
            //
            // File_NewForm
            //
            this.File_NewForm.BackColor = System.Drawing.SystemColors.Control;
            this.File_NewForm.Name = "File_NewForm";
            this.File_NewForm.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.File_NewForm.Size = new System.Drawing.Size(195, 22);
            this.File_NewForm.Text = "新窗口";
            this.File_NewForm.Visible = false;
            //
            // File_OpenFile
            //
            this.File_OpenFile.BackColor = System.Drawing.SystemColors.Control;
            this.File_OpenFile.Name = "File_OpenFile";
            this.File_OpenFile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.File_OpenFile.Size = new System.Drawing.Size(195, 22);
            this.File_OpenFile.Text = "打开文件(&O)...";
            //
            // toolStripMenuItem3
            //
            this.toolStripMenuItem3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(212)))), ((int)(((byte)(204)))));
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(192, 6);
            //
            // File_Save
            //
            this.File_Save.BackColor = System.Drawing.SystemColors.Control;
            this.File_Save.Name = "File_Save";
            this.File_Save.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.File_Save.Size = new System.Drawing.Size(195, 22);
            this.File_Save.Text = "保存(&S)";
            //
            // File_Print
            //
            this.File_Print.BackColor = System.Drawing.SystemColors.Control;
            this.File_Print.Name = "File_Print";
            this.File_Print.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.File_Print.Size = new System.Drawing.Size(195, 22);
            this.File_Print.Text = "打印(&P)";
            //
            // toolStripMenuItem4
            //
            this.toolStripMenuItem4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(212)))), ((int)(((byte)(204)))));
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(192, 6);
            //
            // File_WebProperty
            //
            this.File_WebProperty.BackColor = System.Drawing.SystemColors.Control;
            this.File_WebProperty.Name = "File_WebProperty";
            this.File_WebProperty.Size = new System.Drawing.Size(195, 22);
            this.File_WebProperty.Text = "网页属性";
            //
            // toolStripMenuItem5
            //
            this.toolStripMenuItem5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(212)))), ((int)(((byte)(204)))));
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(192, 6);
            //
            // File_Exit
            //
            this.File_Exit.BackColor = System.Drawing.SystemColors.Control;
            this.File_Exit.Name = "File_Exit";
            this.File_Exit.Size = new System.Drawing.Size(195, 22);
            this.File_Exit.Text = "退出(&E)";
            //
            // 管理ToolStripMenuItem1
            //
            this.管理ToolStripMenuItem1.BackColor = System.Drawing.SystemColors.Control;
            this.管理ToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.工具栏TToolStripMenuItem,
            this.toolStripMenuItem27,
            this.toolStripMenuItem28,
            this.Manage_BookMarks,
            this.Manage_ViewSource,
            this.toolStripMenuItem6,
            this.Manage_aIEItems,
            this.Manage_IEItems,
            this.toolStripMenuItem7,
            this.Manage_AboutUs});
            this.管理ToolStripMenuItem1.Name = "管理ToolStripMenuItem1";
            this.管理ToolStripMenuItem1.Size = new System.Drawing.Size(87, 22);
            this.管理ToolStripMenuItem1.Text = "管理";
            //
            // 工具栏TToolStripMenuItem
            //
            this.工具栏TToolStripMenuItem.Name = "工具栏TToolStripMenuItem";
            this.工具栏TToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.工具栏TToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.工具栏TToolStripMenuItem.Text = "查找(&F)";
            this.工具栏TToolStripMenuItem.Click += new System.EventHandler(this.FindText_Click);
            //
            // toolStripMenuItem27
            //
            this.toolStripMenuItem27.Name = "toolStripMenuItem27";
            this.toolStripMenuItem27.Size = new System.Drawing.Size(174, 6);
            //
            // toolStripMenuItem28
            //
            this.toolStripMenuItem28.Name = "toolStripMenuItem28";
            this.toolStripMenuItem28.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.toolStripMenuItem28.Size = new System.Drawing.Size(177, 22);
            this.toolStripMenuItem28.Text = "添加收藏(&D)";
            this.toolStripMenuItem28.Click += new System.EventHandler(this.addToFav_Click);
            //
            // Manage_BookMarks
            //
            this.Manage_BookMarks.Name = "Manage_BookMarks";
            this.Manage_BookMarks.Size = new System.Drawing.Size(177, 22);
            this.Manage_BookMarks.Text = "书签管理";
            //
            // Manage_ViewSource
            //
            this.Manage_ViewSource.Name = "Manage_ViewSource";
            this.Manage_ViewSource.Size = new System.Drawing.Size(177, 22);
            this.Manage_ViewSource.Text = "源文件";
            //
            // toolStripMenuItem6
            //
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(174, 6);
            //
            // Manage_aIEItems
            //
            this.Manage_aIEItems.Name = "Manage_aIEItems";
            this.Manage_aIEItems.Size = new System.Drawing.Size(177, 22);
            this.Manage_aIEItems.Text = "aIE浏览器选项";
            //
            // Manage_IEItems
            //
            this.Manage_IEItems.Name = "Manage_IEItems";
            this.Manage_IEItems.Size = new System.Drawing.Size(177, 22);
            this.Manage_IEItems.Text = "Internet 选项";
            //
            // toolStripMenuItem7
            //
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(174, 6);
            //
            // Manage_AboutUs
            //
            this.Manage_AboutUs.Name = "Manage_AboutUs";
            this.Manage_AboutUs.Size = new System.Drawing.Size(177, 22);
            this.Manage_AboutUs.Text = "关于(&A)";
            //
            // 新建ToolStripMenuItem
            //
            this.新建ToolStripMenuItem.Name = "新建ToolStripMenuItem";
            this.新建ToolStripMenuItem.Size = new System.Drawing.Size(59, 18);
            this.新建ToolStripMenuItem.Text = "文件(&F)";
            this.新建ToolStripMenuItem.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            //
            // 新建NToolStripMenuItem
            //
            this.新建NToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(210)))), ((int)(((byte)(241)))));
            this.新建NToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.空白页ToolStripMenuItem});
            this.新建NToolStripMenuItem.Name = "新建NToolStripMenuItem";
            this.新建NToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.新建NToolStripMenuItem.Text = "新建(&N)";
            //
            // 空白页ToolStripMenuItem
            //
            this.空白页ToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(210)))), ((int)(((byte)(241)))));
            this.空白页ToolStripMenuItem.Name = "空白页ToolStripMenuItem";
            this.空白页ToolStripMenuItem.Size = new System.Drawing.Size(106, 22);
            this.空白页ToolStripMenuItem.Text = "空白页";
            //
            // 新窗口ToolStripMenuItem
            //
            this.新窗口ToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(210)))), ((int)(((byte)(241)))));
            this.新窗口ToolStripMenuItem.Name = "新窗口ToolStripMenuItem";
            this.新窗口ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.新窗口ToolStripMenuItem.Text = "新窗口";
            //
            // toolStripMenuItem1
            //
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(12, 18);
            //
            // 管理ToolStripMenuItem
            //
            this.管理ToolStripMenuItem.Name = "管理ToolStripMenuItem";
            this.管理ToolStripMenuItem.Size = new System.Drawing.Size(59, 18);
            this.管理ToolStripMenuItem.Text = "管理(&E)";
            //
            // favoriteRight
            //
            this.favoriteRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.favoriteRight.DropShadowEnabled = false;
            this.favoriteRight.Name = "favoriteRight";
            this.favoriteRight.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.favoriteRight.ShowImageMargin = false;
            this.favoriteRight.Size = new System.Drawing.Size(36, 4);
            //
            // openFile
            //
            this.openFile.FileName = "网页文件";
            //
            // Head
            //
            this.Head.BackgroundImage = global::aIE_II.Properties.Resources.headBg;
            this.Head.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Head.Controls.Add(this.panel1);
            this.Head.Controls.Add(this.Logo_Pic);
            this.Head.Controls.Add(this.topPanel);
            this.Head.Controls.Add(this.ge);
            this.Head.Controls.Add(this.nowUrlTitle);
            this.Head.Controls.Add(this.Stop_Pic);
            this.Head.Controls.Add(this.ViewHistory_Pic);
            this.Head.Controls.Add(this.Back_Pic);
            this.Head.Controls.Add(this.Fav_Pic);
            this.Head.Controls.Add(this.Forward_Pic);
            this.Head.Controls.Add(this.Home_Pic);
            this.Head.Controls.Add(this.Refresh_Pic);
            this.Head.Dock = System.Windows.Forms.DockStyle.Top;
            this.Head.Location = new System.Drawing.Point(0, 0);
            this.Head.Name = "Head";
            this.Head.Size = new System.Drawing.Size(889, 85);
            this.Head.TabIndex = 7;
            //
            // panel1
            //
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackgroundImage = global::aIE_II.Properties.Resources.addBG;
            this.panel1.Controls.Add(this.pictureBox3);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.imageComboBox1);
            this.panel1.Controls.Add(this.Go_Pic);
            this.panel1.Controls.Add(this.icon_Pic);
            this.panel1.Controls.Add(this.pictureBox4);
            this.panel1.Location = new System.Drawing.Point(256, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(346, 31);
            this.panel1.TabIndex = 12;
            //
            // pictureBox3
            //
            this.pictureBox3.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBox3.Image = global::aIE_II.Properties.Resources.addBG_right;
            this.pictureBox3.Location = new System.Drawing.Point(343, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(3, 31);
            this.pictureBox3.TabIndex = 1;
            this.pictureBox3.TabStop = false;
            //
            // ge
            //
            this.ge.Image = global::aIE_II.Properties.Resources.ge;
            this.ge.Location = new System.Drawing.Point(193, 23);
            this.ge.Name = "ge";
            this.ge.Size = new System.Drawing.Size(1, 31);
            this.ge.TabIndex = 1;
            this.ge.TabStop = false;
            //
            // panel2
            //
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(200, 100);
            this.panel2.TabIndex = 0;
            //
            // openAddmusic
            //
            this.openAddmusic.FileName = "音乐文件";
            this.openAddmusic.Multiselect = true;
            //
            // musicTimer
            //
            this.musicTimer.Tick += new System.EventHandler(this.musicTimer_Tick);
            //
            // Zoom
            //
            this.Zoom.DropShadowEnabled = false;
            this.Zoom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zoom_20_,
            this.zoom_20,
            this.toolStripMenuItem14,
            this.zoom50,
            this.zoom75,
            this.zoom100,
            this.zoom125,
            this.zoom150,
            this.zoom200,
            this.toolStripMenuItem15,
            this.zoomSetDefault});
            this.Zoom.Name = "Zoom";
            this.Zoom.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.Zoom.Size = new System.Drawing.Size(209, 214);
            //
            // zoom_20_
            //
            this.zoom_20_.Name = "zoom_20_";
            this.zoom_20_.Size = new System.Drawing.Size(208, 22);
            this.zoom_20_.Text = "缩放比例-20%(&I)";
            //
            // zoom_20
            //
            this.zoom_20.Name = "zoom_20";
            this.zoom_20.Size = new System.Drawing.Size(208, 22);
            this.zoom_20.Text = "缩放比例+20%(&D)";
            //
            // toolStripMenuItem14
            //
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(205, 6);
            //
            // zoom50
            //
            this.zoom50.Name = "zoom50";
            this.zoom50.Size = new System.Drawing.Size(208, 22);
            this.zoom50.Text = "50%(&1)";
            //
            // zoom75
            //
            this.zoom75.Name = "zoom75";
            this.zoom75.Size = new System.Drawing.Size(208, 22);
            this.zoom75.Text = "75%(&2)";
            //
            // zoom100
            //
            this.zoom100.Checked = true;
            this.zoom100.CheckState = System.Windows.Forms.CheckState.Checked;
            this.zoom100.Name = "zoom100";
            this.zoom100.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D0)));
            this.zoom100.Size = new System.Drawing.Size(208, 22);
            this.zoom100.Text = "缩放比例100%(&3)";
            //
            // zoom125
            //
            this.zoom125.Name = "zoom125";
            this.zoom125.Size = new System.Drawing.Size(208, 22);
            this.zoom125.Text = "125%(&4)";
            //
            // zoom150
            //
            this.zoom150.Name = "zoom150";
            this.zoom150.Size = new System.Drawing.Size(208, 22);
            this.zoom150.Text = "150%(&5)";
            //
            // zoom200
            //
            this.zoom200.Name = "zoom200";
            this.zoom200.Size = new System.Drawing.Size(208, 22);
            this.zoom200.Text = "200%(&6)";
            //
            // toolStripMenuItem15
            //
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Size = new System.Drawing.Size(205, 6);
            //
            // zoomSetDefault
            //
            this.zoomSetDefault.Name = "zoomSetDefault";
            this.zoomSetDefault.RightToLeftAutoMirrorImage = true;
            this.zoomSetDefault.Size = new System.Drawing.Size(208, 22);
            this.zoomSetDefault.Text = "将该缩放比例设为默认(&A)";
            //
            // tabControl1
            //
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.ContextMenuStrip = this.tabConrolMenu;
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.HotTrack = true;
            this.tabControl1.ImageList = this.urlIcon;
            this.tabControl1.ItemSize = new System.Drawing.Size(179, 32);
            this.tabControl1.Location = new System.Drawing.Point(29, 0);
            this.tabControl1.myBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(231)))), ((int)(((byte)(232)))));
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.ShowToolTips = true;
            this.tabControl1.Size = new System.Drawing.Size(816, 32);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 0;
            //
            // mainForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(231)))), ((int)(((byte)(232)))));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(889, 556);
            this.Controls.Add(this.MListPanel);
            this.Controls.Add(this.Head);
            this.Controls.Add(this.mainPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "mainForm";
            this.Text = "aIE 浏览器";
            this.SizeChanged += new System.EventHandler(this.mainForm_SizeChanged);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mainForm_MouseDown);
            this.mainPanel.ResumeLayout(false);
            this.Bottom_Panel.ResumeLayout(false);
            this.BottomRight_Panel.ResumeLayout(false);
            this.BottomRight_Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.T_ws)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipmsg_pic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.webSize_Pic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.downLoad_Pic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.T_cut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.T_mail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.T_fy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.T_ip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomIcon_Pic)).EndInit();
            this.tab_Panel.ResumeLayout(false);
            this.TabPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.addTab_Pic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reDo_Pic)).EndInit();
            this.tabConrolMenu.ResumeLayout(false);
            this.webPanel.ResumeLayout(false);
            this.ipmsg_panel.ResumeLayout(false);
            this.ipmsg_panel.PerformLayout();
            this.ipmsgRightMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.MListPanel.ResumeLayout(false);
            this.McontentPanel.ResumeLayout(false);
            this.MusicRight.ResumeLayout(false);
            this.M_L_Head.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._axMusic)).EndInit();
            this.topPanel.ResumeLayout(false);
            this.MusicPanel.ResumeLayout(false);
            this.MusicPanel.PerformLayout();
            this.Sound.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SoundMove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MSound)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MPlay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Mprove)).EndInit();
            this.M_SearchPanel.ResumeLayout(false);
            this.M_SearchPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Msearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Mpause)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MNoSound)).EndInit();
            this.headPanel.ResumeLayout(false);
            this.FileMenu_Panel.ResumeLayout(false);
            this.FileMenu_Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MenuBack_Pic)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.HeadClick_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Menu_Pic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Color_Pic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Close_Pic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Small_Pic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Normal_Pic)).EndInit();
            this.urlAdd_rightKey.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Go_Pic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icon_Pic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewHistory_Pic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Fav_Pic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Home_Pic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Refresh_Pic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Stop_Pic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Forward_Pic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Back_Pic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Logo_Pic)).EndInit();
            this.FileMenuStrip.ResumeLayout(false);
            this.Head.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ge)).EndInit();
            this.Zoom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
