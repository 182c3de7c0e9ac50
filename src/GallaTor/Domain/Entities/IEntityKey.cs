namespace GallaTor.Domain.Entities;

/// <summary>
/// Marker of a strongly typed key: every strong id implements it.
/// </summary>
public interface IEntityKey
{
}
