/*
 * Drives a USB encoder firmware upgrade: the form registers its handle for USB device
 * notifications, counts matching devices on one background worker, and enables Browse and Upgrade
 * only while that count is above zero. Upgrade runs a second worker that passes the VID, PID,
 * device index and chosen file to the BSL calls as zero-terminated byte strings: open, mass erase,
 * program, close. Status text returns through ReportProgress. Device messages that arrive while a
 * worker is busy set scanDeviceAgain, and a finishing worker then starts the rescan.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace dalleno
{
	public partial class firmware_upgrade : Form
	{
		/// <summary>
		/// After a successful upgrade these are packed into the settings array in the order
		/// keypadType, ledBrightness, ledColour, buzzer, buzzerPeriod.
		/// </summary>
		public int ledBrightness;
		public int ledColour;
		public int buzzer;
		public int buzzerPeriod;
		public int keypadType;
		public int options;
		/// <summary>
		/// Static, so one 32-byte key table is shared by all instances and sent to WriteSettings
		/// unchanged.
		/// </summary>
		public static byte[] keyCodeArray = new byte[32];
		/// <summary>
		/// 0 is reported as the 450 and any other value as the 450i.
		/// </summary>
		protected static int selectedProduct;
		protected static string myVID;
		protected static string myPID;
		private ProgressBar progressBar;
		protected static string myDeviceIndex = "0";
		protected static uint startProgramTime;
		protected static uint stopProgramTime;
		private Label label2;
		private Label vidLbl;
		private Label label4;
		private Label pidLbl;
		private Label labelNumOfDevices;
		private Label label3;
		protected static uint totalProgramTime;
		protected static uint numberOfUSBDevicesConnected = 0;
		/// <summary>
		/// Set when a device message arrives while a worker is busy, so the scan reruns afterwards
		/// instead of being dropped.
		/// </summary>
		protected static bool scanDeviceAgain = false;
		private GroupBox groupBox1;
		private Label label1;
		private Button btnBrowse;
		private TextBox filenameTextBox;
		private Button btnClose;
		private Button btnUpgrade;
		private TextBox statusBox;
		private OpenFileDialog openFileDialogBrowse;
		private BackgroundWorker backgroundWorker1;
		private BackgroundWorker backgroundWorkerCheckDevice;
		private IContainer components;
		/// <summary>
		/// Order matters: the labels and workers must exist before the next two calls use them.
		/// </summary>
		public firmware_upgrade()
		{
			this.InitializeComponent();
			this.InitializeVidPidFirmware();
			this.InitializeBackgroundWorker();
		}

		/// <summary>
		/// Writes str.Length bytes, keeping the low 8 bits of each char; the caller's zero-filled
		/// buffer is one byte longer, so its last byte ends the string.
		/// </summary>
		private unsafe void StringToChar(string str, byte* character)
		{
			for (int num = 0; num < str.Length; num++)
			{
				((sbyte*)character)[num] = unchecked((sbyte)str[num]);
			}
		}

		private unsafe byte RegisterUSBDevice(HWND__* hWnd)
		{
			return Module1.BSL_RegisterUSBDeviceNotification(hWnd);
		}

		private byte UnRegisterUSBDevice()
		{
			return Module1.BSL_UnRegisterUSBDeviceNotification();
		}

		/// <summary>
		/// Undoes the notification registration made in OnHandleCreated.
		/// </summary>
		private void ReleaseResources()
		{
			this.UnRegisterUSBDevice();
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}

		/// <summary>
		/// Browse and Upgrade start disabled; only a scan that finds a device enables them.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new GroupBox();
			this.label3 = new Label();
			this.label1 = new Label();
			this.btnBrowse = new Button();
			this.filenameTextBox = new TextBox();
			this.btnClose = new Button();
			this.btnUpgrade = new Button();
			this.statusBox = new TextBox();
			this.openFileDialogBrowse = new OpenFileDialog();
			this.backgroundWorker1 = new BackgroundWorker();
			this.backgroundWorkerCheckDevice = new BackgroundWorker();
			this.progressBar = new ProgressBar();
			this.label2 = new Label();
			this.vidLbl = new Label();
			this.label4 = new Label();
			this.pidLbl = new Label();
			this.labelNumOfDevices = new Label();
			this.groupBox1.SuspendLayout();
			base.SuspendLayout();
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.btnBrowse);
			this.groupBox1.Controls.Add(this.filenameTextBox);
			this.groupBox1.Location = new System.Drawing.Point(13, 22);
			this.groupBox1.Margin = new Padding(4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new Padding(4);
			this.groupBox1.Size = new System.Drawing.Size(378, 156);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Select which firmware to download";
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(16, 100);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(110, 17);
			this.label3.TabIndex = 6;
			this.label3.Text = "File to download";
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(19, 47);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(108, 17);
			this.label1.TabIndex = 5;
			this.label1.Text = "Select Firmware";
			this.btnBrowse.Enabled = false;
			this.btnBrowse.Location = new System.Drawing.Point(253, 41);
			this.btnBrowse.Margin = new Padding(4);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(100, 28);
			this.btnBrowse.TabIndex = 4;
			this.btnBrowse.Text = "&Browse";
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
			this.filenameTextBox.Location = new System.Drawing.Point(8, 112);
			this.filenameTextBox.Margin = new Padding(4);
			this.filenameTextBox.Name = "filenameTextBox";
			this.filenameTextBox.ReadOnly = true;
			this.filenameTextBox.Size = new System.Drawing.Size(345, 22);
			this.filenameTextBox.TabIndex = 3;
			this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 19.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnClose.Location = new System.Drawing.Point(408, 293);
			this.btnClose.Margin = new Padding(4);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(201, 60);
			this.btnClose.TabIndex = 3;
			this.btnClose.Text = "&Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.MouseClick += new MouseEventHandler(this.btnClose_MouseClick);
			this.btnUpgrade.Enabled = false;
			this.btnUpgrade.Font = new System.Drawing.Font("Microsoft Sans Serif", 19.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnUpgrade.Location = new System.Drawing.Point(408, 36);
			this.btnUpgrade.Margin = new Padding(4);
			this.btnUpgrade.Name = "btnUpgrade";
			this.btnUpgrade.Size = new System.Drawing.Size(201, 68);
			this.btnUpgrade.TabIndex = 4;
			this.btnUpgrade.Text = "Upgrade Firmware";
			this.btnUpgrade.UseVisualStyleBackColor = true;
			this.btnUpgrade.MouseClick += new MouseEventHandler(this.btnUpgrade_MouseClick);
			this.statusBox.BackColor = System.Drawing.SystemColors.Window;
			this.statusBox.Location = new System.Drawing.Point(13, 219);
			this.statusBox.Margin = new Padding(4);
			this.statusBox.Multiline = true;
			this.statusBox.Name = "statusBox";
			this.statusBox.ReadOnly = true;
			this.statusBox.ScrollBars = ScrollBars.Vertical;
			this.statusBox.Size = new System.Drawing.Size(378, 117);
			this.statusBox.TabIndex = 10;
			this.openFileDialogBrowse.FileName = "openFileDialogBrowse";
			this.openFileDialogBrowse.Filter = "(*.txt)|*.txt|All files (*.*)|*.*";
			this.backgroundWorker1.WorkerReportsProgress = true;
			this.progressBar.Location = new System.Drawing.Point(13, 183);
			this.progressBar.Margin = new Padding(4);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(596, 28);
			this.progressBar.Step = 5;
			this.progressBar.Style = ProgressBarStyle.Continuous;
			this.progressBar.TabIndex = 12;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(18, 352);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(30, 17);
			this.label2.TabIndex = 13;
			this.label2.Text = "VID";
			this.vidLbl.AutoSize = true;
			this.vidLbl.Location = new System.Drawing.Point(54, 352);
			this.vidLbl.Name = "vidLbl";
			this.vidLbl.Size = new System.Drawing.Size(0, 17);
			this.vidLbl.TabIndex = 14;
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(148, 352);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(30, 17);
			this.label4.TabIndex = 15;
			this.label4.Text = "PID";
			this.pidLbl.AutoSize = true;
			this.pidLbl.Location = new System.Drawing.Point(200, 352);
			this.pidLbl.Name = "pidLbl";
			this.pidLbl.Size = new System.Drawing.Size(40, 17);
			this.pidLbl.TabIndex = 16;
			this.pidLbl.Text = "        ";
			this.labelNumOfDevices.AutoSize = true;
			this.labelNumOfDevices.Location = new System.Drawing.Point(405, 237);
			this.labelNumOfDevices.Margin = new Padding(4, 0, 4, 0);
			this.labelNumOfDevices.Name = "labelNumOfDevices";
			this.labelNumOfDevices.Size = new System.Drawing.Size(145, 17);
			this.labelNumOfDevices.TabIndex = 17;
			this.labelNumOfDevices.Text = "Searching for devices";
			base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(664, 387);
			base.Controls.Add(this.labelNumOfDevices);
			base.Controls.Add(this.pidLbl);
			base.Controls.Add(this.label4);
			base.Controls.Add(this.vidLbl);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.progressBar);
			base.Controls.Add(this.statusBox);
			base.Controls.Add(this.btnUpgrade);
			base.Controls.Add(this.btnClose);
			base.Controls.Add(this.groupBox1);
			this.MaximumSize = new System.Drawing.Size(682, 432);
			this.MinimumSize = new System.Drawing.Size(682, 432);
			base.Name = "firmware_upgrade";
			this.ShowIcon = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Ixberix USB Encoder Firmware Upgrade";
			base.Load += new EventHandler(this.firmware_upgrade_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// The strings come from the Firmware type's resources, not this form's; the padded text is
		/// shown, parsed by the scan and sent by the upgrade.
		/// </summary>
		private void InitializeVidPidFirmware()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Firmware));
			firmware_upgrade.myVID = resources.GetString("VID");
			firmware_upgrade.myVID = this.padHexStringValue(firmware_upgrade.myVID);
			this.vidLbl.Text = firmware_upgrade.myVID;
			firmware_upgrade.myPID = resources.GetString("PID");
			firmware_upgrade.myPID = this.padHexStringValue(firmware_upgrade.myPID);
			this.pidLbl.Text = firmware_upgrade.myPID;
		}

		/// <summary>
		/// Zero-pads the digits after a two-character prefix to four: "0x1" gives "0x0001" and
		/// "0x1F" gives "0x001F"; six or more characters stay unchanged.
		/// </summary>
		private string padHexStringValue(string hexString)
		{
			if (hexString.Length < 4)
			{
				hexString = hexString.Insert(2, "000");
			}
			else
			{
				if (hexString.Length < 5)
				{
					hexString = hexString.Insert(2, "00");
				}
				else
				{
					if (hexString.Length < 6)
					{
						hexString = hexString.Insert(2, "0");
					}
				}
			}
			return hexString;
		}

		/// <summary>
		/// ReportProgress on backgroundWorker1 throws unless InitializeComponent set
		/// WorkerReportsProgress; the check worker only returns a result.
		/// </summary>
		private void InitializeBackgroundWorker()
		{
			this.backgroundWorker1.ProgressChanged += new ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
			this.backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
			this.backgroundWorker1.DoWork += new DoWorkEventHandler(this.backgroundWorker1_DoWork);
			this.backgroundWorkerCheckDevice.DoWork += new DoWorkEventHandler(this.backgroundWorkerCheckDevice_DoWork);
			this.backgroundWorkerCheckDevice.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorkerCheckDevice_RunWorkerCompleted);
		}

		public void selectProduct(int product)
		{
			firmware_upgrade.selectedProduct = product;
		}

		/// <summary>
		/// Runs on the UI thread; a failed step reports 0 and empties the bar, and an empty message
		/// leaves the box alone.
		/// </summary>
		private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			this.progressBar.Value = e.ProgressPercentage;
			if (e.UserState.ToString() != "")
			{
				this.statusBox.AppendText(e.UserState.ToString());
			}
		}

		/// <summary>
		/// The prefix is stripped and the rest parsed as hex; a parse error lands in e.Error, so
		/// the completed handler changes nothing.
		/// </summary>
		private void backgroundWorkerCheckDevice_DoWork(object sender, DoWorkEventArgs e)
		{
			e.Result = Module1.BSL_NumOfUSBDevices(Convert.ToUInt16(firmware_upgrade.myVID.Replace("0x", ""), 16), Convert.ToUInt16(firmware_upgrade.myPID.Replace("0x", ""), 16));
		}

		/// <summary>
		/// An empty file name gives a message and a false result without touching the device.
		/// </summary>
		private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker backgroundWorker = sender as BackgroundWorker;
			if (!this.filenameTextBox.Text.Equals(""))
			{
				this.CustomSelectedFirmware(this.filenameTextBox.Text, backgroundWorker, e);
			}
			else
			{
				backgroundWorker.ReportProgress(0, "No file specified\r\n");
				e.Result = false;
			}
		}

		/// <summary>
		/// A count of 1 gives "Found 1 device" and 3 gives "Found 3 devices"; 0 disables both
		/// buttons.
		/// </summary>
		private void backgroundWorkerCheckDevice_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error == null && !e.Cancelled)
			{
				firmware_upgrade.numberOfUSBDevicesConnected = (uint)e.Result;
				string text = null;
				if (firmware_upgrade.numberOfUSBDevicesConnected > 0u)
				{
					text = "Found " + firmware_upgrade.numberOfUSBDevicesConnected + " device";
					if (firmware_upgrade.numberOfUSBDevicesConnected > 1u)
					{
						text = "Found " + firmware_upgrade.numberOfUSBDevicesConnected + " devices";
					}
					this.btnUpgrade.Enabled = true;
					this.btnBrowse.Enabled = true;
				}
				else
				{
					if (firmware_upgrade.numberOfUSBDevicesConnected == 0u)
					{
						text = "No device connected";
						this.btnUpgrade.Enabled = false;
						this.btnBrowse.Enabled = false;
					}
				}
				this.labelNumOfDevices.Text = text;
			}
			// Runs even after a failed scan, because a device change arrived meanwhile.
			if (firmware_upgrade.scanDeviceAgain)
			{
				firmware_upgrade.scanDeviceAgain = false;
				this.backgroundWorkerCheckDevice.RunWorkerAsync();
			}
		}

		/// <summary>
		/// The button stays disabled until the worker completes, so the busy worker is not started
		/// twice.
		/// </summary>
		private void btnUpgrade_MouseClick(object sender, MouseEventArgs e)
		{
			this.btnUpgrade.Enabled = false;
			this.statusBox.Text = "Starting\r\n";
			this.backgroundWorker1.RunWorkerAsync();
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			if (this.openFileDialogBrowse.ShowDialog() == DialogResult.OK)
			{
				this.filenameTextBox.Text = this.openFileDialogBrowse.FileName;
			}
		}

		/// <summary>
		/// Opens the device through the BSL, erases it and programs the TI-TXT file, reporting each
		/// step; e.Result tells whether it worked and totalProgramTime how long it took, in ms.
		/// </summary>
		private unsafe void CustomSelectedFirmware(string fileName, BackgroundWorker worker, DoWorkEventArgs e)
		{
			bool programmed = false;
			firmware_upgrade.startProgramTime = (uint)Environment.TickCount;
			worker.ReportProgress(5, "Upgrading the " + (firmware_upgrade.selectedProduct == 0 ? "450" : "450i") + " USB Encoder\r\n");
			// fixed pins the four buffers for the native calls; each is one byte longer than its
			// string, leaving a zero at the end.
			fixed (byte* vid = new byte[firmware_upgrade.myVID.Length + 1], pid = new byte[firmware_upgrade.myPID.Length + 1], index = new byte[firmware_upgrade.myDeviceIndex.Length + 1], file = new byte[fileName.Length + 1])
			{
				this.StringToChar(firmware_upgrade.myVID, vid);
				this.StringToChar(firmware_upgrade.myPID, pid);
				this.StringToChar(firmware_upgrade.myDeviceIndex, index);
				this.StringToChar(fileName, file);
				if (Module1.BSL_OpenUSBDevice(vid, pid, index) != 0)
				{
					worker.ReportProgress(0, "Unable to open the device\r\n");
				}
				else
				{
					worker.ReportProgress(20, "Erasing the device\r\n");
					if (Module1.BSL_MassErase() != 0)
					{
						worker.ReportProgress(0, "Unable to erase the device\r\n");
					}
					else
					{
						worker.ReportProgress(40, "Programming " + fileName + "\r\n");
						programmed = Module1.BSL_ProgramTXTFile(file) == 0;
						worker.ReportProgress(programmed ? 90 : 0, programmed ? "Programmed\r\n" : "Unable to program the file\r\n");
					}
					// Reached after any successful open, whether erase and programming worked or
					// not.
					Module1.BSL_CloseUSBDevice();
				}
			}
			firmware_upgrade.stopProgramTime = (uint)Environment.TickCount;
			// Both ticks are cast to uint so the difference wraps: start 4294967290 and stop 10
			// give 16 ms.
			firmware_upgrade.totalProgramTime = firmware_upgrade.stopProgramTime - firmware_upgrade.startProgramTime;
			e.Result = programmed;
		}

		/// <summary>
		/// Programming leaves the encoder at its factory settings, so after a success the settings
		/// that Form1 handed over are written back to it and saved.
		/// </summary>
		private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Result is read only when Error is null, since reading it after an error throws.
			if (e.Error == null && (bool)e.Result)
			{
				this.progressBar.Value = this.progressBar.Maximum;
				this.statusBox.AppendText("Firmware upgrade successful, in " + firmware_upgrade.totalProgramTime + " ms\r\n");
				int[] settings = { this.keypadType, this.ledBrightness, this.ledColour, this.buzzer, this.buzzerPeriod };
				// Short-circuits: if the encoder won't open nothing is written, and a failed write
				// skips the save.
				bool restored = Module1.OpenEncoder() && Module1.WriteSettings(settings, firmware_upgrade.keyCodeArray) && Module1.SaveSettings();
				this.statusBox.AppendText(restored ? "Encoder settings restored\r\n" : "Unable to restore the encoder settings\r\n");
			}
			else
			{
				this.statusBox.AppendText("Firmware upgrade failed\r\n");
			}
			this.btnUpgrade.Enabled = true;
			// The scan may still be running; if so, its own completion picks up the flag.
			if (firmware_upgrade.scanDeviceAgain && !this.backgroundWorkerCheckDevice.IsBusy)
			{
				firmware_upgrade.scanDeviceAgain = false;
				this.backgroundWorkerCheckDevice.RunWorkerAsync();
			}
		}

		private void btnClose_MouseClick(object sender, MouseEventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Only a successful registration starts the first scan; otherwise both buttons stay
		/// disabled.
		/// </summary>
		protected override unsafe void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			if (this.RegisterUSBDevice((HWND__*)this.Handle.ToPointer()) == 0)
			{
				this.backgroundWorkerCheckDevice.RunWorkerAsync();
			}
			else
			{
				this.labelNumOfDevices.Text = "ERROR: Unable to register device";
			}
		}

		protected override void WndProc(ref Message m)
		{
			this.ParseMessages(ref m);
			base.WndProc(ref m);
		}

		private void ParseMessages(ref Message m)
		{
			// Only message 537 with WParam 32768 or 32772 is acted on; each starts a scan now, or
			// flags one if either worker is busy.
			if (m.Msg == 537)
			{
				int num = m.WParam.ToInt32();
				if (num != 32768)
				{
					if (num == 32772)
					{
						if (!this.backgroundWorker1.IsBusy && !this.backgroundWorkerCheckDevice.IsBusy)
						{
							this.backgroundWorkerCheckDevice.RunWorkerAsync();
						}
						else
						{
							firmware_upgrade.scanDeviceAgain = true;
						}
					}
				}
				else
				{
					if (!this.backgroundWorker1.IsBusy && !this.backgroundWorkerCheckDevice.IsBusy)
					{
						this.backgroundWorkerCheckDevice.RunWorkerAsync();
					}
					else
					{
						firmware_upgrade.scanDeviceAgain = true;
					}
				}
			}
		}

		private void firmware_upgrade_Load(object sender, EventArgs e)
		{
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			try
			{
				if (disposing)
				{
					this.ReleaseResources();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
	}
}
