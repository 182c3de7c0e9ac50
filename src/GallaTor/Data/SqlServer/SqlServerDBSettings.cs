namespace GallaTor.Data.SqlServer;

/// <summary>
/// A SQL Server database's connection settings, as the service answers them.
/// </summary>
public sealed class SqlServerDBSettings
{
}
