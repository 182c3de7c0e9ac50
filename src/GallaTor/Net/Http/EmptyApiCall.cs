namespace GallaTor.Net.Http;

/// <summary>
/// An API call whose response is handed back as it comes.
/// </summary>
public sealed class EmptyApiCall : BaseApiCall
{
    internal EmptyApiCall(HttpMethod method, int version, string route) : base(method, version, route) { }

    public Task<HttpResponseMessage> SendAsync(HttpClient client, CancellationToken cancellationToken)
        => SendRequestAsync(client, cancellationToken);
}
