/*
 * Holds one IUpdateFileInstruction: the action to take on a file, its id, and its relative folder,
 * name and extension, all set once in the constructor. It maps to UpdateFileInstructionDto but not
 * back.
 */
namespace GallaTor.Update;

public sealed class UpdateFileInstruction : IUpdateFileInstruction
{
    public UpdateFileInstruction(UpdateAction action, int fileId, string cheminRelatif, string nomFichier, string extension)
    {
        Action = action;
        FileId = fileId;
        CheminRelatif = cheminRelatif;
        NomFichier = nomFichier;
        Extension = extension;
    }

    public UpdateAction Action { get; }
    public int FileId { get; }
    public string CheminRelatif { get; }
    public string NomFichier { get; }
    public string Extension { get; }
}
