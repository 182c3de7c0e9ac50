/*
 * Lists the kinds of billing document; NonDefini, the zero default, means the kind is unset.
 */
namespace Lordaren.Facturation.Core;

public enum TypePieceFacturation
{
    NonDefini,
    Facture,
    Recu,
    Prelevement,
    Octagri,
}
