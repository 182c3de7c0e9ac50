using System.Collections;

namespace GallaTor.Mapping;

/// <summary>
/// Shared mapper: finds the concrete profiles of this assembly once, and maps an object forward
/// through the profile whose source is its type, or back through the one whose destination is.
/// </summary>
public static class Mapper
{
    private static readonly List<(Type Source, Type Dest, object Profile)> _profiles = FindProfiles();

    public static T Map<T>(object? source)
    {
        if (source is null)
            return default!;

        var type = source.GetType();
        foreach (var (src, dest, profile) in _profiles)
        {
            if (src == type && dest == typeof(T))
                return ((dynamic)profile).Map((dynamic)source);
            if (dest == type && src == typeof(T))
                return ((dynamic)profile).MapBack((dynamic)source);
        }

        throw new InvalidOperationException($"Aucun profil de mapping entre {type.Name} et {typeof(T).Name}.");
    }

    public static IReadOnlyCollection<T> MapList<T>(IEnumerable items)
        => items.Cast<object?>().Select(Map<T>).ToList();

    private static List<(Type, Type, object)> FindProfiles()
    {
        var profiles = new List<(Type, Type, object)>();
        foreach (var type in typeof(Mapper).Assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract))
        {
            for (var b = type.BaseType; b is not null; b = b.BaseType)
            {
                if (b.IsGenericType && b.GetGenericTypeDefinition() == typeof(MappingProfile<,>))
                {
                    var args = b.GetGenericArguments();
                    profiles.Add((args[0], args[1], Activator.CreateInstance(type)!));
                    break;
                }
            }
        }
        return profiles;
    }
}
