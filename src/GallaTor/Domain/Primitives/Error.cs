using System.Net;

namespace GallaTor.Domain.Primitives;

/// <summary>
/// An application error: its code (the type name given), its description and its HTTP status.
/// </summary>
public sealed class Error
{
    private Error(string code, string description, HttpStatusCode httpStatus)
    {
        Code = code;
        Description = description;
        HttpStatus = httpStatus;
    }

    public string Code { get; }
    public string Description { get; }
    public HttpStatusCode HttpStatus { get; }

    public static Error CreateAppError(string typeName, string description, HttpStatusCode httpStatus = HttpStatusCode.BadRequest)
        => new(typeName, description, httpStatus);
}
