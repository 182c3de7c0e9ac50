/*
 * Immutable record describing one stored application file, linked to its version by AppVersionId.
 */
namespace GallaTor.Domain.Update.DTOs;

public sealed record AppFileResponse(
    int Id,
    int AppVersionId,
    string CheminRelatif,
    string NomFichier,
    string Extension,
    DateTime DateModif,
    long Taille,
    string Hash,
    int UCre,
    DateTime DCre,
    int UMaj,
    DateTime DMaj)
{

}
