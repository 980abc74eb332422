/*
 * A form with no controls whose type firmware_upgrade uses to look up the VID and PID resource
 * strings; Dispose(true) releases the components container, and base disposal runs even if that
 * throws.
 */
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace dalleno
{
	public class Firmware : Form
	{
		private IContainer components;
		public Firmware()
		{
		}

		private void ReleaseResources()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			try
			{
				if (disposing)
				{
					this.ReleaseResources();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
	}
}
