/*
 * Tests sending API calls through an HttpClient backed by a handler that records the method and
 * URI it receives and answers a fixed status with a JSON body. The tests check three things. The
 * relative URI is joined to the client's base address. A ResponseApiCall reads the body and throws
 * on a non-success status. An EmptyApiCall returns the response unread, whatever its status.
 */
using System.Net;
using System.Text;
using GallaTor.Data;
using Lordaren.Admin.ApiCalls;
using Lordaren.Ref.ApiCalls;
using Lordaren.Ref.StrongIds;

namespace Lordaren.Tests.GallaTor;

public class ApiCallTests
{
    // Records the request it gets and answers the given status with a JSON body.
    private sealed class JsonHandler(HttpStatusCode status, string json) : HttpMessageHandler
    {
        public string? Request { get; private set; }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // RequestUri is already absolute here, since HttpClient has joined it with BaseAddress
            // before the handler sees it.
            Request = $"{request.Method} {request.RequestUri}";
            return Task.FromResult(new HttpResponseMessage(status)
            {
                Content = new StringContent(json, Encoding.UTF8, "application/json"),
            });
        }
    }

    private static HttpClient Client(HttpMessageHandler handler) => new(handler) { BaseAddress = new Uri("http://localhost/") };

    [Fact]
    public async Task ResponseApiCall_sends_the_call_and_reads_the_json_body()
    {
        var handler = new JsonHandler(HttpStatusCode.OK, "{}");

        var settings = await new AdminApiCallBuilder("api").ManageDatabases.GetConnectionInfo(new DBId(3))
            .SendAsync(Client(handler), CancellationToken.None);

        Assert.Equal("GET http://localhost/api/admin/db/cnxinfo/3?api-version=1", handler.Request);
        // "{}" still deserialises to an object, so NotNull shows that the body was read.
        Assert.NotNull(settings);
    }

    [Fact]
    public async Task EmptyApiCall_returns_the_response_as_it_comes()
    {
        var handler = new JsonHandler(HttpStatusCode.OK, """{"cdOrganisme":"ORG1"}""");

        using var response = await new RefApiCallBuilder("api").Organismes.GetById(new OrganismeId("ORG1"))
            .SendAsync(Client(handler), CancellationToken.None);

        Assert.Equal("GET http://localhost/api/ref/organismes/ORG1?api-version=1", handler.Request);
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        Assert.Equal("""{"cdOrganisme":"ORG1"}""", await response.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task A_non_success_status_fails_a_ResponseApiCall_but_not_an_EmptyApiCall()
    {
        // One client serves both calls and the handler answers NotFound every time, so the only
        // difference between the two outcomes is the call type.
        var client = Client(new JsonHandler(HttpStatusCode.NotFound, "{}"));

        await Assert.ThrowsAsync<HttpRequestException>(() =>
            new AdminApiCallBuilder("api").Debug.GetCurrentUser().SendAsync(client, CancellationToken.None));

        using var response = await new RefApiCallBuilder("api").Organismes.GetById(new OrganismeId("X"))
            .SendAsync(client, CancellationToken.None);
        Assert.Equal(HttpStatusCode.NotFound, response.StatusCode);
    }
}
