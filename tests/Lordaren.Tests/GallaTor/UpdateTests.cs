/*
 * Tests three things: building an application version from files in an in-memory file system,
 * switching its availability, and mapping update entities to and from their DTOs. The shared store
 * holds a three-byte app.exe at its root and an empty core.dll under lib. Create is expected to
 * record each file's folder relative to the store, extension, size, write time and an upper-case
 * hex hash of its content.
 */
using System.IO.Abstractions;
using System.IO.Abstractions.TestingHelpers;
using GallaTor.Domain.Update.DTOs;
using GallaTor.Domain.Update.Entities;
using GallaTor.Mapping;
using GallaTor.Update;
using Lordaren.Authentication.DTOs;
using Lordaren.Authentication.Entities;

namespace Lordaren.Tests.GallaTor;

public class UpdateTests
{
    /// <summary>
    /// App is mapped from an ApplicationResponse with id 3, so every version built from it must
    /// carry ApplicationId 3.
    /// </summary>
    private static readonly Application App = Mapper.Map<Application>(new ApplicationResponse(3, "Gestion", "GEST"));

    private static (IDirectoryInfo Store, List<IFileInfo> Files) Store()
    {
        var fs = new MockFileSystem(new Dictionary<string, MockFileData>
        {
            ["/store/app.exe"] = new MockFileData("abc"u8.ToArray()) { LastWriteTime = new DateTime(2024, 5, 6, 7, 8, 9) },
            ["/store/lib/core.dll"] = new MockFileData(Array.Empty<byte>()),
        });
        var store = fs.DirectoryInfo.New("/store");
        // AllDirectories puts lib/core.dll in the list; a top-level search would find only
        // app.exe.
        return (store, store.GetFiles("*", SearchOption.AllDirectories).ToList());
    }

    [Fact]
    public void Create_describes_each_file_of_the_store_and_takes_IsRelease_from_the_version()
    {
        var (store, files) = Store();

        var version = AppVersion.Create(App, "1.2.0", false, store, files);

        // IsRelease comes from the version string: 1.2.0 has no pre-release part, while
        // 1.3.0-beta.1 further down gives false.
        Assert.Equal((new ApplicationId(3), "1.2.0", true, false), (version.ApplicationId, version.Version, version.IsRelease, version.IsAvailable));
        var exe = Assert.Single(version.Files, f => f.NomFichier == "app.exe");
        // A file at the store root gets an empty CheminRelatif, its size 3 is the three bytes of
        // "abc", and DateModif is the file's last write time.
        Assert.Equal(("", ".exe", 3L, new DateTime(2024, 5, 6, 7, 8, 9)), (exe.CheminRelatif, exe.Extension, exe.Taille, exe.DateModif));
        Assert.Equal("BA7816BF8F01CFEA414140DE5DAE2223B00361A396177A9CB410FF61F20015AD", exe.Hash);
        var dll = Assert.Single(version.Files, f => f.NomFichier == "core.dll");
        // core.dll under lib gets CheminRelatif "lib", and its empty content gives size 0.
        Assert.Equal(("lib", ".dll", 0L), (dll.CheminRelatif, dll.Extension, dll.Taille));
        Assert.Equal("E3B0C44298FC1C149AFBF4C8996FB92427AE41E4649B934CA495991B7852B855", dll.Hash);

        Assert.False(AppVersion.Create(App, "1.3.0-beta.1", false, store, files).IsRelease);
    }

    [Fact]
    public void Create_refuses_a_version_that_is_not_semantic_before_reading_any_file()
    {
        var (store, _) = Store();
        // A file that does not exist throws as soon as it is read.
        var missing = new List<IFileInfo> { store.FileSystem.FileInfo.New("/store/missing.dll") };

        // Getting FormatException rather than a file error proves that the version string is
        // checked before any file is touched.
        Assert.Throws<FormatException>(() => AppVersion.Create(App, "version un", true, store, missing));
    }

    [Fact]
    public void Availability_toggles_strictly()
    {
        var (store, files) = Store();
        var version = AppVersion.Create(App, "1.2.0", false, store, files);

        // The version was created unavailable, and each switch throws InvalidOperationException
        // when the version is already in the target state.
        Assert.Throws<InvalidOperationException>(version.MakeUnavailable);
        version.MakeAvailable();
        Assert.True(version.IsAvailable);
        Assert.Throws<InvalidOperationException>(version.MakeAvailable);
        version.MakeUnavailable();
        Assert.False(version.IsAvailable);
    }

    [Fact]
    public void AppVersion_and_AppFile_map_to_their_responses_and_back()
    {
        var d = new DateTime(2024, 5, 6, 7, 8, 9);
        // The fields get distinct numbers so a swapped mapping shows up: 11 is the file id, 5 its
        // version id, and 1 and 2 the creating and modifying users.
        var fileResponse = new AppFileResponse(11, 5, "lib", "core.dll", ".dll", d, 42, "ABCD", 1, d, 2, d.AddDays(1));
        var versionResponse = new AppVersionResponse(5, 3, "1.2.0", true, new DateTimeOffset(d), true, 1, d, 2, d.AddDays(1), [fileResponse]);

        var file = Mapper.Map<AppFile>(fileResponse);
        Assert.Equal((11, 5, "core.dll", 42L, "ABCD"), (file.Id.AfId, file.AppVersionId.AvId, file.NomFichier, file.Taille, file.Hash));
        Assert.Equal((1, 2, d.AddDays(1)), (file.UserCreation.UsrId, file.UserModification.UsrId, file.DateModification));
        // Mapping back must give a record equal to the original, field by field.
        Assert.Equal(fileResponse, Mapper.Map<AppFileResponse>(file));

        // The files are not read back with the version: they are loaded on their own.
        var version = Mapper.Map<AppVersion>(versionResponse);
        Assert.Empty(version.Files);
        Assert.Equal((5, 3, "1.2.0"), (version.Id.AvId, version.ApplicationId.AppId, version.Version));
        // A file is attached by hand so that the reverse mapping has a file to write.
        version.Files = [file];

        var back = Mapper.Map<AppVersionResponse>(version);
        // Files is copied from back before comparing because record equality compares that
        // collection by reference; the next line compares its contents instead.
        Assert.Equal(versionResponse with { Files = back.Files }, back);
        Assert.Equal([fileResponse], back.Files);
    }

    [Fact]
    public void ApplicationFile_and_UpdateFileInstruction_map_to_their_DTOs_only()
    {
        var d = new DateTime(2024, 5, 6);
        // ApplicationFile and UpdateFileInstruction map one way only: to their DTOs, with fields
        // in constructor order, while mapping a DTO back throws NotSupportedException.
        var dto = Mapper.Map<ApplicationFileDto>(new ApplicationFile("lib", "core.dll", ".dll", d, 42, "ABCD", 11));
        Assert.Equal(new ApplicationFileDto("lib", "core.dll", ".dll", d, 42, "ABCD", 11), dto);
        Assert.Throws<NotSupportedException>(() => Mapper.Map<ApplicationFile>(dto));

        var instruction = Mapper.Map<UpdateFileInstructionDto>(new UpdateFileInstruction(UpdateAction.Replace, 11, "lib", "core.dll", ".dll"));
        Assert.Equal(new UpdateFileInstructionDto(UpdateAction.Replace, 11, "lib", "core.dll", ".dll"), instruction);
        Assert.Throws<NotSupportedException>(() => Mapper.Map<UpdateFileInstruction>(instruction));
    }
}
