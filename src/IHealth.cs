using UnityEngine;

/// <summary>
/// Something that can take damage from a DamageTrigger.
/// </summary>
public interface IHealth
{
    string Tag { get; }

    GameObject GameObject { get; }

    int HP { get; }

    void ApplyDamage(int damage);
}
