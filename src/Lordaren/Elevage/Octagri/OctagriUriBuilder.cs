/*
 * Builds links to records in a web CRM from Octagri ids or raw id strings. Each link is made by
 * appending a page name and the id, as a query value, to one base address.
 */
using Lordaren.Elevage.Octagri.StrongIds;

namespace Lordaren.Elevage.Octagri;

public sealed class OctagriUriBuilder
{
	/// <summary>
	/// Every builder starts from this base, so changing it moves all generated links.
	/// </summary>
	private const String BaseUri = "https://crm.example/grc/";

	/// <summary>
	/// A missing id yields null rather than a link. The string-based builders also treat an empty
	/// string as missing.
	/// </summary>
	public static Uri? BuildEnterpriseUri(EntrepriseOctagriId? idEntreprise)
	{
		if (idEntreprise is null)
			return null;
		return new Uri(BaseUri + "read_enterprise.fl?SfwID=null&id=" + idEntreprise.EntId);
	}

	public static Uri? BuildOpportunityUri(string? idOpportunity)
	{
		if (String.IsNullOrEmpty(idOpportunity))
			return null;
		return new Uri(BaseUri + "read_opportunity.fl?SfwID=null&id=" + idOpportunity);
	}

	public static Uri? BuildEtablissementUri(EtablissementOctagriId? idEtablissement)
	{
		if (idEtablissement is null)
			return null;
		return new Uri(BaseUri + "read_location.fl?SfwID=null&id=" + idEtablissement.LocId);
	}

	public static Uri? BuildLieuGeographiqueUri(LieuGeographiqueOctagriId? idLieuGeographique)
	{
		if (idLieuGeographique is null)
			return null;
		return new Uri(BaseUri + "read_lieugeographique_.fl?SfwID=null&id=" + idLieuGeographique.LgId);
	}

	public static Uri? BuildProductUri(String? idProduct)
	{
		if (String.IsNullOrEmpty(idProduct))
			return null;
		return new Uri(BaseUri + "read_product.fl?SfwID=null&id=" + idProduct);
	}

	public static Uri? BuildBafUri(String? idBaf)
	{
		if (String.IsNullOrEmpty(idBaf))
			return null;
		return new Uri(BaseUri + "read_baf_.fl?SfwID=null&id=" + idBaf);
	}
}
