using System.Collections.Generic;

namespace Assets.AlteRia.Scripts.Gameplay
{
    /// <summary>
    /// A mover whose speed is multiplied by every entry of SpeedMultipliers.
    /// </summary>
    public interface IMove
    {
        List<ISpeedMultiplier> SpeedMultipliers { get; }
    }
}
