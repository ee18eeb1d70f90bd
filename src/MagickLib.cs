using System.Runtime.InteropServices;

// The native types of MagickCore 6.9.11 (Q16, 64-bit) that Module1 names, as its headers name
// them. Enums carry the native values of the members in use. Structs that the managed side
// allocates or passes by value have the native size and fields; those that the library allocates
// carry only the fields read or written here, at their native offsets.
namespace MagickLib
{
	internal enum MagickBooleanType
	{
		MagickFalse = 0,
		MagickTrue = 1,
	}

	internal enum ClassType
	{
		DirectClass = 1,
	}

	internal enum ExceptionType
	{
		UndefinedException = 0,
		OptionWarning = 310,
		BlobError = 435,
	}

	internal enum DistortImageMethod
	{
		ScaleRotateTranslateDistortion = 3,
	}

	internal enum VirtualPixelMethod
	{
		UndefinedVirtualPixelMethod = 0,
		WhiteVirtualPixelMethod = 12,
	}

	internal enum ChannelType
	{
		RedChannel = 1,
		BlueChannel = 4,
		DefaultChannels = 0x7fffff7,
	}

	internal enum ColorspaceType
	{
		RGBColorspace = 1,
		GRAYColorspace = 2,
		sRGBColorspace = 13,
	}

	internal enum FilterTypes
	{
		LanczosFilter = 22,
	}

	internal enum MagickEvaluateOperator
	{
		AddEvaluateOperator = 1,
	}

	internal enum PaintMethod
	{
		FloodfillMethod = 3,
	}

	internal enum CompositeOperator
	{
		CopyCompositeOp = 13,
	}

	internal enum NoiseType
	{
		GaussianNoise = 2,
	}

	internal enum ImageType
	{
		BilevelType = 1,
		GrayscaleType = 2,
		PaletteType = 4,
		TrueColorType = 6,
	}

	internal enum StorageType
	{
		CharPixel = 1,
	}

	internal enum LogEventType
	{
		NoEvents = 0,
		AnnotateEvent = 2,
	}

	internal enum GradientType
	{
		LinearGradient = 1,
	}

	internal enum SpreadMethod
	{
		PadSpread = 1,
	}

	/// <summary>
	/// One Q16 pixel, in the library's order on a little-endian machine.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct _PixelPacket
	{
		public ushort blue;
		public ushort green;
		public ushort red;
		public ushort opacity;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct _MagickPixelPacket
	{
		public ClassType storage_class;
		public ColorspaceType colorspace;
		public MagickBooleanType matte;
		public double fuzz;
		public nuint depth;
		public double red;
		public double green;
		public double blue;
		public double opacity;
		public double index;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct _RectangleInfo
	{
		public nuint width;
		public nuint height;
		public nint x;
		public nint y;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct _FrameInfo
	{
		public nuint width;
		public nuint height;
		public nint x;
		public nint y;
		public nint inner_bevel;
		public nint outer_bevel;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct _AffineMatrix
	{
		public double sx;
		public double rx;
		public double ry;
		public double sy;
		public double tx;
		public double ty;
	}

	/// <summary>
	/// Font metrics: pixels_per_em (x, y), ascent, descent, width, height, max_advance,
	/// underline_position, underline_thickness, bounds (x1, y1, x2, y2) and origin (x, y).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct _TypeMetric
	{
		public double pixels_per_em_x;
		public double pixels_per_em_y;
		public double ascent;
		public double descent;
		public double width;
		public double height;
		public double max_advance;
		public double underline_position;
		public double underline_thickness;
		public double bounds_x1;
		public double bounds_y1;
		public double bounds_x2;
		public double bounds_y2;
		public double origin_x;
		public double origin_y;
	}

	[StructLayout(LayoutKind.Explicit, Size = 13248)]
	internal unsafe struct _Image
	{
		[FieldOffset(40)] public nuint columns;
		[FieldOffset(48)] public nuint rows;
		/// <summary>The first field of the image's ErrorInfo, set by GetImageQuantizeError.</summary>
		[FieldOffset(480)] public double mean_error_per_pixel;
		[FieldOffset(616)] public fixed sbyte filename[4096];
		[FieldOffset(13104)] public _Image* next;
	}

	[StructLayout(LayoutKind.Explicit, Size = 16800)]
	internal unsafe struct _ImageInfo
	{
		[FieldOffset(328)] public fixed sbyte magick[4096];
		[FieldOffset(12616)] public fixed sbyte filename[4096];
	}

	[StructLayout(LayoutKind.Explicit, Size = 840)]
	internal unsafe struct _DrawInfo
	{
		[FieldOffset(8)] public sbyte* geometry;
		[FieldOffset(100)] public _PixelPacket fill;
		[FieldOffset(352)] public sbyte* text;
	}

	[StructLayout(LayoutKind.Explicit, Size = 48)]
	internal struct _QuantizeInfo
	{
		[FieldOffset(0)] public nuint number_colors;
	}

	[StructLayout(LayoutKind.Explicit, Size = 152)]
	internal unsafe struct _MagickInfo
	{
		[FieldOffset(0)] public sbyte* name;
		[FieldOffset(8)] public sbyte* description;
	}

	[StructLayout(LayoutKind.Explicit, Size = 4128)]
	internal unsafe struct _StringInfo
	{
		[FieldOffset(4096)] public byte* datum;
		[FieldOffset(4104)] public nuint length;
	}

	[StructLayout(LayoutKind.Explicit, Size = 40)]
	internal unsafe struct _ImageAttribute
	{
		[FieldOffset(8)] public sbyte* value;
	}

	/// <summary>
	/// Opaque: only ever handled through a pointer. The caller's record is MagickNet.ExceptInfo.
	/// </summary>
	internal struct _ExceptionInfo
	{
	}

	/// <summary>
	/// The library's CacheView. Opaque: only ever handled through a pointer.
	/// </summary>
	internal struct _ViewInfo
	{
	}
}
