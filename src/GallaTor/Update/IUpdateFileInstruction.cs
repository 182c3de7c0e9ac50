namespace GallaTor.Update;

/// <summary>
/// What an update asks the client to do with one file.
/// </summary>
public interface IUpdateFileInstruction
{
    UpdateAction Action { get; }
    int FileId { get; }
    string CheminRelatif { get; }
    string NomFichier { get; }
    string Extension { get; }
}
