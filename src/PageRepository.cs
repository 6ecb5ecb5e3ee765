/*
 * The channel list window beside the main window: it lists the channels of AQData.xml; picking
 * one names the recording after its title, and the two buttons play its stream address full-size
 * or in the small preview.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;


public sealed class PageRepository : System.Windows.Forms.Form {
	
	private System.Windows.Forms.ListBox listBox1;
	
	private System.Windows.Forms.Button button1;
	
	private System.Windows.Forms.Button button2;
	
	private MainForm2 mainForm;
	
	private List<MainForm2.RecordEntry> channels = new List<MainForm2.RecordEntry>();
	
	public PageRepository(MainForm2 mainForm) {
		this.InitializeComponent();
		this.mainForm = mainForm;
		base.ShowInTaskbar = false;
		
		XmlFetcher xmlutility = new XmlFetcher();
		xmlutility.SetSource(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "AQData.xml"));
		xmlutility.Load();
		foreach (XmlNode node in xmlutility.GetElementsByTagName("EPGData")[0].ChildNodes) {
			MainForm2.RecordEntry channel = new MainForm2.RecordEntry();
			channel.Title = node.ChildNodes[0].InnerText;
			channel.Detail = node.ChildNodes[3].InnerText;
			this.channels.Add(channel);
			this.listBox1.Items.Add(channel.Title);
		}
	}
	
	private void listBox1_SelectedIndexChanged(object sender, System.EventArgs e) {
		if (this.listBox1.SelectedIndex >= 0) {
			this.mainForm.RecordName = this.channels[this.listBox1.SelectedIndex].Title;
		}
	}
	
	private void button1_Click(object sender, System.EventArgs e) {
		if (this.listBox1.SelectedIndex >= 0) {
			this.mainForm.StartPlayback(this.channels[this.listBox1.SelectedIndex].Detail);
		}
	}
	
	private void button2_Click(object sender, System.EventArgs e) {
		if (this.listBox1.SelectedIndex >= 0) {
			this.mainForm.OpenPanel(this.channels[this.listBox1.SelectedIndex].Detail);
		}
	}
	
	private void InitializeComponent() {
		this.listBox1 = new System.Windows.Forms.ListBox();
		this.button1 = new System.Windows.Forms.Button();
		this.button2 = new System.Windows.Forms.Button();
		this.SuspendLayout();
		this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.listBox1.IntegralHeight = false;
		this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
		this.button1.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.button1.Text = "全屏播放";
		this.button1.Click += new System.EventHandler(this.button1_Click);
		this.button2.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.button2.Text = "预览";
		this.button2.Click += new System.EventHandler(this.button2_Click);
		this.ClientSize = new System.Drawing.Size(200, 500);
		this.Controls.Add(this.listBox1);
		this.Controls.Add(this.button2);
		this.Controls.Add(this.button1);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
		this.Text = "节目列表";
		this.ResumeLayout(false);
	}
}
