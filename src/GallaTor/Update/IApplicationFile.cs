namespace GallaTor.Update;

/// <summary>
/// A file of an application as an update check compares it: where it lies, what it is, and its hash.
/// </summary>
public interface IApplicationFile
{
    string CheminRelatif { get; }
    string NomFichier { get; }
    string Extension { get; }
    DateTime DateModif { get; }
    long Taille { get; }
    string Hash { get; }
    int FileId { get; }
}
