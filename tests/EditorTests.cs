/*
 * Checks the 4-, 12- and 16-way code table editors against a primed encoder. Each test opens the
 * editor through the main window and edits keys by calling its handlers. It then reads back what
 * Apply or Reset left in the encoder and in Form1.keyCodeArray.
 */
using System.Linq;
using System.Windows.Forms;
using dalleno;
using Xunit;

public class EditorTests : EncoderTest
{
	/// <summary>
	/// Key n has modifier 0xE0 + n % 8 and key code 0x10 + n.
	/// </summary>
	private static readonly string Table = string.Join(" ", Enumerable.Range(1, 16).Select(n => (0xE0 + n % 8).ToString("X2") + " " + (0x10 + n).ToString("X2")));

	/// <summary>
	/// Opens the editor that Customise Code Table opens for the keypad layout.
	/// </summary>
	private static T OpenEditor<T>() where T : Form
	{
		// The first primed byte chooses the layout: in these tests 02, 05 and 08 open the 4-, 12-
		// and 16-way editors.
		Form1 form = StartProgram();
		Call(form, "button1_Click");
		return form.OwnedForms.OfType<T>().Single();
	}

	[Fact]
	public void FourWayEditorOpensWithTheKeyTableAndApplySendsTheEditedCodes()
	{
		// Key 4 of Table is E4 14, so its button shows "0x14". Key 1's modifier E1 shows as "Left
		// Shift".
		PrimeEncoder("02 05 00 01 02", Table);
		OnUiThread(() =>
		{
			My4way_layout editor = OpenEditor<My4way_layout>();
			Assert.Equal("0x14", editor.key4Btn.Text);
			Assert.Equal("Left Shift", editor.modifierBtn1.Text.Trim());
			Call(editor, "key2Btn_Click");
			Pick(editor, "selectCodeCbox", 0x2C);
			Call(editor, "modifierBtn3_Click");
			Pick(editor, "selectModifierCbox", 0);
			Call(editor, "modifierBtn4_Click");
			Pick(editor, "selectModifierCbox", 8);
			Call(editor, "applyBtn_Click");
			byte[] keyTable = new byte[32];
			EncoderSettings(keyTable);
			// A modifier pick of n stores 0xDF + n, and a pick of 0 stores 00. So key 3 becomes 00
			// 13, and key 4 takes pick 8 and becomes E7 14. Key 1 is untouched at E1 11.
			Assert.Equal(new byte[] { 0xE1, 0x11, 0xE2, 0x2C, 0x00, 0x13, 0xE7, 0x14 }, keyTable.Take(8));
			Assert.Equal(keyTable, Form1.keyCodeArray);
			Assert.Equal(System.Drawing.Color.Red, editor.key2Btn.BackColor);
		});
	}

	[Fact]
	public void TwelveWayEditorGivesOnePickToEverySelectedKey()
	{
		PrimeEncoder("05 05 00 01 02", Table);
		OnUiThread(() =>
		{
			My12way_layout editor = OpenEditor<My12way_layout>();
			Assert.Equal("0x1C", editor.key12Btn.Text);
			// Key 12 is E4 1C, and its modifier entry reads 5, one more than the E4 offset from
			// E0.
			Assert.Equal(5, editor.currentM12Code);
			Call(editor, "keyBtn_Click", editor.key1Btn);
			Call(editor, "keyBtn_Click", editor.key12Btn);
			Pick(editor, "selectCodeCbox", 0x28);
			Assert.Equal("0x28", editor.key1Btn.Text);
			Call(editor, "applyBtn_Click");
			byte[] keyTable = new byte[32];
			EncoderSettings(keyTable);
			Assert.Equal(new byte[] { 0xE1, 0x28 }, keyTable.Take(2));
			// Key 12 starts at byte 22 of the 32-byte table. Both selected keys took 0x28, while
			// key 13 kept E5 1D.
			Assert.Equal(new byte[] { 0xE4, 0x28, 0xE5, 0x1D }, keyTable.Skip(22).Take(4));
		});
	}

	[Fact]
	public void SixteenWayEditorResetsToTheLastAppliedCodes()
	{
		PrimeEncoder("08 05 00 01 02", Table);
		OnUiThread(() =>
		{
			My16way_layout editor = OpenEditor<My16way_layout>();
			Assert.Equal("0x20", editor.key16Btn.Text);
			Call(editor, "modifierBtn_Click", Get<Button[]>(editor, "modifierBtns")[15]);
			Pick(editor, "selectModifierCbox", 6);
			Call(editor, "applyBtn_Click");
			Call(editor, "keyBtn_Click", editor.key16Btn);
			Pick(editor, "selectCodeCbox", 0x04);
			Call(editor, "resetBtn_Click");
			// Reset returns to the last applied codes: modifier 6 (E5) stays, and the unapplied
			// 0x04 is dropped.
			Assert.Equal("0x20", editor.key16Btn.Text);
			Assert.Equal(0x20, editor.currentK16Code);
			Assert.Equal(6, editor.currentM16Code);
			Assert.Equal(new byte[] { 0xE5, 0x20 }, Form1.keyCodeArray.Skip(30));
		});
	}

	[Fact]
	public void KeyCode0x0FShowsWithTwoDigits()
	{
		PrimeEncoder("02 05 00 01 02", "00 0F 00 10" + string.Concat(Enumerable.Repeat(" 00 04", 14)));
		OnUiThread(() =>
		{
			My4way_layout editor = OpenEditor<My4way_layout>();
			// Single-digit codes keep a leading zero.
			Assert.Equal("0x0F", editor.key1Btn.Text);
			Assert.Equal("0x10", editor.key2Btn.Text);
		});
	}
}
