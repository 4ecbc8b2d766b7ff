using UnityEngine;

/// <summary>
/// A defender on the grid. Health at zero or below means dead: attackers and the healer skip it.
/// </summary>
public class Plant : MonoBehaviour
{
    public int row;
    public int bloodVolume;
    public int bloodVolumeMax;
    public GameObject halo;
    public GridCell myGrid;

    /// <summary>
    /// Takes hurt and returns it; a plant already dead takes nothing. At zero it dies: its grid
    /// cell is freed and it is destroyed.
    /// </summary>
    public virtual int beAttacked(int hurt, string form)
    {
        if (bloodVolume <= 0) return 0;
        bloodVolume -= hurt;
        if (bloodVolume <= 0)
        {
            myGrid?.plantDie(form);
            Destroy(gameObject);
        }
        return hurt;
    }
}
