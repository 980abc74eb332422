using System.Windows.Forms;

namespace dalleno
{
	/// <summary>
	/// The 16-way code table editor. Form1 sets the texts of its key buttons and its current codes
	/// before it shows it.
	/// </summary>
	public class My16way_layout : CodeTableEditor
	{
		public My16way_layout() : base(16, 4)
		{
		}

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
		public Button key13Btn { get { return keyBtns[12]; } }
		public Button key14Btn { get { return keyBtns[13]; } }
		public Button key15Btn { get { return keyBtns[14]; } }
		public Button key16Btn { get { return keyBtns[15]; } }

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
		public int currentK13Code { get { return currentKCodes[12]; } set { currentKCodes[12] = value; } }
		public int currentK14Code { get { return currentKCodes[13]; } set { currentKCodes[13] = value; } }
		public int currentK15Code { get { return currentKCodes[14]; } set { currentKCodes[14] = value; } }
		public int currentK16Code { get { return currentKCodes[15]; } set { currentKCodes[15] = value; } }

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
		public int currentM13Code { get { return currentMCodes[12]; } set { currentMCodes[12] = value; } }
		public int currentM14Code { get { return currentMCodes[13]; } set { currentMCodes[13] = value; } }
		public int currentM15Code { get { return currentMCodes[14]; } set { currentMCodes[14] = value; } }
		public int currentM16Code { get { return currentMCodes[15]; } set { currentMCodes[15] = value; } }
	}
}
