/*
 * Abstract base for domain exceptions; subclasses must pass a message.
 */
using System;

namespace GallaTor.Domain.Exceptions;

public abstract class DomainException : Exception
{
    protected DomainException(string message) : base(message) { }
}
