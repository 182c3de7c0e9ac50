/*
 * Wraps a caught exception as an application error.
 */
using GallaTor.Domain.Primitives;
using System;
using System.Net;

namespace GallaTor.Domain.Errors
{
  public static class ApplicationErrors
  {
    public static Error ExceptionOccured(Exception ex)
    {
      // Passes the exception message as the error text and marks the error as an HTTP 500 internal
      // server error.
      return Error.CreateAppError
        (
        "Application:ExceptionOccured",
        ex.Message,
        HttpStatusCode.InternalServerError);
    }
  }
}
