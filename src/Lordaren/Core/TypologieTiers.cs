using GallaTor.Core;

namespace Lordaren.Core;

/// <summary>
/// Typologie de lien signifiant la nature du rapport entre 2 tiers (à partir de Geco 5.7)
/// </summary>
public enum TypologieTiers
{
    /// <summary>
    /// Valeur non déterminée
    /// </summary>
    None = 0,

    /// <summary>
    /// tiers est un cheptel individuel ou collectif
    /// </summary>
    Cheptel = 1,

    /// <summary>
    /// Entreprise avec son code OCTAGRI (support historique)
    /// </summary>
    [StringValue("Entreprise avec code Octagri")]
    EntrepriseOctagri = 2,

    /// <summary>
    /// regroupement d'éleveurs pour l'OS Vosgienne
    /// </summary>
    [StringValue("Cheptel d'OS Vosgienne")]
    CheptelOSVosgienne = 0x00010
}
