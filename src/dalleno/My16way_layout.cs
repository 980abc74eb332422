using System.Windows.Forms;

namespace dalleno
{
	/// <summary>
	/// The 16-way code table editor. Form1 sets the texts of its key buttons and its current codes
	/// before it shows it. Keys 1 to 12 it has from the 12-way editor.
	/// </summary>
	public class My16way_layout : My12way_layout
	{
		public My16way_layout() : base(16, 4)
		{
		}

		public Button key13Btn { get { return keyBtns[12]; } }
		public Button key14Btn { get { return keyBtns[13]; } }
		public Button key15Btn { get { return keyBtns[14]; } }
		public Button key16Btn { get { return keyBtns[15]; } }

		public int currentK13Code { get { return currentKCodes[12]; } set { currentKCodes[12] = value; } }
		public int currentK14Code { get { return currentKCodes[13]; } set { currentKCodes[13] = value; } }
		public int currentK15Code { get { return currentKCodes[14]; } set { currentKCodes[14] = value; } }
		public int currentK16Code { get { return currentKCodes[15]; } set { currentKCodes[15] = value; } }

		public int currentM13Code { get { return currentMCodes[12]; } set { currentMCodes[12] = value; } }
		public int currentM14Code { get { return currentMCodes[13]; } set { currentMCodes[13] = value; } }
		public int currentM15Code { get { return currentMCodes[14]; } set { currentMCodes[14] = value; } }
		public int currentM16Code { get { return currentMCodes[15]; } set { currentMCodes[15] = value; } }
	}
}
