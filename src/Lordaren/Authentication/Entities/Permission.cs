/*
 * Permission of one role on one resource, built from a dynamic row. PopulateFromDb wraps the raw
 * RoleId and RessourceId into strong ids, copies the resource code and the seven flags, and
 * returns the row's Id as the PermissionId. The setters are private, so the values change only
 * through PopulateFromDb.
 */
using GallaTor.Domain.Authorization.StrongIds;
using GallaTor.Domain.DataModels;

namespace Lordaren.Authentication.Entities;

public sealed class Permission : DataModel<PermissionId, Permission>
{
    private Permission(dynamic model) => LoadFromDb(model);

    public RoleId RoleId { get; private set; } = null!;
    public RessourceId RessourceId { get; private set; } = null!;
    public string RessourceCode { get; private set; } = null!;
    public bool Acces { get; private set; }
    public bool Visualisation { get; private set; }
    public bool Execution { get; private set; }
    public bool Ajout { get; private set; }
    public bool Modification { get; private set; }
    public bool Suppression { get; private set; }
    public bool Special { get; private set; }

    protected override PermissionId PopulateFromDb(dynamic poco, string typeName)
    {
        // The members of poco are bound at run time, so a renamed or retyped column breaks only
        // when this line runs, not at compile time.
        RoleId = new RoleId(poco.RoleId);
        RessourceId = new RessourceId(poco.RessourceId);
        RessourceCode = poco.RessourceCode;
        Acces = poco.Acces;
        Visualisation = poco.Visualisation;
        Execution = poco.Execution;
        Ajout = poco.Ajout;
        Modification = poco.Modification;
        Suppression = poco.Suppression;
        Special = poco.Special;
        return new PermissionId(poco.Id);
    }
}
