/*
 * Gives the shared code table editor's twelve key buttons and two twelve-entry code lists per-key
 * names, so callers can address key n as keyNBtn, currentKnCode and currentMnCode. Every property
 * reads or writes the inherited arrays directly, with key n at index n - 1. Values set here are
 * therefore the very ones the editor works on, with no copy in between.
 */
using System.Windows.Forms;

namespace dalleno
{
	/// <summary>
	/// The 12-way code table editor. Form1 sets the texts of its key buttons and its current codes
	/// before it shows it. The 16-way editor is this one with four more keys.
	/// </summary>
	public class My12way_layout : CodeTableEditor
	{
		/// <summary>
		/// Passes twelve keys and three columns to the base editor.
		/// </summary>
		public My12way_layout() : this(12, 3)
		{
		}

		/// <summary>
		/// Lets a subclass pass larger counts. The properties below only reach indexes 0 to 11, so
		/// keys past the twelfth need their own accessors in that subclass.
		/// </summary>
		protected My12way_layout(int keys, int columns) : base(keys, columns)
		{
		}

		/// <summary>
		/// These are read-only, and each returns the editor's own button object, so callers change
		/// its text or colour in place rather than replacing it.
		/// </summary>
		public Button key1Btn { get { return keyBtns[0]; } }
		public Button key2Btn { get { return keyBtns[1]; } }
		public Button key3Btn { get { return keyBtns[2]; } }
		public Button key4Btn { get { return keyBtns[3]; } }
		public Button key5Btn { get { return keyBtns[4]; } }
		public Button key6Btn { get { return keyBtns[5]; } }
		public Button key7Btn { get { return keyBtns[6]; } }
		public Button key8Btn { get { return keyBtns[7]; } }
		public Button key9Btn { get { return keyBtns[8]; } }
		public Button key10Btn { get { return keyBtns[9]; } }
		public Button key11Btn { get { return keyBtns[10]; } }
		public Button key12Btn { get { return keyBtns[11]; } }

		/// <summary>
		/// Each key has one key code, held in currentKCodes. A set lands in the editor's array at
		/// once, and any int is stored exactly as given.
		/// </summary>
		public int currentK1Code { get { return currentKCodes[0]; } set { currentKCodes[0] = value; } }
		public int currentK2Code { get { return currentKCodes[1]; } set { currentKCodes[1] = value; } }
		public int currentK3Code { get { return currentKCodes[2]; } set { currentKCodes[2] = value; } }
		public int currentK4Code { get { return currentKCodes[3]; } set { currentKCodes[3] = value; } }
		public int currentK5Code { get { return currentKCodes[4]; } set { currentKCodes[4] = value; } }
		public int currentK6Code { get { return currentKCodes[5]; } set { currentKCodes[5] = value; } }
		public int currentK7Code { get { return currentKCodes[6]; } set { currentKCodes[6] = value; } }
		public int currentK8Code { get { return currentKCodes[7]; } set { currentKCodes[7] = value; } }
		public int currentK9Code { get { return currentKCodes[8]; } set { currentKCodes[8] = value; } }
		public int currentK10Code { get { return currentKCodes[9]; } set { currentKCodes[9] = value; } }
		public int currentK11Code { get { return currentKCodes[10]; } set { currentKCodes[10] = value; } }
		public int currentK12Code { get { return currentKCodes[11]; } set { currentKCodes[11] = value; } }

		/// <summary>
		/// Modifier entries are kept in currentMCodes, parallel to the key codes above: index n - 1
		/// holds the modifier of key n.
		/// </summary>
		public int currentM1Code { get { return currentMCodes[0]; } set { currentMCodes[0] = value; } }
		public int currentM2Code { get { return currentMCodes[1]; } set { currentMCodes[1] = value; } }
		public int currentM3Code { get { return currentMCodes[2]; } set { currentMCodes[2] = value; } }
		public int currentM4Code { get { return currentMCodes[3]; } set { currentMCodes[3] = value; } }
		public int currentM5Code { get { return currentMCodes[4]; } set { currentMCodes[4] = value; } }
		public int currentM6Code { get { return currentMCodes[5]; } set { currentMCodes[5] = value; } }
		public int currentM7Code { get { return currentMCodes[6]; } set { currentMCodes[6] = value; } }
		public int currentM8Code { get { return currentMCodes[7]; } set { currentMCodes[7] = value; } }
		public int currentM9Code { get { return currentMCodes[8]; } set { currentMCodes[8] = value; } }
		public int currentM10Code { get { return currentMCodes[9]; } set { currentMCodes[9] = value; } }
		public int currentM11Code { get { return currentMCodes[10]; } set { currentMCodes[10] = value; } }
		public int currentM12Code { get { return currentMCodes[11]; } set { currentMCodes[11] = value; } }
	}
}
