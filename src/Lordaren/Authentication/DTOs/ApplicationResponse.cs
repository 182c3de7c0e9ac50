/*
 * Sealed immutable record exposing an integer Id with Nom and Code.
 */
namespace Lordaren.Authentication.DTOs;

public sealed record ApplicationResponse(int Id, string Nom, string Code);
