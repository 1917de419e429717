/*
 * Sets up the gameplay scene for the level in level_selection.levelselected, a 1-based number
 * written by Levels and by Controlmanager.Next. Start hides every entry of Level and then shows
 * the one at index levelselected - 1, so the array must be in level order. A chain of independent
 * ifs then picks the environment, env1 for levels 1 to 8 and env2 for 9 to 25. Each branch also
 * puts player at a fixed world position and yaw for that level. All the setup happens once in
 * Start.
 */
using UnityEngine;

public class Gameply_Menu : MonoBehaviour {

    /// <summary>
    /// Level objects in level order: index i holds level i + 1.
    /// </summary>
    public GameObject[] Level;
    /// <summary>
    /// Only the transform is changed, with position and Euler angles both overwritten per level.
    /// </summary>
    public GameObject player;
    /// <summary>
    /// No branch switches env1 or env2 off, so whichever is already active in the scene stays
    /// active beside the one chosen here. pln is activated only for level 1.
    /// </summary>
    public GameObject pln,env1,env2;
    // Use this for initialization
    void Start () {
        // Hiding every entry first means that no level object left active in the scene can show
        // beside the chosen one.
        for(int i = 0; i < Level.Length; i++)
        {
            Level[i].SetActive(false);
        }
        // levelselected is 1-based, so level 3 activates Level[2]. A value of 0, or one above
        // Level.Length, throws IndexOutOfRangeException, and the rest of Start, including player
        // placement, does not run.
        Level[level_selection.levelselected - 1].SetActive(true);
        // Level 1 is the only branch that also activates pln.
        if (level_selection.levelselected == 1)
        {
            env1.SetActive(true);
            // Setting eulerAngles replaces the whole rotation, leaving only a yaw. In env1 most
            // levels face -90 degrees, level 1 faces 0 and level 7 faces -54.177.
            player.transform.position = new Vector3(-71.35843f, 0.59494966f, -33.68f);
            player.transform.eulerAngles = new Vector3(0f, 0f, 0f);
            pln.SetActive(true);
        }
        if (level_selection.levelselected == 2)
        {
            env1.SetActive(true);
            player.transform.position = new Vector3(4.838194f, 0.63f, 6.69f);
            player.transform.eulerAngles = new Vector3(0f, -90f, 0f);

        }
        if (level_selection.levelselected == 3)
        {
            env1.SetActive(true);
            player.transform.position = new Vector3(-24.42231f, 0.63f, -52.77f);
            player.transform.eulerAngles = new Vector3(0f, -90f, 0f);

        }
        if (level_selection.levelselected == 4)
        {
            env1.SetActive(true);
            player.transform.position = new Vector3(-12.98f, 0.63f, -49.2f);
            player.transform.eulerAngles = new Vector3(0f, -90f, 0f);

        }
        if (level_selection.levelselected == 5)
        {
            env1.SetActive(true);
            player.transform.position = new Vector3(11.59f, 0.536f, 4.186457f);
            player.transform.eulerAngles = new Vector3(0f, -90f, 0f);

        }
        if (level_selection.levelselected == 6)
        {
            env1.SetActive(true);
            player.transform.position = new Vector3(-26.72f, 0.58f, 69.7f);
            player.transform.eulerAngles = new Vector3(0f, -90f, 0f);

        }
        if (level_selection.levelselected == 7)
        {
            env1.SetActive(true);
            player.transform.position = new Vector3(-28.96f, 0.63f, -50.3f);
            player.transform.eulerAngles = new Vector3(0f, -54.177f, 0f);

        }
        if (level_selection.levelselected == 8)
        {
            env1.SetActive(true);
            player.transform.position = new Vector3(-17.66f, 0.46f, 79.33f);
            player.transform.eulerAngles = new Vector3(0f, -90f, 0f);

        }
        // From level 9 on, env2 is activated instead of env1. The print only writes a marker to
        // the console.
        if (level_selection.levelselected == 9)
        {
            print("level_999");
            env2.SetActive(true);
            player.transform.position = new Vector3(-58.804f, 0.42f, 134.727f);
            player.transform.eulerAngles = new Vector3(0f, -90f, 0f);

        }
        if (level_selection.levelselected == 10)
        {
            env2.SetActive(true);
            player.transform.position = new Vector3(110.2859f, 0.39f, 21.62f);
            player.transform.eulerAngles = new Vector3(0f, -90f, 0f);

        }
        if (level_selection.levelselected == 11)
        {
            env2.SetActive(true);
            player.transform.position = new Vector3(-27.33577f, 0.33f, 120.31f);

            player.transform.eulerAngles = new Vector3(0f, 0f, 0f);

        }
        if (level_selection.levelselected == 12)
        {
            env2.SetActive(true);
            player.transform.position = new Vector3(-18.59f, -0.08f, -7.76284f);

            player.transform.eulerAngles = new Vector3(0f, -90f, 0f);

        }
        if (level_selection.levelselected == 13)
        {
            env2.SetActive(true);
            player.transform.position = new Vector3(-34.26f, -0.08f, -7.76284f);

            player.transform.eulerAngles = new Vector3(0f, 90f, 0f);

        }
        if (level_selection.levelselected == 14)
        {
            env2.SetActive(true);
            player.transform.position = new Vector3(45.43f, -0.07f, 46.46098f);
            player.transform.eulerAngles = new Vector3(0f, 0f, 0f);

        }
        if (level_selection.levelselected == 15)
        {
            env2.SetActive(true);
            player.transform.position = new Vector3(-49.89f, -0.16f, -26.3538f);
            player.transform.eulerAngles = new Vector3(0f, 0f, 0f);

        }
        if (level_selection.levelselected == 16)
        {
            env2.SetActive(true);
            player.transform.position = new Vector3(-31.79f, 0.36f, 107.69f);
            player.transform.eulerAngles = new Vector3(0f, 0f, 0f);

        }
        if (level_selection.levelselected == 17)
        {
            env2.SetActive(true);
            player.transform.position = new Vector3(-71.03f, 0.36f, 105.57f);
            player.transform.eulerAngles = new Vector3(0f, 0f, 0f);

        }
        if (level_selection.levelselected == 18)
        {
            env2.SetActive(true);
            player.transform.position = new Vector3(74.83f, 0.36f, 135.46f);
            // Yaw differs per env2 level, for example 0, 90, 180 or 172.854 degrees, and sets the
            // car's heading at spawn.
            player.transform.eulerAngles = new Vector3(0f, 172.854f, 0f);

        }
        if (level_selection.levelselected == 19)
        {
            env2.SetActive(true);
            player.transform.position = new Vector3(98.65f, 0.45f, 7.85f);
            player.transform.eulerAngles = new Vector3(0f, 0f, 0f);

        }
        if (level_selection.levelselected == 20)
        {
            env2.SetActive(true);
            player.transform.position = new Vector3(-49.72f, -0.1f,  116.49f);
            player.transform.eulerAngles = new Vector3(0f, 180f, 0f);

        }
        if (level_selection.levelselected == 21)
        {
            env2.SetActive(true);
            player.transform.position = new Vector3(-127.6022f, -0.09f, 87.04f);
            player.transform.eulerAngles = new Vector3(0f, 180f, 0f);

        }
        if (level_selection.levelselected == 22)
        {
            env2.SetActive(true);
            player.transform.position = new Vector3(57.12f, -0.11f, -8.44f);
            player.transform.eulerAngles = new Vector3(0f, 90f, 0f);

        }
        if (level_selection.levelselected == 23)
        {
            env2.SetActive(true);
            player.transform.position = new Vector3(48.51f, -0.11f, 94.5f);
            player.transform.eulerAngles = new Vector3(0f, 0f, 0f);

        }
        if (level_selection.levelselected == 24)
        {
            env2.SetActive(true);
            player.transform.position = new Vector3(-5.11f, -0.4282858f, -4.09f);
            player.transform.eulerAngles = new Vector3(0f, 0f, 0f);

        }
        // Level 25 is the last branch. A selection above 25 that still fits Level shows its Level
        // object but leaves player and both environments as the scene placed them.
        if (level_selection.levelselected == 25)
        {
            env2.SetActive(true);
            player.transform.position = new Vector3(102.6f, 0.43f, 10.12f);
            player.transform.eulerAngles = new Vector3(0f, 0f, 0f);

        }


    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
