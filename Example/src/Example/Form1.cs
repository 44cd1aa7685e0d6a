/*
 * Windows Forms front end for a serial port ActiveX control held in axSPortAx1. On load it lists
 * the control's ports and selects default settings, and each settings combo's SelectedIndexChanged
 * handler copies its choice into a property on the control. The Open button toggles the port, and
 * on opening it also builds a comma-separated settings string from the combo texts and passes it
 * to InitString. Keys typed in the terminal box are written to the port as single bytes. Received
 * data is appended to the terminal, and control events are logged with a time stamp in ListLog
 * unless logging is disabled.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Example
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox Logging;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox textTerminal;	
		private System.Windows.Forms.ComboBox ComboBaudrate;
		private System.Windows.Forms.ComboBox ComboDatabits;
		private System.Windows.Forms.ComboBox ComboParity;
		private System.Windows.Forms.ComboBox ComboStopbits;
		private System.Windows.Forms.ListBox ListLog;
		private System.Windows.Forms.Button btnOpen;
		/// <summary>
		/// Every port operation and every incoming event goes through this control; its nine event
		/// handlers are wired at the end of InitializeComponent.
		/// </summary>
		private AxSPortLib.AxSPortAx axSPortAx1;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ComboBox ComboFC;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.ComboBox ComboPort;
		/// <summary>
		/// When ticked, this suppresses every ListLog entry, because each handler checks it before
		/// adding a line.
		/// </summary>
		private System.Windows.Forms.CheckBox checkLog;
		/// <summary>
		/// When ticked, this only stops received text from being appended; typed bytes are still
		/// sent.
		/// </summary>
		private System.Windows.Forms.CheckBox checkTerminal;
		private System.Windows.Forms.MainMenu mainMenu1;

		/// <summary>
		/// InitializeComponent never assigns this, so the null check in Dispose skips it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.ComboPort = new System.Windows.Forms.ComboBox();
			this.ComboFC = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.btnOpen = new System.Windows.Forms.Button();
			this.ComboBaudrate = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.ComboParity = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.ComboStopbits = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.ComboDatabits = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.Logging = new System.Windows.Forms.GroupBox();
			this.checkTerminal = new System.Windows.Forms.CheckBox();
			this.checkLog = new System.Windows.Forms.CheckBox();
			this.textTerminal = new System.Windows.Forms.TextBox();
			this.ListLog = new System.Windows.Forms.ListBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.axSPortAx1 = new AxSPortLib.AxSPortAx();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.groupBox1.SuspendLayout();
			this.Logging.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.axSPortAx1)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.ComboPort);
			this.groupBox1.Controls.Add(this.ComboFC);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.btnOpen);
			this.groupBox1.Controls.Add(this.ComboBaudrate);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.ComboParity);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.ComboStopbits);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.ComboDatabits);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(8, 102);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(584, 80);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Options";
			this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
			// 
			// ComboPort
			// 
			this.ComboPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboPort.Location = new System.Drawing.Point(58, 16);
			this.ComboPort.Name = "ComboPort";
			this.ComboPort.Size = new System.Drawing.Size(96, 21);
			this.ComboPort.TabIndex = 1;
			// 
			// ComboFC
			// 
			this.ComboFC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboFC.Items.AddRange(new object[] {
														 "Xon\\Xoff",
														 "Hardware",
														 "None"});
			this.ComboFC.Location = new System.Drawing.Point(394, 48);
			this.ComboFC.Name = "ComboFC";
			this.ComboFC.Size = new System.Drawing.Size(96, 21);
			this.ComboFC.TabIndex = 12;
			this.ComboFC.SelectedIndexChanged += new System.EventHandler(this.ComboFC_SelectedIndexChanged);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(323, 50);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(80, 16);
			this.label8.TabIndex = 11;
			this.label8.Text = "Flow control :";
			// 
			// btnOpen
			// 
			this.btnOpen.Location = new System.Drawing.Point(501, 15);
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Size = new System.Drawing.Size(73, 54);
			this.btnOpen.TabIndex = 10;
			this.btnOpen.Text = "Open";
			this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
			// 
			// ComboBaudrate
			// 
			this.ComboBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBaudrate.Items.AddRange(new object[] {
															   "110",
															   "300",
															   "600",
															   "1200",
															   "2400",
															   "4800",
															   "9600",
															   "14400",
															   "19200",
															   "38400",
															   "56000",
															   "57600",
															   "115200",
															   "128000",
															   "256000"});
			this.ComboBaudrate.Location = new System.Drawing.Point(223, 16);
			this.ComboBaudrate.Name = "ComboBaudrate";
			this.ComboBaudrate.Size = new System.Drawing.Size(96, 21);
			this.ComboBaudrate.TabIndex = 9;
			this.ComboBaudrate.SelectedIndexChanged += new System.EventHandler(this.ComboBaudrate_SelectedIndexChanged);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(167, 21);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(72, 16);
			this.label5.TabIndex = 8;
			this.label5.Text = "Baudrate:";
			// 
			// ComboParity
			// 
			this.ComboParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboParity.Items.AddRange(new object[] {
															 "No parity",
															 "Odd",
															 "Even",
															 "Mark",
															 "Space"});
			this.ComboParity.Location = new System.Drawing.Point(394, 16);
			this.ComboParity.Name = "ComboParity";
			this.ComboParity.Size = new System.Drawing.Size(96, 21);
			this.ComboParity.TabIndex = 7;
			this.ComboParity.SelectedIndexChanged += new System.EventHandler(this.ComboParity_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(354, 20);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(48, 16);
			this.label4.TabIndex = 6;
			this.label4.Text = "Parity:";
			this.label4.Click += new System.EventHandler(this.label4_Click);
			// 
			// ComboStopbits
			// 
			this.ComboStopbits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboStopbits.Items.AddRange(new object[] {
															   "1 stop",
															   "1,5 stop",
															   "2 stop"});
			this.ComboStopbits.Location = new System.Drawing.Point(222, 48);
			this.ComboStopbits.Name = "ComboStopbits";
			this.ComboStopbits.Size = new System.Drawing.Size(96, 21);
			this.ComboStopbits.TabIndex = 5;
			this.ComboStopbits.SelectedIndexChanged += new System.EventHandler(this.ComboStopbits_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(167, 51);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 16);
			this.label3.TabIndex = 4;
			this.label3.Text = "StopBits:";
			// 
			// ComboDatabits
			// 
			this.ComboDatabits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboDatabits.Items.AddRange(new object[] {
															   "5",
															   "6",
															   "7",
															   "8"});
			this.ComboDatabits.Location = new System.Drawing.Point(58, 48);
			this.ComboDatabits.Name = "ComboDatabits";
			this.ComboDatabits.Size = new System.Drawing.Size(96, 21);
			this.ComboDatabits.TabIndex = 3;
			this.ComboDatabits.SelectedIndexChanged += new System.EventHandler(this.ComboDatabits_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(9, 51);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "Databits:";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(27, 21);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Port:";
			// 
			// Logging
			// 
			this.Logging.Controls.Add(this.checkTerminal);
			this.Logging.Controls.Add(this.checkLog);
			this.Logging.Controls.Add(this.textTerminal);
			this.Logging.Controls.Add(this.ListLog);
			this.Logging.Location = new System.Drawing.Point(8, 188);
			this.Logging.Name = "Logging";
			this.Logging.Size = new System.Drawing.Size(584, 202);
			this.Logging.TabIndex = 1;
			this.Logging.TabStop = false;
			this.Logging.Text = "Logging";
			// 
			// checkTerminal
			// 
			this.checkTerminal.Location = new System.Drawing.Point(296, 176);
			this.checkTerminal.Name = "checkTerminal";
			this.checkTerminal.Size = new System.Drawing.Size(240, 24);
			this.checkTerminal.TabIndex = 6;
			this.checkTerminal.Text = "Disable echoing incoming data in terminal";
			// 
			// checkLog
			// 
			this.checkLog.Location = new System.Drawing.Point(8, 176);
			this.checkLog.Name = "checkLog";
			this.checkLog.TabIndex = 5;
			this.checkLog.Text = "Disable log";
			// 
			// textTerminal
			// 
			this.textTerminal.Enabled = false;
			this.textTerminal.Location = new System.Drawing.Point(296, 16);
			this.textTerminal.Multiline = true;
			this.textTerminal.Name = "textTerminal";
			this.textTerminal.Size = new System.Drawing.Size(280, 160);
			this.textTerminal.TabIndex = 2;
			this.textTerminal.Text = "";
			this.textTerminal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textTerminal_KeyPress);
			// 
			// ListLog
			// 
			this.ListLog.Location = new System.Drawing.Point(8, 16);
			this.ListLog.Name = "ListLog";
			this.ListLog.Size = new System.Drawing.Size(280, 160);
			this.ListLog.TabIndex = 1;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(596, 96);
			this.pictureBox1.TabIndex = 2;
			this.pictureBox1.TabStop = false;
			// 
			// axSPortAx1
			// 
			this.axSPortAx1.Enabled = true;
			this.axSPortAx1.Location = new System.Drawing.Point(328, 392);
			this.axSPortAx1.Name = "axSPortAx1";
			this.axSPortAx1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axSPortAx1.OcxState")));
			this.axSPortAx1.Size = new System.Drawing.Size(32, 32);
			this.axSPortAx1.TabIndex = 3;
			this.axSPortAx1.OnBreak += new System.EventHandler(this.axSPortAx1_OnBreak);
			this.axSPortAx1.OnCTS += new AxSPortLib._ISPortAxEvents_OnCTSEventHandler(this.axSPortAx1_OnCTS);
			this.axSPortAx1.OnRxFlag += new System.EventHandler(this.axSPortAx1_OnRxFlag);
			this.axSPortAx1.OnDCD += new AxSPortLib._ISPortAxEvents_OnDCDEventHandler(this.axSPortAx1_OnDCD);
			this.axSPortAx1.OnRing += new AxSPortLib._ISPortAxEvents_OnRingEventHandler(this.axSPortAx1_OnRing);
			this.axSPortAx1.OnCommError += new AxSPortLib._ISPortAxEvents_OnCommErrorEventHandler(this.axSPortAx1_OnCommError);
			this.axSPortAx1.OnDSR += new AxSPortLib._ISPortAxEvents_OnDSREventHandler(this.axSPortAx1_OnDSR);
			this.axSPortAx1.OnRxChar += new AxSPortLib._ISPortAxEvents_OnRxCharEventHandler(this.axSPortAx1_OnRxChar);
			this.axSPortAx1.OnTxEmpty += new System.EventHandler(this.axSPortAx1_OnTxEmpty);
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(596, 406);
			this.Controls.Add(this.axSPortAx1);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.Logging);
			this.Controls.Add(this.groupBox1);
			this.MaximumSize = new System.Drawing.Size(604, 440);
			this.Menu = this.mainMenu1;
			this.MinimumSize = new System.Drawing.Size(604, 440);
			this.Name = "Form1";
			this.Text = "C# example";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.groupBox1.ResumeLayout(false);
			this.Logging.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.axSPortAx1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Run blocks until the form closes. STAThread is needed because the form hosts an
			// ActiveX control.
			Application.Run(new Form1());
		}

		private void groupBox1_Enter(object sender, System.EventArgs e)
		{
		
		}
			

		private void Form1_Load(object sender, System.EventArgs e)
		{
			//fill the combobox with using available port
			for (int i=0;i<axSPortAx1.CountPorts;i++)
			{
				// Port names are added in the control's own index order, so combo position i
				// matches port index i.
				ComboPort.Items.Add(axSPortAx1.GetPortName(i));
			}
			//select default configuration
			if(ComboPort.Items.Count>0)
			ComboPort.SelectedIndex=0;
			// Setting SelectedIndex raises SelectedIndexChanged, which pushes each default to the
			// port control. ComboPort has no handler.
			ComboBaudrate.SelectedIndex=0;
			// Through the Databits handler, index 2 becomes 2 + 5 = 7 data bits. Index 2 of
			// ComboFC on the next line selects "None".
			ComboDatabits.SelectedIndex=2;
			ComboFC.SelectedIndex=2;
			ComboParity.SelectedIndex=0;
			ComboStopbits.SelectedIndex=0;
		}

		private void btnOpen_Click(object sender, System.EventArgs e)
		{
			// The UI changes only when Close or Open returns true. On failure the button and
			// combos stay as they were.
			if(axSPortAx1.IsOpened)
			{
				if(axSPortAx1.Close())
				{
					ComboPort.Enabled=true;
					textTerminal.Enabled=false;
					btnOpen.Text="Open";
					if(checkLog.Checked==false) 
					ListLog.Items.Add(DateTime.Now.ToString("T") + " - close port " + ComboPort.Text);
				}
			}
			else if(axSPortAx1.Open(ComboPort.Text))
			{
				// The port combo is locked and typing is enabled only while the port is open.
				ComboPort.Enabled=false;
				textTerminal.Enabled=true;
				string aStr;
				// Example: 9600 baud, Even parity, 8 data bits, "2 stop" and Hardware flow control
				// give "9600,E,8,2,p".
				aStr=ComboBaudrate.Text;
				aStr=aStr + ",";
				// Only the first letter of the parity text goes into the string: N, O, E, M or S.
				// With the defaults the whole string reads "110,N,7,1".
				aStr=aStr + ComboParity.Text[0];
				aStr=aStr + ",";
				aStr=aStr + ComboDatabits.Text;
				aStr=aStr + ",";
				// The stop bits are written by index rather than copied from the text, so the "
				// stop" suffix never reaches the string.
				switch(ComboStopbits.SelectedIndex)
				{
					case 0:
						aStr=aStr + "1";
						break;
					case 1:
						// A dot is written here because the combo shows "1,5", and that comma
						// would clash with the separator.
						aStr=aStr + "1.5";
						break;
					case 2:
						aStr=aStr + "2";
						break;
				}
				// "None" (index 2) appends nothing, so the string ends after the stop bits.
				switch(ComboFC.SelectedIndex)
				{
					case 0:
						aStr=aStr + ",x";
						break;
					case 1:
						aStr=aStr + ",p";
						break;
				}
				// The settings are applied only after Open has succeeded, using what the combo
				// boxes show at that moment.
				axSPortAx1.InitString(aStr); //configuration
				// After the caption changes, the next click takes the IsOpened branch and closes
				// the port.
				btnOpen.Text="Close";
				if(checkLog.Checked==false)
				ListLog.Items.Add(DateTime.Now.ToString("T") + " - open port " + ComboPort.Text);
			}
		}

		private void textTerminal_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			Byte key;
			// Only single-byte characters can be sent. One above 255 is neither sent nor shown,
			// since Convert.ToByte would throw an OverflowException for it.
			if(e.KeyChar>255)
			{
				e.Handled=true;
				return;
			}
			// The character code becomes the byte value, for example 'A' (65) becomes 65.
			key=Convert.ToByte(e.KeyChar);
			// Write receives the single byte by reference, with a count of 1. e.Handled stays
			// false, so the typed character also appears in the text box itself.
			axSPortAx1.Write(ref key,1);
			if(checkLog.Checked==false)
			ListLog.Items.Add(DateTime.Now.ToString("T") + " - 1 - byte sent");
		}

		private void label4_Click(object sender, System.EventArgs e)
		{
			
		}

		private void ComboBaudrate_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Every item is a plain number, so the text parses directly, for example "9600"
			// becomes 9600.
			axSPortAx1.BaudRate=Convert.ToInt32(ComboBaudrate.Text);
		}

		private void ComboParity_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The index is passed on as the parity code, so the item order must stay fixed.
			axSPortAx1.Parity=Convert.ToByte(ComboParity.SelectedIndex);
		}

		private void ComboDatabits_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// This maps index 0..3 to 5..8 data bits and depends on the item order
			// "5","6","7","8".
			axSPortAx1.Databits=Convert.ToByte(ComboDatabits.SelectedIndex + 5);
		}

		private void ComboStopbits_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The index is passed on unchanged: 0 for "1 stop", 1 for "1,5 stop" and 2 for "2
			// stop". Reordering the items would change the value sent.
			axSPortAx1.StopBits=Convert.ToByte(ComboStopbits.SelectedIndex);
		}

		private void ComboFC_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Each entry sets HandShake and FlowReplace as a pair. Index 2 is "None".
			switch(ComboFC.SelectedIndex)
			{
				case 0:
					axSPortAx1.HandShake=1;
					axSPortAx1.FlowReplace=67;
					break;
				case 1:
					axSPortAx1.HandShake=3;
					axSPortAx1.FlowReplace=192;
					break;
				case 2:
					axSPortAx1.HandShake=26;
					axSPortAx1.FlowReplace=128;
					break;
			}
		}


		private void axSPortAx1_OnRxChar(object sender, AxSPortLib._ISPortAxEvents_OnRxCharEvent e)
		{
			if(checkLog.Checked==false)
			ListLog.Items.Add(DateTime.Now.ToString("T") + " - OnRxChar " + Convert.ToString(e.lCount));
			//read data to string
			Byte[] str;
			// The buffer is sized to the count the event reports, and Read fills it starting at
			// its first element.
			str=new Byte[e.lCount];
			// Read writes into the array through its first element and reports the count through
			// e.lCount.
			axSPortAx1.Read(out str[0],out e.lCount);
			// ASCII decoding turns any byte above 127 into '?', so only 7-bit text shows as sent.
			if(checkTerminal.Checked==false)
			textTerminal.AppendText(System.Text.Encoding.ASCII.GetString(str));
		}

		/// <summary>
		/// Events that carry no state data log only their name.
		/// </summary>
		private void axSPortAx1_OnBreak(object sender, System.EventArgs e)
		{
			if(checkLog.Checked==false)
			ListLog.Items.Add(DateTime.Now.ToString("T") + " - OnBreak ");
		}

		private void axSPortAx1_OnCommError(object sender, AxSPortLib._ISPortAxEvents_OnCommErrorEvent e)
		{
			if(checkLog.Checked==false)
			ListLog.Items.Add(DateTime.Now.ToString("T") + " - OnCommError ");
		}

		/// <summary>
		/// The line-state handlers (CTS, DCD, DSR, Ring) also log the signal state carried in their
		/// event arguments.
		/// </summary>
		private void axSPortAx1_OnCTS(object sender, AxSPortLib._ISPortAxEvents_OnCTSEvent e)
		{
			if(checkLog.Checked==false)
			ListLog.Items.Add(DateTime.Now.ToString("T") + " - OnCTS set " + e.bCts.ToString());
		}

		private void axSPortAx1_OnDCD(object sender, AxSPortLib._ISPortAxEvents_OnDCDEvent e)
		{
			if(checkLog.Checked==false)
			ListLog.Items.Add(DateTime.Now.ToString("T") + " - OnDCD set " + e.bDcd.ToString());
		}

		private void axSPortAx1_OnDSR(object sender, AxSPortLib._ISPortAxEvents_OnDSREvent e)
		{
			if(checkLog.Checked==false)
			ListLog.Items.Add(DateTime.Now.ToString("T") + " - OnDSR set " + e.bDsr.ToString());
		}

		private void axSPortAx1_OnRxFlag(object sender, System.EventArgs e)
		{
			if(checkLog.Checked==false)
			ListLog.Items.Add(DateTime.Now.ToString("T") + " - OnRxFlag");
		}

		private void axSPortAx1_OnTxEmpty(object sender, System.EventArgs e)
		{
			if(checkLog.Checked==false)
			ListLog.Items.Add(DateTime.Now.ToString("T") + " - OnTxEmpty");
		}

		private void axSPortAx1_OnRing(object sender, AxSPortLib._ISPortAxEvents_OnRingEvent e)
		{
			if(checkLog.Checked==false)
			ListLog.Items.Add(DateTime.Now.ToString("T") + " - OnRing set " + e.bRing.ToString());
		}
	
	}
}
