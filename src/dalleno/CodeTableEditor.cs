using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace dalleno
{
	/// <summary>
	/// What the 12- and 16-way editors share: a grid of keys, each with its modifier button at its
	/// left, and the code list, modifier list, Reset, Apply and Close of the 4-way editor. Key n is
	/// at index n-1 of every array and at bit n-1 of the selection masks.
	/// </summary>
	public class CodeTableEditor : Form
	{
		protected Button[] keyBtns;
		protected Button[] modifierBtns;
		/// <summary>
		/// Key codes are USB HID codes 0..255; modifier codes index the modifier list, 0 is None.
		/// </summary>
		protected int[] currentKCodes;
		protected int[] currentMCodes;
		private int[] originalKCodes;
		private int[] originalMCodes;
		private string[] keyTexts;
		private string[] modifierTexts;
		private Color currentMBColour;
		//bit mapped for which keys and modifiers have been selected
		private int keySelected;
		private int modSelected;
		private Label label1;
		private Button resetBtn;
		private Button applyBtn;
		private Button exitBtn;
		private ComboBox selectCodeCbox;
		private ComboBox selectModifierCbox;

		protected CodeTableEditor(int keys, int columns)
		{
			currentKCodes = new int[keys];
			currentMCodes = new int[keys];
			InitializeComponent(keys, columns);
		}

		private void InitializeComponent(int keys, int columns)
		{
			int right = 40 + columns * 170;
			this.keyBtns = new Button[keys];
			this.modifierBtns = new Button[keys];
			this.label1 = new Label();
			this.resetBtn = new Button();
			this.applyBtn = new Button();
			this.exitBtn = new Button();
			this.selectCodeCbox = new ComboBox();
			this.selectModifierCbox = new ComboBox();
			this.SuspendLayout();
			for (int n = 0; n < keys; n++)
			{
				Point location = new Point(20 + n % columns * 170, 100 + n / columns * 85);
				this.modifierBtns[n] = new Button();
				this.modifierBtns[n].Font = new Font("Arial Narrow", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
				this.modifierBtns[n].Location = location;
				this.modifierBtns[n].Name = "modifierBtn" + (n + 1);
				this.modifierBtns[n].Size = new Size(55, 75);
				this.modifierBtns[n].Text = "None";
				this.modifierBtns[n].UseVisualStyleBackColor = true;
				this.modifierBtns[n].Click += new EventHandler(this.modifierBtn_Click);
				this.keyBtns[n] = new Button();
				this.keyBtns[n].BackColor = Color.Red;
				this.keyBtns[n].Font = new Font("Microsoft Sans Serif", 14f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
				this.keyBtns[n].Location = new Point(location.X + 55, location.Y);
				this.keyBtns[n].Name = "key" + (n + 1) + "Btn";
				this.keyBtns[n].Size = new Size(100, 75);
				this.keyBtns[n].Text = "Key " + (n + 1);
				this.keyBtns[n].UseVisualStyleBackColor = false;
				this.keyBtns[n].Click += new EventHandler(this.keyBtn_Click);
				this.Controls.Add(this.modifierBtns[n]);
				this.Controls.Add(this.keyBtns[n]);
			}
			//
			//label1
			//
			this.label1.AutoSize = true;
			this.label1.Font = new Font("Microsoft Sans Serif", 16.2f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new Point(20, 9);
			this.label1.Name = "label1";
			this.label1.Text = "Customise " + keys + " Way Code Table\r\n       (USB Codes in Hex)";
			//
			//selectCodeCbox
			//
			this.selectCodeCbox.DropDownWidth = 230;
			this.selectCodeCbox.Font = new Font("Microsoft Sans Serif", 10.2f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.selectCodeCbox.Items.AddRange(KeyCodeNames.Codes);
			this.selectCodeCbox.Location = new Point(right, 100);
			this.selectCodeCbox.Name = "selectCodeCbox";
			this.selectCodeCbox.Size = new Size(160, 28);
			this.selectCodeCbox.Text = "Select Code";
			this.selectCodeCbox.Visible = false;
			this.selectCodeCbox.SelectionChangeCommitted += new EventHandler(this.selectCodeCbox_SelectionChangeCommitted);
			//
			//selectModifierCbox
			//
			this.selectModifierCbox.Font = new Font("Arial Narrow", 10.2f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.selectModifierCbox.Items.AddRange(KeyCodeNames.Modifiers);
			this.selectModifierCbox.Location = new Point(right, 100);
			this.selectModifierCbox.Name = "selectModifierCbox";
			this.selectModifierCbox.Size = new Size(160, 30);
			this.selectModifierCbox.Text = "Modifier";
			this.selectModifierCbox.Visible = false;
			this.selectModifierCbox.SelectionChangeCommitted += new EventHandler(this.selectModifierCbox_SelectionChangeCommitted);
			//
			//resetBtn, applyBtn, exitBtn
			//
			this.resetBtn.Text = "Reset";
			this.resetBtn.Click += new EventHandler(this.resetBtn_Click);
			this.applyBtn.Text = "Apply";
			this.applyBtn.Click += new EventHandler(this.applyBtn_Click);
			this.exitBtn.Text = "Close";
			this.exitBtn.Click += new EventHandler(this.exitBtn_Click);
			Button[] buttons = { this.resetBtn, this.applyBtn, this.exitBtn };
			for (int i = 0; i < buttons.Length; i++)
			{
				buttons[i].Font = new Font("Microsoft Sans Serif", 18.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
				buttons[i].Location = new Point(right, 185 + i * 85);
				buttons[i].Size = new Size(160, 75);
				buttons[i].UseVisualStyleBackColor = true;
			}
			this.Controls.AddRange(new Control[] { this.selectModifierCbox, this.selectCodeCbox, this.exitBtn, this.applyBtn, this.resetBtn, this.label1 });
			//
			//the editor
			//
			this.AutoScaleDimensions = new SizeF(8.0f, 16.0f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(right + 180, Math.Max(115 + (keys + columns - 1) / columns * 85, 450));
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = keys + " Way Layout";
			this.Load += new EventHandler(this.CodeTableEditor_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// The caller sets the current codes and key button texts before showing the editor. Load
		/// snapshots them so Reset can return to them.
		/// </summary>
		private void CodeTableEditor_Load(object sender, EventArgs e)
		{
			selectCodeCbox.Visible = false;
			selectModifierCbox.Visible = false;
			for (int n = 0; n < keyBtns.Length; n++)
			{
				// Each modifier code must be 0..8, because it indexes the nine modifier names.
				modifierBtns[n].Text = selectModifierCbox.Items[currentMCodes[n]].ToString();
			}
			Snapshot();
			currentMBColour = modifierBtns[0].BackColor;
			modSelected = 0;
			keySelected = 0;
		}

		/// <summary>
		/// Selects a key (orange), or deselects it (red) on a second click.
		/// </summary>
		private void keyBtn_Click(object sender, EventArgs e)
		{
			int bit = 1 << Array.IndexOf(keyBtns, sender);
			if ((keySelected & bit) == 0) {
				((Button)sender).BackColor = Color.Orange;
				selectCodeCbox.Visible = true;
				selectModifierCbox.Visible = false;
			} else {
				((Button)sender).BackColor = Color.Red;
			}
			keySelected ^= bit;
		}

		private void modifierBtn_Click(object sender, EventArgs e)
		{
			int bit = 1 << Array.IndexOf(modifierBtns, sender);
			if ((modSelected & bit) == 0) {
				((Button)sender).BackColor = Color.Orange;
				selectModifierCbox.Visible = true;
				selectCodeCbox.Visible = false;
			} else {
				((Button)sender).BackColor = currentMBColour;
			}
			modSelected ^= bit;
		}

		/// <summary>
		/// The picked code goes to every selected key, which turns green; the list's index is the
		/// code itself.
		/// </summary>
		private void selectCodeCbox_SelectionChangeCommitted(object sender, EventArgs e)
		{
			selectCodeCbox.Visible = false;
			for (int n = 0; n < keyBtns.Length; n++)
			{
				if ((keySelected & (1 << n)) != 0) {
					keyBtns[n].Text = "0x" + selectCodeCbox.SelectedIndex.ToString("X2");
					currentKCodes[n] = selectCodeCbox.SelectedIndex;
					keyBtns[n].BackColor = Color.Green;
				}
			}
			keySelected = 0;
		}

		private void selectModifierCbox_SelectionChangeCommitted(object sender, EventArgs e)
		{
			selectModifierCbox.Visible = false;
			for (int n = 0; n < modifierBtns.Length; n++)
			{
				if ((modSelected & (1 << n)) != 0) {
					modifierBtns[n].Text = selectModifierCbox.SelectedItem.ToString();
					currentMCodes[n] = selectModifierCbox.SelectedIndex;
					modifierBtns[n].BackColor = currentMBColour;
				}
			}
			modSelected = 0;
		}

		/// <summary>
		/// Restores codes, texts and colours to the snapshot and drops any pending selection.
		/// </summary>
		private void resetBtn_Click(object sender, EventArgs e)
		{
			for (int n = 0; n < keyBtns.Length; n++)
			{
				keyBtns[n].BackColor = Color.Red;
				keyBtns[n].Text = keyTexts[n];
				modifierBtns[n].BackColor = currentMBColour;
				modifierBtns[n].Text = modifierTexts[n];
			}
			originalKCodes.CopyTo(currentKCodes, 0);
			originalMCodes.CopyTo(currentMCodes, 0);
			modSelected = 0;
			keySelected = 0;
		}

		/// <summary>
		/// Sends the codes to the encoder through Form1.keyCodeArray. The applied codes become the
		/// ones that Reset returns to, and Reset turns the keys red again.
		/// </summary>
		private void applyBtn_Click(object sender, EventArgs e)
		{
			if (!Form1.ApplyKeyCodes(currentMCodes, currentKCodes)) {
				MessageBox.Show("Apply - unable to send the code table to the USB Encoder.." + Environment.NewLine, "USB Encoder Configuration Utility", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			Snapshot();
			resetBtn_Click(sender, e);
		}

		/// <summary>
		/// Takes the current codes and texts as the ones that Reset returns to.
		/// </summary>
		private void Snapshot()
		{
			originalKCodes = (int[])currentKCodes.Clone();
			originalMCodes = (int[])currentMCodes.Clone();
			keyTexts = keyBtns.Select(b => b.Text).ToArray();
			modifierTexts = modifierBtns.Select(b => b.Text).ToArray();
		}

		private void exitBtn_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
