/*
 * Builds the URI of one versioned HTTP API call and sends it. The constructor fixes the method,
 * version and route. AddPath and AddParam append to lists in call order. RelativeUri rebuilds the
 * text from those lists on every read, so anything added before a send is part of that send.
 */
using System.Globalization;
using System.Text;

namespace GallaTor.Net.Http;

/// <summary>
/// An API call: its HTTP method, API version, route, path segments and query parameters.
/// </summary>
public abstract class BaseApiCall
{
    private readonly int _version;
    private readonly string _route;
    private readonly List<string> _segments = [];
    private readonly List<(string Name, string Value)> _parameters = [];

    private protected BaseApiCall(HttpMethod method, int version, string route)
    {
        Method = method;
        _version = version;
        _route = route;
    }

    public HttpMethod Method { get; }

    /// <summary>
    /// The route, the path segments, then <c>?api-version=N</c> and the parameters, each escaped.
    /// </summary>
    public string RelativeUri
    {
        get
        {
            var uri = new StringBuilder(_route);
            foreach (var segment in _segments)
                uri.Append('/').Append(Uri.EscapeDataString(segment));
            // api-version always comes first in the query, which is why each parameter after it
            // starts with '&'.
            uri.Append("?api-version=").Append(_version.ToString(CultureInfo.InvariantCulture));
            foreach (var (name, value) in _parameters)
                uri.Append('&').Append(Uri.EscapeDataString(name)).Append('=').Append(Uri.EscapeDataString(value));
            return uri.ToString();
        }
    }

    public void AddPath(params string[] segments) => _segments.AddRange(segments);

    public void AddParam(string name, object value) => _parameters.Add((name, Format(value)));

    protected async Task<HttpResponseMessage> SendRequestAsync(HttpClient client, CancellationToken cancellationToken)
    {
        // The request is disposed after sending, but the response is returned undisposed, so the
        // caller owns it.
        using var request = new HttpRequestMessage(Method, RelativeUri);
        return await client.SendAsync(request, cancellationToken);
    }

    /// <summary>
    /// Values are written culture-invariantly so the URI does not depend on the current culture:
    /// true gives "true", and a DateOnly gives for example 2024-03-05.
    /// </summary>
    private static string Format(object value) => value switch
    {
        bool b => b ? "true" : "false",
        DateOnly date => date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
        IFormattable formattable => formattable.ToString(null, CultureInfo.InvariantCulture),
        _ => value.ToString() ?? string.Empty,
    };
}
