/*
 * Shows a fixed-size dialog naming the program and its version, both read from the running
 * assembly, with a button that closes it.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace dalleno
{
	public class about : Form
	{
		private Label labelProduct;
		private Label labelVersion;
		private Button buttonClose;
		public about()
		{
			this.InitializeComponent();
		}

		private void InitializeComponent()
		{
			Assembly assembly = Assembly.GetExecutingAssembly();
			this.labelProduct = new Label();
			this.labelVersion = new Label();
			this.buttonClose = new Button();
			base.SuspendLayout();
			this.labelProduct.AutoSize = true;
			this.labelProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.labelProduct.Location = new System.Drawing.Point(30, 30);
			this.labelProduct.Name = "labelProduct";
			this.labelProduct.TabIndex = 0;
			this.labelProduct.Text = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute))).Product;
			this.labelVersion.AutoSize = true;
			this.labelVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.labelVersion.Location = new System.Drawing.Point(30, 80);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.TabIndex = 1;
			this.labelVersion.Text = "Version " + assembly.GetName().Version;
			this.buttonClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.buttonClose.Location = new System.Drawing.Point(300, 140);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(141, 45);
			this.buttonClose.TabIndex = 2;
			this.buttonClose.Text = "Close";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(471, 210);
			base.Controls.Add(this.buttonClose);
			base.Controls.Add(this.labelVersion);
			base.Controls.Add(this.labelProduct);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.Name = "about";
			this.ShowIcon = false;
			this.Text = "About Keypad Configuration Utility";
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
