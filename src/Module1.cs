using System;
using System.ComponentModel;

/// <summary>
/// The native window handle type that the device notifications are registered for.
/// </summary>
internal struct HWND__
{
	public int unused;
}

/// <summary>
/// Where the C++/CLI build kept its native functions: the copy helpers of the native records and
/// the encoder's HID reports, which Form1 and firmware_upgrade alike go through.
/// </summary>
internal static unsafe partial class Module1
{
	/// <summary>
	/// The open encoder, null when there is none.
	/// </summary>
	public static hid_device* hid_handle;

	/// <summary>
	/// The setting numbers of the set-setting report, in the order the status report gives them.
	/// </summary>
	public const int KeypadType = 0, LedBrightness = 1, LedColour = 2, Buzzer = 3, BuzzerPeriod = 4;

	private const byte GetStatusReport = 1, SetSettingReport = 2, SetKeyTableReport = 3, SaveReport = 4, FactoryReport = 5;
	private const int ReportSize = 64;

	public static void CopyRecordSectionKeyIs(CIniFile.RecordSectionKeyIs* target, CIniFile.RecordSectionKeyIs* source)
	{
		Buffer.MemoryCopy(source, target, 48, 48);
	}

	public static void __ExceptionPtrCopy(void* target, void* source)
	{
		Buffer.MemoryCopy(source, target, 8, 8);
	}

	public static void __ExceptionPtrDestroy(void* target)
	{
		*(ulong*)target = 0;
	}

	/// <summary>
	/// Closes the encoder, ends hidapi and leaves hid_handle null.
	/// </summary>
	public static void hid_exit_safely(hid_device* handle)
	{
		hid_close(handle);
		hid_exit();
		hid_handle = null;
	}

	/// <summary>
	/// Opens the encoder that answers to the VID and PID in Firmware's resources afresh, closing
	/// any handle held before. False when none is plugged in.
	/// </summary>
	public static bool OpenEncoder()
	{
		if (hid_handle != null)
		{
			hid_exit_safely(hid_handle);
		}
		ComponentResourceManager resources = new ComponentResourceManager(typeof(dalleno.Firmware));
		hid_handle = hid_open(Convert.ToUInt16(resources.GetString("VID"), 16), Convert.ToUInt16(resources.GetString("PID"), 16), null);
		return hid_handle != null;
	}

	/// <summary>
	/// Writes one output report (report ID 0, the command, the payload) and reads the encoder's
	/// answer (the command, 0 for done, the data). Null with no encoder or no good answer.
	/// </summary>
	private static byte[] Transfer(byte command, params byte[] payload)
	{
		if (hid_handle == null)
		{
			return null;
		}
		byte[] report = new byte[ReportSize + 1];
		report[1] = command;
		payload.CopyTo(report, 2);
		byte[] answer = new byte[ReportSize];
		fixed (byte* output = report, input = answer)
		{
			if (hid_write(hid_handle, output, (UIntPtr)report.Length) != report.Length || hid_read_timeout(hid_handle, input, (UIntPtr)answer.Length, 1000) <= 0)
			{
				return null;
			}
		}
		return answer[0] == command && answer[1] == 0 ? answer : null;
	}

	/// <summary>
	/// Reads the firmware version, the options fitted, the five setting indices and the 32-byte
	/// key table. False when the encoder does not answer.
	/// </summary>
	public static bool GetStatus(out string firmwareVersion, out int options, int[] settings, byte[] keyTable)
	{
		byte[] answer = Transfer(GetStatusReport);
		firmwareVersion = null;
		options = 0;
		if (answer == null)
		{
			return false;
		}
		firmwareVersion = answer[2] + "." + answer[3].ToString("D2");
		options = answer[4];
		for (int i = 0; i < 5; i++)
		{
			settings[i] = answer[5 + i];
		}
		Array.Copy(answer, 10, keyTable, 0, 32);
		return true;
	}

	public static bool SetSetting(int setting, int value)
	{
		return Transfer(SetSettingReport, (byte)setting, (byte)value) != null;
	}

	public static bool SetKeyTable(byte[] keyTable)
	{
		return Transfer(SetKeyTableReport, keyTable) != null;
	}

	/// <summary>
	/// Sends the five setting indices, in setting-number order, and the key table.
	/// </summary>
	public static bool WriteSettings(int[] settings, byte[] keyTable)
	{
		for (int i = 0; i < 5; i++)
		{
			if (!SetSetting(i, settings[i]))
			{
				return false;
			}
		}
		return SetKeyTable(keyTable);
	}

	/// <summary>
	/// The encoder keeps its current settings and key table in its non-volatile memory.
	/// </summary>
	public static bool SaveSettings()
	{
		return Transfer(SaveReport) != null;
	}

	public static bool RestoreFactorySettings()
	{
		return Transfer(FactoryReport) != null;
	}
}
