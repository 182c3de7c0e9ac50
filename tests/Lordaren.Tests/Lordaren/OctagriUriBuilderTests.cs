/*
 * Checks that OctagriUriBuilder builds one link per page type by appending a page name and the id
 * to a shared base, and that it builds none when the id is null or empty. It also checks that the
 * Octagri strong ids refuse an empty value and compare by exact value.
 */
using Lordaren.Elevage.Octagri;
using Lordaren.Elevage.Octagri.StrongIds;

namespace Lordaren.Tests.Lordaren;

public class OctagriUriBuilderTests
{
    /// <summary>
    /// Every expected link starts with this base, so a change to the base affects each assertion in
    /// the first test.
    /// </summary>
    private const string Base = "https://crm.example/grc/";

    [Fact]
    public void Each_link_points_at_its_page_with_the_id()
    {
        // Some builders take a strong id and others a plain string. The test dereferences each
        // result with !, since the return type is nullable.
        Assert.Equal(Base + "read_enterprise.fl?SfwID=null&id=E1", OctagriUriBuilder.BuildEnterpriseUri(new EntrepriseOctagriId("E1"))!.ToString());
        Assert.Equal(Base + "read_opportunity.fl?SfwID=null&id=O1", OctagriUriBuilder.BuildOpportunityUri("O1")!.ToString());
        Assert.Equal(Base + "read_location.fl?SfwID=null&id=L1", OctagriUriBuilder.BuildEtablissementUri(new EtablissementOctagriId("L1"))!.ToString());
        Assert.Equal(Base + "read_lieugeographique_.fl?SfwID=null&id=G1", OctagriUriBuilder.BuildLieuGeographiqueUri(new LieuGeographiqueOctagriId("G1"))!.ToString());
        Assert.Equal(Base + "read_product.fl?SfwID=null&id=P1", OctagriUriBuilder.BuildProductUri("P1")!.ToString());
        Assert.Equal(Base + "read_baf_.fl?SfwID=null&id=B1", OctagriUriBuilder.BuildBafUri("B1")!.ToString());
    }

    [Fact]
    public void A_missing_id_gives_no_link()
    {
        Assert.Null(OctagriUriBuilder.BuildEnterpriseUri(null));
        // The string builders return null for an empty string, while the strong-id builders are
        // given null.
        Assert.Null(OctagriUriBuilder.BuildOpportunityUri(""));
        Assert.Null(OctagriUriBuilder.BuildEtablissementUri(null));
        Assert.Null(OctagriUriBuilder.BuildLieuGeographiqueUri(null));
        Assert.Null(OctagriUriBuilder.BuildProductUri(null));
        Assert.Null(OctagriUriBuilder.BuildBafUri(""));
    }

    [Fact]
    public void Octagri_ids_refuse_an_empty_value_and_compare_by_value()
    {
        Assert.Throws<ArgumentException>(() => new ActeurOctagriId(""));
        Assert.True(new ActeurOctagriId("A") == new ActeurOctagriId("A"));
        // Values that differ only in case make different ids.
        Assert.True(new EntrepriseOctagriId("A") != new EntrepriseOctagriId("a"));
    }
}
