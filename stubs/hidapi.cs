// STAND-IN for hidapi, which this machine lacks along with the encoder: the members that Module1
// calls, with hidapi's signatures, talking to the SimulatedEncoder beside this file.
using System;
using System.Runtime.InteropServices;

/// <summary>
/// hidapi's opaque device record.
/// </summary>
internal struct hid_device
{
	public int unused;
}

internal static unsafe partial class Module1
{
	private static byte[] pendingAnswer;

	public static hid_device* hid_open(ushort vendor_id, ushort product_id, char* serial_number)
	{
		return SimulatedEncoder.Answers(vendor_id, product_id) ? (hid_device*)Marshal.AllocHGlobal(sizeof(hid_device)) : null;
	}

	public static int hid_write(hid_device* device, byte* data, UIntPtr length)
	{
		byte[] report = new byte[(int)length];
		Marshal.Copy((IntPtr)data, report, 0, report.Length);
		pendingAnswer = SimulatedEncoder.Answer(report);
		return report.Length;
	}

	public static int hid_read_timeout(hid_device* device, byte* data, UIntPtr length, int milliseconds)
	{
		if (pendingAnswer == null)
		{
			return 0;
		}
		int count = Math.Min((int)length, pendingAnswer.Length);
		Marshal.Copy(pendingAnswer, 0, (IntPtr)data, count);
		pendingAnswer = null;
		return count;
	}

	public static void hid_close(hid_device* device)
	{
		Marshal.FreeHGlobal((IntPtr)device);
	}

	public static int hid_exit()
	{
		return 0;
	}
}
