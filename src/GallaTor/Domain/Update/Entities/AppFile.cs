using System.IO.Abstractions;
using System.Security.Cryptography;
using GallaTor.Domain.DataModels;
using GallaTor.Domain.Update.StrongIds;

namespace GallaTor.Domain.Update.Entities;

public sealed class AppFile : DataModelUserTracking<AppFileId, AppFile>
{
    private AppFile(dynamic model) => LoadFromDb(model);
    private AppFile(string cheminRelatif, string nomFichier, string extension, DateTime dateModif, long taille, string hash)
    {
        CheminRelatif = cheminRelatif;
        NomFichier = nomFichier;
        Extension = extension;
        DateModif = dateModif;
        Taille = taille;
        Hash = hash;
    }

    /// <summary>
    /// Set only when the file is loaded from a row; a file just created belongs to no stored version yet.
    /// </summary>
    public AppVersionId AppVersionId { get; private set; } = null!;
    public string CheminRelatif { get; private set; } = null!;
    public string NomFichier { get; private set; } = null!;
    public string Extension { get; private set; } = null!;
    public DateTime DateModif { get; private set; }
    public long Taille { get; private set; }
    public string Hash { get; private set; } = null!;

    /// <summary>
    /// Describes a file of the store: its folder relative to the store ("" at its root), name,
    /// extension, last write time, size and the SHA-256 of its content in hex.
    /// </summary>
    public static AppFile Create(IFileInfo file, IDirectoryInfo storeBaseFolder)
    {
        var folder = file.FileSystem.Path.GetRelativePath(storeBaseFolder.FullName, file.DirectoryName!);
        using var content = file.OpenRead();
        return new(
            folder == "." ? "" : folder,
            file.Name,
            file.Extension,
            file.LastWriteTime,
            file.Length,
            Convert.ToHexString(SHA256.HashData(content))
        );
    }

    protected override AppFileId PopulateFromDb(dynamic poco, string typeName)
    {
        AppVersionId = new AppVersionId(poco.AppVersionId);
        CheminRelatif = poco.CheminRelatif;
        NomFichier = poco.NomFichier;
        Extension = poco.Extension;
        DateModif = poco.DateModif;
        Taille = poco.Taille;
        Hash = poco.Hash;
        PopulateUserTrackingFromDb(poco);
        return new AppFileId(poco.Id);
    }
}
