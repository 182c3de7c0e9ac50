/*
 * Models a third party ("tiers") record. It holds an identity from a strongly typed Id, names,
 * registration numbers, an optional end of activity, and postal and contact data kept in one inner
 * Adresse. Derived classes fill this state through protected setters. The address setters forward
 * to that single Adresse, while the mail and billing addresses are separate optional references.
 * Display labels combine the Id number, denomination, commune and activity dates. Equality checks
 * Id and start date, and ordering compares formatted tiers numbers ordinally.
 */
using Lordaren.Core.StrongIds;
using GallaTor.Domain.DataModels;
using GallaTor.Domain.Models;
using Lordaren.Elevage.Octagri;
using Lordaren.Elevage.Octagri.StrongIds;

namespace Lordaren.Core.Entities;

public abstract class BaseTiers<TId, TEntity> : DataModel<TId, TEntity>, IAdresse, IComparable<BaseTiers<TId, TEntity>>
    where TId : TiersId where TEntity : BaseTiers<TId, TEntity>
{
    /// <summary>
    /// Created once in the constructor and never reassigned, so every address getter and setter in
    /// this class works on the same instance.
    /// </summary>
    private readonly Adresse _adresse;
    private string _externalTableId;
    private string _denomination;
    private string _denominationCourte;
    private string _siren;
    private string _siret;
    private string _numagrin;
    private string _numagrit;

    /// <summary>
    /// Null means the activity has no end date; the dated labels then print "Pas de fin" instead of
    /// an end date.
    /// </summary>
    private DateTime? _dtFinActivite;
    private string _categorieCheptelBovin;
    /// <summary>
    /// Optional alternate addresses; null means none is set, and the matching HasDifferent...
    /// property then returns false.
    /// </summary>
    private IAdresse _adresseCourrier;
    private IAdresse _adresseFacturation;

    protected BaseTiers()
    {
        _adresse = new Adresse();
    }

    /// <summary>
    /// Type, number, holder number, code, start date and unique ids are read from Id rather than
    /// stored in fields of this class.
    /// </summary>
    public TypologieTiers TypeTiers => Id.TypeTiers;
    public string NumeroTiers => Id.Numero;
    public string ExternalTableId => _externalTableId;
    public string Denomination => _denomination;
    public string DenominationCourte => _denominationCourte;

    /// <summary>
    /// Removes every "*" from the recipient lines, so "DUPONT*" reads "DUPONT"; the other address
    /// properties pass through unchanged.
    /// </summary>
    public string Destinataire1 => _adresse.Destinataire1.Replace("*", string.Empty);
    public string Destinataire2 => _adresse.Destinataire2.Replace("*", string.Empty);
    public string ComplementAdresse => _adresse.ComplementAdresse;
    public string AdresseVoie => _adresse.AdresseVoie;
    public string DistributionSpeciale => _adresse.DistributionSpeciale;
    public string CodePostal => _adresse.CodePostal;
    public string Commune => _adresse.Commune;
    public string CodePostalCommune => _adresse.CodePostalCommune;
    public string Pays => _adresse.Pays;
    public string Telephone1 => _adresse.Telephone1;
    public string Telephone1Formatted => _adresse.Telephone1Formatted;
    public string Telephone2 => _adresse.Telephone2;
    public string Telephone2Formatted => _adresse.Telephone2Formatted;
    public string Fax => _adresse.Fax;
    public string FaxFormatted => _adresse.FaxFormatted;
    public string Mail => _adresse.Mail;
    public string NumeroDetenteur => Id.NumeroDetenteur;
    public string AdresseSeuleFormatted => _adresse.AdresseSeuleFormatted;
    public string AdresseCompleteFormatted => _adresse.AdresseCompleteFormatted;
    public string AdresseCompleteAvecPaysFormatted => _adresse.AdresseCompleteAvecPaysFormatted;
    public string AdresseCompleteTelFaxFormatted => _adresse.AdresseCompleteTelFaxFormatted;
    public string AdresseCompleteAvecPaysTelFaxFormatted => _adresse.AdresseCompleteAvecPaysTelFaxFormatted;
    public string NomContact => _adresse.NomContact;
    public string TelephonesFormatted => _adresse.TelephonesFormatted;
    public string TelephonesFaxFormatted => _adresse.TelephonesFaxFormatted;
    public string CodeOctagri => Id.CodeOctagri;
    public string Siren => _siren;

    public string Numagrin => _numagrin;

    public DateTime DateDebutActivite => Id.DateDebutActivite;
    public DateTime? DateFinActivite => _dtFinActivite;
    public string CategorieCheptelBovin => _categorieCheptelBovin;
    public string Siret => _siret;

    public string Numagrit => _numagrit;

    public IAdresse AdresseCourrier => _adresseCourrier;

    /// <summary>
    /// Without a mail address this is false; otherwise it returns whatever the inner Adresse's
    /// CompareAdresse reports against the mail address.
    /// </summary>
    public bool HasDifferentAdresseCourrier
    {
        get
        {
            if (_adresseCourrier is null)
                return false;
            return _adresse.CompareAdresse(_adresseCourrier);
        }
    }

    public IAdresse AdresseFacturation => _adresseFacturation;

    /// <summary>
    /// Same rule as HasDifferentAdresseCourrier, applied to the billing address.
    /// </summary>
    public bool HasDifferentAdresseFacturation
    {
        get
        {
            if (_adresseFacturation is null)
                return false;
            return _adresse.CompareAdresse(_adresseFacturation);
        }
    }

    public string TiersUniqueId => Id.UniqueId;
    public string TiersGlobalId => Id.GlobalId;

    /// <summary>
    /// Maps the three known types to display text; any other type shows "N/A".
    /// </summary>
    public string LibelleTypeTiers => Id.TypeTiers switch
    {
        TypologieTiers.Cheptel => "Cheptel",
        TypologieTiers.EntrepriseOctagri => "Entreprise Octagri",
        TypologieTiers.CheptelOSVosgienne => "Cheptel OS Vosgienne",
        _ => "N/A"
    };

    /// <summary>
    /// The null-conditional operator makes these yield an empty string when Id is null; ToString
    /// and CompareTo rely on this value.
    /// </summary>
    public string FormattedNumeroTiers => Id?.FormattedNumeroTiers ?? string.Empty;
    public string FormattedNumeroTiersInsecable => Id?.FormattedNumeroTiersInsecable ?? string.Empty;

    /// <summary>
    /// Builds "N°{numero} - {denomination} {commune} ({start}-{end})", using short date strings.
    /// When no end date is set, the closing part becomes "- Pas de fin".
    /// </summary>
    public virtual string LibelleTiersComplet
    {
        get
        {
            if (_dtFinActivite.HasValue)
                return $"N°{Id.Numero} - {Denomination} {Commune} ({DateDebutActivite.ToShortDateString()}-{_dtFinActivite.Value.ToShortDateString()})";
            return $"N°{Id.Numero} - {Denomination} {Commune} ({DateDebutActivite.ToShortDateString()}- Pas de fin)";
        }
    }

    /// <summary>
    /// Prefixes the holder number with "FR ", so "12345" gives "FR 12345"; an empty or null number
    /// yields an empty string.
    /// </summary>
    public virtual string LibelleNumeroDetenteurSeul
    {
        get
        {
            if (string.IsNullOrEmpty(NumeroDetenteur))
                return string.Empty;
            return "FR " + NumeroDetenteur;
        }
    }

    /// <summary>
    /// Same "FR " prefix as the plain label, followed by the activity period in the format
    /// LibelleTiersComplet uses.
    /// </summary>
    public virtual string LibelleNumeroDetenteurDate
    {
        get
        {
            if (string.IsNullOrEmpty(NumeroDetenteur))
                return string.Empty;

            if (_dtFinActivite.HasValue)
                return $"FR {NumeroDetenteur} ({DateDebutActivite.ToShortDateString()}-{_dtFinActivite.Value.ToShortDateString()})";
            return $"FR {NumeroDetenteur} ({DateDebutActivite.ToShortDateString()}- Pas de fin)";
        }
    }

    /// <summary>
    /// The base class returns fixed marker text for these two labels; subclasses override them to
    /// supply real content.
    /// </summary>
    public virtual string LibelleNumeroDetenteurNom => "## AFFICHAGE NON SUPPORTE ##";

    public virtual string LibelleNumeroDetenteurNomDate => "## AFFICHAGE NON SUPPORTE ##";

    public virtual string LibelleDenominationSeul => _denomination;

    public virtual string LibelleDenominationDate
    {
        get
        {
            if (_dtFinActivite.HasValue)
                return $"{Denomination} ({DateDebutActivite.ToShortDateString()}-{_dtFinActivite.Value.ToShortDateString()})";
            return Denomination + " (" + DateDebutActivite.ToShortDateString() + "- Pas de fin)";
        }
    }

    /// <summary>
    /// Evaluated on every read through the GiveNomAgentCL hook, which returns an empty string
    /// unless a subclass overrides it.
    /// </summary>
    public string NomAgentCL => GiveNomAgentCL();

    /// <summary>
    /// Returns null when there is no external table id or no Id. All three known tiers types build
    /// an enterprise URI from the external table id, and any other type gives null.
    /// </summary>
    public Uri LienHttpOctagri
    {
        get
        {
            if (string.IsNullOrEmpty(_externalTableId))
                return null;
            if (Id is null)
                return null;
            switch (Id.TypeTiers)
            {
                case TypologieTiers.EntrepriseOctagri:
                case TypologieTiers.Cheptel:
                case TypologieTiers.CheptelOSVosgienne:
                    return OctagriUriBuilder.BuildEnterpriseUri(new EntrepriseOctagriId(_externalTableId));
                default:
                    return null;
            }
        }
    }

    /// <summary>
    /// Exposes the same Adresse instance to subclasses, so changes made through it show up in every
    /// address getter.
    /// </summary>
    protected Adresse InnerAdresse => _adresse;

    public override string ToString()
    {
        return FormattedNumeroTiers;
    }

    public bool CompareAdresse(IAdresse otherAdresse)
    {
        return _adresse.CompareAdresse(otherAdresse);
    }

    protected virtual string GiveNomAgentCL()
    {
        return string.Empty;
    }

    /// <summary>
    /// A non-null left operand delegates to Equals, so two tiers with the same Id and start date
    /// compare equal. With a null left operand, the result is true only when the right operand is
    /// null too.
    /// </summary>
    public static bool operator ==(BaseTiers<TId, TEntity> obj1, BaseTiers<TId, TEntity> obj2)
    {
        if (obj1 is not null)
            return obj1.Equals(obj2);
        return obj2 is null;
    }

    /// <summary>
    /// The exact negation of ==, including both null cases.
    /// </summary>
    public static bool operator !=(BaseTiers<TId, TEntity> obj1, BaseTiers<TId, TEntity> obj2)
    {
        if (obj1 is not null)
            return !obj1.Equals(obj2);
        return obj2 is not null;
    }

    public static bool operator <(BaseTiers<TId, TEntity> obj1, BaseTiers<TId, TEntity> obj2)
    {
        if (obj1 is null)
            return true;
        return obj1.CompareTo(obj2) < 0;
    }

    public static bool operator >(BaseTiers<TId, TEntity> obj1, BaseTiers<TId, TEntity> obj2)
    {
        if (obj1 is not null)
            return obj1.CompareTo(obj2) > 0;
        return obj2 is null;
    }

    public static bool operator <=(BaseTiers<TId, TEntity> obj1, BaseTiers<TId, TEntity> obj2)
    {
        if (obj1 is null)
            return true;
        return !(obj1.CompareTo(obj2) > 0);
    }

    public static bool operator >=(BaseTiers<TId, TEntity> obj1, BaseTiers<TId, TEntity> obj2)
    {
        if (obj1 is not null)
            return obj1.CompareTo(obj2) >= 0;
        return obj2 is null;
    }

    /// <summary>
    /// A null other compares as an empty string, so any non-empty number sorts after it. The
    /// comparison is ordinal and character by character, so "12" sorts before "9" because '1' is
    /// less than '9'.
    /// </summary>
    public int CompareTo(BaseTiers<TId, TEntity> other)
    {
        var objStringToCompare = other is null ? string.Empty : other.FormattedNumeroTiers;
        return string.Compare(FormattedNumeroTiers, objStringToCompare, StringComparison.Ordinal);
    }

    /// <summary>
    /// Two tiers are equal when their Ids are equal and their start dates match. A value of any
    /// other type, or null, is never equal.
    /// </summary>
    public override bool Equals(object obj)
    {
        if (obj is not BaseTiers<TId, TEntity> baseTiers)
            return false;

        if (!Id.Equals(baseTiers.Id))
            return false;

        if (DateDebutActivite != baseTiers.DateDebutActivite)
            return false;

        return true;
    }

    public override int GetHashCode()
    {
        // The hash combines the same two values that Equals checks, so equal tiers always produce
        // equal hash codes.
        return Id.GetHashCode() | DateDebutActivite.GetHashCode();
    }

    protected void SetExternalTableId(string value)
    {
        _externalTableId = value;
    }

    protected void SetDenomination(string value)
    {
        _denomination = value;
    }

    protected void SetDenominationCourte(string value)
    {
        _denominationCourte = value;
    }

    /// <summary>
    /// Each address setter writes into the inner Adresse; none of them touches the separate mail or
    /// billing addresses.
    /// </summary>
    protected void SetDestinataire1(string value)
    {
        _adresse.SetDestinataire1(value);
    }

    protected void SetDestinataire2(string value)
    {
        _adresse.SetDestinataire2(value);
    }

    protected void SetComplementAdresse(string value)
    {
        _adresse.SetComplementAdresse(value);
    }

    protected void SetAdresseVoie(string value)
    {
        _adresse.SetAdresseVoie(value);
    }

    protected void SetDistributionSpeciale(string value)
    {
        _adresse.SetDistributionSpeciale(value);
    }

    protected void SetCodePostal(string value)
    {
        _adresse.SetCodePostal(value);
    }

    protected void SetCommune(string value)
    {
        _adresse.SetCommune(value);
    }

    protected void SetPays(string value)
    {
        _adresse.SetPays(value);
    }

    protected void SetTelephone1(string value)
    {
        _adresse.SetTelephone1(value);
    }

    protected void SetTelephone2(string value)
    {
        _adresse.SetTelephone2(value);
    }

    protected void SetFax(string value)
    {
        _adresse.SetFax(value);
    }

    protected void SetMail(string value)
    {
        _adresse.SetMail(value);
    }

    protected void SetNomContact(string value)
    {
        _adresse.SetNomContact(value);
    }

    /// <summary>
    /// Passes the whole value to the inner Adresse instead of replacing the readonly _adresse
    /// reference.
    /// </summary>
    protected void SetCompleteAdresse(IAdresse value)
    {
        _adresse.SetCompleteAdresse(value);
    }

    protected void SetCategorieCheptelBovin(string value)
    {
        _categorieCheptelBovin = value;
    }

    protected void SetSiren(string value)
    {
        _siren = value;
    }

    protected void SetSiret(string value)
    {
        _siret = value;
    }

    protected void SetNumagrin(string value)
    {
        _numagrin = value;
    }

    protected void SetNumagrit(string value)
    {
        _numagrit = value;
    }

    /// <summary>
    /// Passing null clears the end date, so the dated labels switch back to "Pas de fin".
    /// </summary>
    protected void SetDateFinActivite(DateTime? value)
    {
        _dtFinActivite = value;
    }

    /// <summary>
    /// Stores the reference as given; passing null makes HasDifferentAdresseCourrier return false.
    /// </summary>
    protected void SetAdresseCourrier(IAdresse value)
    {
        _adresseCourrier = value;
    }

    /// <summary>
    /// Stores the reference as given; passing null makes HasDifferentAdresseFacturation return
    /// false.
    /// </summary>
    protected void SetAdresseFacturation(IAdresse value)
    {
        _adresseFacturation = value;
    }
}
