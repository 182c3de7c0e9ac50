/*
 * Represents one version of an application together with its files. Create parses the version
 * string to derive IsRelease, builds an AppFile from each given file and the store folder, and
 * stamps the publication time. Rows read from the database go through the dynamic constructor into
 * PopulateFromDb, which fills every property except Files. MakeAvailable and MakeUnavailable flip
 * the availability flag and reject a call that would leave it unchanged.
 */
using Lordaren.Authentication.Entities;
using GallaTor.Domain.Authorization.StrongIds;
using GallaTor.Domain.DataModels;
using GallaTor.Domain.Update.StrongIds;
using System.IO.Abstractions;
using Semver;

namespace GallaTor.Domain.Update.Entities;

public sealed class AppVersion : DataModelUserTracking<AppVersionId, AppVersion>
{
    private AppVersion(dynamic model) => LoadFromDb(model);
    private AppVersion(
        ApplicationId applicationId,
        string version, 
        bool isRelease, 
        DateTimeOffset publicationDate, 
        bool isAvailable, 
        List<AppFile> files)
    {
        ApplicationId = applicationId;
        Version = version;
        IsRelease = isRelease;
        PublicationDate = publicationDate;
        IsAvailable = isAvailable;
        Files = files;
    }

    public ApplicationId ApplicationId { get; private set; }
    public string Version { get; private set; }
    public bool IsRelease { get; private set; } 
    public DateTimeOffset PublicationDate { get; private set; }
    public bool IsAvailable { get; private set; }
    public IReadOnlyCollection<AppFile> Files { get; set; }

    public static AppVersion Create(
        Application application,
        string version, 
        bool isAvailable,
        IDirectoryInfo storeBaseFolder,
        List<IFileInfo> files)
    {
        // SemVersionStyles.Any lets loose forms parse. A string that still cannot be parsed throws
        // before any AppFile is built. The raw string, not the parsed form, is what gets stored.
        var semver = SemVersion.Parse(version, SemVersionStyles.Any);
        var appFiles = new List<AppFile>();
        foreach (IFileInfo file in files)
            appFiles.Add(AppFile.Create(file, storeBaseFolder));
        return new(
            application.Id,
            version, 
            semver.IsRelease,
            DateTimeOffset.Now,
            isAvailable,
            appFiles
        );
    }
    public void MakeAvailable()
    {
        // Calling this twice throws instead of doing nothing.
        if (IsAvailable)
            throw new InvalidOperationException("La version de cette application est déjà disponible.");
        IsAvailable = true;
    }
    public void MakeUnavailable()
    {
        if (!IsAvailable)
            throw new InvalidOperationException("La version de cette application est déjà indisponible.");
        IsAvailable = false;
    }
    protected override AppVersionId PopulateFromDb(dynamic poco, string typeName)
    {
        ApplicationId = new ApplicationId(poco.ApplicationId);
        Version = poco.Version;
        IsRelease = poco.IsRelease;
        PublicationDate = poco.PublicationDate;
        IsAvailable = poco.IsAvailable;
        // Files are not read from the row. The list stays empty unless a caller assigns Files
        // through its public setter.
        Files = new List<AppFile>();
        PopulateUserTrackingFromDb(poco);
        return new AppVersionId(poco.Id);
    }

}
