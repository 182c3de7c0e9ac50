/*
 * Checks the country-and-number ids: their concatenated and spaced labels,
 * IsCheptelServiceElevage, and value equality of country and number.
 */
using Lordaren.Belterex.StrongIds;

namespace Lordaren.Tests.Lordaren;

public class BelterexIdsTests
{
    [Fact]
    public void PaysCheptelId_labels_and_equality()
    {
        var id = new PaysCheptelId("FR", "67447999");

        Assert.Equal("FR67447999", id.PaysNumeroCheptel);
        Assert.Equal("FR 67447999", id.LibelleNumeroCheptel);
        // The flag is true for one number and false for another number in the same department
        // prefix, so it depends on the full number.
        Assert.True(id.IsCheptelServiceElevage);
        Assert.False(new PaysCheptelId("FR", "67000001").IsCheptelServiceElevage);
        // An empty number gives just the country, with no trailing space.
        Assert.Equal("FR", new PaysCheptelId("FR", "").LibelleNumeroCheptel);
        Assert.True(id == new PaysCheptelId("FR", "67447999"));
        // The country is compared with case, so "fr" and "FR" make different ids.
        Assert.True(id != new PaysCheptelId("fr", "67447999"));
        Assert.Equal(id.GetHashCode(), new PaysCheptelId("FR", "67447999").GetHashCode());
    }

    [Fact]
    public void PaysDetenteurId_label_and_equality()
    {
        var id = new PaysDetenteurId("FR", "42");

        Assert.Equal("FR 42", id.LibelleNumeroDetenteur);
        Assert.True(id == new PaysDetenteurId("FR", "42"));
        Assert.False(id.Equals(new PaysDetenteurId("FR", "43")));
        Assert.False(id == null);
    }
}
