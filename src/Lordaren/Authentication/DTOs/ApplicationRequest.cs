/*
 * Immutable positional record carrying a Nom and a Code.
 */
namespace Lordaren.Authentication.DTOs;

public record ApplicationRequest(string Nom, string Code);
