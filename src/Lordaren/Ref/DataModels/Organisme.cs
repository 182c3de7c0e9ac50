/*
 * Organisme entity whose only loaded value is its key: PopulateFromDb turns the row's CdOrganisme
 * code into an OrganismeId.
 */
using GallaTor.Domain.DataModels;
using Lordaren.Ref.StrongIds;

namespace Lordaren.Ref.DataModels;

/// <summary>
/// DBO Organismes
/// </summary>
public sealed class Organisme : DataModel<OrganismeId, Organisme>
{
    private Organisme(dynamic model)
    {
        LoadFromDb(model);
    }

    protected override OrganismeId PopulateFromDb(dynamic poco, string typeName)
        => new OrganismeId(poco.CdOrganisme);
}
