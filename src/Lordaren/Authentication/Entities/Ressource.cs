/*
 * Resource entity of one application, built from a dynamic row. PopulateFromDb wraps ApplicationId
 * into its strong id, copies Code and Libelle, and returns the row's Id as the RessourceId.
 */
using GallaTor.Domain.Authorization.StrongIds;
using GallaTor.Domain.DataModels;

namespace Lordaren.Authentication.Entities;

public sealed class Ressource : DataModel<RessourceId, Ressource>
{
    private Ressource(dynamic model) => LoadFromDb(model);

    public ApplicationId ApplicationId { get; private set; } = null!;
    public string Code { get; private set; } = null!;
    public string Libelle { get; private set; } = null!;

    protected override RessourceId PopulateFromDb(dynamic poco, string typeName)
    {
        ApplicationId = new ApplicationId(poco.ApplicationId);
        Code = poco.Code;
        Libelle = poco.Libelle;
        return new RessourceId(poco.Id);
    }
}
