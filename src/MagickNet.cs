using System.Runtime.InteropServices;

namespace MagickNet
{
	/// <summary>
	/// The caller's exception record, layout-identical to the native ExceptionInfo (56 bytes), so
	/// that Module1 can hand its address to the library. A failing call leaves its severity and
	/// reason here.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal unsafe struct ExceptInfo
	{
		public MagickLib.ExceptionType severity;
		public int error_number;
		public sbyte* reason;
		public sbyte* description;
		public void* exceptions;
		public MagickLib.MagickBooleanType relinquish;
		public void* semaphore;
		public nuint signature;
	}
}
