namespace GallaTor.Objets.References;

/// <summary>
/// French department: department N is the value N.
/// </summary>
public enum Departement
{
    AucunDepartement = 0
}
