/*
 * Builds version 1 GET calls under a "/debug" route segment that read the current user and the
 * current configuration.
 */
using System.Net.Http;
using GallaTor.Domain.Administration.DTOs;
using GallaTor.Net.Http;

namespace Lordaren.Admin.ApiCalls;

public sealed class DebugApiCallBuilder(string baseRoute) : BaseApiCallBuilder(baseRoute + "/debug")
{
    public ResponseApiCall<CurrentUserResponse> GetCurrentUser()
    {
        var call = NewResponseCall<CurrentUserResponse>(HttpMethod.Get, version: 1);
        // Each method adds a single path segment to its call before returning it: "user" here and
        // "config" below.
        call.AddPath("user");
        return call;
    }

    public ResponseApiCall<CurrentConfigResponse> GetCurrentConfig()
    {
        var call = NewResponseCall<CurrentConfigResponse>(HttpMethod.Get, version: 1);
        call.AddPath("config");
        return call;
    }
}
