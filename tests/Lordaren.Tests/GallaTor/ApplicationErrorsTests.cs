/*
 * Checks that ApplicationErrors.ExceptionOccured keeps the exception's message as the description,
 * under the Application:ExceptionOccured code, with status 500.
 */
using System.Net;
using GallaTor.Domain.Errors;

namespace Lordaren.Tests.GallaTor;

public class ApplicationErrorsTests
{
    [Fact]
    public void ExceptionOccured_wraps_the_message_as_a_500()
    {
        var error = ApplicationErrors.ExceptionOccured(new InvalidOperationException("boom"));

        Assert.Equal("Application:ExceptionOccured", error.Code);
        Assert.Equal("boom", error.Description);
        Assert.Equal(HttpStatusCode.InternalServerError, error.HttpStatus);
    }
}
