/*
 * Declares value types sized to match native layouts; a 48-byte RecordSectionKeyIs is copied by
 * calling Module1.CopyRecordSectionKeyIs rather than by a plain memberwise copy.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CIniFile
{
	[UnsafeValueType, NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 48)]
	internal struct RecordSectionKeyIs
	{
		[SpecialName]
		public unsafe static void CopyConstruct(CIniFile.RecordSectionKeyIs* target, CIniFile.RecordSectionKeyIs* source)
		{
			Module1.CopyRecordSectionKeyIs(target, source);
		}
	}
}
