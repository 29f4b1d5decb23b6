/// <summary>
/// The axis that RotateAround circles about.
/// </summary>
public enum Axis
{
    X,
    Y,
    Z
}
