namespace GallaTor.Update;

/// <summary>
/// The action an update asks of one file.
/// </summary>
public enum UpdateAction
{
    Add,
    Replace,
    Delete
}
