/*
 * Maps an address interface to an AdresseResponse by copying its twelve fields in order, and
 * returns null when the address is null.
 */
using GallaTor.Domain.Models;
using Lordaren.Core.DTOs;

namespace Lordaren.Core.Entities;

public static class AdresseExtensions
{
	public static AdresseResponse? ToResponse(this IAdresse? adr)
	{
		if (adr is null)
		{
			return null;
		}
		else
		{
			return new AdresseResponse
			(
				adr.Destinataire1,
				adr.Destinataire2,
				adr.ComplementAdresse,
				adr.AdresseVoie,
				adr.DistributionSpeciale,
				adr.CodePostal,
				adr.Commune,
				adr.Pays,
				adr.Telephone1,
				adr.Telephone2,
				adr.Fax,
				adr.Mail
			);
		}
	}
}
