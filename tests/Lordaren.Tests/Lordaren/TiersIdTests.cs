/*
 * Checks TiersId: the numbers it stores and formats for each TypologieTiers, its validity rules,
 * the department taken from a herd number, its ordering and its equality. AutreTiersId reaches the
 * protected constructor, so the tests can give a header other than FR and a different runtime
 * class.
 */
using GallaTor.Objets.References;
using Lordaren.Core;
using Lordaren.Core.StrongIds;

namespace Lordaren.Tests.Lordaren;

public class TiersIdTests
{
    /// <summary>
    /// The primary constructor passes empty strings for the last two base arguments and the given
    /// header as entete.
    /// </summary>
    private sealed class AutreTiersId(string entete, string numero, TypologieTiers type)
        : TiersId(entete, numero, type, "", "");

    [Fact]
    public void A_herd_number_is_stored_without_its_prefix_whatever_its_case()
    {
        // The FR prefix is stripped in upper or lower case, and a bare number is kept as given, so
        // all three inputs store the same eight digits.
        foreach (var saisie in new[] { "FR01234567", "fr01234567", "01234567" })
        {
            var id = new TiersId(saisie, TypologieTiers.Cheptel);
            Assert.Equal("01234567", id.Numero);
            Assert.True(id.IsValid);
            // Herd numbers are grouped 2-3-3 after "FR". The next line uses no-break spaces
            // (U+00A0) so the number does not wrap.
            Assert.Equal("FR 01 234 567", id.FormattedNumeroTiers);
            Assert.Equal("FR\u00A001\u00A0234\u00A0567", id.FormattedNumeroTiersInsecable);
            Assert.Equal("FR01234567", id.ToString());
        }
    }

    [Fact]
    public void An_enterprise_number_carries_its_prefix_once()
    {
        var id = new TiersId("E123456789", TypologieTiers.EntrepriseOctagri);

        // An enterprise number keeps its leading E in storage, display and ToString.
        Assert.Equal("E123456789", id.Numero);
        Assert.Equal("E123456789", id.FormattedNumeroTiers);
        Assert.Equal("E123456789", id.ToString());
        Assert.True(id.IsValid);
    }

    [Fact]
    public void Validity_follows_the_rules_of_each_type()
    {
        // Seven digits are too few for a herd number, and a letter is refused in the next case.
        Assert.False(new TiersId("FR0123456", TypologieTiers.Cheptel).IsValid);
        Assert.False(new TiersId("FR0123456A", TypologieTiers.CheptelOSVosgienne).IsValid);
        // The number is only three digits, yet with a header other than FR the id is valid, so the
        // eight-digit rule applies to FR herds only.
        Assert.True(new AutreTiersId("BE", "123", TypologieTiers.Cheptel).IsValid);
        // All zeros are invalid even with the right length, while nine characters are one too few.
        Assert.False(new TiersId("E000000000", TypologieTiers.EntrepriseOctagri).IsValid);
        Assert.False(new TiersId("E12345678", TypologieTiers.EntrepriseOctagri).IsValid);
        Assert.False(new TiersId("ABC", TypologieTiers.None).IsValid);
        // An invalid number is displayed as this marker instead of being formatted.
        Assert.Equal("# NON VALIDE #", new TiersId("123", TypologieTiers.Cheptel).FormattedNumeroTiers);
    }

    [Fact]
    public void Only_a_herd_gives_a_department_up_to_95()
    {
        // The first two digits give the department, so 67123456 gives 67. 96 is above 95 and gives
        // none.
        Assert.Equal((Departement)67, new TiersId("67123456", TypologieTiers.Cheptel).ToDepartement());
        Assert.Equal(Departement.AucunDepartement, new TiersId("96123456", TypologieTiers.Cheptel).ToDepartement());
        // The same number under a type other than Cheptel gives no department.
        Assert.Equal(Departement.AucunDepartement, new TiersId("67123456", TypologieTiers.CheptelOSVosgienne).ToDepartement());
    }

    [Fact]
    public void Ids_order_by_type_then_number_and_equal_only_with_same_class_and_date()
    {
        var debut = new DateTime(2020, 1, 2);
        var id = new TiersId("01234567", TypologieTiers.Cheptel, debut);

        Assert.True(id.CompareTo(new TiersId("01234568", TypologieTiers.Cheptel, debut)) < 0);
        // The type is compared before the number, so the Cheptel id sorts before the enterprise
        // id.
        Assert.True(id < new TiersId("E100000000", TypologieTiers.EntrepriseOctagri));
        // Any id sorts after null.
        Assert.True(id.CompareTo(null) > 0);
        // The prefixed input stores the same number, so the two ids are equal.
        Assert.True(id.Equals(new TiersId("FR01234567", TypologieTiers.Cheptel, debut)));
        Assert.False(id.Equals(new TiersId("01234567", TypologieTiers.Cheptel, debut.AddDays(1))));
        // The number and type are the same, but a different class makes the ids unequal.
        Assert.False(new TiersId("01234567", TypologieTiers.Cheptel).Equals(new AutreTiersId("", "01234567", TypologieTiers.Cheptel)));

        // The operators handle null on either side: two nulls are equal, and null never equals an
        // id.
        TiersId? absent = null, autre = null;
        Assert.True(absent == autre);
        Assert.False(absent != autre);
        Assert.True(absent != id);
        Assert.False(id == absent);
    }
}
