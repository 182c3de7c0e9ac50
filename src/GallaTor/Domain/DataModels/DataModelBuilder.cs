/*
 * Builds a model from a row by reflection, through the model's non-public constructor that takes
 * one object.
 */
using System.Reflection;
using System.Runtime.ExceptionServices;
using GallaTor.Domain.Entities;

namespace GallaTor.Domain.DataModels;

/// <summary>
/// Creates a data model from a database row through the model's private one-argument constructor.
/// </summary>
public static class DataModelBuilder
{
    public static TModel FromRow<TId, TModel>(object row)
        where TId : IEntityKey
        where TModel : DataModel<TId, TModel>
    {
        // A constructor declared with a dynamic parameter matches object here. A model without
        // such a constructor throws MissingMethodException.
        var ctor = typeof(TModel).GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic, [typeof(object)])
            ?? throw new MissingMethodException(typeof(TModel).FullName, "(object row)");
        try
        {
            return (TModel)ctor.Invoke([row]);
        }
        catch (TargetInvocationException ex) when (ex.InnerException is not null)
        {
            // Rethrows the constructor's own exception with its stack trace, not the reflection
            // wrapper. The throw after it is never reached.
            ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            throw;
        }
    }
}
