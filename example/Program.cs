using System;
using System.Runtime.InteropServices;
using MagickLib;
using static Module1;

/// <summary>
/// Reads the image named first, makes it half its size, blurs it and writes it under the second
/// name, whose extension gives the format. The library reports its progress on the console.
/// </summary>
internal static unsafe class Program
{
	private static int Main(string[] args)
	{
		if (args.Length != 2)
		{
			Console.Error.WriteLine("usage: Example IN OUT");
			return 2;
		}
		var input = (sbyte*)Marshal.StringToHGlobalAnsi(args[0]);
		var output = (sbyte*)Marshal.StringToHGlobalAnsi(args[1]);
		InitializeMagick(null);
		MagickNet.ExceptInfo exceptInfo;
		var exception = AsExceptionInfo(InitExceptInfo(&exceptInfo));
		var info = AcquireImageInfo();
		CopyMagickString(info->filename, input, 4096);
		_Image* image = ReadImage(info, exception), half = null, blurred = null;
		if (image != null)
		{
			SetImageProgressMonitor(image, &Progress, null);
			half = ResizeImage(image, (uint)image->columns / 2, (uint)image->rows / 2, FilterTypes.LanczosFilter, 1, exception);
		}
		if (half != null)
			blurred = BlurImage(half, 0, 1, exception);
		var written = blurred != null && WriteImages(info, blurred, output, exception) == MagickBooleanType.MagickTrue;
		if (written)
			Console.WriteLine("wrote {0}: {1}x{2}", args[1], blurred->columns, blurred->rows);
		else
			Console.Error.WriteLine("{0}: {1}", exceptInfo.severity, Marshal.PtrToStringAnsi((IntPtr)exceptInfo.reason));
		DestroyImageList(blurred);
		DestroyImageList(half);
		DestroyImageList(image);
		DestroyImageInfo(info);
		DestroyExceptInfo(&exceptInfo);
		DestroyMagick();
		Marshal.FreeHGlobal((IntPtr)input);
		Marshal.FreeHGlobal((IntPtr)output);
		return written ? 0 : 1;
	}
}
