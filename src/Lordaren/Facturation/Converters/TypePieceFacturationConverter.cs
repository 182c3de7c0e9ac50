/*
 * Converts TypePieceFacturation values to and from one-letter codes (F, R, P, O), with NonDefini
 * written as an empty string. FromString throws on any other text, while TryFromString returns
 * false and gives NonDefini instead. Because of this, the empty string does not round-trip.
 */
using System;
using Lordaren.Facturation.Core;

namespace Lordaren.Facturation.Converters;

public static class TypePieceFacturationConverter
{
    /// <summary>
    /// A value outside the five declared members, such as (TypePieceFacturation)9, throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public static string ToString(TypePieceFacturation value) =>
        value switch
        {
            TypePieceFacturation.Facture => "F",
            TypePieceFacturation.Recu => "R",
            TypePieceFacturation.Prelevement => "P",
            TypePieceFacturation.Octagri => "O",
            TypePieceFacturation.NonDefini => string.Empty,
            _ => throw new ArgumentOutOfRangeException(nameof(value))
        };
    
    /// <summary>
    /// Matching is exact and case-sensitive, so "f", " F" and null all reach the throwing arm.
    /// </summary>
    public static TypePieceFacturation FromString(string value) =>
        value switch
        {
            "F" => TypePieceFacturation.Facture,
            "R" => TypePieceFacturation.Recu,
            "P" => TypePieceFacturation.Prelevement,
            "O" => TypePieceFacturation.Octagri,
            _ => throw new InvalidOperationException(
                $"La conversion de la valeur '{value}' vers son équivalent de type {nameof(TypePieceFacturation)} n'est pas valide.")
        };
    
    public static bool TryFromString(string value, out TypePieceFacturation result)
    {
        result = value switch
        {
            "F" => TypePieceFacturation.Facture,
            "R" => TypePieceFacturation.Recu,
            "P" => TypePieceFacturation.Prelevement,
            "O" => TypePieceFacturation.Octagri,
            _ => TypePieceFacturation.NonDefini
        };

        // NonDefini serves as the failure marker because no code maps to it.
        return result != TypePieceFacturation.NonDefini;
    }
}
