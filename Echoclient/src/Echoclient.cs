/*
 * Sends each line typed into the textbox over a TCP connection to port 8100 on the local machine
 * and shows the single line the server sends back. The connection and one shared stream, with a
 * reader and a writer on it, are opened once when the form is built and are reused for every click
 * until the closing handler closes them.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;
using System.IO;

public partial class Echoclient : System.Windows.Forms.Form
{
	private System.Windows.Forms.Button b1;
	private System.Windows.Forms.TextBox t1;      
	private System.Windows.Forms.TextBox ta;
	
	TcpClient myclient;
	NetworkStream networkStream;
	StreamReader streamReader;
	StreamWriter streamWriter;
	public Echoclient()
	{    
		InitializeComponent();
		// The connection opens in the constructor, so if no server is listening the constructor
		// throws before the form appears.
		myclient=new TcpClient("localhost",8100);
		networkStream=myclient.GetStream();
		streamReader=new StreamReader(networkStream);
		streamWriter=new StreamWriter(networkStream);
	}

	// The main entry point for the application.
	public static void Main() 
	{
		Echoclient form = new Echoclient();
		form.FormBorderStyle=FormBorderStyle.FixedSingle;
		Application.Run(form);
	}
	
	private void b1_Click(object sender, System.EventArgs e)
	{
		ta.Text="";
		if(t1.Text=="")
		{
			MessageBox.Show("Please enter something in the textbox");
			t1.Focus();
		}
		else
		{
			try
			{
				streamWriter.WriteLine(t1.Text);
				Console.WriteLine("Sending Message");
				// Flushing pushes the line out of the writer's buffer; without it the blocking
				// read below could wait for a reply to a message never sent.
				streamWriter.Flush();
				
				
				// ReadLine blocks the UI thread until a whole line arrives, and returns null if
				// the server closes the stream.
				string line=streamReader.ReadLine(); 
				Console.WriteLine("Reading Message");
				Console.WriteLine(line);
				
				ta.Text=line;
			}
			catch(Exception se)
			{
				// Failures are only written to the console, so the reply box stays empty after
				// being cleared above.
				Console.WriteLine("Exception reading from Server:" + se.ToString());
			}
		}
	}
	public void form1_closing(System.Object o,System.ComponentModel.CancelEventArgs ec)
	{
		streamReader.Close();
		streamWriter.Close();
		networkStream.Close();
	}
}
