namespace GallaTor.Net.Http;

/// <summary>
/// Base of the API call builders: holds the route that every call it gives starts with.
/// </summary>
public abstract class BaseApiCallBuilder(string baseRoute)
{
    public string BaseRoute { get; } = baseRoute;

    protected EmptyApiCall NewEmptyCall(HttpMethod method, int version) => new(method, version, BaseRoute);

    protected ResponseApiCall<T> NewResponseCall<T>(HttpMethod method, int version) => new(method, version, BaseRoute);
}
