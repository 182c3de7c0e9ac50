namespace GallaTor.Domain.Administration.DTOs;

/// <summary>
/// The service's current configuration, as its debug route answers it.
/// </summary>
public sealed class CurrentConfigResponse
{
}
