using UnityEngine;

/// <summary>
/// Something placed around a center point that others may move.
/// </summary>
public interface IHaveCenter
{
    Vector3 Center { get; set; }
}
