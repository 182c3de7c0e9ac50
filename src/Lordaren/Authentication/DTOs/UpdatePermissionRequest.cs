namespace Lordaren.Authentication.DTOs;

/// <summary>
/// Request body for editing a permission set: its seven flags.
/// </summary>
public record UpdatePermissionRequest(bool Acces, bool Visualisation, bool Execution, bool Ajout,
                                      bool Modification, bool Suppression, bool Special);
