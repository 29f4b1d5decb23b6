using UnityEngine;

/// <summary>
/// Hit points of its GameObject; each ApplyDamage lowers them by the amount.
/// </summary>
public class Health : MonoBehaviour, IHealth
{
    [SerializeField]
    private int hp = 10;

    public string Tag
    {
        get { return gameObject.tag; }
    }

    public GameObject GameObject
    {
        get { return gameObject; }
    }

    public int HP
    {
        get { return hp; }
        set { hp = value; }
    }

    public void ApplyDamage(int damage)
    {
        hp -= damage;
    }
}
