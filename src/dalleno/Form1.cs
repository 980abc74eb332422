/*
 * Runs the main window of a USB encoder configuration utility. On load it posts a scan that opens
 * the encoder on a background thread. The scan reads the encoder's status into the prev_* fields,
 * firmwareVersion and the static keyCodeArray, and passes the results back to the combo boxes
 * through AddComboText and Invoke. Each combo box choice goes to the encoder as soon as the user
 * commits it, and is put back if the encoder does not take it. Settings and the 32-byte key table
 * also round-trip through an INI file written by ExportConfigFile and read by button3_Click. The
 * prev_* fields and keyCodeArray match the encoder only after GetDeviceStatusMessage returns 0, so
 * button1_Click and ExportConfigFile read the status again before using them.
 */
namespace dalleno {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;
    using IniParser;
    using IniParser.Model;

    public partial class Form1 : Form {
        /// <summary>
        /// Opens the key-table editor for the encoder's current keypad type; enabled only after a
        /// scan finds the encoder.
        /// </summary>
        private Button button1;
        /// <summary>
        /// The prev_* indices hold the last values read from the encoder or accepted by it.
        /// CommitSetting puts a box back to one of these when a change fails.
        /// </summary>
        public int prev_buzzer_index;
        public int prev_buzzerPeriod_index;
        public int prev_keypadType_index;
        public int prev_ledBrightness_index;
        public int prev_ledColour_index;
        /// <summary>
        /// Bitmask of the encoder's fitted options, tested by EnableDisableFunctionButtons: 1 gates
        /// LED colour, 2 gates LED brightness and 4 gates both buzzer boxes.
        /// </summary>
        public int prev_options_fitted;
        private ComboBox buzzerCbox;
        private ComboBox buzzerPeriodCbox;
        private ComboBox keypadTypeCbox;
        private ComboBox ledBrightnessCbox;
        private ComboBox ledColourCbox;

        private Label label1;

        /// <summary>
        /// Element 0 holds the folder and element 1 the file name of the last imported
        /// configuration file. Both stay null until ImportConfigFile runs, and button3_Click then
        /// falls back to its defaults.
        /// </summary>
        public static string[] configArray = new string[2];
        private Button button2;
        private Button btnLoadFirmware;
        private Button button3;
        private Button button8;
        private Button button9;
        private ToolStripMenuItem exportCfgFileToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        /// <summary>
        /// Version text reported by the encoder, shown in richTextBox1 after a successful status
        /// read.
        /// </summary>
        public string firmwareVersion;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;

        /// <summary>
        /// On disposing, components are released first, and the finally block makes sure
        /// base.Dispose(true) still runs if that throws. The finalizer path only calls the base
        /// with false.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                try {
                    DisposeComponents();
                } finally {
                    base.Dispose(true);
                }
            } else {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Only builds the controls; the first scan for the encoder is started from Form1_Load, not
        /// here.
        /// </summary>
        public Form1() {
          
            InitializeComponent();

        }


        /// <summary>
        /// Releases the designer container when one has been assigned.
        /// </summary>
        private void DisposeComponents() {
            if (this.components != null) {
                this.components.Dispose();
            }
        }
        private Button button10;
        private Button button11;
        /// <summary>
        /// Key table shared with the encoder: 32 bytes holding up to 16 (modifier, key) pairs, the
        /// modifier at even offsets and the key after it. Static, so ApplyKeyCodes and the firmware
        /// window can work on the same table.
        /// </summary>
        public static byte[] keyCodeArray = new byte[0x20];

        /// <summary>
        /// Closes the open HID handle through hid_exit_safely, when there is one, before the
        /// application exits; the File &gt; Exit item does the same.
        /// </summary>
        private unsafe void button10_Click(object sender, EventArgs e) {
            if (Module1.hid_handle != null)
                Module1.hid_exit_safely(Module1.hid_handle);
            Application.Exit();
        }

        /// <summary>
        /// Called with true after a successful scan and with false after a failed one. An option
        /// box whose bit is clear in prev_options_fitted stays disabled either way. For example,
        /// options 5 lets LED colour and both buzzer boxes follow btnEnabled, while LED brightness
        /// stays off.
        /// </summary>
        public void EnableDisableFunctionButtons([MarshalAs(UnmanagedType.U1)] bool btnEnabled) {
            if ((prev_options_fitted & 2) == 0) {
                ledBrightnessCbox.Enabled = false;
            } else {
                ledBrightnessCbox.Enabled = btnEnabled;
            }
            if ((prev_options_fitted & 1) == 0) {
                ledColourCbox.Enabled = false;
            } else {
                ledColourCbox.Enabled = btnEnabled;
            }
            if ((prev_options_fitted & 4) == 0) {
                buzzerCbox.Enabled = false;
                buzzerPeriodCbox.Enabled = false;
            } else {
                buzzerCbox.Enabled = btnEnabled;
                buzzerPeriodCbox.Enabled = btnEnabled;
            }
            // These controls follow btnEnabled whatever options are fitted; btnLoadFirmware,
            // button10 and button11 are not touched here.
            keypadTypeCbox.Enabled = btnEnabled;
            button1.Enabled = btnEnabled;
            button8.Enabled = btnEnabled;
            button9.Enabled = btnEnabled;
            button2.Enabled = btnEnabled;
            button3.Enabled = btnEnabled;
        }

        private void button4_Click(object sender, EventArgs e) {
        }

        /// <summary>
        /// Scan For Device reads the encoder on this thread, so the window stays usable meanwhile.
        /// </summary>
        private Thread scanThread;

        /// <summary>
        /// The configuration file's keys for the five setting indices, in setting-number order.
        /// </summary>
        private static readonly string[] configKeys = { "KeypadType", "LedBrightness", "LedColour", "Buzzer", "BuzzerPeriod" };

        /// <summary>
        /// Posted, so that the scan starts once loading is over: from inside Load, Mono's Invoke
        /// does not reach this window from another thread.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e) {
            BeginInvoke(new EventHandler(button11_Click), sender, e);
        }

        /// <summary>
        /// Scan For Device: shows a waiting message, then does the encoder I/O on a new background
        /// thread so the window keeps repainting meanwhile.
        /// </summary>
        private void button11_Click(object sender, EventArgs e) {
            richTextBox1.Text = "Scanning for the USB Encoder..";
            // OpenEncoder runs first so that ShowDeviceStatus has an encoder to query.
            // ShowDeviceStatus then marshals every control update back to the UI thread itself.
            scanThread = new Thread(() => {
                Module1.OpenEncoder();
                ShowDeviceStatus();
            });
            // A background thread does not keep the process alive, so closing the window during a
            // slow scan still ends the program.
            scanThread.IsBackground = true;
            scanThread.Start();
        }

        /// <summary>
        /// Reads the encoder's status into firmwareVersion, the prev_* fields and keyCodeArray.
        /// Returns 0, or 1 when the encoder does not answer, leaving them as they were.
        /// </summary>
        public int GetDeviceStatusMessage() {
            string version;
            int options;
            // One slot per setting, indexed by the Module1 setting constants rather than by
            // configKeys order.
            int[] settings = new int[5];
            if (!Module1.GetStatus(out version, out options, settings, keyCodeArray)) {
                return 1;
            }
            firmwareVersion = version;
            prev_options_fitted = options;
            prev_keypadType_index = settings[Module1.KeypadType];
            prev_ledBrightness_index = settings[Module1.LedBrightness];
            prev_ledColour_index = settings[Module1.LedColour];
            prev_buzzer_index = settings[Module1.Buzzer];
            prev_buzzerPeriod_index = settings[Module1.BuzzerPeriod];
            return 0;
        }

        /// <summary>
        /// Reads the status and shows it in the combo boxes and richTextBox1, from any thread, and
        /// enables the controls only when the encoder answered.
        /// </summary>
        private void ShowDeviceStatus() {
            // From the scan thread the AddComboText calls and the final Invoke block this thread
            // until the UI thread has applied them. From button9_Click everything runs directly on
            // the UI thread.
            bool found = GetDeviceStatusMessage() == 0;
            // Boxes are updated only on success; after a failed read they keep their old selection
            // but are disabled below.
            if (found) {
                // Type 2 sets SelectedIndex. A SelectedIndex set in code does not raise
                // SelectionChangeCommitted, so loading the status does not send the values back to
                // the encoder.
                AddComboText(this, keypadTypeCbox, 2, prev_keypadType_index, null);
                AddComboText(this, ledBrightnessCbox, 2, prev_ledBrightness_index, null);
                AddComboText(this, ledColourCbox, 2, prev_ledColour_index, null);
                AddComboText(this, buzzerCbox, 2, prev_buzzer_index, null);
                AddComboText(this, buzzerPeriodCbox, 2, prev_buzzerPeriod_index, null);
            }
            // Text and enabled state are changed together in one Invoke so that the message and
            // the controls always agree about whether the encoder answered.
            Invoke((MethodInvoker)delegate {
                richTextBox1.Text = found ? "USB Encoder found" + Environment.NewLine + "Firmware version " + firmwareVersion : "No USB Encoder found - connect it and Scan For Device";
                EnableDisableFunctionButtons(found);
            });
        }

        /// <summary>
        /// Sends the index chosen in box to the encoder at once. Returns the index that now holds:
        /// the new one, or previous, put back in the box, when the encoder does not take it.
        /// </summary>
        private int CommitSetting(ComboBox box, int setting, int previous) {
            // The setting goes to the encoder right away; button8 (Save Changes) is a separate
            // step. For example, choosing brightness 3 when the previous value was 5 returns 3 if
            // SetSetting succeeds. If it fails, the box goes back to 5 and 5 is returned.
            if (Module1.SetSetting(setting, box.SelectedIndex)) {
                return box.SelectedIndex;
            }
            MessageBox.Show("Unable to change the setting - no USB Encoder answered.." + Environment.NewLine, "USB Encoder Configuration Utility", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            // Setting SelectedIndex here does not raise SelectionChangeCommitted again, so the
            // revert cannot loop back into this method.
            box.SelectedIndex = previous;
            return previous;
        }

        private void keypadTypeCbox_SelectionChangeCommitted(object sender, EventArgs e) {
            // The five handlers store the returned index, so the prev_* field always holds the
            // value now in force, whether the change was taken or rolled back.
            prev_keypadType_index = CommitSetting(keypadTypeCbox, Module1.KeypadType, prev_keypadType_index);
        }

        private void ledBrightnessCbox_SelectionChangeCommitted(object sender, EventArgs e) {
            prev_ledBrightness_index = CommitSetting(ledBrightnessCbox, Module1.LedBrightness, prev_ledBrightness_index);
        }

        private void ledColourCbox_SelectionChangeCommitted(object sender, EventArgs e) {
            prev_ledColour_index = CommitSetting(ledColourCbox, Module1.LedColour, prev_ledColour_index);
        }

        private void buzzerCbox_SelectionChangeCommitted(object sender, EventArgs e) {
            prev_buzzer_index = CommitSetting(buzzerCbox, Module1.Buzzer, prev_buzzer_index);
        }

        private void buzzerPeriodCbox_SelectionChangeCommitted(object sender, EventArgs e) {
            prev_buzzerPeriod_index = CommitSetting(buzzerPeriodCbox, Module1.BuzzerPeriod, prev_buzzerPeriod_index);
        }

        private void button8_Click(object sender, EventArgs e) {
            // SaveSettings is only reached through this button; the combo handlers change settings
            // without saving them.
            richTextBox1.Text = Module1.SaveSettings() ? "Changes saved in the USB Encoder" : "Unable to save the changes - no USB Encoder answered";
        }

        private void button9_Click(object sender, EventArgs e) {
            // Afterwards the status is read back, so the boxes show the factory values the encoder
            // now reports. This runs on the UI thread, so the window waits for the encoder.
            Module1.RestoreFactorySettings();
            ShowDeviceStatus();
        }

        /// <summary>
        /// Sends the configuration file's settings and key table to the encoder: the imported file
        /// (configArray holds its folder and name), else USBUtilityCfg.ini beside the program.
        /// </summary>
        private void button3_Click(object sender, EventArgs e) {
            // With no import yet, both array slots are null and the path becomes USBUtilityCfg.ini
            // in the program's folder. After importing a.ini from folder X, it becomes X\a.ini.
            string path = Path.Combine(configArray[0] ?? AppDomain.CurrentDomain.BaseDirectory, configArray[1] ?? "USBUtilityCfg.ini");
            if (!File.Exists(path)) {
                richTextBox1.Text = "Configuration file not found: " + path;
                return;
            }
            // Only the [Settings] section is read: five integer keys named by configKeys, plus
            // KeyTable.
            KeyDataCollection config = new FileIniDataParser().ReadFile(path)["Settings"];
            // Settings are converted in configKeys order. A missing setting key gives a null
            // string, which Convert.ToInt32 turns into 0. KeyTable is split on single spaces and
            // each token is parsed as hex, so "E1 04 00 05" becomes {0xE1, 0x04, 0x00, 0x05}. A
            // token that is not hex throws FormatException.
            Module1.WriteSettings(Array.ConvertAll(configKeys, key => Convert.ToInt32(config[key])), Array.ConvertAll(config["KeyTable"].Split(' '), code => Convert.ToByte(code, 16)));
            // Reads the status back so the boxes and message show what the encoder holds after the
            // write.
            ShowDeviceStatus();
        }

        /// <summary>
        /// File &gt; Import Cfg File.
        /// </summary>
        private void importCfgFileToolStripMenuItem_Click(object sender, EventArgs e) {
            // Runs only when the user confirms a file; cancelling leaves configArray unchanged.
            if (openFileDialogBrowse.ShowDialog() == DialogResult.OK) {
                ImportConfigFile(openFileDialogBrowse.FileName);
            }
        }

        /// <summary>
        /// Remembers the file in the static configArray, so later Reset From Configuration File
        /// clicks reuse it, then applies it at once.
        /// </summary>
        internal void ImportConfigFile(string path) {
            configArray[0] = Path.GetDirectoryName(path);
            configArray[1] = Path.GetFileName(path);
            button3_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// File &gt; Export Cfg File.
        /// </summary>
        private void exportCfgFileToolStripMenuItem_Click(object sender, EventArgs e) {
            // Runs only when the user confirms a folder; the file name is always
            // USBUtilityCfg.ini.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK) {
                ExportConfigFile(folderBrowserDialog1.SelectedPath);
            }
        }

        /// <summary>
        /// Writes USBUtilityCfg.ini with the encoder's current settings and key table into folder.
        /// </summary>
        internal void ExportConfigFile(string folder) {
            // Re-reads the encoder first, so the file holds the encoder's present values rather
            // than whatever the boxes last showed. Nothing is written when it does not answer.
            if (GetDeviceStatusMessage() != 0) {
                richTextBox1.Text = "Unable to export - no USB Encoder answered";
                return;
            }
            IniData data = new IniData();
            // Same order as configKeys, so each value is written under its matching key name.
            int[] settings = { prev_keypadType_index, prev_ledBrightness_index, prev_ledColour_index, prev_buzzer_index, prev_buzzerPeriod_index };
            for (int i = 0; i < settings.Length; i++) {
                data["Settings"][configKeys[i]] = settings[i].ToString();
            }
            // BitConverter gives "E1-04-…" for all 32 bytes; turning the dashes into spaces
            // produces the space-separated hex form that button3_Click splits and parses.
            data["Settings"]["KeyTable"] = BitConverter.ToString(keyCodeArray).Replace("-", " ");
            string path = Path.Combine(folder, "USBUtilityCfg.ini");
            new FileIniDataParser().WriteFile(path, data);
            richTextBox1.Text = "Configuration exported to " + path;
        }

        /// <summary>
        /// Writes the editors' codes back into keyCodeArray as (modifier, key) pairs, undoing the
        /// shift that button1_Click applies, and sends the table to the encoder.
        /// </summary>
        public static bool ApplyKeyCodes(int[] modifiers, int[] keys) {
            // keys.Length sets the number of pairs written. modifiers needs at least as many
            // entries, and 16 pairs fill all 32 bytes. Pairs beyond keys.Length keep their old
            // bytes.
            for (int n = 0; n < keys.Length; n++) {
                // Reverses button1_Click's shift: modifier 0 stays 0, and any other value n
                // becomes 0xdf + n. For example, 1 becomes 0xE0 and 2 becomes 0xE1. Key codes are
                // copied as they are.
                keyCodeArray[2 * n] = (byte)(modifiers[n] == 0 ? 0 : 0xdf + modifiers[n]);
                keyCodeArray[2 * n + 1] = (byte)keys[n];
            }
            // The return value is the result of sending the whole table, including pairs left
            // untouched.
            return Module1.SetKeyTable(keyCodeArray);
        }

        /// <summary>
        /// Update Encoder Firmware: the product choice, then the upgrade window with the current
        /// settings, which it writes back to the encoder after programming.
        /// </summary>
        private void btnLoadFirmware_MouseClick(object sender, MouseEventArgs e) {
            // The product choice comes first; a result of 2 returns without opening the upgrade
            // window.
            int product = selectProduct.get_selected_product();
            if (product == 2) {
                return;
            }
            firmware_upgrade upgrade = new firmware_upgrade();
            upgrade.selectProduct(product);
            // These are the values from the last status read or accepted change; the status is not
            // read again here.
            upgrade.keypadType = prev_keypadType_index;
            upgrade.ledBrightness = prev_ledBrightness_index;
            upgrade.ledColour = prev_ledColour_index;
            upgrade.buzzer = prev_buzzer_index;
            upgrade.buzzerPeriod = prev_buzzerPeriod_index;
            upgrade.options = prev_options_fitted;
            // Copies the current table element by element into the upgrade window's static array,
            // so later edits here do not change what that window writes back.
            keyCodeArray.CopyTo(firmware_upgrade.keyCodeArray, 0);
            // Modal, so this window waits until the upgrade window closes.
            upgrade.ShowDialog(this);
        }

        /// <summary>
        /// Customise Code Table: opens the key-table editor that matches the encoder's keypad type.
        /// Pair n goes to the editor's Mn and Kn fields and its key button, taken from bytes 2n-2
        /// and 2n-1.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            My16way_layout layout16;
            My12way_layout layout12;
            My4way_layout layout4;
            // Reads the encoder again first, so the editor starts from its current type and key
            // table rather than older values.
            if (GetDeviceStatusMessage() != 0)
            {
                MessageBox.Show("Load Table-Unable to get device status.." + Environment.NewLine, "Storm USB Encoder", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            else
            {
                // The cases match the "Customised Table" items in keypadTypeCbox: index 2 is 4W, 5
                // is 12W and 8 is 16W. Any other type opens no editor.
                switch (this.prev_keypadType_index)
                {                   
                    // 4-way editor: pairs 1 to 4 from bytes 0 to 7.
                    case 2:
                        {
                            byte modifier1 = keyCodeArray[0];
                            if (modifier1 >= 0xe0)
                            {
                                // Codes of 0xE0 and above are shifted down by 0xdf for the editor,
                                // so 0xE0 shows as 1 and 0xE1 as 2. Codes below 0xE0, including 0
                                // for none, pass unchanged, and ApplyKeyCodes reverses the shift.
                                modifier1 = (byte)(modifier1 - 0xdf);
                            }
                            layout4 = new My4way_layout();                        
                            layout4.currentM1Code = modifier1;
                            byte key1 = keyCodeArray[1];
                            layout4.currentK1Code = key1;
                            // Key values 0 to 15 get an extra "0" so that, for example, 10 shows
                            // as "0x0A" rather than "0xA". Larger values such as 0x2C show as
                            // "0x2C".
                            if (key1 < 16)
                            {
                                layout4.key1Btn.Text = "0x0" + Convert.ToString(key1, 0x10).ToUpper();
                            }
                            else
                            {
                                layout4.key1Btn.Text = "0x" + Convert.ToString(key1, 0x10).ToUpper();
                            }
                            byte modifier2 = keyCodeArray[2];
                            if (modifier2 >= 0xe0)
                            {
                                modifier2 = (byte)(modifier2 - 0xdf);
                            }
                            layout4.currentM2Code = modifier2;
                            byte key2 = keyCodeArray[3];
                            layout4.currentK2Code = key2;
                            if (key2 < 16)
                            {
                                layout4.key2Btn.Text = "0x0" + Convert.ToString(key2, 0x10).ToUpper();
                            }
                            else
                            {
                                layout4.key2Btn.Text = "0x" + Convert.ToString(key2, 0x10).ToUpper();
                            }
                            byte modifier3 = keyCodeArray[4];
                            if (modifier3 >= 0xe0)
                            {
                                modifier3 = (byte)(modifier3 - 0xdf);
                            }
                            layout4.currentM3Code = modifier3;
                            byte key3 = keyCodeArray[5];
                            layout4.currentK3Code = key3;
                            if (key3 < 16)
                            {
                                layout4.key3Btn.Text = "0x0" + Convert.ToString(key3, 0x10).ToUpper();
                            }
                            else
                            {
                                layout4.key3Btn.Text = "0x" + Convert.ToString(key3, 0x10).ToUpper();
                            }
                            byte modifier4 = keyCodeArray[6];
                            if (modifier4 >= 0xe0)
                            {
                                modifier4 = (byte)(modifier4 - 0xdf);
                            }
                            layout4.currentM4Code = modifier4;
                            byte key4 = keyCodeArray[7];
                            layout4.currentK4Code = key4;
                            if (key4 < 16)
                            {
                                layout4.key4Btn.Text = "0x0" + Convert.ToString(key4, 0x10).ToUpper();
                            }
                            else
                            {
                                layout4.key4Btn.Text = "0x" + Convert.ToString(key4, 0x10).ToUpper();
                            }
                            // Shown without blocking and owned by this window, so it stays above
                            // it and closes with it.
                            layout4.Show(this);
                            break;
                        }
                    // 12-way editor: pairs 1 to 12 from bytes 0 to 23 (0x17).
                    case 5:
                        {
                            layout12 = new My12way_layout();
                            byte modifier1 = keyCodeArray[0];
                            if (modifier1 >= 0xe0)
                            {
                                modifier1 = (byte)(modifier1 - 0xdf);
                            }
                            layout12.currentM1Code = modifier1;
                            byte key1 = keyCodeArray[1];
                            layout12.currentK1Code = key1;
                            if (key1 < 16)
                            {
                                layout12.key1Btn.Text = "0x0" + Convert.ToString(key1, 0x10).ToUpper();
                            }
                            else
                            {
                                layout12.key1Btn.Text = "0x" + Convert.ToString(key1, 0x10).ToUpper();
                            }
                            byte modifier2 = keyCodeArray[2];
                            if (modifier2 >= 0xe0)
                            {
                                modifier2 = (byte)(modifier2 - 0xdf);
                            }
                            layout12.currentM2Code = modifier2;
                            byte key2 = keyCodeArray[3];
                            layout12.currentK2Code = key2;
                            if (key2 < 16)
                            {
                                layout12.key2Btn.Text = "0x0" + Convert.ToString(key2, 0x10).ToUpper();
                            }
                            else
                            {
                                layout12.key2Btn.Text = "0x" + Convert.ToString(key2, 0x10).ToUpper();
                            }
                            byte modifier3 = keyCodeArray[4];
                            if (modifier3 >= 0xe0)
                            {
                                modifier3 = (byte)(modifier3 - 0xdf);
                            }
                            layout12.currentM3Code = modifier3;
                            byte key3 = keyCodeArray[5];
                            layout12.currentK3Code = key3;
                            if (key3 < 16)
                            {
                                layout12.key3Btn.Text = "0x0" + Convert.ToString(key3, 0x10).ToUpper();
                            }
                            else
                            {
                                layout12.key3Btn.Text = "0x" + Convert.ToString(key3, 0x10).ToUpper();
                            }
                            byte modifier4 = keyCodeArray[6];
                            if (modifier4 >= 0xe0)
                            {
                                modifier4 = (byte)(modifier4 - 0xdf);
                            }
                            layout12.currentM4Code = modifier4;
                            byte key4 = keyCodeArray[7];
                            layout12.currentK4Code = key4;
                            if (key4 < 16)
                            {
                                layout12.key4Btn.Text = "0x0" + Convert.ToString(key4, 0x10).ToUpper();
                            }
                            else
                            {
                                layout12.key4Btn.Text = "0x" + Convert.ToString(key4, 0x10).ToUpper();
                            }
                            byte modifier5 = keyCodeArray[8];
                            if (modifier5 >= 0xe0)
                            {
                                modifier5 = (byte)(modifier5 - 0xdf);
                            }
                            layout12.currentM5Code = modifier5;
                            byte key5 = keyCodeArray[9];
                            layout12.currentK5Code = key5;
                            if (key5 < 16)
                            {
                                layout12.key5Btn.Text = "0x0" + Convert.ToString(key5, 0x10).ToUpper();
                            }
                            else
                            {
                                layout12.key5Btn.Text = "0x" + Convert.ToString(key5, 0x10).ToUpper();
                            }
                            byte modifier6 = keyCodeArray[10];
                            if (modifier6 >= 0xe0)
                            {
                                modifier6 = (byte)(modifier6 - 0xdf);
                            }
                            layout12.currentM6Code = modifier6;
                            byte key6 = keyCodeArray[11];
                            layout12.currentK6Code = key6;
                            if (key6 < 16)
                            {
                                layout12.key6Btn.Text = "0x0" + Convert.ToString(key6, 0x10).ToUpper();
                            }
                            else
                            {
                                layout12.key6Btn.Text = "0x" + Convert.ToString(key6, 0x10).ToUpper();
                            }
                            byte modifier7 = keyCodeArray[12];
                            if (modifier7 >= 0xe0)
                            {
                                modifier7 = (byte)(modifier7 - 0xdf);
                            }
                            layout12.currentM7Code = modifier7;
                            byte key7 = keyCodeArray[13];
                            layout12.currentK7Code = key7;
                            if (key7 < 16)
                            {
                                layout12.key7Btn.Text = "0x0" + Convert.ToString(key7, 0x10).ToUpper();
                            }
                            else
                            {
                                layout12.key7Btn.Text = "0x" + Convert.ToString(key7, 0x10).ToUpper();
                            }
                            byte modifier8 = keyCodeArray[14];
                            if (modifier8 >= 0xe0)
                            {
                                modifier8 = (byte)(modifier8 - 0xdf);
                            }
                            layout12.currentM8Code = modifier8;
                            byte key8 = keyCodeArray[15];
                            layout12.currentK8Code = key8;
                            if (key8 < 16)
                            {
                                layout12.key8Btn.Text = "0x0" + Convert.ToString(key8, 0x10).ToUpper();
                            }
                            else
                            {
                                layout12.key8Btn.Text = "0x" + Convert.ToString(key8, 0x10).ToUpper();
                            }
                            byte modifier9 = keyCodeArray[16];
                            if (modifier9 >= 0xe0)
                            {
                                modifier9 = (byte)(modifier9 - 0xdf);
                            }
                            layout12.currentM9Code = modifier9;
                            byte key9 = keyCodeArray[17];
                            layout12.currentK9Code = key9;
                            if (key9 < 16)
                            {
                                layout12.key9Btn.Text = "0x0" + Convert.ToString(key9, 0x10).ToUpper();
                            }
                            else
                            {
                                layout12.key9Btn.Text = "0x" + Convert.ToString(key9, 0x10).ToUpper();
                            }
                            byte modifier10 = keyCodeArray[18];
                            if (modifier10 >= 0xe0)
                            {
                                modifier10 = (byte)(modifier10 - 0xdf);
                            }
                            layout12.currentM10Code = modifier10;
                            byte key10 = keyCodeArray[19];
                            layout12.currentK10Code = key10;
                            if (key10 < 16)
                            {
                                layout12.key10Btn.Text = "0x0" + Convert.ToString(key10, 0x10).ToUpper();
                            }
                            else
                            {
                                layout12.key10Btn.Text = "0x" + Convert.ToString(key10, 0x10).ToUpper();
                            }
                            byte modifier11 = keyCodeArray[20];
                            if (modifier11 >= 0xe0)
                            {
                                modifier11 = (byte)(modifier11 - 0xdf);
                            }
                            layout12.currentM11Code = modifier11;
                            byte key11 = keyCodeArray[21];
                            layout12.currentK11Code = key11;
                            if (key11 < 16)
                            {
                                layout12.key11Btn.Text = "0x0" + Convert.ToString(key11, 0x10).ToUpper();
                            }
                            else
                            {
                                layout12.key11Btn.Text = "0x" + Convert.ToString(key11, 0x10).ToUpper();
                            }
                            // 0x16 and 0x17 are bytes 22 and 23, the last pair the 12-way editor
                            // uses.
                            byte modifier12 = keyCodeArray[0x16];
                            if (modifier12 >= 0xe0)
                            {
                                modifier12 = (byte)(modifier12 - 0xdf);
                            }
                            layout12.currentM12Code = modifier12;
                            byte key12 = keyCodeArray[0x17];
                            layout12.currentK12Code = key12;
                            if (key12 < 16)
                            {
                                layout12.key12Btn.Text = "0x0" + Convert.ToString(key12, 0x10).ToUpper();
                            }
                            else
                            {
                                layout12.key12Btn.Text = "0x" + Convert.ToString(key12, 0x10).ToUpper();
                            }
                            // Owned, non-blocking window like the 4-way case; bytes 24 to 31 are
                            // not shown.
                            layout12.Show(this);
                            break;
                        }
                    // 16-way editor: all 16 pairs, bytes 0 to 31 (0x1F), the whole table.
                    case 8:
                        {
                            layout16 = new My16way_layout();
                            byte modifier1 = keyCodeArray[0];
                            if (modifier1 >= 0xe0)
                            {
                                modifier1 = (byte)(modifier1 - 0xdf);
                            }
                            layout16.currentM1Code = modifier1;
                            byte key1 = keyCodeArray[1];
                            layout16.currentK1Code = key1;
                            if (key1 < 16)
                            {
                                layout16.key1Btn.Text = "0x0" + Convert.ToString(key1, 0x10).ToUpper();
                            }
                            else
                            {
                                layout16.key1Btn.Text = "0x" + Convert.ToString(key1, 0x10).ToUpper();
                            }
                            byte modifier2 = keyCodeArray[2];
                            if (modifier2 >= 0xe0)
                            {
                                modifier2 = (byte)(modifier2 - 0xdf);
                            }
                            layout16.currentM2Code = modifier2;
                            byte key2 = keyCodeArray[3];
                            layout16.currentK2Code = key2;
                            if (key2 < 16)
                            {
                                layout16.key2Btn.Text = "0x0" + Convert.ToString(key2, 0x10).ToUpper();
                            }
                            else
                            {
                                layout16.key2Btn.Text = "0x" + Convert.ToString(key2, 0x10).ToUpper();
                            }
                            byte modifier3 = keyCodeArray[4];
                            if (modifier3 >= 0xe0)
                            {
                                modifier3 = (byte)(modifier3 - 0xdf);
                            }
                            layout16.currentM3Code = modifier3;
                            byte key3 = keyCodeArray[5];
                            layout16.currentK3Code = key3;
                            if (key3 < 16)
                            {
                                layout16.key3Btn.Text = "0x0" + Convert.ToString(key3, 0x10).ToUpper();
                            }
                            else
                            {
                                layout16.key3Btn.Text = "0x" + Convert.ToString(key3, 0x10).ToUpper();
                            }
                            byte modifier4 = keyCodeArray[6];
                            if (modifier4 >= 0xe0)
                            {
                                modifier4 = (byte)(modifier4 - 0xdf);
                            }
                            layout16.currentM4Code = modifier4;
                            byte key4 = keyCodeArray[7];
                            layout16.currentK4Code = key4;
                            if (key4 < 16)
                            {
                                layout16.key4Btn.Text = "0x0" + Convert.ToString(key4, 0x10).ToUpper();
                            }
                            else
                            {
                                layout16.key4Btn.Text = "0x" + Convert.ToString(key4, 0x10).ToUpper();
                            }
                            byte modifier5 = keyCodeArray[8];
                            if (modifier5 >= 0xe0)
                            {
                                modifier5 = (byte)(modifier5 - 0xdf);
                            }
                            layout16.currentM5Code = modifier5;
                            byte key5 = keyCodeArray[9];
                            layout16.currentK5Code = key5;
                            if (key5 < 16)
                            {
                                layout16.key5Btn.Text = "0x0" + Convert.ToString(key5, 0x10).ToUpper();
                            }
                            else
                            {
                                layout16.key5Btn.Text = "0x" + Convert.ToString(key5, 0x10).ToUpper();
                            }
                            byte modifier6 = keyCodeArray[10];
                            if (modifier6 >= 0xe0)
                            {
                                modifier6 = (byte)(modifier6 - 0xdf);
                            }
                            layout16.currentM6Code = modifier6;
                            byte key6 = keyCodeArray[11];
                            layout16.currentK6Code = key6;
                            if (key6 < 16)
                            {
                                layout16.key6Btn.Text = "0x0" + Convert.ToString(key6, 0x10).ToUpper();
                            }
                            else
                            {
                                layout16.key6Btn.Text = "0x" + Convert.ToString(key6, 0x10).ToUpper();
                            }
                            // 0x0C is byte 12, the modifier of pair 7, following the same 2n-2
                            // pattern as the other pairs.
                            byte modifier7 = keyCodeArray[0x0C];
                            if (modifier7 >= 0xe0)
                            {
                                modifier7 = (byte)(modifier7 - 0xdf);
                            }
                            layout16.currentM7Code = modifier7;
                            byte key7 = keyCodeArray[13];
                            layout16.currentK7Code = key7;
                            if (key7 < 16)
                            {
                                layout16.key7Btn.Text = "0x0" + Convert.ToString(key7, 0x10).ToUpper();
                            }
                            else
                            {
                                layout16.key7Btn.Text = "0x" + Convert.ToString(key7, 0x10).ToUpper();
                            }
                            byte modifier8 = keyCodeArray[14];
                            if (modifier8 >= 0xe0)
                            {
                                modifier8 = (byte)(modifier8 - 0xdf);
                            }
                            layout16.currentM8Code = modifier8;
                            byte key8 = keyCodeArray[15];
                            layout16.currentK8Code = key8;
                            if (key8 < 16)
                            {
                                layout16.key8Btn.Text = "0x0" + Convert.ToString(key8, 0x10).ToUpper();
                            }
                            else
                            {
                                layout16.key8Btn.Text = "0x" + Convert.ToString(key8, 0x10).ToUpper();
                            }
                            byte modifier9 = keyCodeArray[0x10];
                            if (modifier9 >= 0xe0)
                            {
                                modifier9 = (byte)(modifier9 - 0xdf);
                            }
                            layout16.currentM9Code = modifier9;
                            byte key9 = keyCodeArray[0x11];
                            layout16.currentK9Code = key9;
                            if (key9 < 16)
                            {
                                layout16.key9Btn.Text = "0x0" + Convert.ToString(key9, 0x10).ToUpper();
                            }
                            else
                            {
                                layout16.key9Btn.Text = "0x" + Convert.ToString(key9, 0x10).ToUpper();
                            }
                            byte modifier10 = keyCodeArray[0x12];
                            if (modifier10 >= 0xe0)
                            {
                                modifier10 = (byte)(modifier10 - 0xdf);
                            }
                            layout16.currentM10Code = modifier10;
                            byte key10 = keyCodeArray[0x13];
                            layout16.currentK10Code = key10;
                            if (key10 < 16)
                            {
                                layout16.key10Btn.Text = "0x0" + Convert.ToString(key10, 0x10).ToUpper();
                            }
                            else
                            {
                                layout16.key10Btn.Text = "0x" + Convert.ToString(key10, 0x10).ToUpper();
                            }
                            byte modifier11 = keyCodeArray[20];
                            if (modifier11 >= 0xe0)
                            {
                                modifier11 = (byte)(modifier11 - 0xdf);
                            }
                            layout16.currentM11Code = modifier11;
                            byte key11 = keyCodeArray[0x15];
                            layout16.currentK11Code = key11;
                            if (key11 < 16)
                            {
                                layout16.key11Btn.Text = "0x0" + Convert.ToString(key11, 0x10).ToUpper();
                            }
                            else
                            {
                                layout16.key11Btn.Text = "0x" + Convert.ToString(key11, 0x10).ToUpper();
                            }
                            byte modifier12 = keyCodeArray[0x16];
                            if (modifier12 >= 0xe0)
                            {
                                modifier12 = (byte)(modifier12 - 0xdf);
                            }
                            layout16.currentM12Code = modifier12;
                            byte key12 = keyCodeArray[0x17];
                            layout16.currentK12Code = key12;
                            if (key12 < 16)
                            {
                                layout16.key12Btn.Text = "0x0" + Convert.ToString(key12, 0x10).ToUpper();
                            }
                            else
                            {
                                layout16.key12Btn.Text = "0x" + Convert.ToString(key12, 0x10).ToUpper();
                            }
                            byte modifier13 = keyCodeArray[0x18];
                            if (modifier13 >= 0xe0)
                            {
                                modifier13 = (byte)(modifier13 - 0xdf);
                            }
                            layout16.currentM13Code = modifier13;
                            byte key13 = keyCodeArray[0x19];
                            layout16.currentK13Code = key13;
                            if (key13 < 16)
                            {
                                layout16.key13Btn.Text = "0x0" + Convert.ToString(key13, 0x10).ToUpper();
                            }
                            else
                            {
                                layout16.key13Btn.Text = "0x" + Convert.ToString(key13, 0x10).ToUpper();
                            }
                            byte modifier14 = keyCodeArray[0x1A];
                            if (modifier14 >= 0xe0)
                            {
                                modifier14 = (byte)(modifier14 - 0xdf);
                            }
                            layout16.currentM14Code = modifier14;
                            byte key14 = keyCodeArray[0x1B];
                            layout16.currentK14Code = key14;
                            if (key14 < 16)
                            {
                                layout16.key14Btn.Text = "0x0" + Convert.ToString(key14, 0x10).ToUpper();
                            }
                            else
                            {
                                layout16.key14Btn.Text = "0x" + Convert.ToString(key14, 0x10).ToUpper();
                            }
                            byte modifier15 = keyCodeArray[0x1C];
                            if (modifier15 >= 0xe0)
                            {
                                modifier15 = (byte)(modifier15 - 0xdf);
                            }
                            layout16.currentM15Code = modifier15;
                            byte key15 = keyCodeArray[0x1D];
                            layout16.currentK15Code = key15;
                            if (key15 < 16)
                            {
                                layout16.key15Btn.Text = "0x0" + Convert.ToString(key15, 0x10).ToUpper();
                            }
                            else
                            {
                                layout16.key15Btn.Text = "0x" + Convert.ToString(key15, 0x10).ToUpper();
                            }
                            byte modifier16 = keyCodeArray[0x1E];
                            if (modifier16 >= 0xe0)
                            {
                                modifier16 = (byte)(modifier16 - 0xdf);
                            }
                            layout16.currentM16Code = modifier16;
                            byte key16 = keyCodeArray[0x1F];
                            layout16.currentK16Code = key16;
                            if (key16 < 16)
                            {
                                layout16.key16Btn.Text = "0x0" + Convert.ToString(key16, 0x10).ToUpper();
                            }
                            else
                            {
                                layout16.key16Btn.Text = "0x" + Convert.ToString(key16, 0x10).ToUpper();
                            }
                            // Owned, non-blocking window, as in the other cases.
                            layout16.Show(this);
                            break;
                        }
                    default:
                        // The telephone, calculator, function-key and arrow-key types have no
                        // editable table here, so only a message is shown.
                        MessageBox.Show("Please select a customise table.." + Environment.NewLine, "Storm USB Encoder", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        break;

                }
            }
        }

        /// <summary>
        /// Changes a combo box from any thread. Type 0 adds str, or clears the items when str is
        /// empty. Type 1 sets the text and type 2 sets SelectedIndex. Any other type changes
        /// nothing but still sleeps. obj must be a Form1, or the cast throws.
        /// </summary>
        private static void AddComboText(object obj, ComboBox cBox, int type, int sel_index, string str) {
            Form1 form = (Form1)obj;
            // Off the UI thread, the method calls itself again through the form's Invoke, which
            // waits until the UI thread has run the update.
            if (cBox.InvokeRequired) {
                // ComboTextCallback has the same signature as this method, so the method group
                // converts to it directly.
                ComboTextCallback method = AddComboText;
                object[] args = new object[] { form, cBox, type, sel_index, str };
                form.Invoke(method, args);
            } else {
                if (type == 0) {
                    if (str == "") {
                        cBox.Items.Clear();
                    } else {
                        cBox.Items.Add(str);
                    }
                } else if (type == 1) {
                    cBox.Text = str;
                } else if (type == 2) {
                    // sel_index must be -1 or below the item count, or setting SelectedIndex
                    // throws ArgumentOutOfRangeException. For example, ledColourCbox has a single
                    // item, so only -1 and 0 are accepted.
                    cBox.SelectedIndex = sel_index;
                }
                // Each update pauses the UI thread for 80 ms, so ShowDeviceStatus's five calls
                // hold it for about 400 ms.
                Thread.Sleep(80);
            }
        }

        private void label5_Click(object sender, EventArgs e) {
        }

        /// <summary>
        /// Takes the raw stored code, not the shifted value shown in the editors. For example, 0xE1
        /// gives "L SFT". Only 0xE0, 0xE1, 0xE2, 0xE4 and 0xE6 (230) have labels, and every other
        /// value, including 0, gives "NONE".
        /// </summary>
        public string update_modifier(int modifier) {
            string str;
            if (modifier == 0xe1) {
                str = "L SFT";
            } else if (modifier == 0xe0) {
                str = "L CTL";
            } else if (modifier == 0xe4) {
                str = "R CTL";
            } else if (modifier == 0xe2) {
                str = "L ALT";
            } else if (modifier == 230) {
                str = "R ALT";
            } else {
                str = "NONE";
            }
            return str;
        }

        /// <summary>
        /// Builds and places the controls and wires their handlers. The item lists fix what each
        /// index means: keypadTypeCbox has 9 items (0 to 8), brightness and buzzer period have 10,
        /// buzzer has 2 and LED colour has 1. Setting boxes and most function buttons start
        /// disabled until a scan succeeds. button3, btnLoadFirmware, Exit and Scan For Device start
        /// enabled. Equal minimum and maximum sizes keep the window at 907 by 539. Load is wired to
        /// Form1_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.button8 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.ledBrightnessCbox = new System.Windows.Forms.ComboBox();
            this.ledColourCbox = new System.Windows.Forms.ComboBox();
            this.buzzerCbox = new System.Windows.Forms.ComboBox();
            this.buzzerPeriodCbox = new System.Windows.Forms.ComboBox();
            this.keypadTypeCbox = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.btnLoadFirmware = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importCfgFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportCfgFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutStormUSBEncoderConfiguratorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.openFileDialogBrowse = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(179, 23);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(530, 37);
            this.label1.TabIndex = 0;
            this.label1.Text = "USB Encoder Configuration Utility";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // button8
            // 
            this.button8.Enabled = false;
            this.button8.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button8.Location = new System.Drawing.Point(632, 318);
            this.button8.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(206, 50);
            this.button8.TabIndex = 8;
            this.button8.Text = "Save Changes";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // button9
            // 
            this.button9.Enabled = false;
            this.button9.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button9.Location = new System.Drawing.Point(330, 398);
            this.button9.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(206, 67);
            this.button9.TabIndex = 9;
            this.button9.Text = "Reset To Factory Default";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // button10
            // 
            this.button10.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button10.Location = new System.Drawing.Point(632, 398);
            this.button10.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(206, 67);
            this.button10.TabIndex = 10;
            this.button10.Text = "Exit";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // button11
            // 
            this.button11.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button11.Location = new System.Drawing.Point(27, 82);
            this.button11.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(109, 67);
            this.button11.TabIndex = 11;
            this.button11.Text = "Scan For Device";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // ledBrightnessCbox
            // 
            this.ledBrightnessCbox.BackColor = System.Drawing.SystemColors.Control;
            this.ledBrightnessCbox.DropDownHeight = 105;
            this.ledBrightnessCbox.Enabled = false;
            this.ledBrightnessCbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ledBrightnessCbox.FormattingEnabled = true;
            this.ledBrightnessCbox.IntegralHeight = false;
            this.ledBrightnessCbox.Items.AddRange(new object[] {
            "LED Brightness - 0",
            "LED Brightness - 1",
            "LED Brightness - 2",
            "LED Brightness - 3",
            "LED Brightness - 4",
            "LED Brightness - 5",
            "LED Brightness - 6",
            "LED Brightness - 7",
            "LED Brightness - 8",
            "LED Brightness - 9"});
            this.ledBrightnessCbox.Location = new System.Drawing.Point(330, 173);
            this.ledBrightnessCbox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ledBrightnessCbox.Name = "ledBrightnessCbox";
            this.ledBrightnessCbox.Size = new System.Drawing.Size(207, 28);
            this.ledBrightnessCbox.TabIndex = 17;
            this.ledBrightnessCbox.Text = "LED Brightness - 0";
            this.ledBrightnessCbox.SelectionChangeCommitted += new System.EventHandler(this.ledBrightnessCbox_SelectionChangeCommitted);
            this.ledBrightnessCbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ledBrightnessCbox_KeyPress);
            // 
            // ledColourCbox
            // 
            this.ledColourCbox.BackColor = System.Drawing.SystemColors.Control;
            this.ledColourCbox.DropDownHeight = 105;
            this.ledColourCbox.Enabled = false;
            this.ledColourCbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ledColourCbox.FormattingEnabled = true;
            this.ledColourCbox.IntegralHeight = false;
            this.ledColourCbox.Items.AddRange(new object[] {
            "LED Colour - White"});
            this.ledColourCbox.Location = new System.Drawing.Point(632, 173);
            this.ledColourCbox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ledColourCbox.Name = "ledColourCbox";
            this.ledColourCbox.Size = new System.Drawing.Size(207, 28);
            this.ledColourCbox.TabIndex = 18;
            this.ledColourCbox.Text = "LED Colour - White";
            this.ledColourCbox.SelectionChangeCommitted += new System.EventHandler(this.ledColourCbox_SelectionChangeCommitted);
            this.ledColourCbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ledColourCbox_KeyPress);
            // 
            // buzzerCbox
            // 
            this.buzzerCbox.BackColor = System.Drawing.SystemColors.Control;
            this.buzzerCbox.DropDownHeight = 105;
            this.buzzerCbox.Enabled = false;
            this.buzzerCbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buzzerCbox.FormattingEnabled = true;
            this.buzzerCbox.IntegralHeight = false;
            this.buzzerCbox.Items.AddRange(new object[] {
            "Buzzer - Off",
            "Buzzer - On"});
            this.buzzerCbox.Location = new System.Drawing.Point(27, 245);
            this.buzzerCbox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.buzzerCbox.Name = "buzzerCbox";
            this.buzzerCbox.Size = new System.Drawing.Size(207, 28);
            this.buzzerCbox.TabIndex = 19;
            this.buzzerCbox.Text = "Buzzer - Off";
            this.buzzerCbox.SelectionChangeCommitted += new System.EventHandler(this.buzzerCbox_SelectionChangeCommitted);
            this.buzzerCbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.buzzerCbox_KeyPress);
            // 
            // buzzerPeriodCbox
            // 
            this.buzzerPeriodCbox.BackColor = System.Drawing.SystemColors.Control;
            this.buzzerPeriodCbox.DropDownHeight = 105;
            this.buzzerPeriodCbox.Enabled = false;
            this.buzzerPeriodCbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buzzerPeriodCbox.FormattingEnabled = true;
            this.buzzerPeriodCbox.IntegralHeight = false;
            this.buzzerPeriodCbox.Items.AddRange(new object[] {
            "Buzzer Period -0",
            "Buzzer Period -1",
            "Buzzer Period -2",
            "Buzzer Period -3",
            "Buzzer Period -4",
            "Buzzer Period -5",
            "Buzzer Period -6",
            "Buzzer Period -7",
            "Buzzer Period -8",
            "Buzzer Period -9"});
            this.buzzerPeriodCbox.Location = new System.Drawing.Point(330, 245);
            this.buzzerPeriodCbox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.buzzerPeriodCbox.Name = "buzzerPeriodCbox";
            this.buzzerPeriodCbox.Size = new System.Drawing.Size(207, 28);
            this.buzzerPeriodCbox.TabIndex = 20;
            this.buzzerPeriodCbox.Text = "Buzzer Period -0";
            this.buzzerPeriodCbox.SelectionChangeCommitted += new System.EventHandler(this.buzzerPeriodCbox_SelectionChangeCommitted);
            this.buzzerPeriodCbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.buzzerPeriodCbox_KeyPress);
            // 
            // keypadTypeCbox
            // 
            this.keypadTypeCbox.BackColor = System.Drawing.SystemColors.Control;
            this.keypadTypeCbox.DropDownHeight = 105;
            this.keypadTypeCbox.Enabled = false;
            this.keypadTypeCbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.keypadTypeCbox.FormattingEnabled = true;
            this.keypadTypeCbox.IntegralHeight = false;
            this.keypadTypeCbox.Items.AddRange(new object[] {
            "4W    Function Key Table",
            "4W    Arrow Key Table",
            "4W    Customised Table",
            "12W  Telephone Table",
            "12W  Calculator Table",
            "12W  Customised Table",
            "16W  Telephone Table",
            "16W  Calculator Table",
            "16W  Customised Table"});
            this.keypadTypeCbox.Location = new System.Drawing.Point(27, 173);
            this.keypadTypeCbox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.keypadTypeCbox.Name = "keypadTypeCbox";
            this.keypadTypeCbox.Size = new System.Drawing.Size(207, 28);
            this.keypadTypeCbox.TabIndex = 21;
            this.keypadTypeCbox.Text = "Keypad - Layout";
            this.keypadTypeCbox.SelectionChangeCommitted += new System.EventHandler(this.keypadTypeCbox_SelectionChangeCommitted);
            this.keypadTypeCbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.keypadTypeCbox_KeyPress);
            // 
            // button1
            // 
            this.button1.Enabled = false;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(27, 318);
            this.button1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(206, 50);
            this.button1.TabIndex = 22;
            this.button1.Text = "Customise Code Table";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Enabled = false;
            this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.Location = new System.Drawing.Point(632, 231);
            this.button2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(206, 50);
            this.button2.TabIndex = 25;
            this.button2.Text = "Test Encoder";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button3.Location = new System.Drawing.Point(333, 314);
            this.button3.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(203, 58);
            this.button3.TabIndex = 29;
            this.button3.Text = "Reset From Configuration File";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // btnLoadFirmware
            // 
            this.btnLoadFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoadFirmware.Location = new System.Drawing.Point(27, 398);
            this.btnLoadFirmware.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnLoadFirmware.Name = "btnLoadFirmware";
            this.btnLoadFirmware.Size = new System.Drawing.Size(206, 67);
            this.btnLoadFirmware.TabIndex = 26;
            this.btnLoadFirmware.Text = "Update Encoder Firmware";
            this.btnLoadFirmware.UseVisualStyleBackColor = true;
            this.btnLoadFirmware.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnLoadFirmware_MouseClick);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(4, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(891, 24);
            this.menuStrip1.TabIndex = 27;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importCfgFileToolStripMenuItem,
            this.exportCfgFileToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // importCfgFileToolStripMenuItem
            // 
            this.importCfgFileToolStripMenuItem.Name = "importCfgFileToolStripMenuItem";
            this.importCfgFileToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.importCfgFileToolStripMenuItem.Text = "Import Cfg File";
            this.importCfgFileToolStripMenuItem.Click += new System.EventHandler(this.importCfgFileToolStripMenuItem_Click);
            // 
            // exportCfgFileToolStripMenuItem
            // 
            this.exportCfgFileToolStripMenuItem.Name = "exportCfgFileToolStripMenuItem";
            this.exportCfgFileToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.exportCfgFileToolStripMenuItem.Text = "Export Cfg File";
            this.exportCfgFileToolStripMenuItem.Click += new System.EventHandler(this.exportCfgFileToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutStormUSBEncoderConfiguratorToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutStormUSBEncoderConfiguratorToolStripMenuItem
            // 
            this.aboutStormUSBEncoderConfiguratorToolStripMenuItem.Name = "aboutStormUSBEncoderConfiguratorToolStripMenuItem";
            this.aboutStormUSBEncoderConfiguratorToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.aboutStormUSBEncoderConfiguratorToolStripMenuItem.Text = "About Keypad Configuration Utility";
            this.aboutStormUSBEncoderConfiguratorToolStripMenuItem.Click += new System.EventHandler(this.aboutStormUSBEncoderConfiguratorToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 478);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 10, 0);
            this.statusStrip1.Size = new System.Drawing.Size(891, 22);
            this.statusStrip1.TabIndex = 28;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.richTextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox1.ForeColor = System.Drawing.Color.DimGray;
            this.richTextBox1.Location = new System.Drawing.Point(158, 82);
            this.richTextBox1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.richTextBox1.Size = new System.Drawing.Size(680, 68);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = "";
            this.richTextBox1.WordWrap = false;
            // 
            // openFileDialogBrowse
            // 
            this.openFileDialogBrowse.FileName = "openFileDialogBrowse";
            this.openFileDialogBrowse.Filter = "(*.ini)|*.ini|All files (*.ini)|*.ini";
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.Description = "Select Folder - To Copy The USBUtilityCfg.ini File";
            this.folderBrowserDialog1.SelectedPath = "C:\\";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(891, 500);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnLoadFirmware);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.keypadTypeCbox);
            this.Controls.Add(this.buzzerPeriodCbox);
            this.Controls.Add(this.buzzerCbox);
            this.Controls.Add(this.ledColourCbox);
            this.Controls.Add(this.ledBrightnessCbox);
            this.Controls.Add(this.button11);
            this.Controls.Add(this.button10);
            this.Controls.Add(this.button9);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(907, 539);
            this.MinimumSize = new System.Drawing.Size(907, 539);
            this.Name = "Form1";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "USB Encoder Configuration Utility";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private MenuStrip menuStrip1;
        private ToolStripMenuItem importCfgFileToolStripMenuItem;
        private ToolStripMenuItem aboutStormUSBEncoderConfiguratorToolStripMenuItem;
        private StatusStrip statusStrip1;
        private RichTextBox richTextBox1;
        private OpenFileDialog openFileDialogBrowse;
        private FolderBrowserDialog folderBrowserDialog1;
        /// <summary>
        /// Designer container released by DisposeComponents when it is not null.
        /// </summary>
        private Container components;

        /// <summary>
        /// Delegate shape used by AddComboText to call itself through Control.Invoke.
        /// </summary>
        public delegate void ComboTextCallback(object obj, ComboBox cBox, int type, int sel_index, string str);
        

        /// <summary>
        /// Opens the About window without blocking, placed at this window's top-left screen
        /// position.
        /// </summary>
        private void aboutStormUSBEncoderConfiguratorToolStripMenuItem_Click(object sender, EventArgs e) {
            about aboutForm = new about();
            Point desktopLocation = base.DesktopLocation;
            aboutForm.SetDesktopLocation(desktopLocation.X, desktopLocation.Y);
            aboutForm.Show();
        }

        /// <summary>
        /// Test Encoder: opens the self-test window without blocking, at this window's top-left
        /// position.
        /// </summary>
        private void button2_Click(object sender, EventArgs e) {
            self_test selfTestForm = new self_test();
            Point desktopLocation = base.DesktopLocation;
            selfTestForm.SetDesktopLocation(desktopLocation.X, desktopLocation.Y);
            selfTestForm.Show();
        }

        /// <summary>
        /// Marking typed characters handled keeps free text out of these editable boxes. The
        /// KeyPress handlers below do the same for the other four boxes.
        /// </summary>
        private void keypadTypeCbox_KeyPress(object sender, KeyPressEventArgs e) {
            e.Handled = true;
        }

        private void ledBrightnessCbox_KeyPress(object sender, KeyPressEventArgs e) {
            e.Handled = true;
        }

        private void ledColourCbox_KeyPress(object sender, KeyPressEventArgs e) {
            e.Handled = true;
        }

        private void buzzerCbox_KeyPress(object sender, KeyPressEventArgs e) {
            e.Handled = true;
        }

        private void buzzerPeriodCbox_KeyPress(object sender, KeyPressEventArgs e) {
            e.Handled = true;
        }

        /// <summary>
        /// File &gt; Exit does the same as the Exit button: closes the HID handle when one is open,
        /// then exits the application.
        /// </summary>
        private unsafe void exitToolStripMenuItem_Click(object sender, EventArgs e) {
            if (Module1.hid_handle != null) {
                Module1.hid_exit_safely(Module1.hid_handle);
            }
            Application.Exit();
        }
    }
}
