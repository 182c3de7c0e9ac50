/*
 * Role entity of one application, built from a dynamic row. PopulateFromDb wraps ApplicationId,
 * copies Code and the optional Description (which may stay null), and returns the row's Id as the
 * RoleId.
 */
using GallaTor.Domain.Authorization.StrongIds;
using GallaTor.Domain.DataModels;

namespace Lordaren.Authentication.Entities;

public sealed class Role : DataModel<RoleId, Role>
{
    private Role(dynamic model) => LoadFromDb(model);

    public ApplicationId ApplicationId { get; private set; } = null!;
    public string Code { get; private set; } = null!;
    public string? Description { get; private set; }

    protected override RoleId PopulateFromDb(dynamic poco, string typeName)
    {
        ApplicationId = new ApplicationId(poco.ApplicationId);
        Code = poco.Code;
        Description = poco.Description;
        return new RoleId(poco.Id);
    }
}
