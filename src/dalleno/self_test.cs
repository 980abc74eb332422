/*
 * With KeyPreview on, the form's KeyDown sees each press before the focused control does and
 * appends one line for it to the read-only box.
 */
using System;
using System.Windows.Forms;

namespace dalleno
{
	/// <summary>
	/// The encoder is a keyboard to the computer, so it is tested by pressing its keys: each key
	/// press that reaches this window is listed with its modifiers.
	/// </summary>
	public class self_test : Form
	{
		private Label label1;
		private TextBox keysTextBox;
		private Button buttonClose;
		public self_test()
		{
			this.InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.keysTextBox = new TextBox();
			this.buttonClose = new Button();
			base.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label1.Location = new System.Drawing.Point(20, 15);
			this.label1.Name = "label1";
			this.label1.TabIndex = 0;
			this.label1.Text = "Press the encoder's keys";
			this.keysTextBox.Location = new System.Drawing.Point(20, 50);
			this.keysTextBox.Multiline = true;
			this.keysTextBox.Name = "keysTextBox";
			this.keysTextBox.ReadOnly = true;
			this.keysTextBox.ScrollBars = ScrollBars.Vertical;
			this.keysTextBox.Size = new System.Drawing.Size(400, 220);
			this.keysTextBox.TabIndex = 1;
			this.buttonClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.buttonClose.Location = new System.Drawing.Point(279, 285);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(141, 45);
			this.buttonClose.TabIndex = 2;
			this.buttonClose.TabStop = false;
			this.buttonClose.Text = "Close";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(440, 350);
			base.Controls.Add(this.buttonClose);
			base.Controls.Add(this.keysTextBox);
			base.Controls.Add(this.label1);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.KeyPreview = true;
			base.Name = "self_test";
			this.ShowIcon = false;
			this.Text = "Test Encoder";
			base.KeyDown += new KeyEventHandler(this.self_test_KeyDown);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private void self_test_KeyDown(object sender, KeyEventArgs e)
		{
			// The flags text is joined with " + ", so Shift with Control reads "Shift, Control",
			// becomes "Shift + Control + ", and with key A gives "Shift + Control + A".
			string modifiers = e.Modifiers == Keys.None ? "" : e.Modifiers.ToString().Replace(", ", " + ") + " + ";
			this.keysTextBox.AppendText(modifiers + e.KeyCode + Environment.NewLine);
			// Stops the press here once it is listed.
			e.Handled = true;
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
