namespace Lordaren.Authentication.DTOs;

/// <summary>
/// Request body for creating a permission set: the role and resource pair, then the edit flags.
/// </summary>
public record CreatePermissionRequest(int RoleId, int RessourceId,
                                      bool Acces, bool Visualisation, bool Execution, bool Ajout,
                                      bool Modification, bool Suppression, bool Special)
    : UpdatePermissionRequest(Acces, Visualisation, Execution, Ajout, Modification, Suppression, Special);
