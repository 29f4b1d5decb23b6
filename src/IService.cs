/// <summary>
/// A service of the game that ServiceLocator holds.
/// </summary>
public interface IService
{
}
