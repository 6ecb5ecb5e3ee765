/*
 * Defines the registration window: designer-created labels, picture boxes, link labels and a
 * timer, plus an optional MainForm2 reference handed in by the caller. Both constructors build the
 * controls through InitializeComponent, and disposing releases the designer container before the
 * base form cleans up.
 */
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;


public sealed partial class RegistrationForm : System.Windows.Forms.Form {
	
	private System.Windows.Forms.Label label1;
	
	private System.Windows.Forms.Label label2;
	
	private System.Windows.Forms.PictureBox pictureBox1;
	
	private System.Windows.Forms.Button button1;
	
	private System.Windows.Forms.Label label3;
	
	private System.Windows.Forms.PictureBox pictureBox2;
	
	private System.Windows.Forms.PictureBox pictureBox3;
	
	private System.Windows.Forms.PictureBox pictureBox4;
	
	private System.Windows.Forms.PictureBox pictureBox5;
	
	private System.Windows.Forms.PictureBox pictureBox6;
	
	private System.Windows.Forms.PictureBox pictureBox7;
	
	private System.Windows.Forms.LinkLabel linkLabel1;
	
	private System.Windows.Forms.PictureBox pictureBox8;
	
	private System.Windows.Forms.PictureBox pictureBox9;
	
	private System.Windows.Forms.PictureBox pictureBox10;
	
	private System.Windows.Forms.Timer timer1;
	
	private System.Windows.Forms.PictureBox pictureBox11;
	
	private System.Windows.Forms.PictureBox pictureBox12;
	
	private System.Windows.Forms.PictureBox pictureBox13;
	
	private System.Windows.Forms.Label label4;
	
	private System.Windows.Forms.LinkLabel linkLabel2;

	private System.Windows.Forms.Label label5;
	
	private System.Windows.Forms.LinkLabel linkLabel3;
	
	private System.Windows.Forms.Label label6;
	
	private System.Windows.Forms.LinkLabel linkLabel4;
	
	/// <summary>
	/// Set only by the second constructor, so it stays null when the parameterless constructor is
	/// used and any code reading it must allow for that.
	/// </summary>
	private MainForm2 mainForm;
	
	private System.ComponentModel.IContainer components = null;
	
	private string stringValue = string.Empty;
	
	public RegistrationForm() {
		this.InitializeComponent();
	}
	
	public RegistrationForm(MainForm2 mainForm) {

		this.InitializeComponent();


		this.mainForm = mainForm;
	}
	
	protected override void Dispose(bool disposing) {
		if (disposing && this.components != null) {
			this.components.Dispose();
		}

		base.Dispose(disposing);
	}
}
