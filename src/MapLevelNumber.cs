/*
 * Labels a map level marker with its number, taken from its parent's name, coloring it black for
 * the furthest unlocked level and brown while its lock is shown.
 */
using Assets.Plugins.SmartLevelsMap.Scripts;
using UnityEngine;

public class MapLevelNumber : MonoBehaviour
{
    private static IMapProgressManager _mapProgressManager = new PlayerPrefsMapProgressManager();

    public static int currentLevelNum;

    private void Start()
    {
        findCurrentLevel();
        GetComponent<Renderer>().sortingOrder = 5;
        // A parent named "Level12" yields 12.
        var num = int.Parse(transform.parent.name.Replace("Level", string.Empty));
        if (num == currentLevelNum)
            GetComponent<TextMesh>().color = Color.black;
        GetComponent<TextMesh>().text = string.Empty + num;

        if (num >= 10)
            transform.position += Vector3.left * 0.1f;

        if (num == 1 || num == 11)
            transform.position += Vector3.right * 0.05f;
    }

    private void findCurrentLevel()
    {
        // Stops at the first locked level, leaving the level before it; stars on levels 1–3 but
        // not 4 give 4.
        for (var i = 0; ; i++)
        {
            if (IsLevelLocked(i)) break;
            currentLevelNum = i;
        }
    }

    public static bool IsLevelLocked(int number)
    {
        // Levels 0 and 1 are never locked; later levels need nonzero stars on the previous level.
        return number > 1 && _mapProgressManager.LoadLevelStarsCount(number - 1) == 0;
    }

    // Update is called once per frame
    private void Update()
    {
        // Rechecked every frame, so the brown color follows the sibling "Lock" object.
        if (transform.parent.Find("Lock").gameObject.activeSelf)
            GetComponent<TextMesh>().color = new Color(126f / 255f, 67f / 255f, 42f / 255f);
    }
}
