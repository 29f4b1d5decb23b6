/*
 * Exposes one read-only float, the kind of entry an IMove's SpeedMultipliers list holds.
 */
namespace Assets.AlteRia.Scripts.Gameplay
{
    public interface ISpeedMultiplier
    {
        float SpeedMultiplier { get; }
    }
}
