/*
 * Builds version 1 GET calls under a "/db" route segment that fetch SQL Server connection settings
 * for a given database id.
 */
using System.Net.Http;
using GallaTor.Data;
using GallaTor.Data.SqlServer;
using GallaTor.Net.Http;

namespace Lordaren.Admin.ApiCalls;

public sealed class DatabaseApiCallBuilder(string baseRoute) : BaseApiCallBuilder(baseRoute + "/db")
{
    public ResponseApiCall<SqlServerDBSettings> GetConnectionInfo(DBId dBId)
    {
        var call = NewResponseCall<SqlServerDBSettings>(HttpMethod.Get, version: 1);
        call.AddPath("cnxinfo", $"{dBId}");
        return call;
    }
}
