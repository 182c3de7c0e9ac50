/*
 * Tests the Ensure guards. NotNull throws ArgumentNullException naming the argument as written at
 * the call site and starting its message with the given text. NotEmpty throws ArgumentException
 * for null and for each type's empty value.
 */
using GallaTor.Helpers;

namespace Lordaren.Tests.GallaTor;

public class EnsureTests
{
    [Fact]
    public void NotNull_names_the_parameter_and_keeps_the_message()
    {
        string? code = null;
        var ex = Assert.Throws<ArgumentNullException>(() => Ensure.NotNull(code, "Code requis"));
        Assert.Equal("code", ex.ParamName);
        Assert.StartsWith("Code requis", ex.Message);

        object? boxed = null;
        Assert.Equal("boxed", Assert.Throws<ArgumentNullException>(() => Ensure.NotNull(boxed, "m")).ParamName);
        // A boxed zero is not null, so NotNull must not throw.
        Ensure.NotNull((object)0, "m");
    }

    [Fact]
    public void NotEmpty_rejects_null_and_the_empty_value_of_each_type()
    {
        string? texte = "";
        Assert.Equal("texte", Assert.Throws<ArgumentException>(() => Ensure.NotEmpty(texte, "m")).ParamName);
        Assert.Throws<ArgumentException>(() => Ensure.NotEmpty((string?)null, "m"));
        // Whitespace passes: NotEmpty checks for empty, not for blank.
        Ensure.NotEmpty(" ", "m");

        Assert.Throws<ArgumentException>(() => Ensure.NotEmpty((int?)0, "m"));
        Assert.Throws<ArgumentException>(() => Ensure.NotEmpty((int?)null, "m"));
        // 0 is the empty int, so a negative value such as -1 passes.
        Ensure.NotEmpty((int?)-1, "m");
        Assert.Throws<ArgumentException>(() => Ensure.NotEmpty((Guid?)Guid.Empty, "m"));
        Assert.Throws<ArgumentException>(() => Ensure.NotEmpty((Guid?)null, "m"));
        Assert.Throws<ArgumentException>(() => Ensure.NotEmpty((DateTime?)null, "m"));
        Assert.Throws<ArgumentException>(() => Ensure.NotEmpty((DateOnly?)null, "m"));
        Assert.Throws<ArgumentException>(() => Ensure.NotEmpty((DateTimeOffset?)null, "m"));
        // For dates the tests refuse null, while even DateOnly.MinValue passes.
        Ensure.NotEmpty((DateOnly?)DateOnly.MinValue, "m");
    }
}
