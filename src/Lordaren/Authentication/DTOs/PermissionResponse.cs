/*
 * A permission as the API returns it: its id, role, resource id and code, then the seven flags.
 */
namespace Lordaren.Authentication.DTOs;

public sealed record PermissionResponse(int Id, int RoleId, int RessourceId, string RessourceCode,
                                        bool Acces, bool Visualisation, bool Execution, bool Ajout,
                                        bool Modification, bool Suppression, bool Special);
