/*
 * Starts the main window against the stub encoder and checks how it reads, shows, changes, saves,
 * resets, exports and imports the five settings and the 32-byte key table. It also checks what the
 * About and Test Encoder windows show. Settings always come in the order keypad type, LED
 * brightness, LED colour, buzzer, buzzer period, both in PrimeEncoder's first string and in
 * EncoderSettings.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using dalleno;
using Xunit;

public class MainWindowTests : EncoderTest
{
	[Fact]
	public void StartFindsTheEncoderAndShowsItsStatus()
	{
		// Every key is primed as E1 05, so byte 30, the modifier of key 16, is E1.
		PrimeEncoder("04 03 00 01 06", string.Join(" ", Enumerable.Repeat("E1 05", 16)));
		OnUiThread(() =>
		{
			Form1 form = StartProgram();
			Assert.Contains("Firmware version 1.00", Get<RichTextBox>(form, "richTextBox1").Text);
			Assert.Equal(new[] { 4, 3, 0, 1, 6 }, new[] { "keypadTypeCbox", "ledBrightnessCbox", "ledColourCbox", "buzzerCbox", "buzzerPeriodCbox" }.Select(box => Get<ComboBox>(form, box).SelectedIndex));
			// With options 7 the colour box is enabled, as it is for 1 and not for 4 in
			// OptionsFittedGateTheirOwnBoxesOnly.
			Assert.Equal(7, form.prev_options_fitted);
			Assert.Equal(0xE1, Form1.keyCodeArray[30]);
			Assert.True(Get<Button>(form, "button1").Enabled);
			Assert.True(Get<ComboBox>(form, "ledColourCbox").Enabled);
		});
	}

	[Fact]
	public void ScanWithNoEncoderSaysSoAndLeavesTheControlsDisabled()
	{
		// "1" makes the stub report no encoder, so the scan leaves Save and the keypad type box
		// disabled.
		Environment.SetEnvironmentVariable("ENCODER_STUB_UNPLUGGED", "1");
		OnUiThread(() =>
		{
			Form1 form = StartProgram();
			Assert.Contains("No USB Encoder found", Get<RichTextBox>(form, "richTextBox1").Text);
			Assert.False(Get<Button>(form, "button8").Enabled);
			Assert.False(Get<ComboBox>(form, "keypadTypeCbox").Enabled);
		});
	}

	[Fact]
	public unsafe void ExitReleasesTheEncoder()
	{
		OnUiThread(() =>
		{
			Form1 form = StartProgram();
			// hid_handle is a pointer, which is why the method is unsafe. button10 is Exit, and it
			// must drop the handle.
			Assert.True(Module1.hid_handle != null);
			Call(form, "button10_Click");
			Assert.True(Module1.hid_handle == null);
		});
	}

	[Fact]
	public void ChangingASettingSendsItToTheEncoderAtOnce()
	{
		OnUiThread(() =>
		{
			Form1 form = StartProgram();
			// Each pick reaches the encoder without Save. The read-back holds 7 and 9 at once,
			// while the other three settings stay at 0, 0 and 1.
			Pick(form, "ledBrightnessCbox", 7);
			Pick(form, "buzzerPeriodCbox", 9);
			Assert.Equal(7, form.prev_ledBrightness_index);
			Assert.Equal(new[] { 0, 7, 0, 1, 9 }, EncoderSettings());
		});
	}

	[Fact]
	public void SaveChangesKeepsTheSettingsWhenTheEncoderIsPluggedInAgain()
	{
		OnUiThread(() =>
		{
			Form1 form = StartProgram();
			Pick(form, "ledBrightnessCbox", 3);
			Call(form, "button8_Click");
			Pick(form, "ledBrightnessCbox", 8);
			Assert.Contains("saved", Get<RichTextBox>(form, "richTextBox1").Text);
			// The same encoder's memory, met anew: what was saved is there, not what came after.
			string again = Path.Combine(folder, "again.txt");
			// Copying encoder.txt and rescanning with button11 reads the saved memory, so the
			// saved 3 returns and the unsaved 8 does not.
			File.Copy(Path.Combine(folder, "encoder.txt"), again);
			UseEncoderFile(again);
			Call(form, "button11_Click");
			WaitForScan(form);
			Assert.Equal(3, Get<ComboBox>(form, "ledBrightnessCbox").SelectedIndex);
		});
	}

	[Fact]
	public void ResetToFactoryDefaultShowsTheFactorySettings()
	{
		PrimeEncoder("08 09 00 00 09");
		OnUiThread(() =>
		{
			Form1 form = StartProgram();
			// Factory default is 0, 5, 0, 1, 2 whatever was primed, and the window's remembered
			// keypad index follows it to 0.
			Call(form, "button9_Click");
			Assert.Equal(new[] { 0, 5, 0, 1, 2 }, EncoderSettings());
			Assert.Equal(5, Get<ComboBox>(form, "ledBrightnessCbox").SelectedIndex);
			Assert.Equal(0, form.prev_keypadType_index);
		});
	}

	[Fact]
	public void OptionsFittedGateTheirOwnBoxesOnly()
	{
		OnUiThread(() =>
		{
			Form1 form = new Form1();
			// The options value gates only its own boxes. A value of 1 enables LED colour but not
			// brightness or buzzer, and 4 enables buzzer period but not colour. Passing false
			// disables them all.
			form.prev_options_fitted = 1;
			form.EnableDisableFunctionButtons(true);
			Assert.True(Get<ComboBox>(form, "ledColourCbox").Enabled);
			Assert.False(Get<ComboBox>(form, "ledBrightnessCbox").Enabled);
			Assert.False(Get<ComboBox>(form, "buzzerCbox").Enabled);
			form.prev_options_fitted = 4;
			form.EnableDisableFunctionButtons(true);
			Assert.False(Get<ComboBox>(form, "ledColourCbox").Enabled);
			Assert.True(Get<ComboBox>(form, "buzzerPeriodCbox").Enabled);
			form.EnableDisableFunctionButtons(false);
			Assert.False(Get<ComboBox>(form, "buzzerCbox").Enabled);
		});
	}

	[Fact]
	public void ExportWritesTheEncodersCurrentSettingsAndKeyTable()
	{
		OnUiThread(() =>
		{
			Form1 form = StartProgram();
			Pick(form, "buzzerCbox", 0);
			// Export writes USBUtilityCfg.ini into the given folder; the unprimed key table begins
			// 00 3A 00 3B.
			form.ExportConfigFile(folder);
			string text = File.ReadAllText(Path.Combine(folder, "USBUtilityCfg.ini"));
			Assert.Contains("Buzzer = 0", text);
			Assert.Contains("KeyTable = 00 3A 00 3B", text);
		});
	}

	[Fact]
	public void ImportAppliesTheFileAndBecomesTheConfigurationFile()
	{
		string file = Path.Combine(folder, "mine.ini");
		// The file has a [Settings] section with one line per setting, and KeyTable holds 32 hex
		// bytes, here E0 2C for all sixteen keys.
		File.WriteAllText(file, "[Settings]\nKeypadType = 5\nLedBrightness = 1\nLedColour = 0\nBuzzer = 0\nBuzzerPeriod = 4\nKeyTable = " + string.Join(" ", Enumerable.Repeat("E0 2C", 16)) + "\n");
		OnUiThread(() =>
		{
			Form1 form = StartProgram();
			form.ImportConfigFile(file);
			byte[] keyTable = new byte[32];
			Assert.Equal(new[] { 5, 1, 0, 0, 4 }, EncoderSettings(keyTable));
			Assert.Equal(0x2C, keyTable[31]);
			Assert.Equal(4, Get<ComboBox>(form, "buzzerPeriodCbox").SelectedIndex);
			// Reset From Configuration File now takes the imported file.
			Pick(form, "buzzerPeriodCbox", 0);
			// After import, button3 reloads the imported file, restoring buzzer period 4 over the
			// picked 0.
			Call(form, "button3_Click");
			Assert.Equal(4, EncoderSettings()[Module1.BuzzerPeriod]);
		});
	}

	[Fact]
	public void ResetFromConfigurationFileTakesTheOneBesideTheProgram()
	{
		PrimeEncoder("02 09 00 00 09", string.Join(" ", Enumerable.Repeat("00 04", 16)));
		OnUiThread(() =>
		{
			Form1 form = StartProgram();
			// button3 takes the configuration file beside the program, whose settings are 0, 5, 0,
			// 1, 2 and whose last key byte is 0x49. These replace the primed 02 09 00 00 09.
			Call(form, "button3_Click");
			Assert.Equal(new[] { 0, 5, 0, 1, 2 }, EncoderSettings());
			Assert.Equal(0x49, Form1.keyCodeArray[31]);
			Assert.Equal(2, Get<ComboBox>(form, "buzzerPeriodCbox").SelectedIndex);
		});
	}

	[Fact]
	public void AMissingConfigurationFileChangesNothing()
	{
		OnUiThread(() =>
		{
			Form1 form = StartProgram();
			Pick(form, "ledBrightnessCbox", 9);
			// configArray holds the folder and file name that button3 reads. Naming a missing file
			// leaves brightness 9 on the encoder.
			Form1.configArray[0] = folder;
			Form1.configArray[1] = "missing.ini";
			Call(form, "button3_Click");
			Assert.Contains("not found", Get<RichTextBox>(form, "richTextBox1").Text);
			Assert.Equal(9, EncoderSettings()[Module1.LedBrightness]);
		});
	}

	[Fact]
	public void AboutShowsTheProgramsNameAndVersion()
	{
		OnUiThread(() =>
		{
			Form1 form = StartProgram();
			Call(form, "aboutStormUSBEncoderConfiguratorToolStripMenuItem_Click");
			about window = Application.OpenForms.OfType<about>().Single();
			Assert.Equal("USB Encoder Configuration Utility", Get<Label>(window, "labelProduct").Text);
			Assert.Equal("Version " + typeof(Form1).Assembly.GetName().Version, Get<Label>(window, "labelVersion").Text);
		});
	}

	[Fact]
	public void TestEncoderListsTheKeyPressesWithTheirModifiers()
	{
		OnUiThread(() =>
		{
			Form1 form = StartProgram();
			Call(form, "button2_Click");
			self_test window = Application.OpenForms.OfType<self_test>().Single();
			// F1 alone is listed with no prefix. Shift and Control come before the key, in enum
			// order.
			Call(window, "self_test_KeyDown", window, new KeyEventArgs(Keys.F1));
			Call(window, "self_test_KeyDown", window, new KeyEventArgs(Keys.A | Keys.Shift | Keys.Control));
			Assert.Equal(new[] { "F1", "Shift + Control + A" }, Get<TextBox>(window, "keysTextBox").Lines.Take(2));
		});
	}
}
