using System;
using System.Runtime.InteropServices;
using MagickLib;
using static Module1;

// DestroyMagick tears down the library's global state, and the progress test captures the
// console: no test runs beside another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// What the tests share: the started library, an exception record for calls whose failure is not
/// under test, and small conversions between managed values and the library's.
/// </summary>
internal static unsafe class Native
{
	internal static readonly _ExceptionInfo* Ex;

	static Native()
	{
		InitializeMagick(null);
		Ex = AsExceptionInfo(InitExceptInfo((MagickNet.ExceptInfo*)NativeMemory.AllocZeroed((nuint)sizeof(MagickNet.ExceptInfo))));
	}

	/// <summary>
	/// A native, null-terminated copy of the text, left for the process to release.
	/// </summary>
	internal static sbyte* S(string text) => (sbyte*)Marshal.StringToHGlobalAnsi(text);

	internal static string Str(sbyte* text) => Marshal.PtrToStringAnsi((IntPtr)text);

	/// <summary>
	/// An image of 8-bit RGB triples, the given ones repeated over every pixel.
	/// </summary>
	internal static _Image* Rgb(int columns, int rows, params byte[] rgb)
	{
		var pixels = new byte[columns * rows * 3];
		for (var i = 0; i < pixels.Length; i++)
			pixels[i] = rgb[i % rgb.Length];
		fixed (byte* p = pixels)
			return ConstituteImage((uint)columns, (uint)rows, S("RGB"), StorageType.CharPixel, p, Ex);
	}

	/// <summary>
	/// The 8-bit values of one pixel, one for each character of the map.
	/// </summary>
	internal static byte[] Pixel(_Image* image, int x, int y, string map = "RGB") => Region(image, x, y, 1, 1, map);

	/// <summary>
	/// The 8-bit values of a region's pixels, row by row, one for each character of the map.
	/// </summary>
	internal static byte[] Region(_Image* image, int x, int y, int columns, int rows, string map = "RGB")
	{
		var pixels = new byte[columns * rows * map.Length];
		fixed (byte* p = pixels)
			DispatchImage(image, x, y, (uint)columns, (uint)rows, S(map), StorageType.CharPixel, p, Ex);
		return pixels;
	}

	/// <summary>
	/// The image's columns and rows; the image is destroyed.
	/// </summary>
	internal static (int, int) Size(_Image* image)
	{
		var size = ((int)image->columns, (int)image->rows);
		DestroyImageList(image);
		return size;
	}
}
