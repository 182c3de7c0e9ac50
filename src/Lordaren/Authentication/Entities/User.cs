/*
 * User account entity built from a dynamic row. PopulateFromDb copies the account flags, the login
 * and domain, the identity and contact fields, and the last authentication stamp as they come. It
 * returns the row's Id as the UserId. Most fields are nullable, so a value absent from the row
 * stays null.
 */
using GallaTor.Domain.Authorization.StrongIds;
using GallaTor.Domain.DataModels;

namespace Lordaren.Authentication.Entities;

public sealed class User : DataModel<UserId, User>
{
    private User(dynamic model) => LoadFromDb(model);

    public bool IsAdministrator { get; private set; }
    public string? AccountType { get; private set; }
    public bool Active { get; private set; }
    public string? Login { get; private set; }
    public string? Domaine { get; private set; }
    public string? NomCourt { get; private set; }
    public string? Nom { get; private set; }
    public string? Prenom { get; private set; }
    public string? CdOrganisme { get; private set; }
    public string? AllowedOrganismes { get; private set; }
    public string? Courriel { get; private set; }
    public string? IdentifiantOctagri { get; private set; }
    public DateTimeOffset? LastAuthRequest { get; private set; }
    public IReadOnlyCollection<RoleId> Roles { get; private set; } = null!;

    protected override UserId PopulateFromDb(dynamic poco, string typeName)
    {
        IsAdministrator = poco.IsAdministrator;
        AccountType = poco.AccountType;
        Active = poco.Active;
        Login = poco.Login;
        Domaine = poco.Domaine;
        NomCourt = poco.NomCourt;
        Nom = poco.Nom;
        Prenom = poco.Prenom;
        CdOrganisme = poco.CdOrganisme;
        AllowedOrganismes = poco.AllowedOrganismes;
        Courriel = poco.Courriel;
        IdentifiantOctagri = poco.IdentifiantOctagri;
        LastAuthRequest = poco.LastAuthRequest;
        // Roles is assigned as given rather than wrapped, so the row must already hold something
        // convertible to a collection of RoleId; otherwise the dynamic assignment fails at run
        // time.
        Roles = poco.Roles;
        return new UserId(poco.Id);
    }
}
