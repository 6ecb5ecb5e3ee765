public sealed partial class OverlayForm {
	
	private void InitializeComponent() {
		this.webBrowser1 = new System.Windows.Forms.WebBrowser();
		this.SuspendLayout();
		this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.webBrowser1.Name = "webBrowser1";
		this.ClientSize = new System.Drawing.Size(300, 250);
		this.Controls.Add(this.webBrowser1);
		this.Name = "OverlayForm";
		this.ResumeLayout(false);
	}
}
