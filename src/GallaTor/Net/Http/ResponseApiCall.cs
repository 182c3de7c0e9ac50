using System.Net.Http.Json;

namespace GallaTor.Net.Http;

/// <summary>
/// An API call whose JSON response body is read as <typeparamref name="T"/>.
/// </summary>
public sealed class ResponseApiCall<T> : BaseApiCall
{
    internal ResponseApiCall(HttpMethod method, int version, string route) : base(method, version, route) { }

    /// <summary>
    /// Sends the call; a non-success status throws <see cref="HttpRequestException"/>.
    /// </summary>
    public async Task<T?> SendAsync(HttpClient client, CancellationToken cancellationToken)
    {
        using var response = await SendRequestAsync(client, cancellationToken);
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<T>(cancellationToken);
    }
}
