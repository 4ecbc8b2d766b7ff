/*
 * Chooses the first screen to show: the start screen while isFirstEnter is true, otherwise the
 * selection screen. StarScene clears the flag, and because it is static it keeps its value across
 * scene loads.
 */
using UnityEngine;

public class MenuScene : MonoBehaviour
{
    public StarScene starScene;
    public SelectScene selectScene;
    public static bool isFirstEnter=true;
    private void Awake()
    {
        if (isFirstEnter)
        {
            starScene.gameObject.SetActive(true);
        }
        else
        {
            selectScene.gameObject.SetActive(true);
        }
    }
}
