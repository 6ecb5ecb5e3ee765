/*
 * The exit dialog: on OK, QuitApp false minimizes the program to the tray, true quits it.
 */
using System.Drawing;
using System.Windows.Forms;


public sealed class SettingsForm : System.Windows.Forms.Form {
	
	private System.Windows.Forms.RadioButton radioButton1;
	
	private System.Windows.Forms.RadioButton radioButton2;
	
	private System.Windows.Forms.Button button1;
	
	private System.Windows.Forms.Button button2;
	
	private MainForm2 mainForm;
	
	public bool QuitApp {
		get { return this.radioButton2.Checked; }
	}
	
	public SettingsForm(MainForm2 mainForm) {
		this.InitializeComponent();
		this.mainForm = mainForm;
	}
	
	private void InitializeComponent() {
		this.radioButton1 = new System.Windows.Forms.RadioButton();
		this.radioButton2 = new System.Windows.Forms.RadioButton();
		this.button1 = new System.Windows.Forms.Button();
		this.button2 = new System.Windows.Forms.Button();
		this.SuspendLayout();
		this.radioButton1.Checked = true;
		this.radioButton1.Location = new System.Drawing.Point(20, 15);
		this.radioButton1.Size = new System.Drawing.Size(200, 24);
		this.radioButton1.Text = "最小化到托盘";
		this.radioButton2.Location = new System.Drawing.Point(20, 45);
		this.radioButton2.Size = new System.Drawing.Size(200, 24);
		this.radioButton2.Text = "退出软件";
		this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.button1.Location = new System.Drawing.Point(40, 85);
		this.button1.Size = new System.Drawing.Size(75, 25);
		this.button1.Text = "确定";
		this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.button2.Location = new System.Drawing.Point(130, 85);
		this.button2.Size = new System.Drawing.Size(75, 25);
		this.button2.Text = "取消";
		this.AcceptButton = this.button1;
		this.CancelButton = this.button2;
		this.ClientSize = new System.Drawing.Size(245, 125);
		this.Controls.Add(this.radioButton1);
		this.Controls.Add(this.radioButton2);
		this.Controls.Add(this.button1);
		this.Controls.Add(this.button2);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "退出软件";
		this.ResumeLayout(false);
	}
}
