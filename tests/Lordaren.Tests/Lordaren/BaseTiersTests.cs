/*
 * Checks the tiers base classes of both the DataModels and the Entities namespaces, plus the
 * Adresse formatting and both ToResponse extensions. Modele fills its fields in its constructor,
 * while Entite is loaded from a row through DataModelBuilder.FromRow and PopulateFromDb. Both are
 * returned as dynamic, so Check runs one set of assertions against either. The culture is switched
 * to invariant during Check, because the expected labels contain formatted dates.
 */
using System.Globalization;
using GallaTor.Domain.DataModels;
using GallaTor.Domain.Models;
using Lordaren.Core;
using Lordaren.Core.DTOs;
using Lordaren.Core.StrongIds;
using E = Lordaren.Core.Entities;
using M = Lordaren.Core.DataModels;
using Mo = Lordaren.Core.Models;

namespace Lordaren.Tests.Lordaren;

public class BaseTiersTests
{
    /// <summary>
    /// A positional record implementing IAdresse, so the tests can build a changed copy of an
    /// address with a with-expression.
    /// </summary>
    public record Saisie(string Destinataire1, string Destinataire2, string ComplementAdresse, string AdresseVoie,
        string DistributionSpeciale, string CodePostal, string Commune, string Pays, string Telephone1,
        string Telephone2, string Fax, string Mail) : IAdresse;

    public record TiersRow(string Numero, TypologieTiers Type, DateTime? Fin, string? Ext);

    /// <summary>
    /// The first recipient is wrapped in asterisks, which the tiers strips while the formatted
    /// address keeps them. The second phone is international, so it is kept as written.
    /// </summary>
    private static readonly Saisie Principale = new("*GAEC Dupont*", "M. Dupont", "Bât B", "1 rue Haute", "",
        "68000", "Colmar", "France", "0388123456", "+41 61 000 00 00", "0389000000", "a@b.fr");

    /// <summary>
    /// Every id gets the same holder number and start date, so the labels differ only by number,
    /// type and end date.
    /// </summary>
    private static TiersId NouvelId(string numero, TypologieTiers type) =>
        new(numero, type, "", "12345678", new DateTime(2020, 1, 2));

    private sealed class Modele : M.BaseTiers<TiersId, Modele>
    {
        public Modele(TiersRow r) : base(NouvelId(r.Numero, r.Type))
        {
            SetDenomination("Ferme");
            SetCompleteAdresse(Principale);
            SetDateFinActivite(r.Fin);
            SetExternalTableId(r.Ext);
        }

        public void Courrier(IAdresse? a) => SetAdresseCourrier(a);
        /// <summary>
        /// Modele is only built through its constructor and never loaded from a row, so this
        /// override is never reached.
        /// </summary>
        protected override TiersId PopulateFromDb(dynamic poco, string typeName) => throw new NotSupportedException();
    }

    private sealed class Entite : E.BaseTiers<TiersId, Entite>
    {
        /// <summary>
        /// The constructor hands the row to LoadFromDb, which calls PopulateFromDb below to fill
        /// the fields and return the id.
        /// </summary>
        private Entite(object row) => LoadFromDb(row);

        public void Courrier(IAdresse? a) => SetAdresseCourrier(a!);

        protected override TiersId PopulateFromDb(dynamic poco, string typeName)
        {
            SetDenomination("Ferme");
            SetCompleteAdresse(Principale);
            // The row is an anonymous-typed TiersRow read dynamically, so each member is cast to
            // the type the setter expects.
            SetDateFinActivite((DateTime?)poco.Fin);
            SetExternalTableId((string)poco.Ext);
            return NouvelId((string)poco.Numero, (TypologieTiers)poco.Type);
        }
    }

    [Fact]
    public void DataModels_BaseTiers_serves_a_subclass() => Check(r => new Modele(r));

    [Fact]
    public void Entities_BaseTiers_serves_a_subclass_loaded_from_a_row() => Check(r => DataModelBuilder.FromRow<TiersId, Entite>(r));

    private static void Check(Func<TiersRow, dynamic> make)
    {
        var culture = CultureInfo.CurrentCulture;
        // The invariant culture writes dates month first, which the expected labels rely on
        // whatever the machine's culture is.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        try
        {
            var ouvert = make(new TiersRow("01234567", TypologieTiers.Cheptel, null, "X1"));
            var ferme = make(new TiersRow("02345678", TypologieTiers.CheptelOSVosgienne, new DateTime(2021, 3, 4), "X2"));

            // The asterisks around the first recipient are gone from this property.
            Assert.Equal("GAEC Dupont", ouvert.Destinataire1);
            Assert.Equal("68000 Colmar", ouvert.CodePostalCommune);
            // With no end date, the label ends with "Pas de fin" instead of a date.
            Assert.Equal("N°01234567 - Ferme Colmar (01/02/2020- Pas de fin)", ouvert.LibelleTiersComplet);
            Assert.Equal("N°02345678 - Ferme Colmar (01/02/2020-03/04/2021)", ferme.LibelleTiersComplet);
            // The holder number is shown with a "FR " prefix.
            Assert.Equal("FR 12345678 (01/02/2020- Pas de fin)", ouvert.LibelleNumeroDetenteurDate);
            Assert.Equal("Ferme (01/02/2020-03/04/2021)", ferme.LibelleDenominationDate);
            Assert.Equal("Cheptel OS Vosgienne", ferme.LibelleTypeTiers);

            // The link is built from the external table id, here X2.
            Assert.Equal("https://crm.example/grc/read_enterprise.fl?SfwID=null&id=X2", ferme.LienHttpOctagri.ToString());
            // No link is built when there is no external id, and none for TypologieTiers.None even
            // with an id.
            Assert.Null(make(new TiersRow("01234567", TypologieTiers.Cheptel, null, null)).LienHttpOctagri);
            Assert.Null(make(new TiersRow("01234567", TypologieTiers.None, null, "X3")).LienHttpOctagri);

            Assert.False(ouvert.HasDifferentAdresseCourrier);
            // A mail address equal to the main one does not count as different. Changing only the
            // town does.
            ouvert.Courrier(Principale);
            Assert.False(ouvert.HasDifferentAdresseCourrier);
            ouvert.Courrier(Principale with { Commune = "Mulhouse" });
            Assert.True(ouvert.HasDifferentAdresseCourrier);

            // Both ids share a type, so the order comes from the numbers, and 01234567 comes
            // before 02345678.
            Assert.True(ouvert < ferme);
            // Equality ignores the end date and the external id, because this tiers has both of
            // them different and still compares equal.
            Assert.True(ouvert == make(new TiersRow("01234567", TypologieTiers.Cheptel, new DateTime(2022, 1, 1), null)));
        }
        finally
        {
            // The culture is restored in finally, so a failed assertion does not leave the
            // invariant culture set for other tests.
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void An_address_gives_each_formatted_form()
    {
        var a = new Adresse();
        a.SetCompleteAdresse(Principale);
        var n = Environment.NewLine;
        // DistributionSpeciale is empty in Principale and produces no blank line, so the address
        // has three lines only.
        var seule = $"Bât B{n}1 rue Haute{n}68000 Colmar";
        // Ten-digit numbers are grouped in pairs, the international number stays as written, and
        // the fax gets a "Fax : " prefix, all joined by " / ".
        var telFax = "03 88 12 34 56 / +41 61 000 00 00 / Fax : 03 89 00 00 00";

        Assert.Equal(seule, a.AdresseSeuleFormatted);
        Assert.Equal($"*GAEC Dupont*{n}M. Dupont{n}{seule}", a.AdresseCompleteFormatted);
        Assert.Equal($"{a.AdresseCompleteFormatted}{n}France", a.AdresseCompleteAvecPaysFormatted);
        Assert.Equal($"{a.AdresseCompleteFormatted}{n}{telFax}", a.AdresseCompleteTelFaxFormatted);
        Assert.Equal($"{a.AdresseCompleteAvecPaysFormatted}{n}{telFax}", a.AdresseCompleteAvecPaysTelFaxFormatted);
        Assert.Equal("03 88 12 34 56 / +41 61 000 00 00", a.TelephonesFormatted);
        Assert.Equal(telFax, a.TelephonesFaxFormatted);
    }

    [Fact]
    public void Both_ToResponse_copy_the_twelve_fields_and_keep_null()
    {
        var attendu = new AdresseResponse("*GAEC Dupont*", "M. Dupont", "Bât B", "1 rue Haute", "", "68000", "Colmar",
            "France", "0388123456", "+41 61 000 00 00", "0389000000", "a@b.fr");

        // The Entities and Models extensions produce the same response from the same address.
        Assert.Equal(attendu, E.AdresseExtensions.ToResponse(Principale));
        Assert.Equal(attendu, Mo.AdresseExtensions.ToResponse(Principale));
        Assert.Null(E.AdresseExtensions.ToResponse(null));
        // The Models version declares a non-null parameter, so null! is needed to pass null to it,
        // and it still returns null.
        Assert.Null(Mo.AdresseExtensions.ToResponse(null!));
    }
}
