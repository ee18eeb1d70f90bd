/// <summary>
/// C's FILE. Opaque: only ever passed as a pointer, null where no output is wanted.
/// </summary>
internal struct _iobuf
{
}
