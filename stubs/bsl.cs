// STAND-IN for the USB bootstrap loader (BSL) library, which this machine lacks along with the
// encoder: the members that firmware_upgrade calls, acting on the SimulatedEncoder beside this
// file. No device arrives or leaves here, so the notifications register nothing.
using System;

internal static unsafe partial class Module1
{
	private static bool bslOpen;

	public static byte BSL_RegisterUSBDeviceNotification(HWND__* hWnd)
	{
		return 0;
	}

	public static byte BSL_UnRegisterUSBDeviceNotification()
	{
		return 0;
	}

	public static uint BSL_NumOfUSBDevices(ushort vid, ushort pid)
	{
		return SimulatedEncoder.Answers(vid, pid) ? 1u : 0u;
	}

	/// <summary>
	/// Opens device number deviceIndex of those with the VID and PID, all given as C strings.
	/// </summary>
	public static byte BSL_OpenUSBDevice(byte* vid, byte* pid, byte* deviceIndex)
	{
		uint count = BSL_NumOfUSBDevices(Convert.ToUInt16(new string((sbyte*)vid), 16), Convert.ToUInt16(new string((sbyte*)pid), 16));
		bslOpen = Convert.ToUInt32(new string((sbyte*)deviceIndex)) < count;
		return (byte)(bslOpen ? 0 : 1);
	}

	public static byte BSL_MassErase()
	{
		if (bslOpen)
		{
			SimulatedEncoder.Erase(true);
		}
		return (byte)(bslOpen ? 0 : 1);
	}

	/// <summary>
	/// Programs the TI-TXT file that the C string names.
	/// </summary>
	public static byte BSL_ProgramTXTFile(byte* fileName)
	{
		return (byte)(bslOpen && SimulatedEncoder.Program(new string((sbyte*)fileName)) ? 0 : 1);
	}

	public static byte BSL_CloseUSBDevice()
	{
		bslOpen = false;
		return 0;
	}
}
