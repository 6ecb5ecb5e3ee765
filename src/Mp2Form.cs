/*
 * Form that declares two native entry points in MP2layer.dll, each taking a window handle and two
 * ints; its designer code sets a 284 by 264 client area, font-based scaling and a Load handler
 * with an empty body.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;


public sealed class Mp2Form : System.Windows.Forms.Form {
	
	[DllImport("MP2layer.dll", EntryPoint = "Start")]
	private static extern void StartPlayer([In] IntPtr handle, int param1, int param2);
	
	[DllImport("MP2layer.dll", EntryPoint = "Start2")]
	private static extern void StartSecondPlayer([In] IntPtr handle, int param1, int param2);
	
	private System.ComponentModel.IContainer components = null;
	
	public Mp2Form() {
		this.InitializeComponent();
	}

	
	private void Mp2Form_Load(object sender, System.EventArgs e) {
	}
	
	protected override void Dispose(bool disposing) {
		if (disposing && this.components != null) {
			this.components.Dispose();
		}

		base.Dispose(disposing);
	}
	
	private void InitializeComponent() {
		this.SuspendLayout();
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(284, 264);
		this.Name = StringTable.Resolve(-1550040541);
		this.Load += new System.EventHandler(this.Mp2Form_Load);
		this.ResumeLayout(false);
	}
}
