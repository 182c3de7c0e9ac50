/*
 * Maps an address to its response DTO, copying twelve fields in order from the recipients to the
 * mail; contact name and formatted values are not carried over.
 */
using Lordaren.Core.DTOs;
using GallaTor.Domain.Models;

namespace Lordaren.Core.Models;

public static class AdresseExtensions
{
    public static AdresseResponse? ToResponse(this IAdresse adr)
    {
        // A null receiver yields null.
        if(adr == null)
        {
            return null;
        }
        return new (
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
