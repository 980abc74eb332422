/*
 * Gives the 8-byte std.exception_ptr value copy and destroy operations that forward to Module1's
 * exception-pointer helpers, passing the addresses as untyped pointers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct exception_ptr
	{
		[SpecialName]
		public unsafe static void CopyConstruct(std.exception_ptr* target, std.exception_ptr* source)
		{
			Module1.__ExceptionPtrCopy((void*)target, (void*)source);
		}

		[SpecialName]
		public unsafe static void Destruct(std.exception_ptr* target)
		{
			Module1.__ExceptionPtrDestroy((void*)target);
		}
	}
}
