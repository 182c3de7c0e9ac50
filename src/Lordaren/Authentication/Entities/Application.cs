/*
 * Read-only application entity built from a dynamic row through its private constructor and
 * LoadFromDb. PopulateFromDb copies Nom and Code and turns the row's Id into the ApplicationId
 * key.
 */
using GallaTor.Domain.DataModels;

namespace Lordaren.Authentication.Entities;

public sealed class Application : DataModel<ApplicationId, Application>
{
    private Application(dynamic model) => LoadFromDb(model);

    public string Nom { get; private set; } = null!;
    public string Code { get; private set; } = null!;

    protected override ApplicationId PopulateFromDb(dynamic poco, string typeName)
    {
        Nom = poco.Nom;
        Code = poco.Code;
        return new ApplicationId(poco.Id);
    }
}
