namespace GallaTor.Mapping;

/// <summary>
/// Whether a profile maps only forward (ReadOnly) or also back from its destination (ReadWrite).
/// </summary>
public enum ProfileMode
{
    ReadOnly,
    ReadWrite
}
