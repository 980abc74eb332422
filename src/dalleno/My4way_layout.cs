/*
 * Lets the user edit four key codes and four modifier codes and send them through
 * Form1.ApplyKeyCodes. Clicking a key or modifier button toggles its bit in keySelected or
 * modSelected and shows the matching combo box. Committing a combo choice writes that choice to
 * every button whose bit is set, then clears the mask. Load shows the modifier names and takes a
 * Snapshot, which Reset restores. A successful Apply snapshots the applied codes and then runs
 * Reset.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace dalleno
{
	public partial class My4way_layout
	{

		/// <summary>
		/// Button texts captured by Snapshot and written back by Reset.
		/// </summary>
		public string key1Text;
		public string key2Text;
		public string key3Text;
		public string key4Text;
		public string modifier1Text;
		public string modifier2Text;
		public string modifier3Text;
		public string modifier4Text;

		//which key (0..3) was last pressed in edit mode
		public int selectedBtn;
		/// <summary>
		/// Modifier counterpart of selectedBtn, set to 0..3 by the modifier button most recently
		/// highlighted.
		/// </summary>
		public int selectedMBtn;


		/// <summary>
		/// Key codes are indexes into KeyCodeNames.Codes, and each index is also the value shown in
		/// hex. The original fields are Snapshot copies that Reset restores.
		/// </summary>
		public int currentK1Code;
		public int originalK1Code;
		public int currentK2Code;
		public int originalK2Code;
		public int currentK3Code;
		public int originalK3Code;
		public int currentK4Code;
		public int originalK4Code;

		/// <summary>
		/// Modifier codes are indexes into KeyCodeNames.Modifiers. Load uses them to index the
		/// combo items, so they must be in range by the time the form loads.
		/// </summary>
		public int currentM1Code;
		public int originalM1Code;
		public int currentM2Code;
		public int originalM2Code;
		public int currentM3Code;
		public int originalM3Code;
		public int currentM4Code;
		public int originalM4Code;
		/// <summary>
		/// Default back colour of the modifier buttons, captured at Load and used to clear their
		/// orange highlight.
		/// </summary>
		public Color currentMBColour;

		private void label1_Click(object sender, System.EventArgs e)
		{

		}

		//bit mapped for which keys have been selected
		public int modSelected;
		/// <summary>
		/// Bit n-1 stays set while button n is highlighted orange. Several bits can be set at once,
		/// so one combo choice updates every highlighted key, or every highlighted modifier.
		/// </summary>
		public int keySelected;



		/// <summary>
		/// The first click sets bit 1, highlights the key and swaps the modifier box for the code
		/// box. A second click clears the bit and turns the key red again. Other keys and
		/// modSelected are left untouched.
		/// </summary>
		private void key1Btn_Click(object sender, System.EventArgs e)
		{
			if ((keySelected & 1) == 0) {
				key1Btn.BackColor = Color.Orange;
				selectCodeCbox.Visible = true;
				selectModifierCbox.Visible = false;
				this.selectedBtn = 0;

			} else {
				key1Btn.BackColor = Color.Red;
			}
			keySelected ^= 1;
		}

		private void selectCodeCbox_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			selectCodeCbox.Visible = false;

			string keyCodeStr = null;

			// Pads the hex to two digits: index 5 gives "0x05" and index 26 gives "0x1A".
			if (selectCodeCbox.SelectedIndex < 16) {
				keyCodeStr = "0x0" + Convert.ToString(selectCodeCbox.SelectedIndex, 16).ToUpper();
			} else {
				keyCodeStr = "0x" + Convert.ToString(selectCodeCbox.SelectedIndex, 16).ToUpper();
			}

			// With keySelected = 5, only keys 1 and 3 take the code. Green marks a key that has
			// been edited but not yet applied.
			if ((keySelected & 1) != 0) {
				key1Btn.Text = keyCodeStr;
				currentK1Code = selectCodeCbox.SelectedIndex;
				key1Btn.BackColor = Color.Green;
			}

			if ((keySelected & 2) != 0) {
				key2Btn.Text = keyCodeStr;
				currentK2Code = selectCodeCbox.SelectedIndex;
				key2Btn.BackColor = Color.Green;
			}

			if ((keySelected & 4) != 0) {
				key3Btn.Text = keyCodeStr;
				currentK3Code = selectCodeCbox.SelectedIndex;
				key3Btn.BackColor = Color.Green;
			}

			if ((keySelected & 8) != 0) {
				key4Btn.Text = keyCodeStr;
				currentK4Code = selectCodeCbox.SelectedIndex;
				key4Btn.BackColor = Color.Green;
			}


			// Clears every key's bit so the next click starts a new selection. modSelected is left
			// as it is.
			keySelected = 0;
		}

		private void My4way_layout_Load(object sender, System.EventArgs e)
		{
			selectCodeCbox.Visible = false;
			selectModifierCbox.Visible = false;

			// The texts come from the current codes, so this has to run before Snapshot captures
			// them.
			modifierBtn1.Text = selectModifierCbox.Items[currentM1Code].ToString();
			modifierBtn2.Text = selectModifierCbox.Items[currentM2Code].ToString();
			modifierBtn3.Text = selectModifierCbox.Items[currentM3Code].ToString();
			modifierBtn4.Text = selectModifierCbox.Items[currentM4Code].ToString();

			// Takes the opening state as the one Reset returns to.
			Snapshot();

			currentMBColour = modifierBtn1.BackColor;


			modSelected = 0;
			keySelected = 0;
		}

		/// <summary>
		/// Takes the current codes and texts as the ones that Reset returns to.
		/// </summary>
		private void Snapshot()
		{
			//various original values set for buttons
			originalM1Code = currentM1Code;
			originalM2Code = currentM2Code;
			originalM3Code = currentM3Code;
			originalM4Code = currentM4Code;

			originalK1Code = currentK1Code;
			originalK2Code = currentK2Code;
			originalK3Code = currentK3Code;
			originalK4Code = currentK4Code;

			key1Text = key1Btn.Text;
			key2Text = key2Btn.Text;
			key3Text = key3Btn.Text;
			key4Text = key4Btn.Text;

			modifier1Text = modifierBtn1.Text;
			modifier2Text = modifierBtn2.Text;
			modifier3Text = modifierBtn3.Text;
			modifier4Text = modifierBtn4.Text;
		}

		/// <summary>
		/// Restores the last snapshot and clears both selection masks. Keys go red whether they
		/// were orange or green. Neither combo box is hidden here.
		/// </summary>
		private void resetBtn_Click(object sender, System.EventArgs e)
		{
			//Reset all back buttons to red
			key1Btn.BackColor = Color.Red;
			key2Btn.BackColor = Color.Red;
			key3Btn.BackColor = Color.Red;
			key4Btn.BackColor = Color.Red;

			key1Btn.Text = key1Text;
			key2Btn.Text = key2Text;
			key3Btn.Text = key3Text;
			key4Btn.Text = key4Text;

			currentK1Code = originalK1Code;
			currentK2Code = originalK2Code;
			currentK3Code = originalK3Code;
			currentK4Code = originalK4Code;

			currentM1Code = originalM1Code;
			currentM2Code = originalM2Code;
			currentM3Code = originalM3Code;
			currentM4Code = originalM4Code;

			modifierBtn1.BackColor = currentMBColour;
			modifierBtn2.BackColor = currentMBColour;
			modifierBtn3.BackColor = currentMBColour;
			modifierBtn4.BackColor = currentMBColour;

			modifierBtn1.Text = modifier1Text;
			modifierBtn2.Text = modifier2Text;
			modifierBtn3.Text = modifier3Text;
			modifierBtn4.Text = modifier4Text;

			modSelected = 0;
			keySelected = 0;
		}

		private void key2Btn_Click(object sender, System.EventArgs e)
		{
			if ((keySelected & 2) == 0) {
				key2Btn.BackColor = Color.Orange;
				selectCodeCbox.Visible = true;
				selectModifierCbox.Visible = false;
				this.selectedBtn = 1;
			} else {
				key2Btn.BackColor = Color.Red;
			}
			keySelected ^= 2;
		}

		private void key3Btn_Click(object sender, System.EventArgs e)
		{
			if ((keySelected & 4) == 0) {
				key3Btn.BackColor = Color.Orange;
				selectCodeCbox.Visible = true;
				selectModifierCbox.Visible = false;
				this.selectedBtn = 2;
			} else {
				key3Btn.BackColor = Color.Red;
			}
			keySelected ^= 4;
		}

		private void key4Btn_Click(object sender, System.EventArgs e)
		{
			if ((keySelected & 8) == 0) {
				key4Btn.BackColor = Color.Orange;
				selectCodeCbox.Visible = true;
				selectModifierCbox.Visible = false;
				this.selectedBtn = 3;
			} else {
				key4Btn.BackColor = Color.Red;
			}
			keySelected ^= 8;
		}

		/// <summary>
		/// Sends the codes to the encoder through Form1.keyCodeArray. The applied codes become the
		/// ones that Reset returns to, and Reset turns the keys red again.
		/// </summary>
		private void applyBtn_Click(object sender, System.EventArgs e)
		{
			// Passes the modifiers and then the keys, each in button order 1 to 4. On failure the
			// edits stay in place so Apply can be tried again.
			if (!Form1.ApplyKeyCodes(new int[] { currentM1Code, currentM2Code, currentM3Code, currentM4Code }, new int[] { currentK1Code, currentK2Code, currentK3Code, currentK4Code })) {
				MessageBox.Show("Apply - unable to send the code table to the USB Encoder.." + Environment.NewLine, "USB Encoder Configuration Utility", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// Snapshot must come before Reset, so that Reset writes back the just-applied values
			// and only changes colours and selections.
			Snapshot();
			resetBtn_Click(sender, e);
		}

		private void exitBtn_Click(object sender, System.EventArgs e)
		{
			Close();

		}

		/// <summary>
		/// Follows the same toggle pattern as the key buttons but uses modSelected, swaps the code
		/// box for the modifier box, and restores currentMBColour instead of red.
		/// </summary>
		private void modifierBtn1_Click(object sender, System.EventArgs e)
		{
			if ((modSelected & 1) == 0) {
				modifierBtn1.BackColor = Color.Orange;
				selectModifierCbox.Visible = true;
				selectCodeCbox.Visible = false;
				this.selectedMBtn = 0;
			} else {
				modifierBtn1.BackColor = currentMBColour;
			}
			modSelected ^= 1;
		}

		private void modifierBtn2_Click(object sender, System.EventArgs e)
		{
			if ((modSelected & 2) == 0) {
				modifierBtn2.BackColor = Color.Orange;
				selectModifierCbox.Visible = true;
				selectCodeCbox.Visible = false;
				this.selectedMBtn = 1;
			} else {
				modifierBtn2.BackColor = currentMBColour;
			}
			modSelected ^= 2;
		}

		private void modifierBtn3_Click(object sender, System.EventArgs e)
		{
			if ((modSelected & 4) == 0) {
				modifierBtn3.BackColor = Color.Orange;
				selectModifierCbox.Visible = true;
				selectCodeCbox.Visible = false;
				this.selectedMBtn = 2;
			} else {
				modifierBtn3.BackColor = currentMBColour;
			}
			modSelected ^= 4;
		}

		private void modifierBtn4_Click(object sender, System.EventArgs e)
		{
			if ((modSelected & 8) == 0) {
				modifierBtn4.BackColor = Color.Orange;
				selectModifierCbox.Visible = true;
				selectCodeCbox.Visible = false;
				this.selectedMBtn = 3;
			} else {
				modifierBtn4.BackColor = currentMBColour;
			}
			modSelected ^= 8;
		}

		private void selectModifierCbox_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			object selectedModifName = selectModifierCbox.SelectedItem;

			selectModifierCbox.Visible = false;


			// Copies the chosen name and index to each highlighted modifier. Unlike edited keys, a
			// modifier goes back to its default colour rather than green.
			if ((modSelected & 1) != 0) {
				modifierBtn1.Text = selectedModifName.ToString();
				currentM1Code = selectModifierCbox.SelectedIndex;
				modifierBtn1.BackColor = currentMBColour;
			}

			if ((modSelected & 2) != 0) {
				modifierBtn2.Text = selectedModifName.ToString();
				currentM2Code = selectModifierCbox.SelectedIndex;
				modifierBtn2.BackColor = currentMBColour;
			}

			if ((modSelected & 4) != 0) {
				modifierBtn3.Text = selectedModifName.ToString();
				currentM3Code = selectModifierCbox.SelectedIndex;
				modifierBtn3.BackColor = currentMBColour;
			}
			if ((modSelected & 8) != 0) {
				modifierBtn4.Text = selectedModifName.ToString();
				currentM4Code = selectModifierCbox.SelectedIndex;
				modifierBtn4.BackColor = currentMBColour;
			}

			// Clears every modifier's bit. keySelected is left as it is.
			modSelected = 0;

		}
	}
}
