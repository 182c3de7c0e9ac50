/*
 * Tests the relative URIs and HTTP methods that the Ref, Elevage Ref and Admin call builders
 * produce under the base route "api", without sending anything. The cases cover invariant and
 * escaped query values, null filters left out, escaped path segments, and admin routes nested
 * under admin.
 */
using System.Globalization;
using GallaTor.Data;
using Lordaren.Admin.ApiCalls;
using Lordaren.Ref.ApiCalls;
using Lordaren.Ref.StrongIds;
using ElevageRef = Lordaren.Elevage.Ref.ApiCalls;

namespace Lordaren.Tests.Lordaren;

public class ApiCallBuilderTests
{
    [Fact]
    public void Organismes_GetAll_writes_each_filter_invariantly_and_escaped()
    {
        var culture = CultureInfo.CurrentCulture;
        // A culture with another calendar: a date written with it would not be 2024.
        CultureInfo.CurrentCulture = new CultureInfo("th-TH");
        // The finally block restores the thread's culture even when an assertion fails, so later
        // tests do not run under Thai culture.
        try
        {
            var organismes = new RefApiCallBuilder("api").Organismes;

            var all = organismes.GetAll(true, new DateOnly(2024, 3, 5), new ComptabiliteId("C 1&2"));
            Assert.Equal(HttpMethod.Get, all.Method);
            // The space and the '&' in the ledger code come out as %20 and %26, so the code cannot
            // split into a second parameter.
            Assert.Equal("api/ref/organismes?api-version=1&withEx=true&dtRech=2024-03-05&compta=C%201%262", all.RelativeUri);

            // A null filter adds no parameter at all, leaving api-version alone.
            Assert.Equal("api/ref/organismes?api-version=1", organismes.GetAll(null, null, null).RelativeUri);
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void Organismes_GetById_puts_the_escaped_code_last_in_the_path()
    {
        var call = new RefApiCallBuilder("api").Organismes.GetById(new OrganismeId("ORG/1"));

        Assert.Equal(HttpMethod.Get, call.Method);
        // "/" is escaped to %2F, which keeps the code a single path segment.
        Assert.Equal("api/ref/organismes/ORG%2F1?api-version=1", call.RelativeUri);
    }

    [Fact]
    public void Elevage_copy_of_the_Ref_builders_gives_the_same_routes()
    {
        var call = new ElevageRef.RefApiCallBuilder("api").Organismes.GetAll(false, null, new ComptabiliteId("C1"));

        Assert.Equal("api/ref/organismes?api-version=1&withEx=false&compta=C1", call.RelativeUri);
    }

    [Fact]
    public void Admin_calls_nest_under_admin()
    {
        var admin = new AdminApiCallBuilder("api");
        var user = admin.Debug.GetCurrentUser();
        var config = admin.Debug.GetCurrentConfig();
        var cnx = admin.ManageDatabases.GetConnectionInfo(new DBId(3));

        Assert.All([user.Method, config.Method, cnx.Method], m => Assert.Equal(HttpMethod.Get, m));
        Assert.Equal("api/admin/debug/user?api-version=1", user.RelativeUri);
        Assert.Equal("api/admin/debug/config?api-version=1", config.RelativeUri);
        Assert.Equal("api/admin/db/cnxinfo/3?api-version=1", cnx.RelativeUri);
    }
}
