/*
 * A modal dialog with two independent check boxes for the 450 and 450i encoders, whose OK button
 * is enabled while at least one is ticked. get_selected_product shows it and turns the choice into
 * 0 for the 450, 1 for the 450i or 2 for none.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace dalleno
{
	public class selectProduct : Form
	{
		private Label label1;
		private CheckBox checkBox450;
		private CheckBox checkBox450i;
		private Button buttonOK;
		private Button buttonCancel;
		private IContainer components;
		public selectProduct()
		{
			this.InitializeComponent();
		}

		private void ReleaseResources()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}

		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.checkBox450 = new CheckBox();
			this.checkBox450i = new CheckBox();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			base.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label1.Location = new System.Drawing.Point(198, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(170, 29);
			this.label1.TabIndex = 0;
			this.label1.Text = "Select Product";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.checkBox450.AutoSize = true;
			this.checkBox450.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.checkBox450.Location = new System.Drawing.Point(79, 100);
			this.checkBox450.Name = "checkBox450";
			this.checkBox450.Size = new System.Drawing.Size(191, 29);
			this.checkBox450.TabIndex = 1;
			this.checkBox450.Text = "450 USB Encoder\r\n";
			this.checkBox450.UseVisualStyleBackColor = true;
			this.checkBox450.CheckedChanged += new EventHandler(this.checkBox450_CheckedChanged);
			this.checkBox450i.AutoSize = true;
			this.checkBox450i.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.checkBox450i.Location = new System.Drawing.Point(79, 179);
			this.checkBox450i.Name = "checkBox450i";
			this.checkBox450i.Size = new System.Drawing.Size(195, 29);
			this.checkBox450i.TabIndex = 2;
			this.checkBox450i.Text = "450i USB Encoder\r\n";
			this.checkBox450i.UseVisualStyleBackColor = true;
			this.checkBox450i.CheckedChanged += new EventHandler(this.checkBox450i_CheckedChanged);
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.buttonOK.Location = new System.Drawing.Point(386, 276);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(141, 45);
			this.buttonOK.TabIndex = 3;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.buttonCancel.Location = new System.Drawing.Point(386, 201);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(141, 42);
			this.buttonCancel.TabIndex = 4;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(581, 349);
			base.Controls.Add(this.buttonCancel);
			base.Controls.Add(this.buttonOK);
			base.Controls.Add(this.checkBox450i);
			base.Controls.Add(this.checkBox450);
			base.Controls.Add(this.label1);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.Name = "selectProduct";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Select Product";
			base.Load += new EventHandler(this.selectProduct_Load);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// The boxes are not exclusive; when both are ticked the 450 is tested first and 0 wins.
		/// </summary>
		public int GetResult()
		{
			int result;
			if (this.checkBox450.Checked)
			{
				result = 0;
			}
			else
			{
				if (this.checkBox450i.Checked)
				{
					result = 1;
				}
				else
				{
					result = 2;
				}
			}
			return result;
		}

		/// <summary>
		/// Cancel or closing the dialog also returns 2, the same as nothing checked. The dialog is
		/// disposed on return, because ShowDialog leaves that to the caller.
		/// </summary>
		public static int get_selected_product()
		{
			using (selectProduct dialog = new selectProduct())
			{
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					return dialog.GetResult();
				}
			}
			return 2;
		}

		/// <summary>
		/// Each showing starts cleared with OK disabled, so OK can only close the dialog after a
		/// box is ticked.
		/// </summary>
		private void selectProduct_Load(object sender, EventArgs e)
		{
			this.checkBox450.Checked = false;
			this.checkBox450i.Checked = false;
			this.buttonOK.Enabled = false;
		}

		/// <summary>
		/// The button already carries DialogResult.Cancel, so closing here ends ShowDialog with
		/// Cancel as well.
		/// </summary>
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void checkBox450_CheckedChanged(object sender, EventArgs e)
		{
			// OK is enabled while either box is ticked.
			if (this.checkBox450.Checked || this.checkBox450i.Checked)
			{
				this.buttonOK.Enabled = true;
			}
			else
			{
				this.buttonOK.Enabled = false;
			}
		}

		/// <summary>
		/// Same rule as the 450 handler, so a change to either box updates OK.
		/// </summary>
		private void checkBox450i_CheckedChanged(object sender, EventArgs e)
		{
			if (this.checkBox450.Checked || this.checkBox450i.Checked)
			{
				this.buttonOK.Enabled = true;
			}
			else
			{
				this.buttonOK.Enabled = false;
			}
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
