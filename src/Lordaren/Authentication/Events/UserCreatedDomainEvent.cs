/*
 * Domain event record whose only payload is a UserId value.
 */
using GallaTor.Domain.Authorization.StrongIds;
using GallaTor.Domain.Events;

namespace Lordaren.Authentication.Events;

public sealed record UserCreatedDomainEvent(UserId UserId) : IDomainEvent;
