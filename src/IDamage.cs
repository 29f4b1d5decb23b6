/// <summary>
/// A source of damage, handed to the listeners of a DamageEvent.
/// </summary>
public interface IDamage
{
}
