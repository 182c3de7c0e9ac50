/*
 * Identifies a third party by type, number, optional holder number, code and activity start date,
 * and derives display, query and identity strings from them. Every constructor funnels into Init,
 * which trims the number and strips a leading type header. Getters such as Numero can then rebuild
 * the full form when they need it. Validity, formatting and department lookup branch on the type
 * and its header. Equality and hashing go through one composed string, while ordering compares the
 * same fields one by one.
 */
using GallaTor.Domain.Entities;
using GallaTor.Extensions;
using GallaTor.Objets.References;

namespace Lordaren.Core.StrongIds;

public class TiersId : IEquatable<TiersId>, IComparable<TiersId>, ITiersId, IEntityKey
{

	#region Champs privés

	private DateTime _dtDebutActivite;
	/// <summary>
	/// Header prefix such as "FR" or "E", held apart from _numero and re-added only by the getters
	/// that need it.
	/// </summary>
	private String _enteteNumero = null!;
	private String _numero = null!;
	private String _numeroDetenteur = null!;

	private String _codeOctagri = null!;

	private TypologieTiers _type;

	#endregion Champs privés

	#region Constructeurs

	/// <summary>
	/// Copying another id round-trips because Init strips the header that Numero prepends for
	/// EntrepriseOctagri ids, e.g. "E123456789" becomes _numero "123456789" again.
	/// </summary>
	public TiersId(ITiersId tiersId)
	{
		ArgumentNullException.ThrowIfNull(tiersId, nameof(tiersId));

		var entete = GiveEnteteDefaut(tiersId.TypeTiers);
		Init(entete, tiersId.Numero, tiersId.TypeTiers, tiersId.CodeOctagri, tiersId.NumeroDetenteur, tiersId.DateDebutActivite);
	}

	public TiersId(TypologieTiers type)
	{
		Init(String.Empty, String.Empty, type, String.Empty, String.Empty, default);
	}

	public TiersId(String numeroTiers, TypologieTiers type)
	{
		Init(String.Empty, numeroTiers, type, String.Empty, String.Empty, default);
	}

	public TiersId(String numeroTiers, TypologieTiers type, String codeOctagri, String numeroDetenteur)
	{
		Init(String.Empty, numeroTiers, type, codeOctagri, numeroDetenteur, default);
	}

	public TiersId(String numeroTiers, TypologieTiers type, DateTime dtDebActivite)
	{
		Init(String.Empty, numeroTiers, type, String.Empty, String.Empty, dtDebActivite);
	}

	public TiersId(String numeroTiers, TypologieTiers type, String codeOctagri, String numeroDetenteur, DateTime dtDebActivite)
	{
		Init(String.Empty, numeroTiers, type, codeOctagri, numeroDetenteur, dtDebActivite);
	}

	/// <summary>
	/// Only these protected constructors can give a header other than the type's default; Init
	/// explains the order in which it is applied.
	/// </summary>
	protected TiersId(String enteteNum, String numeroTiers, TypologieTiers type, String codeOctagri, String numeroDetenteur)
	{
		Init(enteteNum, numeroTiers, type, codeOctagri, numeroDetenteur, default);
	}

	protected TiersId(String enteteNum, String numeroTiers, TypologieTiers type, String codeOctagri, String numeroDetenteur, DateTime dtDebActivite)
	{
		Init(enteteNum, numeroTiers, type, codeOctagri, numeroDetenteur, dtDebActivite);
	}

	#endregion Constructeurs

	#region Propriétés publiques

	public TypologieTiers TypeTiers => _type;

	/// <summary>
	/// For EntrepriseOctagri the header is put back, e.g. "E" + "123456789" gives "E123456789".
	/// Other types return the bare number, so a Cheptel id yields "12345678" without "FR".
	/// </summary>
	public String Numero
	{
		get
		{
			switch (_type)
			{
				case TypologieTiers.EntrepriseOctagri:
					return _enteteNumero.Trim() + _numero;
				default:
					return _numero;
			}
		}
	}

	public String NumeroSansEntete => _numero;

	public String NumeroDetenteur => _numeroDetenteur;

	public String CodeOctagri => _codeOctagri;

	public DateTime DateDebutActivite
	{
		get => _dtDebutActivite;
		protected internal set => _dtDebutActivite = value;
	}

	public String GlobalId => $"{_type}-{Numero}";

	/// <summary>
	/// ToShortDateString follows the current culture, so the same id can produce different text
	/// under different cultures.
	/// </summary>
	public String UniqueId => $@"{Numero}[{_numeroDetenteur}]-({_dtDebutActivite.ToShortDateString()})";

	/// <summary>
	/// Returns "# NON VALIDE #" whenever IsValid is false. The FR Cheptel branch reformats the
	/// number through a numeric parse, and the "E" branch glues header and number with no space.
	/// </summary>
	public String FormattedNumeroTiers
	{
		get
		{
			if (IsValid)
			{
				if (_enteteNumero == "FR" && _type is TypologieTiers.Cheptel or TypologieTiers.CheptelOSVosgienne)
				{
					if (Int32.TryParse(_numero, out Int32 numCh))
					{
						return "{0} {1}".ToFormatInvariant(_enteteNumero, numCh.ToCustomString("00 000 000").Trim());
					}
					else
					{
						return "{0} {1}".ToFormatInvariant(_enteteNumero, _numero[2..].Trim());
					}
				}
				else if (_enteteNumero == "E" && _type == TypologieTiers.EntrepriseOctagri)
				{
					return _enteteNumero + _numero.Trim();
				}
				else
				{
					return _numero.Trim();
				}
			}
			else return "# NON VALIDE #";
		}
	}

	public String FormattedNumeroTiersInsecable
	{
		get
		{
			var st = FormattedNumeroTiers;
			if (String.IsNullOrWhiteSpace(st))
			{
				return st;
			}
			// Char 160 is the no-break space, so the formatted number cannot be split across
			// lines.
			return st.Replace(" ", ((Char)160).ToString());
		}
	}

	/// <summary>
	/// An id becomes empty here after Clear(), since Clear blanks the number but keeps the type.
	/// </summary>
	public Boolean IsEmpty
	{
		get
		{
			if (_type == TypologieTiers.None)
			{
				return true;
			}
			if (String.IsNullOrEmpty(_numero))
			{
				return true;
			}
			return false;
		}
	}

	/// <summary>
	/// Cheptel types need a number that parses as Int64, of length 8 under the "FR" header.
	/// EntrepriseOctagri needs header "E", a non-zero numeric value and length 9, so "000000000"
	/// fails on zero. Other types pass with any non-empty number.
	/// </summary>
	public Boolean IsValid
	{
		get
		{
			if (IsEmpty)
			{
				return false;
			}
			switch (_type)
			{
				case TypologieTiers.Cheptel:
				case TypologieTiers.CheptelOSVosgienne:
					{
						if (!Int64.TryParse(_numero, out _))
						{
							return false;
						}
						else if (_enteteNumero == "FR")
						{
							if (!String.IsNullOrEmpty(_numero) && _numero.Length == 8)
							{
								return true;
							}
							return false;
						}
						else
						{
							return !String.IsNullOrEmpty(_numero);
						}
					}
				case TypologieTiers.EntrepriseOctagri:
					{
						if (!Int64.TryParse(_numero, out Int64 num))
						{
							return false;
						}

						return _enteteNumero == "E"
								&& !String.IsNullOrEmpty(_numero)
								&& num != 0
								&& _numero.Trim().Length == 9;
					}
				case TypologieTiers.None:
					{
						return !String.IsNullOrEmpty(_numero);
					}
				default:
					if (String.IsNullOrEmpty(_numero))
					{
						return false;
					}
					break;
			}

			return true;
		}
	}

	// Pour Cheptel avec Entete FR on supprime l'entete devant les requetes
	public String DBQueryNumber
	{
		get
		{
			switch (_type)
			{
				case TypologieTiers.EntrepriseOctagri:
					return _enteteNumero.Trim() + _numero;
				default:
					return _numero;
			}
		}
	}

	protected String EnteteNumero => _enteteNumero;

	/// <summary>
	/// Equals and GetHashCode both rely on this string. Because it uses Numero, the header is part
	/// of identity only for EntrepriseOctagri, and the date is rendered in the current culture.
	/// </summary>
	protected String InternalUniqueStringValue => $@"{Numero}|{_type}|{_codeOctagri}|{_numeroDetenteur}|{_dtDebutActivite}";

	#endregion Propriétés publiques

	#region Méthodes publiques statiques

	public static String GiveEnteteDefaut(TypologieTiers ty)
	{
		return ty switch
		{
			TypologieTiers.Cheptel
			or TypologieTiers.CheptelOSVosgienne => "FR",
			TypologieTiers.EntrepriseOctagri => "E",
			TypologieTiers.None => String.Empty,
			_ => String.Empty,
		};
	}

	/// <summary>
	/// These lengths match the checks in IsValid for the Cheptel and EntrepriseOctagri types; every
	/// other type gets 16.
	/// </summary>
	public static Int32 GiveLongueurNumeroDefaut(TypologieTiers ty)
	{
		return ty switch
		{
			TypologieTiers.Cheptel
			or TypologieTiers.CheptelOSVosgienne => 8,
			TypologieTiers.EntrepriseOctagri => 9,
			TypologieTiers.None => 16,
			_ => 16,
		};
	}

	#endregion Méthodes publiques statiques

	#region Méthodes publiques

	/// <summary>
	/// A null other sorts first. Otherwise the fields compare in turn (type, Numero,
	/// NumeroDetenteur, CodeOctagri, then activity date), stopping at the first one that differs.
	/// </summary>
	public Int32 CompareTo(TiersId? other)
	{
		if (other is null)
		{
			return 1;
		}

		if (TypeTiers != other.TypeTiers)
		{
			return TypeTiers.CompareTo(other.TypeTiers);
		}
		if (Numero != other.Numero)
		{
			return String.Compare(Numero, other.Numero, StringComparison.OrdinalIgnoreCase);
		}
		if (NumeroDetenteur != other.NumeroDetenteur)
		{
			return String.Compare(NumeroDetenteur, other.NumeroDetenteur, StringComparison.OrdinalIgnoreCase);
		}
		if (CodeOctagri != other.CodeOctagri)
		{
			return String.Compare(CodeOctagri, other.CodeOctagri, StringComparison.OrdinalIgnoreCase);
		}
		if (DateDebutActivite != other.DateDebutActivite)
		{
			return DateDebutActivite.CompareTo(other.DateDebutActivite);
		}
		return 0;
	}

	public void Clear()
	{
		_numero = String.Empty;
		_numeroDetenteur = String.Empty;
	}

	/// <summary>
	/// Reads the first two digits of an 8-char Cheptel number as the department, e.g. "88123456"
	/// gives (Departement)88. CheptelOSVosgienne ids, other lengths, non-digit prefixes and values
	/// above 95 give AucunDepartement.
	/// </summary>
	public Departement ToDepartement()
	{
		if (_type != TypologieTiers.Cheptel)
		{
			return Departement.AucunDepartement;
		}
		if (String.IsNullOrEmpty(_numero))
		{
			return Departement.AucunDepartement;
		}
		var numeroCpy = _numero.Trim();
		if (numeroCpy.Length == 8)
		{
			if (!Int32.TryParse(numeroCpy[..2], out Int32 dep))
			{
				return Departement.AucunDepartement;
			}
			else
			{
				if (dep > 95)
				{
					return Departement.AucunDepartement;
				}
				else
				{
					return (Departement)dep;
				}
			}
		}
		else
		{
			return Departement.AucunDepartement;
		}
	}

	/// <summary>
	/// Unlike Numero, this includes the header for every type, e.g. "FR12345678" for a Cheptel id.
	/// </summary>
	public override String ToString()
	{
		return EnteteNumero.Trim() + NumeroSansEntete.Trim();
	}

	#endregion Méthodes publiques

	#region Méthodes privées

	/// <summary>
	/// The number is stripped using the type's default header. A custom enteteNum replaces the
	/// header only afterwards and is not itself stripped from the number.
	/// </summary>
	private void Init(String enteteNum, String numeroTiers, TypologieTiers type, String codeOctagri, String numeroDetenteur, DateTime dtDebActivite)
	{
		_type = type;
		_numero = String.Empty;
		_numeroDetenteur = String.Empty;
		_enteteNumero = GiveEnteteDefaut(type);

		if (!String.IsNullOrEmpty(numeroTiers))
		{
			_numero = numeroTiers.Trim();
		}

		if (!String.IsNullOrEmpty(_numero) &&
			!String.IsNullOrEmpty(_enteteNumero))
		{
			if (_numero.StartsWith(_enteteNumero, StringComparison.OrdinalIgnoreCase))
			{
				// The prefix's length is cut from the start, whatever the case it was typed in.
				_numero = _numero[_enteteNumero.Length..];
			}
		}

		if (!String.IsNullOrEmpty(codeOctagri))
		{
			_codeOctagri = codeOctagri.Trim();
		}
		if (!String.IsNullOrEmpty(numeroDetenteur))
		{
			_numeroDetenteur = numeroDetenteur.Trim();
		}
		if (!String.IsNullOrEmpty(enteteNum))
		{
			_enteteNumero = enteteNum;
		}

		_dtDebutActivite = dtDebActivite;
	}

	#endregion Méthodes privées

	#region Overloaded Operators

	public static Boolean operator ==(TiersId? id1, TiersId? id2)
	{
		// Two null operands compare as equal, like the other id types here.
		if (id1 is null)
		{
			return id2 is null;
		}

		if (id2 is null)
		{
			return false;
		}

		return Equals(id1, id2);
	}

	public static Boolean operator !=(TiersId? id1, TiersId? id2)
	{
		if (id1 is null)
		{
			return id2 is not null;
		}

		if (id2 is null)
		{
			return true;
		}

		return !Equals(id1, id2);
	}

	/// <summary>
	/// These follow CompareTo putting null first: null &lt; x only when x is non-null, null &lt;=
	/// anything, null &gt; nothing, and null &gt;= only null.
	/// </summary>
	public static Boolean operator <(TiersId? id1, TiersId? id2)
	{
		return id1 is not null
			? id1.CompareTo(id2) < 0
			: id2 is not null;
	}

	public static Boolean operator <=(TiersId? id1, TiersId? id2)
	{
		return id1 is null || id1.CompareTo(id2) <= 0;
	}

	public static Boolean operator >(TiersId? id1, TiersId? id2)
	{
		return id1 is not null && id1.CompareTo(id2) > 0;
	}

	public static Boolean operator >=(TiersId? id1, TiersId? id2)
	{
		return id1 is not null
			? id1.CompareTo(id2) >= 0
			: id2 is null;
	}

	#endregion Overloaded Operators

	#region IEquatable<TiersId> Implementation

	public Boolean Equals(TiersId? other)
	{
		return Equals((Object?)other);
	}

	/// <summary>
	/// Requires the exact same runtime type, so a derived id never equals a base TiersId holding
	/// the same values.
	/// </summary>
	public override Boolean Equals(Object? obj)
	{
		return obj is not null &&
				obj.GetType() == GetType() &&
				InternalUniqueStringValue == ((TiersId) obj).InternalUniqueStringValue;
	}

	public override Int32 GetHashCode()
	{
		return InternalUniqueStringValue.GetHashCode();
	}

	#endregion IEquatable<TiersId> Implementation

}
