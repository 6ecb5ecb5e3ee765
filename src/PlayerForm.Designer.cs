public sealed partial class PlayerForm {
	
	private void InitializeComponent() {
		this.components = new System.ComponentModel.Container();
		this.timer1 = new System.Windows.Forms.Timer(this.components);
		this.statusPanel1 = new StatusPanel();
		this.statusPanel2 = new StatusPanel();
		this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
		this.contextMenuStrip1.SuspendLayout();
		this.SuspendLayout();
		// 
		// timer1
		// 
		this.timer1.Enabled = true;
		this.timer1.Interval = 3000;
		this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
		// 
		// statusPanel1
		// 
		this.statusPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.statusPanel1.Name = "statusPanel1";
		this.statusPanel1.Size = new System.Drawing.Size(666, 16);
		// 
		// statusPanel2
		// 
		this.statusPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.statusPanel2.Name = "statusPanel2";
		this.statusPanel2.Size = new System.Drawing.Size(666, 16);
		// 
		// contextMenuStrip1
		// 
		this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItem1,
			this.toolStripMenuItem2});
		this.contextMenuStrip1.Name = "contextMenuStrip1";
		// 
		// toolStripMenuItem1
		// 
		this.toolStripMenuItem1.Name = "toolStripMenuItem1";
		this.toolStripMenuItem1.Text = "切换大小";
		this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
		// 
		// toolStripMenuItem2
		// 
		this.toolStripMenuItem2.Checked = true;
		this.toolStripMenuItem2.Name = "toolStripMenuItem2";
		this.toolStripMenuItem2.Text = "总在最前";
		this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
		// 
		// PlayerForm
		// 
		this.BackColor = System.Drawing.Color.Black;
		this.ClientSize = new System.Drawing.Size(666, 406);
		this.ContextMenuStrip = this.contextMenuStrip1;
		this.Controls.Add(this.statusPanel1);
		this.Controls.Add(this.statusPanel2);
		this.ForeColor = System.Drawing.Color.White;
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		this.Name = "PlayerForm";
		this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
		this.TopMost = true;
		this.contextMenuStrip1.ResumeLayout(false);
		this.ResumeLayout(false);
	}
}
