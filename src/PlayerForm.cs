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
		return;
	}
	
	/// <summary>
	/// The argument is ignored, and this overload skips both the priority change and the
	/// ShowInTaskbar setting made by the parameterless constructor.
	/// </summary>
	public PlayerForm(string argument) {

		this.InitializeComponent();
		return;
	}
	
	protected override void Dispose(bool disposing) {
		if (!(!disposing | this.components == null)) {
			this.components.Dispose();
		}
		
		base.Dispose(disposing);
		return;
	}
	
	protected override void WndProc(ref System.Windows.Forms.Message m) {
		base.WndProc(ref m);
		return;
	}

}
