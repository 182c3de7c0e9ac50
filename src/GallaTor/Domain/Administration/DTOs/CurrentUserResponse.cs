namespace GallaTor.Domain.Administration.DTOs;

/// <summary>
/// The service's current user, as its debug route answers it.
/// </summary>
public sealed class CurrentUserResponse
{
}
