/*
 * Declares the native imaging library's C entry points as P/Invoke methods on one static class,
 * followed by a few managed helpers. Callers pass raw pointers to MagickLib structs and
 * null-terminated sbyte strings. Objects the library creates come back as pointers and are
 * released through the matching Destroy or Relinquish call. Every import uses the Cdecl convention
 * and asks the runtime to record the native last error. The ExceptInfo helpers let one block of
 * memory serve as the library's exception struct from initialization to destruction, and Progress
 * is a callback whose address fits SetImageProgressMonitor.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

/// <summary>
/// Internal and static with no fields, so the bindings keep no managed state and are reachable only
/// inside this assembly; all shared state lives in the native library.
/// </summary>
internal static class Module1
{
	/// <summary>
	/// Q16 channel values (Quantum) go in, and hue, saturation and luminosity come out through
	/// pointers that must be writable.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe void TransformHSL(ushort red, ushort green, ushort blue, double* hue, double* saturation, double* luminosity);

	/// <summary>
	/// Reverse of TransformHSL: hue, saturation and luminosity go in by value, and the three ushort
	/// channel values are written through pointers that must each point to writable storage.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe void HSLTransform(double hue, double saturation, double luminosity, ushort* red, ushort* green, ushort* blue);

	/// <summary>
	/// The tuple text is written into a caller-owned sbyte buffer, which must be large enough for
	/// the formatted result; the hex flag is a MagickBooleanType rather than a managed bool, so
	/// pass MagickTrue or MagickFalse.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe void GetColorTuple(MagickLib._MagickPixelPacket* pixel, MagickLib.MagickBooleanType hex, sbyte* tuple);

	/// <summary>
	/// Looks a color name up and fills the caller's _PixelPacket; a false status means the name was
	/// not resolved, and the reason is left in the exception struct, which must already be
	/// initialized.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType QueryColorDatabase(sbyte* name, MagickLib._PixelPacket* color, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// Lets managed code check the library's global state before relying on InitializeMagick having
	/// run or after DestroyMagick has torn it down.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern MagickLib.MagickBooleanType IsMagickInstantiated();

	/// <summary>
	/// Releases the library's global resources; images, infos and views obtained earlier must be
	/// destroyed before this, since they depend on that global state.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern void DestroyMagick();

	/// <summary>
	/// Must run before the other calls here; the path is a null-terminated sbyte string the library
	/// uses to locate itself.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe void InitializeMagick(sbyte* path);

	/// <summary>
	/// Pushes pixels edited through a region from SetCacheView back into the image; edits made
	/// without this call are not committed.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType SyncCacheView(MagickLib._ViewInfo* view);

	/// <summary>
	/// The managed name differs from the native export, so EntryPoint maps it to
	/// SetCacheViewPixels. The returned pointer addresses a writable columns-by-rows block starting
	/// at x, y, and holds until the next call on the same view.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, EntryPoint="SetCacheViewPixels", SetLastError=true)]
	public static extern unsafe MagickLib._PixelPacket* SetCacheView(MagickLib._ViewInfo* view, int x, int y, uint columns, uint rows);

	/// <summary>
	/// Read access to a columns-by-rows region of the view; x and y are signed, so regions may
	/// start outside the image.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._PixelPacket* GetCacheView(MagickLib._ViewInfo* view, int x, int y, uint columns, uint rows);

	/// <summary>
	/// Its return has the same type as its argument, so the caller can assign it back over the view
	/// pointer it held.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._ViewInfo* CloseCacheView(MagickLib._ViewInfo* view);

	/// <summary>
	/// A view opened here is used with GetCacheView, SetCacheView and SyncCacheView, then closed
	/// with CloseCacheView on the same pointer.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._ViewInfo* OpenCacheView(MagickLib._Image* image);

	/// <summary>
	/// Frees every image in the list reachable from the given pointer; its return has the
	/// argument's type so it can be assigned back over that pointer.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* DestroyImageList(MagickLib._Image* images);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern MagickLib.MagickBooleanType DeleteMagickRegistry(int id);

	/// <summary>
	/// Creates an image from the settings in the ImageInfo, which remains owned by the caller and
	/// is released separately with DestroyImageInfo.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* AllocateImage(MagickLib._ImageInfo* imageInfo);

	/// <summary>
	/// Takes the destination by reference because the library may allocate or replace the string it
	/// points to; the caller's pointer variable is updated in place.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe sbyte* CloneString(sbyte** destination, sbyte* source);

	/// <summary>
	/// Pairs with AcquireDrawInfo and CloneDrawInfo; each DrawInfo from either should be destroyed
	/// exactly once.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._DrawInfo* DestroyDrawInfo(MagickLib._DrawInfo* drawInfo);

	/// <summary>
	/// Pairs with AcquireQuantizeInfo and CloneQuantizeInfo.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._QuantizeInfo* DestroyQuantizeInfo(MagickLib._QuantizeInfo* quantizeInfo);

	/// <summary>
	/// Pairs with AcquireImageInfo and CloneImageInfo.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._ImageInfo* DestroyImageInfo(MagickLib._ImageInfo* imageInfo);

	/// <summary>
	/// The returned array and each string in it are library memory. The count arrives through the
	/// size_t pointer, and everything has to be released with RelinquishMagickMemory.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe sbyte** GetMagickList(sbyte* pattern, nuint* count, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// Returns format information for a name such as a file format; lookup problems are reported
	/// through the exception struct.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._MagickInfo* GetMagickInfo(sbyte* name, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// Frees memory the library allocated, such as the buffers from ImageToBlob and
	/// AcquireMagickMemory or the lists from GetMagickList; memory from .NET allocators must not go
	/// through here.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe void* RelinquishMagickMemory(void* memory);

	/// <summary>
	/// Both the argument and the returned pointer are native sbyte strings; the managed caller must
	/// keep the argument pinned or allocated for the duration of the call.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe sbyte* SetClientName(sbyte* name);

	/// <summary>
	/// Releases what GetExceptionInfo set up; DestroyExceptInfo below forwards here through a
	/// pointer cast.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._ExceptionInfo* DestroyExceptionInfo(MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// Initializes a caller-supplied exception struct in place rather than allocating one, so the
	/// memory must already exist and be large enough.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe void GetExceptionInfo(MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// Parses a geometry string into offsets and size written through the four pointers; nint and
	/// nuint match native pointer-sized integers, and the uint result is a bit mask telling which
	/// parts the string contained.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe uint GetGeometry(sbyte* geometry, nint* x, nint* y, nuint* width, nuint* height);

	/// <summary>
	/// Turns a page name or geometry into a new native geometry string returned as an sbyte
	/// pointer.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe sbyte* GetPageGeometry(sbyte* pageGeometry);

	/// <summary>
	/// Copies at most length minus one characters and always terminates within length; with length
	/// 4 and a six-character source, three characters plus the terminator are written.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe uint CopyMagickString(sbyte* destination, sbyte* source, uint length);

	/// <summary>
	/// The stack flag chooses between appending the list's images top to bottom and left to right;
	/// the combined result is a new image.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* AppendImages(MagickLib._Image* images, MagickLib.MagickBooleanType stack, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// The list head is passed by reference so an empty list, such as one from NewImageList, can
	/// receive its first image and have the head pointer set.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe void AppendImageToList(MagickLib._Image** images, MagickLib._Image* image);

	/// <summary>
	/// Returns the starting head for a list built with AppendImageToList.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* NewImageList();

	/// <summary>
	/// Sets the directory the library treats as the client's location; like SetClientName, it takes
	/// and returns native sbyte strings.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe sbyte* SetClientPath(sbyte* path);

	/// <summary>
	/// Fills the existing image in place between the two colors passed by pointer; the image's own
	/// size decides the gradient's extent.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType GradientImage(MagickLib._Image* image, MagickLib.GradientType type, MagickLib.SpreadMethod method, MagickLib._PixelPacket* startColor, MagickLib._PixelPacket* stopColor);

	/// <summary>
	/// numberArguments must equal the count of doubles readable at arguments, since the library
	/// reads exactly that many; bestFit controls whether the output is sized to hold the whole
	/// distorted image.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* DistortImage(MagickLib._Image* image, MagickLib.DistortImageMethod method, uint numberArguments, double* arguments, MagickLib.MagickBooleanType bestFit, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// Returns the method that was in force before, so a caller can restore it after an operation
	/// that needs a different edge handling.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.VirtualPixelMethod SetImageVirtualPixelMethod(MagickLib._Image* image, MagickLib.VirtualPixelMethod method);

	/// <summary>
	/// Like every other call here that takes an image plus an exception pointer and returns an
	/// image pointer, the result is a new image the caller must release, and a null result means
	/// failure with details in the exception struct.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* ZoomImage(MagickLib._Image* image, uint columns, uint rows, MagickLib._ExceptionInfo* exception);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* WaveImage(MagickLib._Image* image, double amplitude, double waveLength, MagickLib._ExceptionInfo* exception);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* UnsharpMaskImage(MagickLib._Image* image, double radius, double sigma, double amount, double threshold, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// Trims by the border color the library detects; the original image is left to the caller.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* TrimImage(MagickLib._Image* image, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// The target color is passed by value as a whole _PixelPacket, so its managed layout must
	/// match the native struct field for field.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType TransparentImage(MagickLib._Image* image, MagickLib._PixelPacket target, ushort opacity);

	/// <summary>
	/// Takes the image by reference because the call can replace the caller's image with the
	/// cropped and resized one; the caller must reread its pointer afterward rather than keep a
	/// copy.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType TransformImage(MagickLib._Image** image, sbyte* cropGeometry, sbyte* imageGeometry);

	/// <summary>
	/// Returns a uint status rather than a MagickBooleanType; nonzero means success.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe uint ThresholdImage(MagickLib._Image* image, double threshold);

	/// <summary>
	/// Tiles the texture image across the first image in place; both pointers stay owned by the
	/// caller.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType TextureImage(MagickLib._Image* image, MagickLib._Image* texture);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* SwirlImage(MagickLib._Image* image, double degrees, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// Combines two images into one new image, leaving both inputs to the caller.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* StereoImage(MagickLib._Image* leftImage, MagickLib._Image* rightImage, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// Hides the watermark image inside a new copy of the first image; both inputs stay owned by
	/// the caller.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* SteganoImage(MagickLib._Image* image, MagickLib._Image* watermark, MagickLib._ExceptionInfo* exception);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* SpreadImage(MagickLib._Image* image, double radius, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// Unlike the image-returning calls, status-returning operations such as this one change the
	/// pixels of the image passed in.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType SolarizeImage(MagickLib._Image* image, double threshold);

	/// <summary>
	/// The channel argument picks which channels the change applies to; sharpen chooses between
	/// raising and lowering contrast around the midpoint.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType SigmoidalContrastImageChannel(MagickLib._Image* image, MagickLib.ChannelType channel, MagickLib.MagickBooleanType sharpen, double contrast, double midpoint);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* ShearImage(MagickLib._Image* image, double xShear, double yShear, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// The rectangle is read through a pointer; its width and height give how much is removed from
	/// each side.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* ShaveImage(MagickLib._Image* image, MagickLib._RectangleInfo* shaveInfo, MagickLib._ExceptionInfo* exception);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* SharpenImage(MagickLib._Image* image, double radius, double sigma, MagickLib._ExceptionInfo* exception);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* ShadeImage(MagickLib._Image* image, MagickLib.MagickBooleanType gray, double azimuth, double elevation, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// Recolors the image in place by clustering in the chosen colorspace; the two thresholds tune
	/// how clusters are formed and smoothed.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType SegmentImage(MagickLib._Image* image, MagickLib.ColorspaceType colorspace, MagickLib.MagickBooleanType verbose, double clusterThreshold, double smoothThreshold);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* ScaleImage(MagickLib._Image* image, uint columns, uint rows, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// Unlike ResizeImage there is no filter argument; pixels are picked rather than blended.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* SampleImage(MagickLib._Image* image, uint columns, uint rows, MagickLib._ExceptionInfo* exception);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* RotateImage(MagickLib._Image* image, double degrees, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// Offsets are signed, so negative values shift the image the other way, wrapping pixels around
	/// the edges.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* RollImage(MagickLib._Image* image, int xOffset, int yOffset, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// The filter and blur values decide how pixels are combined; blur above 1 softens and below 1
	/// sharpens the result.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* ResizeImage(MagickLib._Image* image, uint columns, uint rows, MagickLib.FilterTypes filter, double blur, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// Same output layout as GetGeometry, but width and height are in-out: the values they hold on
	/// entry are the size the geometry string is applied to.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe uint GetMagickGeometry(sbyte* geometry, nint* x, nint* y, nuint* width, nuint* height);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* ReduceNoiseImage(MagickLib._Image* image, double radius, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// Applies the operator with value to the selected channels in place; failures go to the
	/// exception struct.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType EvaluateImageChannel(MagickLib._Image* image, MagickLib.ChannelType channel, MagickLib.MagickEvaluateOperator evaluateOperator, double value, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// Fills the image's error statistics from its most recent quantization, so it is only
	/// meaningful after QuantizeImage or MapImage.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType GetImageQuantizeError(MagickLib._Image* image);

	/// <summary>
	/// Takes the settings first and the image second, the reverse of most calls here.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType QuantizeImage(MagickLib._QuantizeInfo* quantizeInfo, MagickLib._Image* image);

	/// <summary>
	/// Reads the image's attributes without its pixel data, so the returned image is for
	/// inspection, not pixel access.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* PingImage(MagickLib._ImageInfo* imageInfo, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// The blob is a raw pointer with a uint length; the bytes must stay pinned until the call
	/// returns.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* PingBlob(MagickLib._ImageInfo* imageInfo, void* blob, uint length, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// Both colors are passed by value as _PixelPacket, so the managed struct must keep the native
	/// layout.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType OpaqueImage(MagickLib._Image* image, MagickLib._PixelPacket target, MagickLib._PixelPacket fill);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* OilPaintImage(MagickLib._Image* image, double radius, MagickLib._ExceptionInfo* exception);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType NormalizeImage(MagickLib._Image* image);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType NegateImage(MagickLib._Image* image, MagickLib.MagickBooleanType grayscale);

	/// <summary>
	/// Takes its settings as a native string rather than as numeric arguments.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType ModulateImage(MagickLib._Image* image, sbyte* modulate);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* MinifyImage(MagickLib._Image* image, MagickLib._ExceptionInfo* exception);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* MedianFilterImage(MagickLib._Image* image, double radius, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// Maps the image's colors to those of mapImage in place; dither chooses whether error
	/// diffusion is used.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType MapImage(MagickLib._Image* image, MagickLib._Image* mapImage, MagickLib.MagickBooleanType dither);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* MagnifyImage(MagickLib._Image* image, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// The rectangle gives the bevel width and height; raise chooses between raised and sunken
	/// edges.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType RaiseImage(MagickLib._Image* image, MagickLib._RectangleInfo* raiseInfo, MagickLib.MagickBooleanType raise);

	/// <summary>
	/// Per-channel counterpart of LevelImage that takes the three values as numbers instead of a
	/// string.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType LevelImageChannel(MagickLib._Image* image, MagickLib.ChannelType channel, double blackPoint, double whitePoint, double gamma);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType LevelImage(MagickLib._Image* image, sbyte* levels);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* ImplodeImage(MagickLib._Image* image, double amount, MagickLib._ExceptionInfo* exception);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* GaussianBlurImage(MagickLib._Image* image, double radius, double sigma, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// The frame geometry and bevel sizes come through the _FrameInfo pointer; the framed result is
	/// a new image.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* FrameImage(MagickLib._Image* image, MagickLib._FrameInfo* frameInfo, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// Fills the caller's _TypeMetric with the measurements of the DrawInfo's text as it would be
	/// drawn on this image, without drawing it.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType GetTypeMetrics(MagickLib._Image* image, MagickLib._DrawInfo* drawInfo, MagickLib._TypeMetric* metrics);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* FlopImage(MagickLib._Image* image, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// Floodfill starts at the seed point x, y, and the paint method decides which neighboring
	/// pixels count as matching the target; this variant changes opacity only.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType MatteFloodfillImage(MagickLib._Image* image, MagickLib._PixelPacket target, ushort opacity, int x, int y, MagickLib.PaintMethod method);

	/// <summary>
	/// Uses the DrawInfo's fill settings for the new color; the target is passed by value.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType ColorFloodfillImage(MagickLib._Image* image, MagickLib._DrawInfo* drawInfo, MagickLib._PixelPacket target, int x, int y, MagickLib.PaintMethod method);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* FlipImage(MagickLib._Image* image, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// Resets every pixel of the image to its background color with the given 16-bit opacity.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe void SetImage(MagickLib._Image* image, ushort opacity);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType EqualizeImage(MagickLib._Image* image);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* EnhanceImage(MagickLib._Image* image, MagickLib._ExceptionInfo* exception);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* EmbossImage(MagickLib._Image* image, double radius, double sigma, MagickLib._ExceptionInfo* exception);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* EdgeImage(MagickLib._Image* image, double radius, MagickLib._ExceptionInfo* exception);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* DespeckleImage(MagickLib._Image* image, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// displace is signed, so colormap entries can be rotated in either direction.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType CycleColormapImage(MagickLib._Image* image, int displace);

	/// <summary>
	/// The crop rectangle is read through a pointer and left unchanged.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* CropImage(MagickLib._Image* image, MagickLib._RectangleInfo* geometry, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// kernel must hold order times order doubles in row order; with order 3 the library reads 9
	/// values.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* ConvolveImage(MagickLib._Image* image, uint order, double* kernel, MagickLib._ExceptionInfo* exception);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType ContrastImage(MagickLib._Image* image, MagickLib.MagickBooleanType sharpen);

	/// <summary>
	/// Draws compositeImage onto image in place at the given signed offsets using the compose
	/// operator; compositeImage stays owned by the caller.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType CompositeImage(MagickLib._Image* image, MagickLib.CompositeOperator compose, MagickLib._Image* compositeImage, int xOffset, int yOffset);

	/// <summary>
	/// Opacity is a string, so it is passed as a native sbyte pointer; the color is a _PixelPacket
	/// by value.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* ColorizeImage(MagickLib._Image* image, sbyte* opacity, MagickLib._PixelPacket colorize, MagickLib._ExceptionInfo* exception);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* ChopImage(MagickLib._Image* image, MagickLib._RectangleInfo* chopInfo, MagickLib._ExceptionInfo* exception);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* CharcoalImage(MagickLib._Image* image, double radius, double sigma, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// Returns a uint status like ThresholdImage.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe uint ChannelImage(MagickLib._Image* image, MagickLib.ChannelType channel);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* BorderImage(MagickLib._Image* image, MagickLib._RectangleInfo* borderInfo, MagickLib._ExceptionInfo* exception);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* BlurImage(MagickLib._Image* image, double radius, double sigma, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// The text, font and position all come from the DrawInfo; the image is drawn on in place.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType AnnotateImage(MagickLib._Image* image, MagickLib._DrawInfo* drawInfo);

	/// <summary>
	/// The matrix is read through a pointer; the transformed result is a new image.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* AffineTransformImage(MagickLib._Image* image, MagickLib._AffineMatrix* affineMatrix, MagickLib._ExceptionInfo* exception);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* AddNoiseImage(MagickLib._Image* image, MagickLib.NoiseType noiseType, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// width and height set the local neighborhood; offset is signed and shifts the threshold up or
	/// down.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* AdaptiveThresholdImage(MagickLib._Image* image, uint width, uint height, int offset, MagickLib._ExceptionInfo* exception);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType SetImageType(MagickLib._Image* image, MagickLib.ImageType imageType);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.ImageType GetImageType(MagickLib._Image* image, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// The file parameter is a C runtime FILE pointer, not a .NET stream; it must come from native
	/// code.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe uint GetNumberColors(MagickLib._Image* image, _iobuf* file, MagickLib._ExceptionInfo* exception);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType SyncImage(MagickLib._Image* image);

	/// <summary>
	/// Mean and standard deviation come back through the two double pointers, which must both be
	/// writable.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType GetImageChannelMean(MagickLib._Image* image, MagickLib.ChannelType channel, double* mean, double* standardDeviation, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// Minima and maxima are written as pointer-sized unsigned integers, so the storage must be
	/// nuint-sized.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType GetImageChannelExtrema(MagickLib._Image* image, MagickLib.ChannelType channel, nuint* minima, nuint* maxima, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// datum is a raw buffer of length bytes that must stay pinned for the call; clone controls
	/// whether the library copies it.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType ProfileImage(MagickLib._Image* image, sbyte* name, void* datum, uint length, MagickLib.MagickBooleanType clone);

	/// <summary>
	/// Returns the colormap index array for the image's current pixel region, so it only makes
	/// sense after pixels have been fetched.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe ushort* GetIndexes(MagickLib._Image* image);

	/// <summary>
	/// Read-only access to a columns-by-rows region; the pointer holds until the next pixel request
	/// on the image.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._PixelPacket* AcquireImagePixels(MagickLib._Image* image, int x, int y, uint columns, uint rows, MagickLib._ExceptionInfo* exception);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType SetImageDepth(MagickLib._Image* image, uint depth);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe uint GetImageDepth(MagickLib._Image* image, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// Opacity is a 16-bit quantum value, so its range is 0 to 65535.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType SetImageOpacity(MagickLib._Image* image, ushort opacity);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType GammaImage(MagickLib._Image* image, sbyte* level);

	/// <summary>
	/// Returns the blob size as a 64-bit signed value.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe long SizeBlob(MagickLib._Image* image);

	/// <summary>
	/// Frees a StringInfo created by AcquireStringInfo once it has been copied into an image with
	/// SetImageProfile.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._StringInfo* DestroyStringInfo(MagickLib._StringInfo* stringInfo);

	/// <summary>
	/// A profile is attached in steps: AcquireStringInfo for the length, SetStringInfoDatum to fill
	/// it, this call to attach it under a name, then DestroyStringInfo.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType SetImageProfile(MagickLib._Image* image, sbyte* name, MagickLib._StringInfo* profile);

	/// <summary>
	/// Copies from source into the StringInfo, so source must hold at least as many bytes as the
	/// length passed to AcquireStringInfo.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe void SetStringInfoDatum(MagickLib._StringInfo* stringInfo, byte* source);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._StringInfo* AcquireStringInfo(uint length);

	/// <summary>
	/// Returns the named profile attached to the image, as a StringInfo pointer.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._StringInfo* GetImageProfile(MagickLib._Image* image, sbyte* name);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe sbyte* RemoveImageOption(MagickLib._ImageInfo* imageInfo, sbyte* option);

	/// <summary>
	/// Options are stored on the ImageInfo, so they affect operations that later use that
	/// ImageInfo, not images read earlier.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType SetImageOption(MagickLib._ImageInfo* imageInfo, sbyte* option, sbyte* value);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe sbyte* GetImageOption(MagickLib._ImageInfo* imageInfo, sbyte* option);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType SetImageColorspace(MagickLib._Image* image, MagickLib.ColorspaceType colorspace);

	/// <summary>
	/// Size is a 32-bit uint, so requests are limited to uint.MaxValue bytes; the returned pointer
	/// can differ from the old one, which must not be used again.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe void* ResizeMagickMemory(void* memory, uint size);

	/// <summary>
	/// Memory from here is freed with RelinquishMagickMemory, not with a .NET allocator.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe void* AcquireMagickMemory(uint size);

	/// <summary>
	/// The clip mask image limits which pixels later drawing affects.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType SetImageClipMask(MagickLib._Image* image, MagickLib._Image* clipMask);

	/// <summary>
	/// Returns the clip mask as an image pointer; failures are reported through the exception
	/// struct.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* GetImageClipMask(MagickLib._Image* image, MagickLib._ExceptionInfo* exception);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType SetImageChannelDepth(MagickLib._Image* image, MagickLib.ChannelType channel, uint depth);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe uint GetImageChannelDepth(MagickLib._Image* image, MagickLib.ChannelType channel, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// Sets a global cache threshold as a uint for the whole library, not for one image.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern void SetCacheThreshold(uint threshold);

	/// <summary>
	/// The rectangle is returned by value, so the managed struct must match the native layout
	/// exactly.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._RectangleInfo GetImageBoundingBox(MagickLib._Image* image, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// Both key and value are native strings.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType SetImageAttribute(MagickLib._Image* image, sbyte* key, sbyte* value);

	/// <summary>
	/// Returns a pointer to the attribute stored with the image, looked up by key.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._ImageAttribute* GetImageAttribute(MagickLib._Image* image, sbyte* key);

	/// <summary>
	/// Exports a columns-by-rows region using map for channel order and type for element size;
	/// pixels must hold columns times rows times map-length elements, so 10 by 10 with map RGB and
	/// byte storage needs 300 bytes.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe uint DispatchImage(MagickLib._Image* image, int x, int y, uint columns, uint rows, sbyte* map, MagickLib.StorageType type, void* pixels, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// The returned buffer belongs to the caller and is freed with RelinquishMagickMemory; its size
	/// arrives through the nuint pointer.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe byte* ImageToBlob(MagickLib._ImageInfo* imageInfo, MagickLib._Image* image, nuint* length, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// Where and in what format to write comes from the ImageInfo's settings.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType WriteImage(MagickLib._ImageInfo* imageInfo, MagickLib._Image* image);

	/// <summary>
	/// Inverse of DispatchImage: pixels is read with the same sizing rule of columns times rows
	/// times map-length elements of the storage type.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* ConstituteImage(uint columns, uint rows, sbyte* map, MagickLib.StorageType type, void* pixels, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// Decodes an in-memory image; the blob must stay pinned for the call and its length is passed
	/// as uint.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* BlobToImage(MagickLib._ImageInfo* imageInfo, void* blob, uint length, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// The file to read comes from the ImageInfo's settings; errors go to the exception struct and
	/// a null result means nothing was read.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* ReadImage(MagickLib._ImageInfo* imageInfo, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// Passing 0 for both columns and rows clones at the source size; the orphan flag controls
	/// whether the clone is detached from the source's list.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._Image* CloneImage(MagickLib._Image* image, uint columns, uint rows, MagickLib.MagickBooleanType orphan, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// Multi-image counterpart of ImageToBlob, with the same ownership and length rules.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe byte* ImagesToBlob(MagickLib._ImageInfo* imageInfo, MagickLib._Image* images, nuint* length, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// Writes the whole list to filename, using the ImageInfo for the format settings.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType WriteImages(MagickLib._ImageInfo* imageInfo, MagickLib._Image* images, sbyte* filename, MagickLib._ExceptionInfo* exception);

	/// <summary>
	/// Lets the library derive ImageInfo settings such as format from its filename; rectify is a
	/// MagickBooleanType flag.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.MagickBooleanType SetImageInfo(MagickLib._ImageInfo* imageInfo, MagickLib.MagickBooleanType rectify, MagickLib._ExceptionInfo* exception);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._ImageInfo* CloneImageInfo(MagickLib._ImageInfo* imageInfo);

	/// <summary>
	/// Takes the events as a string and returns the resulting mask.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib.LogEventType SetLogEventMask(sbyte* events);

	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern MagickLib.MagickBooleanType IsEventLogging();

	/// <summary>
	/// Takes the ImageInfo first and the DrawInfo to copy second; the copy is freed with
	/// DestroyDrawInfo.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._DrawInfo* CloneDrawInfo(MagickLib._ImageInfo* imageInfo, MagickLib._DrawInfo* drawInfo);

	/// <summary>
	/// Copies are freed with DestroyQuantizeInfo.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._QuantizeInfo* CloneQuantizeInfo(MagickLib._QuantizeInfo* quantizeInfo);

	/// <summary>
	/// Returns a new DrawInfo that must later go to DestroyDrawInfo.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._DrawInfo* AcquireDrawInfo();

	/// <summary>
	/// Builds quantize settings from an ImageInfo; release with DestroyQuantizeInfo.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._QuantizeInfo* AcquireQuantizeInfo(MagickLib._ImageInfo* imageInfo);

	/// <summary>
	/// Returns a new ImageInfo that must later go to DestroyImageInfo.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe MagickLib._ImageInfo* AcquireImageInfo();

	/// <summary>
	/// Registers a progress monitor, such as Progress, for the image's long operations and returns
	/// the one it replaces.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern unsafe delegate* unmanaged[Cdecl]<sbyte*, long, ulong, void*, MagickLib.MagickBooleanType> SetImageProgressMonitor(MagickLib._Image* image, delegate* unmanaged[Cdecl]<sbyte*, long, ulong, void*, MagickLib.MagickBooleanType> progressMonitor, void* clientData);

	/// <summary>
	/// Initializes a MagickNet.ExceptInfo in place by treating its memory as the library's
	/// exception struct, then returns the same pointer so it can be passed directly as an argument.
	/// The memory must be at least as large as the native struct, since nothing here checks the
	/// size.
	/// </summary>
	internal static unsafe MagickNet.ExceptInfo* InitExceptInfo(MagickNet.ExceptInfo* exceptInfo)
	{
		// The cast reinterprets the address; no conversion or copy happens, so the two struct
		// types must share one layout.
		GetExceptionInfo((MagickLib._ExceptionInfo*)exceptInfo);
		return exceptInfo;
	}

	/// <summary>
	/// Reinterprets the pointer as the library's exception type so it can be passed to imports that
	/// take one; returns the same address, unchanged.
	/// </summary>
	internal static unsafe MagickLib._ExceptionInfo* AsExceptionInfo(MagickNet.ExceptInfo* exceptInfo)
	{
		return (MagickLib._ExceptionInfo*)exceptInfo;
	}

	/// <summary>
	/// Performs the same cast as AsExceptionInfo and returns the same address.
	/// </summary>
	internal static unsafe MagickLib._ExceptionInfo* AsConstExceptionInfo(MagickNet.ExceptInfo* exceptInfo)
	{
		return (MagickLib._ExceptionInfo*)exceptInfo;
	}

	/// <summary>
	/// Releases what InitExceptInfo set up; the pointer returned by DestroyExceptionInfo is
	/// discarded, so the caller still holds the original address and must not use it for error
	/// reporting without initializing it again.
	/// </summary>
	internal static unsafe void DestroyExceptInfo(MagickNet.ExceptInfo* exceptInfo)
	{
		DestroyExceptionInfo((MagickLib._ExceptionInfo*)exceptInfo);
	}

	/// <summary>
	/// Converts degrees to radians for native calls that expect radians; 90 gives 90 times pi
	/// divided by 180, about 1.5708, and 180 gives pi.
	/// </summary>
	internal static double DegreesToRadians(double angle)
	{
		return angle * Math.PI / 180d;
	}

	/// <summary>
	/// UnmanagedCallersOnly with Cdecl lets &amp;Progress be taken as the function pointer type
	/// SetImageProgressMonitor expects, but the method cannot be called directly from managed code.
	/// An exception escaping it would terminate the process, so any code added here must catch its
	/// own exceptions.
	/// </summary>
	[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvCdecl) })]
	internal static unsafe MagickLib.MagickBooleanType Progress(sbyte* text, long offset, ulong span, void* clientData)
	{
		// text is decoded as an ANSI string; a null pointer gives a null string, which prints as
		// an empty line.
		Console.WriteLine(Marshal.PtrToStringAnsi((IntPtr)text));
		// Prints the position and the total on one line separated by four spaces, so offset 50
		// with span 100 prints 50    100.
		Console.WriteLine("{0}    {1}", offset, span);
		// Returns MagickTrue on every call; the library reads the monitor's result to decide
		// whether to continue, so the operation is never stopped from here, and clientData is
		// ignored.
		return MagickLib.MagickBooleanType.MagickTrue;
	}
}
