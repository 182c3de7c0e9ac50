/*
 * Base for third-party records (tiers) whose type, number, holder number and start date come from
 * the strongly typed Id, while names, end date, registration numbers and extra addresses are kept
 * as privately set state. The main address lives in an internal Adresse object. Derived types fill
 * it through the protected Set methods, and the public address, phone and formatted properties
 * read straight from it. Display labels combine Id values with that state. Equality and hashing
 * rest on the Id and start date, and ordering rests on the formatted tiers number.
 */
using Lordaren.Core.StrongIds;
using Lordaren.Elevage.Octagri;
using Lordaren.Elevage.Octagri.StrongIds;
using GallaTor.Domain.Models;
using GallaTor.Domain.DataModels;
using GallaTor.Extensions;

namespace Lordaren.Core.DataModels;

/// <summary>
/// TDataModel must be the deriving class itself, the self-referencing pattern passed on to
/// DataModel.
/// </summary>
public abstract class BaseTiers<TId, TDataModel>
    : DataModel<TId, TDataModel>, IAdresse, IComparable<BaseTiers<TId, TDataModel>>
    where TId: TiersId
    where TDataModel : BaseTiers<TId,TDataModel>
{
    public string Denomination { get; private set; } = string.Empty;
    public string DenominationCourte { get; private set; } = string.Empty;
    
    protected BaseTiers(TId id): base(id) 
    {
        // Created here so that every address accessor and setter can rely on a non-null inner
        // address from construction on.
        InnerAdresse = new();
    }

    public TypologieTiers TypeTiers => Id.TypeTiers;
    public string NumeroTiers => Id.Numero;
    public string? ExternalTableId { get; private set; }
    /// <summary>
    /// Asterisks are removed only on read, so a stored "*GAEC*" is exposed as "GAEC".
    /// </summary>
    public string Destinataire1 => InnerAdresse.Destinataire1.Replace("*", string.Empty);
    public string Destinataire2 => InnerAdresse.Destinataire2.Replace("*", string.Empty);
    public string ComplementAdresse => InnerAdresse.ComplementAdresse;
    public string AdresseVoie => InnerAdresse.AdresseVoie;
    public string DistributionSpeciale => InnerAdresse.DistributionSpeciale;
    public string CodePostal => InnerAdresse.CodePostal;
    public string Commune => InnerAdresse.Commune;
    public string CodePostalCommune => InnerAdresse.CodePostalCommune;
    public string? Pays => InnerAdresse.Pays;
    public string? Telephone1 => InnerAdresse.Telephone1;
    public string? Telephone1Formatted => InnerAdresse.Telephone1Formatted;
    public string? Telephone2 => InnerAdresse.Telephone2;
    public string? Telephone2Formatted => InnerAdresse.Telephone2Formatted;
    public string? Fax => InnerAdresse.Fax;
    public string? FaxFormatted => InnerAdresse.FaxFormatted;
    public string? Mail => InnerAdresse.Mail;
    public string NumeroDetenteur => Id.NumeroDetenteur;
    public string AdresseSeuleFormatted => InnerAdresse.AdresseSeuleFormatted;
    public string AdresseCompleteFormatted => InnerAdresse.AdresseCompleteFormatted;
    public string AdresseCompleteAvecPaysFormatted => InnerAdresse.AdresseCompleteAvecPaysFormatted;
    public string AdresseCompleteTelFaxFormatted => InnerAdresse.AdresseCompleteTelFaxFormatted;
    public string AdresseCompleteAvecPaysTelFaxFormatted => InnerAdresse.AdresseCompleteAvecPaysTelFaxFormatted;
    public string? NomContact => InnerAdresse.NomContact;
    public string TelephonesFormatted => InnerAdresse.TelephonesFormatted;
    public string TelephonesFaxFormatted => InnerAdresse.TelephonesFaxFormatted;
    public string CodeOctagri => Id.CodeOctagri;
    public string? Siren { get; private set; }
    public string? Numagrin { get; private set; }
    public DateTime DateDebutActivite => Id.DateDebutActivite;
    public DateTime? DateFinActivite { get; private set; }
    public string? CategorieCheptelBovin { get; private set; }
    public string? Siret { get; private set; }
    public string? Numagrit { get; private set; }
    public IAdresse? AdresseCourrier { get; private set; }
    /// <summary>
    /// True only when a mail address is set and InnerAdresse.CompareAdresse returns true for it; a
    /// null AdresseCourrier gives false without calling the comparison.
    /// </summary>
    public bool HasDifferentAdresseCourrier => AdresseCourrier is not null && InnerAdresse.CompareAdresse(AdresseCourrier);
    public IAdresse? AdresseFacturation { get; private set; }
    /// <summary>
    /// Same rule as for the mail address, applied to the billing address.
    /// </summary>
    public bool HasDifferentAdresseFacturation => AdresseFacturation is not null && InnerAdresse.CompareAdresse(AdresseFacturation);

    public string TiersUniqueId => Id.UniqueId;
    public string TiersGlobalId => Id.GlobalId;
    /// <summary>
    /// Maps the three known typologies to labels; any other value gives "N/A".
    /// </summary>
    public string LibelleTypeTiers => 
        Id.TypeTiers switch
        {
            TypologieTiers.Cheptel => "Cheptel",
            TypologieTiers.EntrepriseOctagri => "Entreprise Octagri",
            TypologieTiers.CheptelOSVosgienne => "Cheptel OS Vosgienne",
            _ => "N/A"
        };

    /// <summary>
    /// Falls back to an empty string when Id is null, and ToString and CompareTo rely on this
    /// value.
    /// </summary>
    public string FormattedNumeroTiers => (Id is not null) ? Id.FormattedNumeroTiers : string.Empty;
    public string FormattedNumeroTiersInsecable => (Id is not null) ? Id.FormattedNumeroTiersInsecable : string.Empty;
    /// <summary>
    /// For example, number "123", denomination "Gaec A", commune "B" and no end date give "N°123 -
    /// Gaec A B (&lt;début&gt;- Pas de fin)". The date text follows the current culture's short
    /// date format.
    /// </summary>
    public virtual string LibelleTiersComplet => DateFinActivite is null ? $"N°{Id.Numero} - {Denomination} {Commune} ({DateDebutActivite.ToShortDateString()}- Pas de fin)" : $"N°{Id.Numero} - {Denomination} {Commune} ({DateDebutActivite.ToShortDateString()}-{DateFinActivite.Value.ToShortDateString()})";
    public virtual string LibelleNumeroDetenteurSeul => !string.IsNullOrEmpty(NumeroDetenteur) ? $"FR {NumeroDetenteur}" : string.Empty;
    /// <summary>
    /// Empty when there is no holder number. Otherwise it is "FR " plus the number and the activity
    /// range, e.g. "FR 12345678 (&lt;début&gt;- Pas de fin)" when no end date is set.
    /// </summary>
    public virtual string LibelleNumeroDetenteurDate => 
        string.IsNullOrEmpty(NumeroDetenteur) ? 
            string.Empty :
            DateFinActivite is null ? $"FR {NumeroDetenteur} ({DateDebutActivite.ToShortDateString()}- Pas de fin)" : $"FR {NumeroDetenteur} ({DateDebutActivite.ToShortDateString()}-{DateFinActivite.Value.ToShortDateString()})";
    /// <summary>
    /// Placeholder text returned unless a derived type overrides it, as is the next label.
    /// </summary>
    public virtual string LibelleNumeroDetenteurNom => "## AFFICHAGE NON SUPPORTE ##";
    public virtual string LibelleNumeroDetenteurNomDate => "## AFFICHAGE NON SUPPORTE ##";
    public virtual string LibelleDenominationSeul => Denomination;
    public virtual string LibelleDenominationDate => DateFinActivite is null ? Denomination + " (" + DateDebutActivite.ToShortDateString() + "- Pas de fin)" : $"{Denomination} ({DateDebutActivite.ToShortDateString()}-{DateFinActivite.Value.ToShortDateString()})";
    /// <summary>
    /// Derived types supply the value by overriding GiveNomAgentCL; the base returns an empty
    /// string.
    /// </summary>
    public string NomAgentCL => GiveNomAgentCL();
    public Uri? LienHttpOctagri
    {
        get 
        {
            // There is no link without an external table id or an Id. Otherwise only the three
            // known typologies get a link, built from ExternalTableId wrapped as an
            // EntrepriseOctagriId, and any other typology gives null.
            if(string.IsNullOrEmpty(ExternalTableId)) return null;
            if(Id is null) return null;
            return Id.TypeTiers is TypologieTiers.Cheptel or TypologieTiers.EntrepriseOctagri or TypologieTiers.CheptelOSVosgienne ? OctagriUriBuilder.BuildEnterpriseUri(new EntrepriseOctagriId(ExternalTableId)) : null;
        }
    }

    /// <summary>
    /// Get-only and assigned once in the constructor, so the same instance backs the object for its
    /// whole life.
    /// </summary>
    protected Adresse InnerAdresse { get; }

    public override string ToString() => FormattedNumeroTiers;
    public bool CompareAdresse(IAdresse otherAdresse) => InnerAdresse.CompareAdresse(otherAdresse);
    protected virtual string GiveNomAgentCL() => string.Empty;

    #region IComparable<BaseTiers<TId,TDataModel>> Members

    /// <summary>
    /// Two nulls are equal, a null and a non-null are not, and otherwise Equals decides.
    /// </summary>
    public static bool operator ==(BaseTiers<TId,TDataModel>? obj1, BaseTiers<TId,TDataModel>? obj2)
    {
        if (obj1 is not null)
            return obj1.Equals(obj2);
        return obj2 is null;
    }

    public static bool operator !=(BaseTiers<TId,TDataModel>? obj1, BaseTiers<TId,TDataModel>? obj2)
    {
        if (obj1 is not null)
            return !obj1.Equals(obj2);
        return obj2 is not null;
    }

    /// <summary>
    /// A null left operand counts as smaller than anything, another null included.
    /// </summary>
    public static bool operator <(BaseTiers<TId,TDataModel>? obj1, BaseTiers<TId,TDataModel>? obj2)
        => obj1 is null || obj1.CompareTo(obj2) < 0;
    /// <summary>
    /// A null left operand is greater only than another null.
    /// </summary>
    public static bool operator >(BaseTiers<TId,TDataModel>? obj1, BaseTiers<TId,TDataModel>? obj2)
    {
        if (obj1 is not null)
            return obj1.CompareTo(obj2) > 0;
        return (obj2 is null);
    }

    public static bool operator <=(BaseTiers<TId,TDataModel>? obj1, BaseTiers<TId,TDataModel>? obj2)
        => obj1 is null || !(obj1.CompareTo(obj2) > 0);
    public static bool operator >=(BaseTiers<TId,TDataModel>? obj1, BaseTiers<TId,TDataModel>? obj2)
    {
        if (obj1 is not null)
            return obj1.CompareTo(obj2) >= 0;
        return obj2 is null;
    }

    /// <summary>
    /// Orders by the formatted tiers number using ordinal, case-sensitive comparison. A null other
    /// is compared as the empty string, so "A" compared with null gives a positive result.
    /// </summary>
    public int CompareTo(BaseTiers<TId,TDataModel>? other)
    {
        string toCompare = other is null ? string.Empty : other.FormattedNumeroTiers;
        return string.Compare(FormattedNumeroTiers, toCompare, StringComparison.Ordinal);
    }

    /// <summary>
    /// Equal only when obj is a BaseTiers with the same generic arguments, equal Ids and the same
    /// start date; names and addresses play no part.
    /// </summary>
    public override bool Equals(object? obj)
    {
        var other = obj as BaseTiers<TId,TDataModel>;
        if (other is null)
            return false;
        if (!Id.Equals(other.Id))
            return false;
        if (DateDebutActivite != other.DateDebutActivite)
            return false;
        return true;
    }

    /// <summary>
    /// Built from the same two values that Equals checks, so equal instances hash alike.
    /// </summary>
    public override int GetHashCode() => Id.GetHashCode() | DateDebutActivite.GetHashCode();

    #endregion

    #region Protected Methods

    /// <summary>
    /// Population hooks for derived types. The address setters write into InnerAdresse, so the
    /// public address and formatted properties reflect them at once.
    /// </summary>
    protected void SetExternalTableId(string? value) => ExternalTableId = value;
    protected void SetDenomination(string value) => Denomination = value;
    protected void SetDenominationCourte(string value) => DenominationCourte = value;
    protected void SetDestinataire1(string value) => InnerAdresse.SetDestinataire1(value);
    protected void SetDestinataire2(string value) => InnerAdresse.SetDestinataire2(value);
    protected void SetComplementAdresse(string value) => InnerAdresse.SetComplementAdresse(value);
    protected void SetAdresseVoie(string value) => InnerAdresse.SetAdresseVoie(value);
    protected void SetDistributionSpeciale(string value) => InnerAdresse.SetDistributionSpeciale(value);
    protected void SetCodePostal(string value) => InnerAdresse.SetCodePostal(value);
    protected void SetCommune(string value) => InnerAdresse.SetCommune(value);
    protected void SetPays(string value) => InnerAdresse.SetPays(value);
    protected void SetTelephone1(string value) => InnerAdresse.SetTelephone1(value);
    protected void SetTelephone2(string value) => InnerAdresse.SetTelephone2(value);
    protected void SetFax(string value) => InnerAdresse.SetFax(value);
    protected void SetMail(string value) => InnerAdresse.SetMail(value);
    protected void SetNomContact(string value) => InnerAdresse.SetNomContact(value);
    /// <summary>
    /// Hands a whole address to InnerAdresse.SetCompleteAdresse; the InnerAdresse instance itself
    /// is kept, since it has no setter.
    /// </summary>
    protected void SetCompleteAdresse(IAdresse value) => InnerAdresse.SetCompleteAdresse(value);
    protected void SetCategorieCheptelBovin(string value) => CategorieCheptelBovin = value;
    protected void SetSiren(string value) => Siren = value;
    protected void SetSiret(string value) => Siret = value;
    protected void SetNumagrin(string value) => Numagrin = value;
    protected void SetNumagrit(string value) => Numagrit = value;
    /// <summary>
    /// Null clears the end date, which switches the date labels back to "Pas de fin".
    /// </summary>
    protected void SetDateFinActivite(DateTime? value) => DateFinActivite = value;
    protected void SetAdresseCourrier(IAdresse? value) => AdresseCourrier = value;
    protected void SetAdresseFacturation(IAdresse? value) => AdresseFacturation = value;

    #endregion
}
