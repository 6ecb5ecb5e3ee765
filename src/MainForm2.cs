/*
 * Runs a borderless control window for a native stream player: it loads its skin from the images
 * folder, syncs a local channel table with an XML list, and toggles playback, a second player
 * panel, recording and muting through the native library and PlayerForm. On load,
 * backgroundWorker1 reads the XML list, and its completion handler compares it with the [tvlist]
 * rows. It passes the URLs to refresh to backgroundWorker2, which writes them back through
 * UpdateTvlist. The flags FullScreen, showchild, showad and play hold the state shared by the
 * click handlers. Each handler flips its flag and then redraws its button with the matching
 * Change*State method. A one-shot timer runs the update check ten seconds after construction.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Data.SqlServerCe;
using System.Runtime.InteropServices;

using System.ComponentModel;/*backgroundWorker1*/
using Microsoft.Win32;


public sealed class MainForm2 :Form
{
    #region 声明对象
    Button button1;
    Button button2;
    /// <summary>
    /// Slider whose value, from 1 to 100, is both sent to the native Volumn call and forwarded to
    /// PlayerForm.ChangeVolume.
    /// </summary>
    VolumeTrackBar volumin1;
    Button button4;
    Button button5;
    NotifyIcon notifyIcon1;
    Button button6;
    Timer timer1;
    ToolTip toolTip;
    Button button7;
    Label label1;
    Button button8;
    LinkLabel linkLabel;
    Label label2;
    Timer _timer1;
    Button button9;
    /// <summary>
    /// Cursor position, in client coordinates, from the previous left-button move event;
    /// Form1_MouseMove uses it to work out how far to drag the window.
    /// </summary>
    Point point1;
    /// <summary>
    /// Channel list window docked beside this form; it is recreated by button4_Click whenever it is
    /// null or has been disposed.
    /// </summary>
    PageRepository channelList;

    [DllImport("MPlayer.dll", EntryPoint = "Mute")]
    private static extern void Mute();

    [DllImport("MPlayer.dll", EntryPoint = "Sound")]
    private static extern void Sound();

    /// <summary>
    /// Sets the native player volume; callers pass the slider value, 1 to 100.
    /// </summary>
    [DllImport("MPlayer.dll", EntryPoint = "Volumn")]
    private static extern void Volumn(int Value);

    [DllImport("MPlayer.dll", EntryPoint = "Start")]
    private static extern int Start(IntPtr hWndParent, int left, int top, string mrl);

    [DllImport("MPlayer.dll", EntryPoint = "Start2")]
    private static extern int Start2(IntPtr hWndParent, int left, int top, string mrl);

    [DllImport("MPlayer.dll", EntryPoint = "Stop")]
    private static extern void Stop();

    [DllImport("MPlayer.dll", EntryPoint = "Stop1")]
    private static extern void Stop1();

    [DllImport("MPlayer.dll", EntryPoint = "Start2")]
    private static extern void Start2(IntPtr hWndParent, int width, int height);

    /// <summary>
    /// Starts recording the stream at mrl using the output specification in saveas; button7_Click
    /// treats a return of 0 or more as success.
    /// </summary>
    [DllImport("MPlayer.dll", EntryPoint = "Record")]
    private static extern int Record(string mrl, string saveas);

    [DllImport("MPlayer.dll", EntryPoint = "StopRecord")]
    private static extern void StopRecord();

    private System.ComponentModel.IContainer components = null;


    BackgroundWorker backgroundWorker1 = new BackgroundWorker();
    BackgroundWorker backgroundWorker2 = new BackgroundWorker();

    PlayerForm playerForm = new PlayerForm();

    /// <summary>
    /// Compared against the version number read by CheckForUpdate; a remote value of 3.0, for
    /// example, is greater than 2.91 and triggers the update prompt.
    /// </summary>
    public double CurrentVersion = 2.91;

    OverlayForm overlayForm = new OverlayForm();

    /// <summary>
    /// True while PlayerForm.PlayCnCTVLive playback is running; StartCnCTVLive sets and clears it,
    /// and VolumeChange and button2_Click act only while it is true.
    /// </summary>
    bool FullScreen = false;
    /// <summary>
    /// True while a recording started by button7_Click is running.
    /// </summary>
    bool showad = false;
    /// <summary>
    /// True while the second player mode started through PlayCnCTVLive2 is running.
    /// </summary>
    bool showchild = false;
    /// <summary>
    /// True while the sound is muted; when it is false, the play image is shown and the next
    /// button2 click mutes.
    /// </summary>
    bool play = false;


    /// <summary>
    /// first is true until a left-button drag records its starting point; second alternates on each
    /// later move so that only every other move event shifts the window.
    /// </summary>
    bool first = true;
    bool second = true;
    /// <summary>
    /// Address handed to PlayerForm and to Record; the empty string means no channel is chosen, and
    /// each start path refuses to run in that case.
    /// </summary>
    public string StreamAddress = string.Empty;
    public string RecordName = string.Empty;

    #endregion

    public MainForm2()
    {
        InitializeComponent();



        // Raises the priority of the constructing UI thread to Highest for the life of that
        // thread.
        System.Threading.Thread.CurrentThread.Priority = System.Threading.ThreadPriority.Highest;


        // Making this form the owner ties the player window to it, so the player stays above this
        // form and follows it when it is minimized.
        playerForm.Owner = this;


        this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
        this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);


        this.backgroundWorker2.DoWork += new DoWorkEventHandler(backgroundWorker2_DoWork);
        this.backgroundWorker2.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker2_RunWorkerCompleted);

        // Starts the 10-second one-shot timer whose tick runs CheckForUpdate once.
        _timer1.Enabled = true;
              
    }


    /// <summary>
    /// Disposes only what was added to the components container, that is, the timers, the tooltip
    /// and the tray icon; playerForm and overlayForm are not in it.
    /// </summary>
    protected override void Dispose(bool e)
    {
        if (e && components != null)
        {
            components.Dispose();
        }
        base.Dispose(e);
    }

    #region 自动生成代码


    /// <summary>
    /// Builds the controls and wires their events; the Top values set here are the same limits that
    /// OnPaint later enforces.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm2));
        this.button1 = new System.Windows.Forms.Button();
        this.button2 = new System.Windows.Forms.Button();
        this.button4 = new System.Windows.Forms.Button();
        this.button5 = new System.Windows.Forms.Button();
        this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
        this.button6 = new System.Windows.Forms.Button();
        this.timer1 = new System.Windows.Forms.Timer(this.components);
        this.toolTip = new System.Windows.Forms.ToolTip(this.components);
        this.button7 = new System.Windows.Forms.Button();
        this.label1 = new System.Windows.Forms.Label();
        this.button8 = new System.Windows.Forms.Button();
        this.linkLabel = new System.Windows.Forms.LinkLabel();
        this.label2 = new System.Windows.Forms.Label();
        this._timer1 = new System.Windows.Forms.Timer(this.components);
        this.button9 = new System.Windows.Forms.Button();
        this.volumin1 = new VolumeTrackBar();
        this.SuspendLayout();
        // 
        // button1
        // 
        this.button1.AutoSize = true;
        this.button1.BackColor = System.Drawing.Color.White;
        this.button1.Location = new System.Drawing.Point(144, 451);
        this.button1.Name = "button1";
        this.button1.Size = new System.Drawing.Size(47, 45);
        this.button1.TabIndex = 0;
        this.button1.UseVisualStyleBackColor = false;
        this.button1.Click += new System.EventHandler(this.button1_Click);
        // 
        // button2
        // 
        this.button2.Location = new System.Drawing.Point(591, 451);
        this.button2.Name = "button2";
        this.button2.Size = new System.Drawing.Size(48, 45);
        this.button2.TabIndex = 1;
        this.button2.UseVisualStyleBackColor = true;
        this.button2.Click += new System.EventHandler(this.button2_Click);
        // 
        // button4
        // 
        this.button4.BackColor = System.Drawing.Color.Transparent;
        this.button4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button4.BackgroundImage")));
        this.button4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
        this.button4.Cursor = System.Windows.Forms.Cursors.Hand;
        this.button4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
        this.button4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
        this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.button4.Location = new System.Drawing.Point(502, 462);
        this.button4.Name = "button4";
        this.button4.Size = new System.Drawing.Size(29, 34);
        this.button4.TabIndex = 4;
        this.button4.UseVisualStyleBackColor = false;
        this.button4.Click += new System.EventHandler(this.button4_Click);
        // 
        // button5
        // 
        this.button5.Location = new System.Drawing.Point(537, 451);
        this.button5.Name = "button5";
        this.button5.Size = new System.Drawing.Size(48, 45);
        this.button5.TabIndex = 5;
        this.button5.UseVisualStyleBackColor = true;
        this.button5.Click += new System.EventHandler(button5_Click);
        // 
        // notifyIcon1
        // 
        this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
        this.notifyIcon1.Text = "1.断网重播器已启动！\r\n2.双击图标显示软件";
        this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
        // 
        // button6
        // 
        this.button6.BackColor = System.Drawing.Color.Transparent;
        this.button6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button6.BackgroundImage")));
        this.button6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
        this.button6.Cursor = System.Windows.Forms.Cursors.Hand;
        this.button6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.button6.Location = new System.Drawing.Point(463, 462);
        this.button6.Name = "button6";
        this.button6.Size = new System.Drawing.Size(33, 28);
        this.button6.TabIndex = 8;
        this.button6.UseVisualStyleBackColor = false;
        this.button6.Click += new System.EventHandler(this.button6_Click);
        // 
        // timer1
        // 
        this.timer1.Interval = 10000;
        this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
        // 
        // toolTip
        // 
        this.toolTip.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip_Popup);
        // 
        // button7
        // 
        this.button7.Enabled = false;
        this.button7.Location = new System.Drawing.Point(197, 451);
        this.button7.Name = "button7";
        this.button7.Size = new System.Drawing.Size(47, 45);
        this.button7.TabIndex = 10;
        this.button7.UseVisualStyleBackColor = true;
        this.button7.Visible = false;
        this.button7.Click += new System.EventHandler(this.button7_Click);
        // 
        // label1
        // 
        this.label1.BackColor = System.Drawing.Color.Transparent;
        this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label1.ForeColor = System.Drawing.Color.White;
        this.label1.Location = new System.Drawing.Point(250, 454);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(76, 42);
        this.label1.TabIndex = 11;
        this.label1.Visible = false;
        this.label1.Click += new System.EventHandler(this.label1_Click);
        // 
        // button8
        // 
        this.button8.BackColor = System.Drawing.Color.Transparent;
        this.button8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button8.BackgroundImage")));
        this.button8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
        this.button8.Cursor = System.Windows.Forms.Cursors.Hand;
        this.button8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.button8.Location = new System.Drawing.Point(424, 465);
        this.button8.Name = "button8";
        this.button8.Size = new System.Drawing.Size(33, 28);
        this.button8.TabIndex = 12;
        this.button8.UseVisualStyleBackColor = false;
        this.button8.Click += new System.EventHandler(this.button8_Click);
        // 
        // linkLabel
        // 
        this.linkLabel.AutoSize = true;
        this.linkLabel.BackColor = System.Drawing.Color.Transparent;
        this.linkLabel.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
        this.linkLabel.Location = new System.Drawing.Point(317, 235);
        this.linkLabel.Name = "linkLabel";
        this.linkLabel.Size = new System.Drawing.Size(101, 12);
        this.linkLabel.TabIndex = 14;
        this.linkLabel.TabStop = true;
        this.linkLabel.Text = "百视通免费节目列表";
        this.linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.BackColor = System.Drawing.Color.Transparent;
        this.label2.Cursor = System.Windows.Forms.Cursors.Hand;
        this.label2.Location = new System.Drawing.Point(342, 428);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(77, 12);
        this.label2.TabIndex = 15;
        this.label2.Text = "Provided by BELVIVEL";
        this.label2.Click += new System.EventHandler(label2_Click);
        // 
        // _timer1
        // 
        this._timer1.Interval = 10000;
        this._timer1.Tick += new System.EventHandler(_timer1_Tick);
        // 
        // button9
        // 
        this.button9.Enabled = false;
        this.button9.Location = new System.Drawing.Point(371, 451);
        this.button9.Name = "button9";
        this.button9.Size = new System.Drawing.Size(47, 45);
        this.button9.TabIndex = 16;
        this.button9.UseVisualStyleBackColor = true;
        this.button9.Visible = false;
        this.button9.Click += new System.EventHandler(button9_Click);
        // 
        // volumin1
        // 
        this.volumin1.BackColor = System.Drawing.Color.Transparent;
        this.volumin1.BarInnerColor = System.Drawing.SystemColors.ActiveBorder;
        this.volumin1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.volumin1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
        this.volumin1.Interval = 6;
        this.volumin1.LargeChange = 99;
        this.volumin1.Location = new System.Drawing.Point(641, 462);
        this.volumin1.Maximum = 100;
        this.volumin1.Minimum = 1;
        this.volumin1.Name = "volumin1";
        this.volumin1.ScaleLinesInterColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
        this.volumin1.ScaleDivisions = 4;
        this.volumin1.ScaleOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(130)))), ((int)(((byte)(198)))));
        this.volumin1.ScaleSlideSize = new System.Drawing.Size(16, 16);
        this.volumin1.ScaleValueColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
        this.volumin1.ShiftIndex = 3;
        this.volumin1.Size = new System.Drawing.Size(75, 47);
        this.volumin1.TabIndex = 2;
        this.volumin1.Value = 50;
        this.volumin1.ValueChanged += new VoidCallback(this.VolumeChange);
        // 
        // MainForm2
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
        this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
        this.ClientSize = new System.Drawing.Size(764, 546);
        this.Controls.Add(this.button9);
        this.Controls.Add(this.volumin1);
        this.Controls.Add(this.button2);
        this.Controls.Add(this.button5);
        this.Controls.Add(this.button4);
        this.Controls.Add(this.button6);
        this.Controls.Add(this.button8);
        this.Controls.Add(this.button7);
        this.Controls.Add(this.button1);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.linkLabel);
        this.Controls.Add(this.label1);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Name = "MainForm2";
        this.Text = "AQ断网重播器";
        this.TransparencyKey = System.Drawing.Color.White;
        this.Load += new System.EventHandler(this.Form1_Load);
        this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
        this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form1_Paint);
        this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    #region 实用函数

    /// <summary>
    /// 获取软件运行目录
    /// </summary>
    /// <returns></returns>
    string GetRunDir()
    {
        // Trims the trailing separator from the base directory so callers can append their own
        // separator and file name.
        return System.AppDomain.CurrentDomain.BaseDirectory.TrimEnd(System.IO.Path.DirectorySeparatorChar);
    }

    /// <summary>
    /// Gives the current Windows user full control of AQDB.sdf in the program folder;
    /// GetAccessControl throws if that file does not exist.
    /// </summary>
    void SetAccessRuleToCurrentDir()
    {

        string MdbfullPath = GetRunDir() + System.IO.Path.DirectorySeparatorChar + "AQDB.sdf";

        //添加用户权限
        string someone = System.Environment.UserName;

        System.IO.FileInfo buser = new System.IO.FileInfo(MdbfullPath);
        System.Security.AccessControl.FileSecurity fs = buser.GetAccessControl();
        fs.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(someone, System.Security.AccessControl.FileSystemRights.FullControl, System.Security.AccessControl.AccessControlType.Allow));
        buser.SetAccessControl(fs);

    }

    void ChangeStartButtonState()
    {
        string bmpPath;

        Bitmap imageFile;

        // The image shows the action the button will take next: play when not muted, pause when
        // muted.
        if (!play)
        {
            bmpPath = GetRunDir() + @"/images/play.png";
            imageFile = new Bitmap(bmpPath);
            ControlHelper.Crop(this.button2, imageFile);
        }
        else
        {
            bmpPath = GetRunDir() + @"/images/pause.png";
            imageFile = new Bitmap(bmpPath);
            ControlHelper.Crop(this.button2, imageFile);
        }

    }

    void ChangeCtrlButtonState()
    {
        string bmpPath;

        Bitmap imageFile;

        // When no playback is running, the button shows the maximise image and the start tooltip;
        // otherwise it shows the minimise image and the stop tooltip.
        if (!FullScreen)
        {

            bmpPath = GetRunDir() + @"/images/fullMax.png";
            imageFile = new Bitmap(bmpPath);
            ControlHelper.Crop(this.button1, imageFile);

            this.toolTip.SetToolTip(this.button1, "开启全屏");


        }
        else
        {

            bmpPath = GetRunDir() + @"/images/fullMin.png";

            imageFile = new Bitmap(bmpPath);

            ControlHelper.Crop(this.button1, imageFile);
            this.toolTip.SetToolTip(this.button1, "关闭全屏");
        }
    }

    void ChangeADButtonState()
    {
        string bmpPath;

        Bitmap imageFile;

        if (!showad)
        {
            bmpPath = GetRunDir() + @"/images/bulb.png";
            imageFile = new Bitmap(bmpPath);
            ControlHelper.Crop(this.button7, imageFile);
            toolTip.SetToolTip(this.button7, "开启广告");
        }
        else
        {

            bmpPath = GetRunDir() + @"/images/bulbclick.png";

            imageFile = new Bitmap(bmpPath);

            ControlHelper.Crop(this.button7, imageFile);

            toolTip.SetToolTip(this.button7, "关闭广告");
        }

    }

    /// <summary>
    /// Shrinks the slider thumb to 10 by 10 and hides its arc and scale, overriding the designer
    /// settings once the skin is applied.
    /// </summary>
    void ChangeVolumeState()
    {
        volumin1.ScaleSlideSize = new Size(10, 10);
        volumin1.ShowArc = TickStyle.None;
        volumin1.ShowScale = TickStyle.None;
        volumin1.ShiftIndex = 1;
    }

    /// <summary>
    /// Applies the background image to the form, then brings the image and tooltip of every button
    /// into line with the current flag values.
    /// </summary>
    void InitSkin()
    {
        string bmpPath = GetRunDir() + @"/images/top.png";
        Bitmap imageFile = new Bitmap(bmpPath);

        ControlHelper.Crop(this, imageFile);

        ChangeCtrlButtonState();


        ChangeStartButtonState();


        ChangeADButtonState();

        ChangeVolumeState();


        string bmpPath2 = GetRunDir() + @"/images/close.png";
        Bitmap imageFile2 = new Bitmap(bmpPath2);

        ControlHelper.Crop(this.button5, imageFile2);

        toolTip.SetToolTip(this.button1, "开启全屏");

        toolTip.SetToolTip(this.button4, "隐藏控制窗口");
        toolTip.SetToolTip(this.button5, "退出软件");
        toolTip.SetToolTip(this.button2, "播放");
        toolTip.SetToolTip(this.button6, "显示节目列表");
        toolTip.SetToolTip(this.button8, "修改密码");


    }


    /// <summary>
    /// Because the window has no border, it is dragged here by hand; activating it on every move
    /// keeps it in front while the cursor is over it.
    /// </summary>
    private void Form1_MouseMove(object sender, MouseEventArgs e)
    {
        this.Activate();

        if (e.Button == System.Windows.Forms.MouseButtons.Left)
        {
            if (first)
            {
                point1 = new Point(e.X, e.Y);
                first = false;
            }
            else
            {
                // Example: with point1 at (10,10) and a move event at (14,12) while second is
                // false, the window shifts by (4,2); on alternate events it is not moved and only
                // point1 is updated.
                if (!second) this.Location = new Point(Location.X + e.X - point1.X, Location.Y + e.Y - point1.Y);
                point1 = new Point(e.X, e.Y);
                second = !second;

                // While the channel list is open, button4_Click moves it again so it stays docked
                // beside the form during the drag.
                if (!(channelList == null || channelList.IsDisposed))
                {
                    if (channelList.Visible)
                    {
                        this.button4_Click(null, null);
                    }
                }

                if (playerForm.Visible)
                {
                    playerForm.RefreshLocation();
                }
            }
        }
        else first = true;


    }

    void CreateTvlistFolder()
    {
        string path = @"tvlist";

        // The relative path resolves against the current working directory, not the program
        // folder; CreateDirectory does nothing when the folder already exists.
        System.IO.Directory.CreateDirectory(path);
    }

    private void Form1_Load(object sender, EventArgs e)
    {
        InitSkin();


        CreateTvlistFolder();


        // Only PlatformNotSupportedException is swallowed here; any other failure, such as a
        // missing database file, reaches the Load handler.
        try { SetAccessRuleToCurrentDir(); } catch (PlatformNotSupportedException) { }

        backgroundWorker1.RunWorkerAsync();



        // Opens the channel list, docked beside the form, as soon as the window loads.
        this.button4_Click(null, null);

    }
    #endregion

    /// <summary>
    /// Clamps each control's Top to its designed position whenever the form repaints, and Update
    /// redraws at once any control that was moved.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);

        if (button1.Top > 451)
        {
            button1.Top = 451;
            button1.Update();
        }

        if (button8.Top > 465)
        {
            button8.Top = 465;
            button8.Update();
        }

        if (button6.Top > 465)
        {
            button6.Top = 465;
            button6.Update();
        }

        if (button4.Top > 465)
        {
            button4.Top = 465;
            button4.Update();
        }

        if (button5.Top > 451)
        {
            button5.Top = 451;
            button5.Update();
        }

        if (button2.Top > 451)
        {
            button2.Top = 451;
            button2.Update();
        }

        if (volumin1.Top > 462)
        {
            volumin1.Top = 462;
            volumin1.Update();
        }

    }

    private void Form1_Paint(object sender, PaintEventArgs e)
    {

    }

    /// <summary>
    /// Doubles every single quote so that values can be placed inside quoted SQL literals; null is
    /// passed through unchanged.
    /// </summary>
    static string SqlText(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    /// <summary>
    /// Runs on backgroundWorker2's thread over a single open connection. For each link it scans the
    /// EPGData entries and writes rows for entries whose key equals the link. It then logs the link
    /// in [tvlist] with the current time. Any exception closes the connection and skips all
    /// remaining links.
    /// </summary>
    private void UpdateTvlist(ArrayList links)
    {

        DatabaseHelper au = new DatabaseHelper();

        try
        {
            au.OpenConnection(string.Empty);

            foreach (string link in links)
            {

                XmlFetcher xmlutility = new XmlFetcher();
                // AQData.xml is reloaded and parsed again for every link in the list.
                xmlutility.SetSource(GetRunDir() + @"/AQData.xml");
                xmlutility.Load();
                XmlNodeList xnlist = xmlutility.GetElementsByTagName("EPGData");

                // Only the first EPGData element is read; each of its children must have at least
                // four child nodes, taken in order as title, category, key and detail.
                for (int i = 0; i < xnlist[0].ChildNodes.Count; i++)
                {
                    RecordEntry channel = new RecordEntry();
                    channel.Title = xnlist[0].ChildNodes[i].ChildNodes[0].InnerText;
                    channel.Category = xnlist[0].ChildNodes[i].ChildNodes[1].InnerText;
                    channel.Key = xnlist[0].ChildNodes[i].ChildNodes[2].InnerText;
                    channel.Detail = xnlist[0].ChildNodes[i].ChildNodes[3].InnerText;


                    // Only the two categories checked below produce inserts; an entry with any
                    // other category is ignored even when its key matches.
                    if (channel.Key == link)
                    {
                        if (channel.Category == "AQ广告")
                        {
                            au.commandText = StringTable.Resolve(-1550039185) + SqlText(channel.Detail) + StringTable.Resolve(-1550039409) + SqlText(channel.Title) + StringTable.Resolve(-1550039385) + SqlText(channel.Key) + "')";
                            au.TryExecute();
                        }


                        if (channel.Category == "CCTV-1")
                        {
                            au.commandText = StringTable.Resolve(-1550039361) + SqlText(channel.Title) + StringTable.Resolve(-1550039385) + SqlText(channel.Key) + "')";
                            au.TryExecute();
                        }

                    }
                }

                string ntime = TextUtilities.FormatDate(System.DateTime.Now);
                au.commandText = "insert into [tvlist](dt,URL) values ('" + SqlText(ntime) + "'," + "'" + SqlText(link) + "'" + ")";
                au.TryExecute();

            }


            System.Threading.Thread.Sleep(10);


            au.Close();


        }
        catch (Exception)
        {
            au.Close();
            MessageBox.Show("断网重播器通讯错误！");
        }

    }


    /// <summary>
    /// Reads every [tvlist] row into a StationEntry, with the URL column as Name and dt as Value;
    /// it has no try block, so database errors pass to the caller.
    /// </summary>
    ArrayList Getlocaltvlist()
    {
        ArrayList ers = new ArrayList();

        DatabaseHelper au = new DatabaseHelper();
        au.OpenConnection(string.Empty);
        au.commandText = "select * from [tvlist]";
        au.ExecuteReader();
        while (au.Reader.Read())
        {
            StationEntry db = new StationEntry();

            if (au.Reader["dt"] != null) { db.Name = au.Reader["URL"].ToString(); db.Value = au.Reader["dt"].ToString(); }

            ers.Add(db);
        }
        au.Close();

        return ers;
    }


    /// <summary>
    /// random.Next(2) returns 0 or 1, so about half of the calls return without checking for an
    /// update.
    /// </summary>
    void CheckForUpdate()
    {
        try
        {
            Random random = new Random();
            int chance = random.Next(2);

            if (chance == 0)
            {
                return;
            }

            XmlFetcher xmlu = new XmlFetcher();
            xmlu.SetSource(StringTable.Resolve(-1550034476));
            System.Threading.Thread.Sleep(10);
            xmlu.Load();

            string versionText = xmlu.GetNodeText(StringTable.Resolve(-1550034438));
            double version = TextUtilities.ParseNumber(versionText);

            if (CurrentVersion < version)
            {
                if (MessageBox.Show(this, StringTable.Resolve(-1550034676), StringTable.Resolve(-1550034582), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    System.Diagnostics.Process.Start(StringTable.Resolve(-1550034801));
                }
            }
        }
        catch (Exception)
        {
            MessageBox.Show("断网重播器通讯错误！");
        }
    }


    void timer1_Tick(object sender, EventArgs e)
    {

    }



    private void backgroundWorker2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {

    }

    /// <summary>
    /// Runs on the UI thread after backgroundWorker1 and queues, for refreshing, the names that
    /// exist both locally and in the XML list. A name is queued unless IsFirstLater reports the
    /// remote value as later than the local one. A name that matches several local rows is queued
    /// once for each match. If the worker set Result to false, the ArrayList cast throws, the empty
    /// catch swallows it, and no sync starts.
    /// </summary>
    private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        ArrayList Synurls = new ArrayList();

        try
        {

            ArrayList RemoteData = (ArrayList)e.Result;
            ArrayList LocalData = Getlocaltvlist();



            // If either list is empty, nothing is queued and backgroundWorker2 is not started.
            if (LocalData.Count > 0 && RemoteData.Count > 0)
            {

                foreach (StationEntry ldata in LocalData)
                {

                    foreach (StationEntry rdata in RemoteData)
                    {
                        if (ldata.Name == rdata.Name)
                        {
                            if (!TextUtilities.IsFirstLater(rdata.Value, ldata.Value))
                            {
                                Synurls.Add(rdata.Name);
                            }
                        }
                    }

                }
            }

            if (Synurls.Count > 0)
            {
                backgroundWorker2.RunWorkerAsync(Synurls);
            }

        }
        catch (Exception)
        {

        }
    }

    void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e)
    {
        if (e.Argument != null)
        {
            this.UpdateTvlist((ArrayList)e.Argument);
        }

    }

    /// <summary>
    /// Turns each child of the first tvlist element in AQDBRemote.xml into a StationEntry, taking
    /// the element name as Name and its text as Value.
    /// </summary>
    void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
    {

        ArrayList ers = new ArrayList();

        try
        {
            XmlFetcher xmlu = new XmlFetcher();


            xmlu.SetSource(GetRunDir() + @"/AQDBRemote.xml");

            System.Threading.Thread.Sleep(10);

            xmlu.Load();
            XmlNodeList xnlist = xmlu.GetElementsByTagName("tvlist");


            for (int i = 0; i < xnlist[0].ChildNodes.Count; i++)
            {
                StationEntry db = new StationEntry();

                db.Name = xnlist[0].ChildNodes[i].Name;
                db.Value = xnlist[0].ChildNodes[i].InnerText;

                ers.Add(db);
            }

            e.Result = ers;

        }
        catch (Exception)
        {

            e.Result = false;
            MessageBox.Show("断网重播器通讯错误！");
        }

    }

    /// <summary>
    /// If the second player is already showing, the first click stops it and the second starts it
    /// again with the new address; otherwise a single click starts it.
    /// </summary>
    public void OpenPanel(string address)
    {
        if (button6.Enabled == true)
        {
            this.StreamAddress = address;
            if (showchild)
            {
                button6_Click(null, null);
                button6_Click(null, null);
            }
            else
            {
                button6_Click(null, null);
            }
        }

    }

    /// <summary>
    /// button1_Click posts StartCnCTVLive through BeginInvoke, so both calls run later and in
    /// order, each reading the StreamAddress set here. When playback is running, the first stops it
    /// and the second restarts it.
    /// </summary>
    public void StartPlayback(string address)
    {
        if (button1.Enabled == true)
        {
            this.StreamAddress = address;
            if (FullScreen)
            {
                button1_Click(null, null);
                button1_Click(null, null);
            }
            else
            {
                button1_Click(null, null);
            }
        }

    }

    /// <summary>
    /// Records the current time and StreamAddress through an insert command built from resolved
    /// text fragments.
    /// </summary>
    void RecordUsage()
    {
        DatabaseHelper au = new DatabaseHelper();
        au.OpenConnection(string.Empty);

        au.commandText = StringTable.Resolve(-1550034701) + System.DateTime.Now.ToString(StringTable.Resolve(-1550034914)) + StringTable.Resolve(-1550034892) + SqlText(StreamAddress) + "')";
        au.TryExecute();

        au.Close();
    }

    /// <summary>
    /// Toggles main playback. Starting needs a non-empty StreamAddress, and FullScreen takes the
    /// result of PlayCnCTVLive. Stopping clears FullScreen first, then stops the player and shows
    /// the overlay 30 pixels right of and below the player window. button1 stays disabled until the
    /// method finishes.
    /// </summary>
    private void StartCnCTVLive()
    {
        button1.Enabled = false;
        this.Cursor = Cursors.WaitCursor;

        try
        {
            if (!FullScreen)
            {
                if (StreamAddress != string.Empty)
                {
                    overlayForm.Hide();
                    playerForm.Show();
                    playerForm.StreamAddress = StreamAddress;


                    this.FullScreen = playerForm.PlayCnCTVLive();

                    if (FullScreen)
                    {
                        // A fresh start is always unmuted, so the play flag is reset and the
                        // current slider value is sent to the native volume call.
                        play = false;
                        ChangeStartButtonState();
                        volumin1.Enabled = true;


                        Volumn(volumin1.Value);


                        RecordUsage();

                    }
                    else
                    {
                        playerForm.TopMost = false;

                        MessageBox.Show("播放失败，可能由于您未开启本软件" + Environment.NewLine + "或本软件不具备调取资源失败的弹性配置功能！");
                    }

                    ChangeCtrlButtonState();
                }
                else
                {
                    MessageBox.Show("请您选择播放频道！");
                }

            }
            else
            {
                FullScreen = !FullScreen;
                ChangeCtrlButtonState();


                this.Cursor = Cursors.WaitCursor;


                playerForm.StopPlayCnCTVLive();


                overlayForm.Show();


                Point pnt2 = new Point(playerForm.Location.X + 30, playerForm.Location.Y + 30);

                overlayForm.Location = pnt2;


                this.Cursor = Cursors.Arrow;

            }
        }
        catch (Exception)
        {
            MessageBox.Show(StringTable.Resolve(-1550034000));
        }



        button1.Enabled = true;
        // Moves the channel list back beside the form after the player windows change.
        this.button4_Click(null, null);


        this.Cursor = Cursors.Arrow;

    }


    /// <summary>
    /// BeginInvoke runs StartCnCTVLive after the current message has been handled, instead of
    /// inside the click.
    /// </summary>
    private void button1_Click(object sender, EventArgs e)
    {
        this.BeginInvoke(new MethodInvoker(StartCnCTVLive));
    }

    private void button2_Click(object sender, EventArgs e)
    {
        // Muting only acts while main playback is running; muting also disables the slider, so
        // volume changes cannot arrive while muted.
        if (FullScreen)
        {
            if (!play)
            {
                Mute();
                volumin1.Enabled = false;
            }
            else
            {
                Sound();
                volumin1.Enabled = true;
            }

            play = !play;
            ChangeStartButtonState();
        }
    }

    /// <summary>
    /// Returns false only when the list fits to the right of the form. Example: X=100, Width=764
    /// and a list 300 wide on a 1920-pixel screen give 1164 &lt; 1920, so the list is not blocked.
    /// </summary>
    private bool IsBlocked(int listWidth)
    {
        bool blocked = true;


        ScreenHelper screen = new ScreenHelper(this);


        if (DesktopLocation.X + this.Width + listWidth < screen.ScreenWidth)
        {
            blocked = false;
        }

        return blocked;
    }

    /// <summary>
    /// Creates the channel list, or moves the existing one, so that it overlaps the right edge of
    /// the form by 20 pixels. When there is no room, it is placed inside the form's right edge
    /// instead. The list is 30 pixels shorter than the form.
    /// </summary>
    void button4_Click(object sender, EventArgs e)
    {
        Point pnt2;

        if (channelList == null || channelList.IsDisposed)
        {
            channelList = new PageRepository(this);
            channelList.Height = this.Height - 30;
            if (IsBlocked(channelList.Width))
            {
                pnt2 = new Point(DesktopLocation.X + this.Width - channelList.Width, DesktopLocation.Y);
                channelList.Location = pnt2;
            }
            else
            {

                pnt2 = new Point(DesktopLocation.X + this.Width - 20, DesktopLocation.Y);
                channelList.Location = pnt2;
            }

            channelList.Show();
        }


        else
        {
            if (IsBlocked(channelList.Width))
            {
                pnt2 = new Point(DesktopLocation.X + this.Width - channelList.Width, DesktopLocation.Y);
                channelList.Location = pnt2;
            }
            else
            {

                pnt2 = new Point(DesktopLocation.X + this.Width - 20, DesktopLocation.Y);
                channelList.Location = pnt2;
            }

            channelList.Activate();
        }
    }



    /// <summary>
    /// An OK result without QuitApp sends the form to the tray through the minimise handler and
    /// closes the list. With QuitApp, each running mode is switched off through its own handler
    /// before the player and the application close.
    /// </summary>
    void button5_Click(object sender, EventArgs e)
    {
        overlayForm.Hide();

        playerForm.TopMost = false;
        SettingsForm exitDialog = new SettingsForm(this);

        exitDialog.Owner = this;
        if (DialogResult.OK == exitDialog.ShowDialog())
        {
            if (!exitDialog.QuitApp)
            {
                WindowState = FormWindowState.Minimized;


                if (!(channelList == null || channelList.IsDisposed))
                {
                    if (channelList.Visible)
                    {
                        channelList.Close();
                    }
                }

            }
            else
            {
                if (FullScreen)
                {
                    // button1_Click only posts StartCnCTVLive, so this stop runs only if the
                    // message loop is still processing when Application.Exit is called.
                    this.button1_Click(null, null);
                }
                if (showchild)
                {
                    this.button6_Click(null, null);
                }
                if (showad)
                {
                    button7_Click(null, null);
                }

                playerForm.CloseForm();

                this.Close();

                Application.Exit();
            }

        }

    }

    /// <summary>
    /// Minimising hides this form and the player window and shows the tray icon; double-clicking
    /// the tray icon undoes both.
    /// </summary>
    void Form1_SizeChanged(object sender, EventArgs e)
    {
        if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
        {

            this.Hide();
            this.notifyIcon1.Visible = true;

            playerForm.Hide();


        }
    }

    void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
    {


        this.Visible = true;

        WindowState = System.Windows.Forms.FormWindowState.Normal;
        notifyIcon1.Visible = false;


        // The player window is shown again only when main playback is running.
        if (FullScreen)
        {
            playerForm.Show();
        }

    }

    /// <summary>
    /// Toggles the second player mode, which uses PlayCnCTVLive2. The player window is centred on
    /// the form, leaving aside the bottom 50 pixels; for example, a form 764×546 at (100,100) and a
    /// player 400×300 give (282,198). On stop, the player is hidden unless main playback still uses
    /// it.
    /// </summary>
    private void button6_Click(object sender, EventArgs e)
    {
        button6.Enabled = false;
        this.Cursor = Cursors.WaitCursor;
        try
        {
            if (!showchild)
            {
                if (StreamAddress != string.Empty)
                {
                    playerForm.Show();
                    playerForm.StreamAddress = StreamAddress;

                    Point point = new Point(DesktopLocation.X + this.Width / 2 - playerForm.Width / 2, DesktopLocation.Y + (this.Height - 50) / 2 - playerForm.Height / 2);
                    playerForm.Location = point;


                    showchild = playerForm.PlayCnCTVLive2();


                    Volumn(volumin1.Value);
                }
                else
                {
                    MessageBox.Show("请您选择播放频道！");
                }
            }
            else
            {
                showchild = !showchild;
                playerForm.StopPlayCnCTVLive2();



                if (!FullScreen)
                {
                    playerForm.Hide();
                }


            }


        }
        catch (Exception)
        {
            MessageBox.Show("开启列表异常，请您重试！");
        }
        this.Cursor = Cursors.Arrow;
        button6.Enabled = true;

        this.button4_Click(null, null);
    }

    void toolTip_Popup(object sender, PopupEventArgs e)
    {


    }

    /// <summary>
    /// Volume changes reach the player only during main playback; at other times they are dropped.
    /// </summary>
    void VolumeChange(object sender, decimal value)
    {
        if (FullScreen)
        {
            playerForm.ChangeVolume(volumin1.Value);

            volumin1.Enabled = true;
        }

    }

    /// <summary>
    /// Starts or stops a recording of StreamAddress. The output specification is built by
    /// concatenating a fixed prefix, the trimmed RecordName, and the current time in unpadded
    /// yyyyMdHms form, and naming an .avi file. A successful start is then checked with
    /// CheckRecordAuthorization, which can stop the recording at once.
    /// </summary>
    private void button7_Click(object sender, EventArgs e)
    {


        button7.Enabled = false;
        this.Cursor = Cursors.WaitCursor;


        if (!showad)
        {
            if (StreamAddress != string.Empty)
            {
                string[] texts = new string[5] { "rtmp://live.hkstv.hk.lxdns.com/live/hks  :sout=#duplicate{  dst=display,dst=std{access=file,dst='", RecordName.Trim(), "(", System.DateTime.Now.ToString("yyyyMdHms").Trim(), ").avi'}}" };

                string programString = string.Concat(texts);

                int ret = Record(StreamAddress, programString);

                if (ret >= 0)
                {
                    showad = true;
                    label1.Text =   "停止录制 "+RecordName;
                    label1.Visible = true;

                }
                else
                {
                    showad = false;
                    label1.Visible = false;
                }
            }
            else
            {
                MessageBox.Show("请您选择录制频道！");
            }

        }
        else
        {
            StopRecord();
            label1.Visible = false;
            showad = false;
            // Each time a recording is stopped by this toggle, Eplayer.exe is launched with a
            // resolved argument.
            LabelClicked();
        }

        ChangeADButtonState();
        button7.Enabled = true;
        this.Cursor = Cursors.Arrow;
        if (showad)
        {
            // Authorization runs after the recording has started, and each call increments the
            // usage count in the registry.
            if (CheckRecordAuthorization())
            {
                StopRecord();
                label1.Visible = false;
                showad = false;
                ChangeADButtonState();
                MessageBox.Show("您未授权开启录像功能！");

            }

        }

    }

    private void LabelClicked()
    {
        string show = StringTable.Resolve(-1550034415);


        System.Diagnostics.Process.Start("Eplayer.exe", show);
    }

    /// <summary>
    /// Returns true only when the copy is unregistered and its use count is over 500, and the
    /// registration dialog returns OK or Yes while the copy is still unregistered. Otherwise,
    /// counts below 10 and above 150 show optional prompts. Counts from 10 to 150 show nothing.
    /// </summary>
    private bool CheckRecordAuthorization()
    {
        bool blocked = false;
        int count = 0;
        RegistrationForm frmRegister = new RegistrationForm(this);

        if (!IsRegistered())
        {
            if (IsTrialExpired(ref count))
            {
                MessageBox.Show(StringTable.Resolve(-1550034366));

                DialogResult result = frmRegister.ShowDialog();
                if (result == DialogResult.OK || result == DialogResult.Yes)
                {
                    if (IsRegistered())
                    {
                        MessageBox.Show(StringTable.Resolve(-1550033514));
                    }
                    else
                    {
                        blocked = true;
                    }
                }
            }
            else
            {
                if (count < 10)
                {
                    if (MessageBox.Show(this, StringTable.Resolve(-1550033457), StringTable.Resolve(-1550033663), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        System.Diagnostics.Process.Start(StringTable.Resolve(-1550033638));
                    }
                }

                if (count > 150)
                {
                    string message = StringTable.Resolve(-1550033577) + count.ToString() + StringTable.Resolve(-1550033770);
                    if (MessageBox.Show(this, message, StringTable.Resolve(-1550033689), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        System.Diagnostics.Process.Start(StringTable.Resolve(-1550029317));
                    }
                }
            }
        }

        return blocked;
    }

    /// <summary>
    /// Reads a writable registry key under HKEY_LOCAL_MACHINE and creates it with state 0 when it
    /// is missing; only state 1 counts as registered, and any other value counts as unregistered.
    /// </summary>
    private bool IsRegistered()
    {
        bool registered = false;
        int state = 0;

        RegistryKey key = Registry.LocalMachine.OpenSubKey(StringTable.Resolve(-1550029398), true);
        if (key == null)
        {
            key = Registry.LocalMachine.CreateSubKey(StringTable.Resolve(-1550029398));
            key.SetValue(StringTable.Resolve(-1550029356), state);
        }
        else
        {
            state = (int)key.GetValue(StringTable.Resolve(-1550029356));
        }
        key.Close();

        if (state == 0)
        {
            registered = false;
        }
        else if (state == 1)
        {
            registered = true;
        }

        return registered;
    }

    /// <summary>
    /// Increments and stores the use count on every call, starting at 1 when the key is created;
    /// for example, a stored 500 becomes 501 and reports expired. The new count is returned through
    /// count.
    /// </summary>
    private bool IsTrialExpired(ref int count)
    {
        bool expired = false;
        int uses = 1;

        RegistryKey key = Registry.LocalMachine.OpenSubKey(StringTable.Resolve(-1550033688), true);
        if (key == null)
        {
            key = Registry.LocalMachine.CreateSubKey(StringTable.Resolve(-1550033688));
            key.SetValue(StringTable.Resolve(-1550033909), uses);
        }
        else
        {
            uses = (int)key.GetValue(StringTable.Resolve(-1550033909));
            uses++;
            key.SetValue(StringTable.Resolve(-1550033909), uses);
        }
        key.Close();

        count = uses;
        if (uses > 500)
        {
            expired = true;
        }

        return expired;
    }

    void button8_Click(object sender, EventArgs e)
    {
        overlayForm.Hide();

        RegistrationForm frmRegister = new RegistrationForm(this);
        frmRegister.ShowDialog();
    }

    void label1_Click(object sender, EventArgs e)
    {

    }

    void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        System.Diagnostics.Process.Start(StringTable.Resolve(-1550040439));
    }

    void label2_Click(object sender, EventArgs e)
    {
        System.Diagnostics.Process.Start(StringTable.Resolve(-1550040439));
    }

    /// <summary>
    /// Disabling the timer first makes the update check run only once per start.
    /// </summary>
    void _timer1_Tick(object sender, EventArgs e)
    {
        _timer1.Enabled = false;

        CheckForUpdate();


    }

    void button9_Click(object sender, EventArgs e)
    {
        MessageBox.Show(StringTable.Resolve(-1550033891));
    }

    /// <summary>
    /// Pair used by both the remote XML list and the local [tvlist] rows: Name holds the URL or
    /// element name, and Value holds the time text that is compared during sync.
    /// </summary>
    public sealed class StationEntry
    {
        public string Name = string.Empty;
        public string Value = string.Empty;
    }

    /// <summary>
    /// One EPGData entry from AQData.xml, read from the first four child nodes of its element, in
    /// order.
    /// </summary>
    public sealed class RecordEntry
    {
        public string Title = string.Empty;
        public string Category = string.Empty;
        public string Key = string.Empty;
        public string Detail = string.Empty;
    }
}
