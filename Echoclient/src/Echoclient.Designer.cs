public partial class Echoclient
{
	private void InitializeComponent()
	{
		this.t1 = new System.Windows.Forms.TextBox();
		this.b1 = new System.Windows.Forms.Button();
		this.ta = new System.Windows.Forms.TextBox();
		this.SuspendLayout();
		// 
		// t1
		// 
		this.t1.Location = new System.Drawing.Point(12, 12);
		this.t1.Name = "t1";
		this.t1.Size = new System.Drawing.Size(200, 20);
		this.t1.TabIndex = 0;
		// 
		// b1
		// 
		this.b1.Location = new System.Drawing.Point(218, 10);
		this.b1.Name = "b1";
		this.b1.Size = new System.Drawing.Size(75, 23);
		this.b1.TabIndex = 1;
		this.b1.Text = "Send";
		this.b1.Click += new System.EventHandler(this.b1_Click);
		// 
		// ta
		// 
		this.ta.Location = new System.Drawing.Point(12, 40);
		this.ta.Name = "ta";
		this.ta.ReadOnly = true;
		this.ta.Size = new System.Drawing.Size(281, 20);
		this.ta.TabIndex = 2;
		// 
		// Echoclient
		// 
		this.ClientSize = new System.Drawing.Size(305, 72);
		this.Controls.Add(this.ta);
		this.Controls.Add(this.b1);
		this.Controls.Add(this.t1);
		this.Name = "Echoclient";
		this.Text = "Echo Client";
		this.Closing += new System.ComponentModel.CancelEventHandler(this.form1_closing);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
