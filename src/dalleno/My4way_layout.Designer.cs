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
			this.selectCodeCbox.Items.AddRange(KeyCodeNames.Codes);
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
			this.selectModifierCbox.Items.AddRange(KeyCodeNames.Modifiers);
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
