using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using dalleno;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test gets a simulated encoder of its own (its own stand-in file, plugged in) and runs on
/// a UI thread of its own, whose windows are disposed when it ends.
/// </summary>
public abstract class EncoderTest : IDisposable
{
	protected readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

	protected EncoderTest()
	{
		Directory.CreateDirectory(folder);
		UseEncoderFile(Path.Combine(folder, "encoder.txt"));
		Environment.SetEnvironmentVariable("ENCODER_STUB_UNPLUGGED", null);
		Form1.configArray[0] = Form1.configArray[1] = null;
	}

	public void Dispose()
	{
		Directory.Delete(folder, true);
	}

	protected static void UseEncoderFile(string path)
	{
		Environment.SetEnvironmentVariable("ENCODER_STUB_FILE", path);
	}

	/// <summary>
	/// Writes the encoder's non-volatile memory before it is plugged in.
	/// </summary>
	protected void PrimeEncoder(string settings, string keyTable = null, string options = "07")
	{
		File.WriteAllText(Path.Combine(folder, "encoder.txt"), "version 01 00\noptions " + options + "\nsettings " + settings + "\n" + (keyTable == null ? "" : "keytable " + keyTable + "\n"));
	}

	protected static void OnUiThread(Action test)
	{
		Exception failure = null;
		Thread thread = new Thread(() =>
		{
			try
			{
				test();
			}
			catch (Exception e)
			{
				failure = e;
			}
			foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
			{
				form.Dispose();
			}
		});
		thread.SetApartmentState(ApartmentState.STA);
		thread.Start();
		thread.Join();
		if (failure != null)
		{
			ExceptionDispatchInfo.Capture(failure is TargetInvocationException ? failure.InnerException : failure).Throw();
		}
	}

	/// <summary>
	/// Starts the main window as Program does, and waits for its start-up scan.
	/// </summary>
	protected static Form1 StartProgram()
	{
		Form1 form = new Form1();
		form.Show();
		WaitForScan(form);
		return form;
	}

	protected static void WaitForScan(Form1 form)
	{
		for (Thread scan = null; scan == null || scan.IsAlive; scan = Get<Thread>(form, "scanThread"))
		{
			Application.DoEvents();
		}
		Application.DoEvents();
	}

	protected static T Get<T>(object target, string name)
	{
		for (Type type = target.GetType(); ; type = type.BaseType)
		{
			FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
			if (field != null)
			{
				return (T)field.GetValue(target);
			}
		}
	}

	/// <summary>
	/// Calls a private handler, as its control would.
	/// </summary>
	protected static void Call(object target, string handler, object sender = null, object e = null)
	{
		for (Type type = target.GetType(); ; type = type.BaseType)
		{
			MethodInfo method = type.GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance);
			if (method != null)
			{
				method.Invoke(target, new object[] { sender, e ?? EventArgs.Empty });
				return;
			}
		}
	}

	/// <summary>
	/// Picks index in a combo box, as a person's choice commits it.
	/// </summary>
	protected static void Pick(object window, string box, int index)
	{
		Get<ComboBox>(window, box).SelectedIndex = index;
		Call(window, box + "_SelectionChangeCommitted");
	}

	/// <summary>
	/// The encoder's current settings and key table, read through Module1.
	/// </summary>
	protected static int[] EncoderSettings(byte[] keyTable = null)
	{
		string version;
		int options;
		int[] settings = new int[5];
		Assert.True(Module1.GetStatus(out version, out options, settings, keyTable ?? new byte[32]));
		return settings;
	}
}
