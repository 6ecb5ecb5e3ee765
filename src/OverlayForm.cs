/*
 * Form holding a designer-created WebBrowser and kept off the taskbar; disposing releases the
 * designer container.
 */
using System.ComponentModel;
using System.Windows.Forms;


public sealed partial class OverlayForm : System.Windows.Forms.Form {
	
	private System.Windows.Forms.WebBrowser webBrowser1;

	private System.ComponentModel.IContainer components = null;

	private bool stateFlag = false;
	
	public OverlayForm() {
		this.InitializeComponent();
		// Set after InitializeComponent, so it overrides any value the designer code assigns.
		base.ShowInTaskbar = false;
	}
	
	protected override void Dispose(bool disposing) {
		if (disposing && this.components != null) {
			this.components.Dispose();
		}
		
		base.Dispose(disposing);
	}
}
