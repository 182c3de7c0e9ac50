namespace GallaTor.Domain.Events;

/// <summary>
/// Marker of a domain event.
/// </summary>
public interface IDomainEvent
{
}
