// STAND-IN: this machine has no USB keypad encoder. This is a plain simulated one that the hidapi
// and BSL stand-ins beside it talk to. Its non-volatile memory (saved settings, key table and
// firmware) lives in the text file that ENCODER_STUB_FILE names, else encoder-stub.txt in the temp
// folder; it is plugged in unless ENCODER_STUB_UNPLUGGED is set.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;

internal static class SimulatedEncoder
{
	private static readonly byte[] FactorySettings = { 0, 5, 0, 1, 2 };
	private static string loadedFrom;
	private static byte[] version, settings, keyTable, savedSettings, savedKeyTable;
	private static int options;
	private static SortedDictionary<int, byte> firmware;

	private static string FilePath
	{
		get { return Environment.GetEnvironmentVariable("ENCODER_STUB_FILE") ?? Path.Combine(Path.GetTempPath(), "encoder-stub.txt"); }
	}

	public static bool PluggedIn
	{
		get { return Environment.GetEnvironmentVariable("ENCODER_STUB_UNPLUGGED") == null; }
	}

	/// <summary>
	/// The encoder answers to the VID and PID that the program's resources give for it.
	/// </summary>
	public static bool Answers(ushort vid, ushort pid)
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(dalleno.Firmware));
		return PluggedIn && vid == Convert.ToUInt16(resources.GetString("VID"), 16) && pid == Convert.ToUInt16(resources.GetString("PID"), 16);
	}

	private static byte[] FactoryKeyTable()
	{
		// F1 to F16, no modifiers.
		return Enumerable.Range(0, 32).Select(i => (byte)(i % 2 == 0 ? 0 : 0x3A + i / 2)).ToArray();
	}

	/// <summary>
	/// Powers up from the non-volatile memory in the file, once for each file.
	/// </summary>
	private static void PowerUp()
	{
		if (loadedFrom == FilePath)
		{
			return;
		}
		loadedFrom = FilePath;
		version = new byte[] { 1, 0 };
		options = 7;
		savedSettings = (byte[])FactorySettings.Clone();
		savedKeyTable = FactoryKeyTable();
		firmware = new SortedDictionary<int, byte>();
		if (File.Exists(FilePath))
		{
			foreach (string line in File.ReadAllLines(FilePath))
			{
				string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				switch (words.Length == 0 ? "" : words[0])
				{
					case "version": version = Bytes(words); break;
					case "options": options = Bytes(words)[0]; break;
					case "settings": savedSettings = Bytes(words); break;
					case "keytable": savedKeyTable = Bytes(words); break;
					case "firmware": firmware[Convert.ToInt32(words[1], 16)] = Convert.ToByte(words[2], 16); break;
				}
			}
		}
		settings = (byte[])savedSettings.Clone();
		keyTable = (byte[])savedKeyTable.Clone();
	}

	private static byte[] Bytes(string[] words)
	{
		return words.Skip(1).Select(w => Convert.ToByte(w, 16)).ToArray();
	}

	private static void Store()
	{
		List<string> lines = new List<string>
		{
			"version " + Hex(version),
			"options " + options.ToString("X2"),
			"settings " + Hex(savedSettings),
			"keytable " + Hex(savedKeyTable)
		};
		lines.AddRange(firmware.Select(cell => "firmware " + cell.Key.ToString("X4") + " " + cell.Value.ToString("X2")));
		File.WriteAllLines(FilePath, lines);
	}

	private static string Hex(byte[] bytes)
	{
		return string.Join(" ", bytes.Select(b => b.ToString("X2")));
	}

	/// <summary>
	/// Answers one output report (report ID, command, payload) with an input report (command, 0
	/// for done or 1 for refused, data).
	/// </summary>
	public static byte[] Answer(byte[] report)
	{
		PowerUp();
		byte[] answer = new byte[64];
		answer[0] = report[1];
		switch (report[1])
		{
			case 1:
				version.CopyTo(answer, 2);
				answer[4] = (byte)options;
				settings.CopyTo(answer, 5);
				keyTable.CopyTo(answer, 10);
				break;
			case 2:
				if (report[2] < 5)
				{
					settings[report[2]] = report[3];
				}
				else
				{
					answer[1] = 1;
				}
				break;
			case 3:
				Array.Copy(report, 2, keyTable, 0, 32);
				break;
			case 4:
				savedSettings = (byte[])settings.Clone();
				savedKeyTable = (byte[])keyTable.Clone();
				Store();
				break;
			case 5:
				Erase(false);
				break;
			default:
				answer[1] = 1;
				break;
		}
		return answer;
	}

	/// <summary>
	/// Returns the encoder to its factory settings, now and in its non-volatile memory; a mass
	/// erase clears its firmware too.
	/// </summary>
	public static void Erase(bool firmwareToo)
	{
		PowerUp();
		settings = (byte[])FactorySettings.Clone();
		keyTable = FactoryKeyTable();
		savedSettings = (byte[])FactorySettings.Clone();
		savedKeyTable = FactoryKeyTable();
		if (firmwareToo)
		{
			firmware.Clear();
		}
		Store();
	}

	/// <summary>
	/// Programs a TI-TXT file (@address lines, lines of hex bytes, q) into the firmware memory.
	/// False on a missing or malformed file, and nothing is written then.
	/// </summary>
	public static bool Program(string fileName)
	{
		PowerUp();
		if (!File.Exists(fileName))
		{
			return false;
		}
		Dictionary<int, byte> cells = new Dictionary<int, byte>();
		int address = -1;
		foreach (string line in File.ReadAllLines(fileName).Select(l => l.Trim()).Where(l => l != ""))
		{
			if (line.Equals("q", StringComparison.OrdinalIgnoreCase))
			{
				foreach (KeyValuePair<int, byte> cell in cells)
				{
					firmware[cell.Key] = cell.Value;
				}
				Store();
				return true;
			}
			try
			{
				if (line.StartsWith("@"))
				{
					address = Convert.ToInt32(line.Substring(1), 16);
					continue;
				}
				foreach (string word in line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
				{
					if (address < 0 || word.Length != 2)
					{
						return false;
					}
					cells[address++] = Convert.ToByte(word, 16);
				}
			}
			catch (FormatException)
			{
				return false;
			}
		}
		return false;
	}
}
