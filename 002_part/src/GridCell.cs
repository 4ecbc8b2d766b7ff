using UnityEngine;

/// <summary>
/// One cell of the lawn grid; it holds at most one plant.
/// </summary>
public class GridCell : MonoBehaviour
{
    public bool hasPlant;

    /// <summary>
    /// Frees the cell when its plant dies or leaves; form tells how ("beEated" when eaten).
    /// </summary>
    public void plantDie(string form)
    {
        hasPlant = false;
    }
}
