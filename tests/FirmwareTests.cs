/*
 * Drives the firmware upgrade window and the product choice dialog against the stub encoder. Its
 * memory lives in files under folder, and each programmed byte appears there as a "firmware ADDR
 * BYTE" line.
 */
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using dalleno;
using Xunit;

public class FirmwareTests : EncoderTest
{
	/// <summary>
	/// Runs Upgrade Firmware through backgroundWorker1's handlers, as the worker would.
	/// </summary>
	private static string Upgrade(firmware_upgrade window, string file)
	{
		// DoWork runs on the calling thread, so the status box is complete once this returns.
		Get<TextBox>(window, "filenameTextBox").Text = file;
		BackgroundWorker worker = Get<BackgroundWorker>(window, "backgroundWorker1");
		DoWorkEventArgs work = new DoWorkEventArgs(null);
		Call(window, "backgroundWorker1_DoWork", worker, work);
		Call(window, "backgroundWorker1_RunWorkerCompleted", worker, new RunWorkerCompletedEventArgs(work.Result, null, false));
		return Get<TextBox>(window, "statusBox").Text;
	}

	[Fact]
	public void UpgradeProgramsTheFileAndWritesTheHandedOverSettingsBack()
	{
		string file = Path.Combine(folder, "firmware.txt");
		// Each @ line sets an address, and the bytes after it go to successive addresses; q ends
		// the file. So 03 lands at 4400 + 2 = 4402, and 44 lands at FFFE + 1 = FFFF.
		File.WriteAllText(file, "@4400\n01 02 03\n@FFFE\n00 44\nq\n");
		OnUiThread(() =>
		{
			firmware_upgrade window = new firmware_upgrade();
			window.selectProduct(1);
			window.keypadType = 8;
			window.ledBrightness = 9;
			window.buzzerPeriod = 3;
			// These settings are handed to the window before the upgrade. Colour and buzzer are
			// not set, so they read back as 0 below.
			firmware_upgrade.keyCodeArray = Enumerable.Repeat((byte)0x29, 32).ToArray();
			string status = Upgrade(window, file);
			// Product 1 is reported as 450i.
			Assert.Contains("450i", status);
			Assert.Contains("Firmware upgrade successful", status);
			Assert.Contains("firmware 4402 03", File.ReadAllText(Path.Combine(folder, "encoder.txt")));
			Assert.Contains("firmware FFFF 44", File.ReadAllText(Path.Combine(folder, "encoder.txt")));
			Assert.Equal(100, Get<ProgressBar>(window, "progressBar").Value);
			// The settings came back and were saved: the encoder, plugged in anew, has them.
			string again = Path.Combine(folder, "again.txt");
			File.Copy(Path.Combine(folder, "encoder.txt"), again);
			UseEncoderFile(again);
			Assert.True(Module1.OpenEncoder());
			byte[] keyTable = new byte[32];
			Assert.Equal(new[] { 8, 9, 0, 0, 3 }, EncoderSettings(keyTable));
			Assert.Equal(firmware_upgrade.keyCodeArray, keyTable);
		});
	}

	[Fact]
	public void UpgradeWithNoFileSaysSo()
	{
		OnUiThread(() =>
		{
			string status = Upgrade(new firmware_upgrade(), "");
			Assert.Contains("No file specified", status);
			Assert.Contains("Firmware upgrade failed", status);
		});
	}

	[Fact]
	public void AMalformedFileFailsAndLeavesNoFirmware()
	{
		string file = Path.Combine(folder, "firmware.txt");
		// Data before any @ line has no address. The file is rejected before anything is
		// programmed, and the Upgrade button is enabled again.
		File.WriteAllText(file, "01 02\n@4400\nq\n");
		OnUiThread(() =>
		{
			firmware_upgrade window = new firmware_upgrade();
			Assert.Contains("Firmware upgrade failed", Upgrade(window, file));
			Assert.DoesNotContain("firmware ", File.ReadAllText(Path.Combine(folder, "encoder.txt")));
			Assert.True(Get<Button>(window, "btnUpgrade").Enabled);
		});
	}

	[Theory]
	[InlineData(null, "Found 1 device", true)]
	[InlineData("1", "No device connected", false)]
	public void TheWindowCountsTheEncodersInReach(string unplugged, string count, bool upgradeEnabled)
	{
		// Set to "1", the stub reports no encoder. Null removes the variable, so one device is
		// found.
		System.Environment.SetEnvironmentVariable("ENCODER_STUB_UNPLUGGED", unplugged);
		OnUiThread(() =>
		{
			firmware_upgrade window = new firmware_upgrade();
			// The window shows product id 0x0301 as soon as it is built.
			Assert.Equal("0x0301", Get<Label>(window, "pidLbl").Text);
			DoWorkEventArgs work = new DoWorkEventArgs(null);
			Call(window, "backgroundWorkerCheckDevice_DoWork", null, work);
			Call(window, "backgroundWorkerCheckDevice_RunWorkerCompleted", null, new RunWorkerCompletedEventArgs(work.Result, null, false));
			Assert.Equal(count, Get<Label>(window, "labelNumOfDevices").Text);
			Assert.Equal(upgradeEnabled, Get<Button>(window, "btnUpgrade").Enabled);
		});
	}

	[Fact]
	public void OkFollowsEitherProductBeingTicked()
	{
		OnUiThread(() =>
		{
			selectProduct choice = new selectProduct();
			Call(choice, "selectProduct_Load");
			CheckBox product450 = Get<CheckBox>(choice, "checkBox450"), product450i = Get<CheckBox>(choice, "checkBox450i");
			Button ok = Get<Button>(choice, "buttonOK");
			// Ticking both and then unticking 450 leaves only 450i ticked, so OK stays enabled and
			// the result is 1. With neither ticked, OK is disabled and the result is 2.
			product450.Checked = product450i.Checked = true;
			product450.Checked = false;
			Assert.True(ok.Enabled);
			Assert.Equal(1, choice.GetResult());
			product450i.Checked = false;
			Assert.False(ok.Enabled);
			Assert.Equal(2, choice.GetResult());
		});
	}
}
