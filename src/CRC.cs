/*
 * Keeps a 16-bit value that the constructor or CrcInit sets and GetCrcValue returns; its
 * Dispose(bool) is empty, so Dispose only suppresses finalization.
 */
using System;
using System.Runtime.InteropServices;

internal class CRC : IDisposable
{
	private ushort crc;
	public CRC(ushort init)
	{
		this.crc = init;
	}

	public void CrcInit(ushort init)
	{
		this.crc = init;
	}

	public ushort GetCrcValue()
	{
		return this.crc;
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}
}
