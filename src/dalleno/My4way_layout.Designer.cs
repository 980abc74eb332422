using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace dalleno
{
	public partial class My4way_layout : Form
	{

		public My4way_layout()
		{
			InitializeComponent();
		}
		public Button key1Btn;
		public Button key2Btn;
		public Button key3Btn;
		public Button key4Btn;
		private Label label1;
		private Button resetBtn;
		private Button applyBtn;
		private Button exitBtn;
		private ComboBox selectCodeCbox;
		private IContainer components;

		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}

		public Button modifierBtn1;
		public Button modifierBtn2;
		public Button modifierBtn3;
		public Button modifierBtn4;
		private ComboBox selectModifierCbox;

		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.key1Btn = new Button();
			this.key2Btn = new Button();
			this.key3Btn = new Button();
			this.key4Btn = new Button();
			
			
			this.label1 = new Label();
			this.resetBtn = new Button();
			this.applyBtn = new Button();
			this.exitBtn = new Button();
			this.selectCodeCbox = new ComboBox();
			this.modifierBtn1 = new Button();
			this.modifierBtn2 = new Button();
			this.modifierBtn3 = new Button();
			this.modifierBtn4 = new Button();
			this.selectModifierCbox = new ComboBox();
			this.SuspendLayout();
			//
			//key1Btn
			//
			this.key1Btn.BackColor = Color.Red;
			this.key1Btn.Font = new Font("Microsoft Sans Serif", 16.2f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.key1Btn.Location = new Point(92, 103);
			this.key1Btn.Name = "key1Btn";
			this.key1Btn.Size = new Size(147, 87);
			this.key1Btn.TabIndex = 0;
			this.key1Btn.Text = "Key 1";
			this.key1Btn.UseVisualStyleBackColor = false;
			this.key1Btn.Click += new EventHandler(this.key1Btn_Click);
			//
			//key2Btn
			//
			this.key2Btn.BackColor = Color.Red;
			this.key2Btn.Font = new Font("Microsoft Sans Serif", 16.2f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.key2Btn.Location = new Point(92, 232);
			this.key2Btn.Name = "key2Btn";
			this.key2Btn.Size = new Size(147, 87);
			this.key2Btn.TabIndex = 1;
			this.key2Btn.Text = "Key 2";
			this.key2Btn.UseVisualStyleBackColor = false;
			this.key2Btn.Click += new EventHandler(this.key2Btn_Click);
			//
			//key3Btn
			//
			this.key3Btn.BackColor = Color.Red;
			this.key3Btn.Font = new Font("Microsoft Sans Serif", 16.2f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.key3Btn.Location = new Point(92, 374);
			this.key3Btn.Name = "key3Btn";
			this.key3Btn.Size = new Size(147, 87);
			this.key3Btn.TabIndex = 2;
			this.key3Btn.Text = "Key 3";
			this.key3Btn.UseVisualStyleBackColor = false;
			this.key3Btn.Click += new EventHandler(this.key3Btn_Click);
			//
			//key4Btn
			//
			this.key4Btn.BackColor = Color.Red;
			this.key4Btn.Font = new Font("Microsoft Sans Serif", 16.2f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.key4Btn.Location = new Point(92, 505);
			this.key4Btn.Name = "key4Btn";
			this.key4Btn.Size = new Size(147, 87);
			this.key4Btn.TabIndex = 3;
			this.key4Btn.Text = "Key 4";
			this.key4Btn.UseVisualStyleBackColor = false;
			this.key4Btn.Click += new EventHandler(this.key4Btn_Click);
			//
			//label1
			//
			this.label1.AutoSize = true;
			this.label1.Font = new Font("Microsoft Sans Serif", 16.2f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new Point(37, 9);
			this.label1.Name = "label1";
			this.label1.Size = new Size(415, 64);
			this.label1.TabIndex = 4;
			this.label1.Text = "Customise 4 Way Code Table\r\n       (USB Codes in Hex)";
			this.label1.Click += new EventHandler(this.label1_Click);
			//
			//resetBtn
			//
			this.resetBtn.Font = new Font("Microsoft Sans Serif", 18.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.resetBtn.Location = new Point(323, 232);
			this.resetBtn.Name = "resetBtn";
			this.resetBtn.Size = new Size(160, 87);
			this.resetBtn.TabIndex = 5;
			this.resetBtn.Text = "Reset";
			this.resetBtn.UseVisualStyleBackColor = true;
			this.resetBtn.Click += new EventHandler(this.resetBtn_Click);
			//
			//applyBtn
			//
			this.applyBtn.Font = new Font("Microsoft Sans Serif", 18.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.applyBtn.Location = new Point(323, 374);
			this.applyBtn.Name = "applyBtn";
			this.applyBtn.Size = new Size(160, 87);
			this.applyBtn.TabIndex = 6;
			this.applyBtn.Text = "Apply";
			this.applyBtn.UseVisualStyleBackColor = true;
			this.applyBtn.Click += new EventHandler(this.applyBtn_Click);
			//
			//exitBtn
			//
			this.exitBtn.Font = new Font("Microsoft Sans Serif", 18.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.exitBtn.Location = new Point(323, 505);
			this.exitBtn.Name = "exitBtn";
			this.exitBtn.Size = new Size(160, 87);
			this.exitBtn.TabIndex = 8;
			this.exitBtn.Text = "Close";
			this.exitBtn.UseVisualStyleBackColor = true;
			this.exitBtn.Click += new EventHandler(this.exitBtn_Click);
			//
			//selectCodeCbox
			//
			this.selectCodeCbox.DropDownWidth = 230;
			this.selectCodeCbox.Font = new Font("Microsoft Sans Serif", 10.2f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.selectCodeCbox.FormattingEnabled = true;
			this.selectCodeCbox.Items.AddRange(new object[] {
				"0x00    Reserved",
				"0x01    ErrorRollOver",
				"0x02    POSTFail",
				"0x03    ErrorUndefined",
				"0x04    a",
				"0x05    b",
				"0x06    c",
				"0x07    d",
				"0x08    e",
				"0x09    f",
				"0x0A   g",
				"0x0B    h",
				"0x0C    i",
				"0x0D    j",
				"0x0E    k",
				"0x0F    l",
				"0x10   m",
				"0x11    n",
				"0x12    o",
				"0x13    p",
				"0x14    q",
				"0x15    r",
				"0x16    s",
				"0x17    t",
				"0x18    u",
				"0x19    v",
				"0x1A   w",
				"0x1B    x",
				"0x1C    y",
				"0x1D    z",
				"0x1E    1",
				"0x1F    2",
				"0x20    3",
				"0x21    4",
				"0x22    5",
				"0x23    6",
				"0x24    7",
				"0x25    8",
				"0x26    9",
				"0x27    0",
				"0x28    Enter",
				"0x29    Escape",
				"0x2A    Backspace",
				"0x2B    Tab",
				"0x2C    Spacebar",
				"0x2D    Minus",
				"0x2E    Equal",
				"0x2F    LeftBracket",
				"0x30    RightBracket",
				"0x31    Backslash",
				"0x32    VerticalBar",
				"0x33    Semicolon",
				"0x34    Apostrophe",
				"0x35    Tilde",
				"0x36    Comma",
				"0x37    Period",
				"0x38    Slash",
				"0x39    CapsLock",
				"0x3A    F1",
				"0x3B    F2",
				"0x3C    F3",
				"0x3D    F4",
				"0x3E    F5",
				"0x3F    F6",
				"0x40    F7",
				"0x41    F8",
				"0x42    F9",
				"0x43    F10",
				"0x44    F11",
				"0x45    F12",
				"0x46    PrintScreen",
				"0x47    ScrollLock",
				"0x48    Pause",
				"0x49    Insert",
				"0x4A    Home",
				"0x4B    PageUp",
				"0x4C    DeleteForward",
				"0x4D    End",
				"0x4E    PageDown",
				"0x4F    RightArrow",
				"0x50    LeftArrow",
				"0x51    DownArrow",
				"0x52    UpArrow",
				"0x53    KeypadNumlock",
				"0x54    KeypadSlash",
				"0x55    KeypadAsterisk",
				"0x56    KeypadMinus",
				"0x57    KeypadPlus",
				"0x58    KeypadEnter",
				"0x59    Keypad1",
				"0x5A    Keypad2",
				"0x5B    Keypad3",
				"0x5C    Keypad4",
				"0x5D    Keypad5",
				"0x5E    Keypad6",
				"0x5F    Keypad7",
				"0x60    Keypad8",
				"0x61    Keypad9",
				"0x62    Keypad0",
				"0x63    KeypadPeriod",
				"0x64    NonUsBackslash",
				"0x65    WindowsKey",
				"0x66    Power",
				"0x67    KeypadEqual",
				"0x68    F13",
				"0x69    F14",
				"0x6A    F15",
				"0x6B    F16",
				"0x6C    F17",
				"0x6D    F18",
				"0x6E    F19",
				"0x6F    F20",
				"0x70    F21",
				"0x71    F22",
				"0x72    F23",
				"0x73    F24",
				"0x74    Execute",
				"0x75    Help",
				"0x76    Menu",
				"0x77    Select",
				"0x78    Stop",
				"0x79    Again",
				"0x7A    Undo",
				"0x7B    Cut",
				"0x7C    Copy",
				"0x7D    Paste",
				"0x7E    Find",
				"0x7F    Mute",
				"0x80    VolumeUp",
				"0x81    VolumneDown",
				"0x82    LockingCapsLock",
				"0x83    LockingNumLock",
				"0x84    LockingScrollLock",
				"0x85    KeypadComma",
				"0x86    AS400KeypadEqual",
				"0x87    International1",
				"0x88    International2",
				"0x89    International3",
				"0x8A    International4",
				"0x8B    International5",
				"0x8C    International6",
				"0x8D    International7",
				"0x8E    International8",
				"0x8F    International9",
				"0x90    Lang1",
				"0x91    Lang2",
				"0x92    Lang3",
				"0x93    Lang4",
				"0x94    Lang5",
				"0x95    Lang6",
				"0x96    Lang7",
				"0x97    Lang8",
				"0x98    Lang9",
				"0x99    AlternateErase",
				"0x9A    SysReq",
				"0x9B    Cancel",
				"0x9C    Clear",
				"0x9D    Prior",
				"0x9E    Return",
				"0x9F    Separator",
				"0xA0    Out",
				"0xA1    Oper",
				"0xA2    ClearAgain",
				"0xA3    CrSelProps",
				"0xA4    ExSel",
				"0xA5    Undefine",
				"0xA6    Undefine",
				"0xA7    Undefine",
				"0xA8    Undefine",
				"0xA9    Undefine",
				"0xAA    Undefine",
				"0xAB    Undefine",
				"0xAC    Undefine",
				"0xAD    Undefine",
				"0xAE    Undefine",
				"0xAF    Undefine",
				"0xB0    Undefine",
				"0xB1    Undefine",
				"0xB2    Undefine",
				"0xB3    Undefine",
				"0xB4    Undefine",
				"0xB5    Undefine",
				"0xB6    Undefine",
				"0xB7    Undefine",
				"0xB8    Undefine",
				"0xB9    Undefine",
				"0xBA    Undefine",
				"0xBB    Undefine",
				"0xBC    Undefine",
				"0xBD    Undefine",
				"0xBE    Undefine",
				"0xBF    Undefine",
				"0xC0    Undefine",
				"0xC1    Undefine",
				"0xC2    Undefine",
				"0xC3    Undefine",
				"0xC4    Undefine",
				"0xC5    Undefine",
				"0xC6    Undefine",
				"0xC7    Undefine",
				"0xC8    Undefine",
				"0xC9    Undefine",
				"0xCA    Undefine",
				"0xCB    Undefine",
				"0xCC    Undefine",
				"0xCD    Undefine",
				"0xCE    Undefine",
				"0xCF    Undefine",
				"0xD0    Undefine",
				"0xD1    Undefine",
				"0xD2    Undefine",
				"0xD3    Undefine",
				"0xD4    Undefine",
				"0xD5    Undefine",
				"0xD6    Undefine",
				"0xD7    Undefine",
				"0xD8    Undefine",
				"0xD9    Undefine",
				"0xDA    Undefine",
				"0xDB    Undefine",
				"0xDC    Undefine",
				"0xDD    Undefine",
				"0xDE    Undefine",
				"0xDF    Undefine",
				"0xE0    LeftControl",
				"0xE1    LeftShift",
				"0xE2    LeftAlt",
				"0xE3    LeftGUI",
				"0xE4    RightControl",
				"0xE5    RightShift",
				"0xE6    RightAlt",
				"0xE7    RightGUI",
				"0xE8    Undefine",
				"0xE9    Undefine",
				"0xEA    Undefine",
				"0xEB    Undefine",
				"0xEC    Undefine",
				"0xED    Undefine",
				"0xEE    Undefine",
				"0xEF    Undefine",
				"0xF0    Undefine",
				"0xF1    Undefine",
				"0xF2    Undefine",
				"0xF3    Undefine",
				"0xF4    Undefine",
				"0xF5    Undefine",
				"0xF6    Undefine",
				"0xF7    Undefine",
				"0xF8    Undefine",
				"0xF9    Undefine",
				"0xFA    Undefine",
				"0xFB    Undefine",
				"0xFC    Undefine",
				"0xFD    Undefine",
				"0xFE    Undefine",
				"0xFF    Undefine"
			});
			this.selectCodeCbox.Location = new Point(323, 103);
			this.selectCodeCbox.Name = "selectCodeCbox";
			this.selectCodeCbox.Size = new Size(160, 28);
			this.selectCodeCbox.TabIndex = 9;
			this.selectCodeCbox.Text = "Select Code";
			this.selectCodeCbox.Visible = false;
			this.selectCodeCbox.SelectionChangeCommitted += new EventHandler(this.selectCodeCbox_SelectionChangeCommitted);
			//
			//modifierBtn1
			//
			this.modifierBtn1.Font = new Font("Arial Narrow", 10.2f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.modifierBtn1.Location = new Point(36, 103);
			this.modifierBtn1.Name = "modifierBtn1";
			this.modifierBtn1.Size = new Size(61, 87);
			this.modifierBtn1.TabIndex = 10;
			this.modifierBtn1.Text = "None";
			this.modifierBtn1.UseVisualStyleBackColor = true;
			this.modifierBtn1.Click += new EventHandler(this.modifierBtn1_Click);
			//
			//modifierBtn2
			//
			this.modifierBtn2.Font = new Font("Arial Narrow", 10.2f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.modifierBtn2.Location = new Point(36, 232);
			this.modifierBtn2.Name = "modifierBtn2";
			this.modifierBtn2.Size = new Size(61, 87);
			this.modifierBtn2.TabIndex = 11;
			this.modifierBtn2.Text = "None";
			this.modifierBtn2.UseVisualStyleBackColor = true;
			this.modifierBtn2.Click += new EventHandler(this.modifierBtn2_Click);
			//
			//modifierBtn3
			//
			this.modifierBtn3.Font = new Font("Arial Narrow", 10.2f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.modifierBtn3.Location = new Point(36, 374);
			this.modifierBtn3.Name = "modifierBtn3";
			this.modifierBtn3.Size = new Size(61, 87);
			this.modifierBtn3.TabIndex = 12;
			this.modifierBtn3.Text = "None";
			this.modifierBtn3.UseVisualStyleBackColor = true;
			this.modifierBtn3.Click += new EventHandler(this.modifierBtn3_Click);
			//
			//modifierBtn4
			//
			this.modifierBtn4.Font = new Font("Arial Narrow", 10.2f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.modifierBtn4.Location = new Point(36, 505);
			this.modifierBtn4.Name = "modifierBtn4";
			this.modifierBtn4.Size = new Size(61, 87);
			this.modifierBtn4.TabIndex = 13;
			this.modifierBtn4.Text = "None";
			this.modifierBtn4.UseVisualStyleBackColor = true;
			this.modifierBtn4.Click += new EventHandler(this.modifierBtn4_Click);
			//
			//selectModifierCbox
			//
			this.selectModifierCbox.Font = new Font("Arial Narrow", 10.2f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.selectModifierCbox.ForeColor = SystemColors.ControlText;
			this.selectModifierCbox.FormattingEnabled = true;
			this.selectModifierCbox.Items.AddRange(new object[] {
				" None",
				"Left  Ctrl",
				"Left Shift",
				"Left    Alt",
				"Left   Gui",
				"Right  Ctrl",
				"Right Shift",
				"Right    Alt",
				"Right   Gui"
			});
			this.selectModifierCbox.Location = new Point(323, 103);
			this.selectModifierCbox.Name = "selectModifierCbox";
			this.selectModifierCbox.Size = new Size(160, 30);
			this.selectModifierCbox.TabIndex = 14;
			this.selectModifierCbox.Text = "Modifier";
			this.selectModifierCbox.Visible = false;
			this.selectModifierCbox.SelectionChangeCommitted += new EventHandler(this.selectModifierCbox_SelectionChangeCommitted);
			//
			//My4way_layout
			//
			this.AutoScaleDimensions = new SizeF(8.0f, 16.0f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(551, 641);
			this.Controls.Add(this.selectModifierCbox);
			this.Controls.Add(this.modifierBtn4);
			this.Controls.Add(this.modifierBtn3);
			this.Controls.Add(this.modifierBtn2);
			this.Controls.Add(this.modifierBtn1);
			this.Controls.Add(this.selectCodeCbox);
			this.Controls.Add(this.exitBtn);
			this.Controls.Add(this.applyBtn);
			this.Controls.Add(this.resetBtn);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.key4Btn);
			this.Controls.Add(this.key3Btn);
			this.Controls.Add(this.key2Btn);
			this.Controls.Add(this.key1Btn);

			this.MaximumSize = new Size(569, 686);
			this.MinimumSize = new Size(569, 686);
			this.Name = "My4way_layout";
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "4 Way Layout";
			this.Load += new EventHandler(this.My4way_layout_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
