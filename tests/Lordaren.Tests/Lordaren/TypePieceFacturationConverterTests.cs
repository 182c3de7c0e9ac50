/*
 * Checks that TypePieceFacturationConverter maps each TypePieceFacturation to a one-letter code
 * and back. It also checks how each method treats the undefined value, an out-of-range value, a
 * lowercase code and an empty code.
 */
using Lordaren.Facturation.Converters;
using Lordaren.Facturation.Core;

namespace Lordaren.Tests.Lordaren;

public class TypePieceFacturationConverterTests
{
    [Theory]
    [InlineData(TypePieceFacturation.Facture, "F")]
    [InlineData(TypePieceFacturation.Recu, "R")]
    [InlineData(TypePieceFacturation.Prelevement, "P")]
    [InlineData(TypePieceFacturation.Octagri, "O")]
    public void Each_type_round_trips(TypePieceFacturation type, string code)
    {
        // ToString and FromString are inverses for every row, and TryFromString agrees with
        // FromString.
        Assert.Equal(code, TypePieceFacturationConverter.ToString(type));
        Assert.Equal(type, TypePieceFacturationConverter.FromString(code));
        Assert.True(TypePieceFacturationConverter.TryFromString(code, out var parsed));
        Assert.Equal(type, parsed);
    }

    [Fact]
    public void Undefined_and_unknown_values_are_refused()
    {
        // NonDefini becomes an empty string, but a number with no enum member throws.
        Assert.Equal(string.Empty, TypePieceFacturationConverter.ToString(TypePieceFacturation.NonDefini));
        Assert.Throws<ArgumentOutOfRangeException>(() => TypePieceFacturationConverter.ToString((TypePieceFacturation)99));
        // Codes are matched with case, so "f" is refused even though "F" is a valid code.
        Assert.Throws<InvalidOperationException>(() => TypePieceFacturationConverter.FromString("f"));
        Assert.False(TypePieceFacturationConverter.TryFromString("", out var result));
        // A failed TryFromString sets the out value to NonDefini.
        Assert.Equal(TypePieceFacturation.NonDefini, result);
    }
}
