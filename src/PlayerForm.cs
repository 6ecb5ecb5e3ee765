/*
 * Declares a player window kept off the taskbar that drives two playback slots in the native
 * MPlayer.dll. Each slot has its own start, stop, switch-to-play and volume entry point, and the
 * library also exposes a window-resize call and an exit call. The form keeps a play flag for each
 * slot, a large and a small size pair, and size and exit flags, along with two StatusPanel
 * controls and a two-item context menu built by the designer.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;


public sealed partial class PlayerForm : System.Windows.Forms.Form {
	
	private System.Windows.Forms.Timer timer1;
	
	private StatusPanel statusPanel1;
	
	private StatusPanel statusPanel2;
	
	private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
	
	private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
	
	private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
	
	/// <summary>
	/// String parameters here use the default DllImport marshaling, which passes them as ANSI; the
	/// handle is passed through as-is, and the int result comes back unchanged.
	/// </summary>
	[DllImport("MPlayer.dll", EntryPoint = "Start")]
	private static extern int StartPlayer([In] IntPtr handle, string source, int option);
	
	[DllImport("MPlayer.dll", EntryPoint = "Stop")]
	private static extern void StopPlayer();
	
	[DllImport("MPlayer.dll", EntryPoint = "Stop1")]
	private static extern void StopSecondPlayer();
	
	[DllImport("MPlayer.dll", EntryPoint = "Start2")]
	private static extern int StartSecondPlayer([In] IntPtr handle, string source, int option);
	
	[DllImport("MPlayer.dll", EntryPoint = "ChangeWindowsSize")]
	private static extern void ChangeWindowSize(int width, int height);
	
	[DllImport("MPlayer.dll", EntryPoint = "Change2ToPlay")]
	private static extern void ChangeSecondToPlay();
	
	[DllImport("MPlayer.dll", EntryPoint = "ChangeToPlay")]
	private static extern void ChangeToPlay();
	
	[DllImport("MPlayer.dll", EntryPoint = "Volumn")]
	private static extern void SetVolume(int volume);
	
	[DllImport("MPlayer.dll", EntryPoint = "Volumn2")]
	private static extern void SetSecondVolume(int volume);
	
	[DllImport("MPlayer.dll", EntryPoint = "Exit")]
	private static extern void ExitPlayer();
	
	private System.ComponentModel.IContainer components = null;
	
	public string StatusText = string.Empty;
	
	private bool playFlag = false;
	
	private bool secondPlayFlag = false;
	
	public bool AutoPlay = true;
	
	private int largeWidth = 666;
	
	private int largeHeight = 374;
	
	private int smallWidth = 120;
	
	private int smallHeight = 90;
	
	private bool sizeFlag = false;
	
	private bool exitFlag = false;
	
	public PlayerForm() {
		this.InitializeComponent();
		// Raises the priority of whichever thread constructs the form, and that thread keeps the
		// raised priority for the rest of its lifetime.
		Thread.CurrentThread.Priority = System.Threading.ThreadPriority.Highest;
		base.ShowInTaskbar = false;
	}
	
	/// <summary>
	/// The argument is ignored, and this overload skips both the priority change and the
	/// ShowInTaskbar setting made by the parameterless constructor.
	/// </summary>
	public PlayerForm(string argument) {

		this.InitializeComponent();
	}
	
	protected override void Dispose(bool disposing) {
		if (disposing && this.components != null) {
			this.components.Dispose();
		}
		
		base.Dispose(disposing);
	}
	
	protected override void WndProc(ref System.Windows.Forms.Message m) {
		base.WndProc(ref m);
	}
	
	/// <summary>
	/// The stream address to play, set before each play.
	/// </summary>
	public string StreamAddress = string.Empty;
	
	/// <summary>
	/// Starts slot 1 at the large size on StreamAddress and returns whether it started.
	/// </summary>
	public bool PlayCnCTVLive() {
		this.SetPlayerSize(true);
		this.playFlag = StartPlayer(this.Handle, this.StreamAddress, 0) >= 0;
		this.ShowState(this.statusPanel1, this.playFlag ? "正在播放" : "播放失败");
		return this.playFlag;
	}
	
	/// <summary>
	/// Starts slot 2 on StreamAddress, at the small size unless slot 1 plays, and returns whether it
	/// started.
	/// </summary>
	public bool PlayCnCTVLive2() {
		if (!this.playFlag) {
			this.SetPlayerSize(false);
		}
		this.secondPlayFlag = StartSecondPlayer(this.Handle, this.StreamAddress, 0) >= 0;
		this.ShowState(this.statusPanel2, this.secondPlayFlag ? "正在播放" : "播放失败");
		return this.secondPlayFlag;
	}
	
	public void StopPlayCnCTVLive() {
		StopPlayer();
		this.playFlag = false;
		this.ShowState(this.statusPanel1, "已停止");
		if (this.secondPlayFlag) {
			this.SetPlayerSize(false);
		}
	}
	
	public void StopPlayCnCTVLive2() {
		StopSecondPlayer();
		this.secondPlayFlag = false;
		this.ShowState(this.statusPanel2, "已停止");
	}
	
	public void ChangeVolume(int volume) {
		if (this.playFlag) {
			SetVolume(volume);
		}
		if (this.secondPlayFlag) {
			SetSecondVolume(volume);
		}
	}
	
	/// <summary>
	/// Centres the player on its Owner, the main window.
	/// </summary>
	public void RefreshLocation() {
		if (this.Owner != null) {
			this.Location = new System.Drawing.Point(this.Owner.DesktopLocation.X + this.Owner.Width / 2 - this.Width / 2, this.Owner.DesktopLocation.Y + (this.Owner.Height - 50) / 2 - this.Height / 2);
		}
	}
	
	/// <summary>
	/// Ends the native player and closes the form; until then, closing the form only hides it.
	/// </summary>
	public void CloseForm() {
		this.exitFlag = true;
		this.timer1.Enabled = false;
		ExitPlayer();
		this.Close();
	}
	
	protected override void OnFormClosing(System.Windows.Forms.FormClosingEventArgs e) {
		if (!this.exitFlag) {
			e.Cancel = true;
			this.Hide();
		}
		base.OnFormClosing(e);
	}
	
	private void SetPlayerSize(bool large) {
		this.sizeFlag = large;
		int width = large ? this.largeWidth : this.smallWidth;
		int height = large ? this.largeHeight : this.smallHeight;
		ChangeWindowSize(width, height);
		this.ClientSize = new System.Drawing.Size(width, height + this.statusPanel1.Height + this.statusPanel2.Height);
		this.RefreshLocation();
	}
	
	private void ShowState(StatusPanel panel, string state) {
		this.StatusText = state + " " + this.StreamAddress;
		panel.Text = this.StatusText;
	}
	
	/// <summary>
	/// Plays each playing slot again after its stream drops.
	/// </summary>
	private void timer1_Tick(object sender, EventArgs e) {
		if (!this.AutoPlay) {
			return;
		}
		if (this.playFlag) {
			ChangeToPlay();
		}
		if (this.secondPlayFlag) {
			ChangeSecondToPlay();
		}
	}
	
	private void toolStripMenuItem1_Click(object sender, EventArgs e) {
		this.SetPlayerSize(!this.sizeFlag);
	}
	
	private void toolStripMenuItem2_Click(object sender, EventArgs e) {
		this.TopMost = !this.TopMost;
		this.toolStripMenuItem2.Checked = this.TopMost;
	}

}
