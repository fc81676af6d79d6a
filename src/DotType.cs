/// <summary>
/// Kinds of dot, with explicit values Target 0 through Life 3.
/// </summary>
public enum DotType
{
    Target = 0,
    Hazard = 1,
    Power = 2,
    Life = 3,
}
