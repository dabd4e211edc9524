/*
 * Sets the arena's front and ground textures at Start from GameConstants.EnemyName, loading them
 * from Resources into the two assigned materials. Setting mainTexture on a shared material changes
 * every renderer that uses it. The match is exact and case-sensitive. A name with no branch, or
 * null, leaves both materials as they were.
 */
using UnityEngine;

public class TheamController : MonoBehaviour
{
    public  Material Theam;
    public  Material PlaneTheam;
    void Start()
    {
        // Some opponents share sets: Joe and Alina use set 4, Goblin and Zombiegirl use set 5, and
        // Warrok pairs front 7 with ground 5.
        if (GameConstants.EnemyName == "Joe")
        {
            Theam.mainTexture = Resources.Load("Textures/FrontTexture/Theam_4") as Texture2D;
            PlaneTheam.mainTexture = Resources.Load("Textures/Ground/Texture_4") as Texture2D;
           
        }
        else if (GameConstants.EnemyName == "Blade")
        {
            Theam.mainTexture = Resources.Load("Textures/FrontTexture/Theam_1") as Texture2D;
            PlaneTheam.mainTexture = Resources.Load("Textures/Ground/Texture_1") as Texture2D;
        }
        else if (GameConstants.EnemyName == "Goblin")
        {
            Theam.mainTexture = Resources.Load("Textures/FrontTexture/Theam_5") as Texture2D;
            PlaneTheam.mainTexture = Resources.Load("Textures/Ground/Texture_5") as Texture2D;
        }
        else if (GameConstants.EnemyName == "Knight")
        {
            Theam.mainTexture = Resources.Load("Textures/FrontTexture/Theam_6") as Texture2D;
            PlaneTheam.mainTexture = Resources.Load("Textures/Ground/Texture_6") as Texture2D;
        }
        else if (GameConstants.EnemyName == "Swat")
        {
            Theam.mainTexture = Resources.Load("Textures/FrontTexture/Theam_3") as Texture2D;
            PlaneTheam.mainTexture = Resources.Load("Textures/Ground/Texture_3") as Texture2D;
        }
        else if (GameConstants.EnemyName == "Alina")
        {
            Theam.mainTexture = Resources.Load("Textures/FrontTexture/Theam_4") as Texture2D;
            PlaneTheam.mainTexture = Resources.Load("Textures/Ground/Texture_4") as Texture2D;
        }
        else if (GameConstants.EnemyName == "Zombiegirl")
        {
            Theam.mainTexture = Resources.Load("Textures/FrontTexture/Theam_5") as Texture2D;
            PlaneTheam.mainTexture = Resources.Load("Textures/Ground/Texture_5") as Texture2D;
        }
        else if (GameConstants.EnemyName == "Maw")
        {
            Theam.mainTexture = Resources.Load("Textures/FrontTexture/Theam_2") as Texture2D;
            PlaneTheam.mainTexture = Resources.Load("Textures/Ground/Texture_2") as Texture2D;
        }
        else if (GameConstants.EnemyName == "Warrok")
        {
            Theam.mainTexture = Resources.Load("Textures/FrontTexture/Theam_7") as Texture2D;
            PlaneTheam.mainTexture = Resources.Load("Textures/Ground/Texture_5") as Texture2D;
        }
        else if (GameConstants.EnemyName == string.Empty)
        {
            // An empty name falls back to set 1, the same as Blade.
            Theam.mainTexture = Resources.Load("Textures/FrontTexture/Theam_1") as Texture2D;
            PlaneTheam.mainTexture = Resources.Load("Textures/Ground/Texture_1") as Texture2D;
        }
    }

    void Update()
    {
    }
}
