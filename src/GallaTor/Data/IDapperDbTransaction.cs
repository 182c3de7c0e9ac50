namespace GallaTor.Data;

/// <summary>
/// Base of a repository contract that takes part in a database transaction; the caller's data
/// layer implements it.
/// </summary>
public interface IDapperDbTransaction
{
}
