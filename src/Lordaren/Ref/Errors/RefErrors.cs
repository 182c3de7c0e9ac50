/*
 * Produces organisme lookup errors typed by the Organisme data model's full name plus a suffix,
 * with an HTTP status.
 */
using System.Net;
using GallaTor.Domain.Primitives;
using Lordaren.Ref.DataModels;
using Lordaren.Ref.StrongIds;

namespace Lordaren.Ref.Errors;

public static class RefErrors
{
    public static class Organisme
    {
        public static Error NotFound(OrganismeId organismeId)
            => Error.CreateAppError(
                typeName: $"{s_Prefix}:NotFound",
                description: $"L'organisme identifié '{organismeId}' n'a pas été trouvé.",
                httpStatus: HttpStatusCode.NotFound);

        /// <summary>
        /// Initialised before NotFound first reads it, even though it is declared below it.
        /// </summary>
        private static readonly string s_Prefix = typeof(global::Lordaren.Ref.DataModels.Organisme).FullName!;
    }
}
