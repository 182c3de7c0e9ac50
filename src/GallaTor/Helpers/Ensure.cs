using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;

namespace GallaTor.Helpers;

/// <summary>Fournit les méthodes qui valident un argument.</summary>
public static class Ensure
{
    /// <summary>
    ///     Valide que la chaine de caractères spécifiée du paramètre <paramref name="value" /> n’est pas <c>null</c> ou
    ///     vide
    ///     et lève une exception <see cref="ArgumentException" /> le cas échéant.
    /// </summary>
    /// <param name="value">Chaine de caractères à valider.</param>
    /// <param name="message">Message de l’exception.</param>
    /// <param name="paramName">Nom du paramètre passé à la méthode.</param>
    /// <exception cref="ArgumentException"><paramref name="value" /> est <c>null</c> ou vide.</exception>
    public static void NotEmpty([NotNull] string? value,string message, [CallerArgumentExpression("value")] string paramName = null!)
    {
        // Whitespace-only strings pass this check. Only null and "" are rejected.
        if (string.IsNullOrEmpty(value))
            throw new ArgumentException(message, paramName);
    }

    /// <summary>
    ///     Valide que le paramètre <paramref name="value" /> ne soit pas égal à 0
    ///     avant de lever une exception <see cref="ArgumentException" /> le cas échéant.
    /// </summary>
    /// <param name="value">Valeur à valider.</param>
    /// <param name="message">Message de l’exception.</param>
    /// <param name="paramName">Nom du paramètre passé à la méthode.</param>
    /// <exception cref="ArgumentException"><paramref name="value" /> est <c>null</c> ou égal à 0.</exception>
    public static void NotEmpty([NotNull] int? value, string message, [CallerArgumentExpression("value")] string paramName = null!)
    {
        // Null and zero are rejected; negative numbers pass.
        if (value is null or 0)
            throw new ArgumentException(message, paramName);
    }

    /// <summary>
    ///     Valide que le paramètre <paramref name="value" /> ne soit pas <see cref="Guid.Empty" />
    ///     avant de lever une exception <see cref="ArgumentException" /> le cas échéant.
    /// </summary>
    /// <param name="value">Valeur à valider.</param>
    /// <param name="message">Message de l’exception.</param>
    /// <param name="paramName">Nom du paramètre passé à la méthode.</param>
    /// <exception cref="ArgumentException"><paramref name="value" /> est <c>null</c> ou égal à <see cref="Guid.Empty" />.</exception>
    public static void NotEmpty([NotNull] Guid? value, string message, [CallerArgumentExpression("value")] string paramName = null!)
    {
        // Null and Guid.Empty are rejected.
        if (value is null || value == Guid.Empty)
            throw new ArgumentException(message,paramName);
    }

    /// <summary>Valide que le paramètre <paramref name="value" /> n’est pas <c>null</c>.</summary>
    /// <param name="value">Valeur à valider.</param>
    /// <param name="message">Message de l’exception.</param>
    /// <param name="paramName">Nom du paramètre passé à la méthode.</param>
    /// <exception cref="ArgumentException"><paramref name="value" /> est <c>null</c>.</exception>
    public static void NotEmpty([NotNull] DateTime? value, string message, [CallerArgumentExpression("value")] string paramName = null!)
    {
        // Any non-null date is accepted, including DateTime.MinValue.
        if (value is null)
            throw new ArgumentException(message,paramName);
    }

    /// <summary>Valide que le paramètre <paramref name="value" /> n’est pas <c>null</c>.</summary>
    /// <param name="value">Valeur à valider.</param>
    /// <param name="message">Message de l’exception.</param>
    /// <param name="paramName">Nom du paramètre passé à la méthode.</param>
    /// <exception cref="ArgumentException"><paramref name="value" /> est <c>null</c>.</exception>
    public static void NotEmpty([NotNull] DateOnly? value, string message, [CallerArgumentExpression("value")] string paramName = null!)
    {
        // Any non-null date is accepted, including DateOnly.MinValue.
        if (value is null)
            throw new ArgumentException(message, paramName);
    }

    /// <summary>Valide que le paramètre <paramref name="value" /> n’est pas <c>null</c>.</summary>
    /// <param name="value">Valeur à valider.</param>
    /// <param name="message">Message de l’exception.</param>
    /// <param name="paramName">Nom du paramètre passé à la méthode.</param>
    /// <exception cref="ArgumentException"><paramref name="value" /> est <c>null</c>.</exception>
    public static void NotEmpty([NotNull] DateTimeOffset? value, string message, [CallerArgumentExpression("value")] string paramName = null!)
    {
        // Any non-null value is accepted, whatever its offset.
        if (value is null)
            throw new ArgumentException(message,paramName);
    }

    /// <summary>Valide que le paramètre <paramref name="value" /> n’est pas <c>null</c>.</summary>
    /// <typeparam name="T">Type du paramètre à valider.</typeparam>
    /// <param name="value">Valeur à valider.</param>
    /// <param name="message">Message de l’exception.</param>
    /// <param name="paramName">Nom du paramètre passé à la méthode.</param>
    /// <exception cref="ArgumentNullException"><paramref name="value" /> est <c>null</c>.</exception>
    public static void NotNull<T>([NotNull] T? value, string message, [CallerArgumentExpression("value")] string paramName = null!) where T : class
    {
        // Unlike the NotEmpty overloads, this throws ArgumentNullException rather than
        // ArgumentException. The class constraint restricts it to reference types.
        if (value == null)
            throw new ArgumentNullException(paramName, message);
    }

    /// <summary>Valide que le paramètre <paramref name="value" /> n’est pas <c>null</c>.</summary>
    /// <param name="value">Valeur à valider.</param>
    /// <param name="message">Message de l’exception.</param>
    /// <param name="paramName">Nom du paramètre passé à la méthode.</param>
    /// <exception cref="ArgumentNullException"><paramref name="value" /> est <c>null</c>.</exception>
    public static void NotNull([NotNull] object? value, string message, [CallerArgumentExpression("value")] string paramName = null!)
    {
        // This non-generic overload takes any object, so a boxed value type is accepted as long as
        // it is not null.
        if (value == null)
            throw new ArgumentNullException(paramName, message);
    }
}
