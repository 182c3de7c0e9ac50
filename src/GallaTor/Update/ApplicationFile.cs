/*
 * Holds one file's relative folder, name, extension, modification time, size, hash and id, set
 * once in the constructor and read-only afterwards. The tests map it to ApplicationFileDto, and
 * mapping that DTO back throws NotSupportedException.
 */
namespace GallaTor.Update;

public sealed class ApplicationFile : IApplicationFile
{
    public ApplicationFile(string cheminRelatif, string nomFichier, string extension, DateTime dateModif, long taille, string hash, int fileId)
    {
        CheminRelatif = cheminRelatif;
        NomFichier = nomFichier;
        Extension = extension;
        DateModif = dateModif;
        Taille = taille;
        Hash = hash;
        FileId = fileId;
    }

    public string CheminRelatif { get; }
    public string NomFichier { get; }
    public string Extension { get; }
    public DateTime DateModif { get; }
    public long Taille { get; }
    public string Hash { get; }
    public int FileId { get; }
}
