/*
 * Advances story missions from the trigger contacts of this object. OnTriggerEnter compares the
 * touched collider's object name with fixed names. For each match, it swaps popups, shows or hides
 * mission objects and spawns the star particle at PositionParticle. The name checks cover a girl
 * pickup, a bomb carried from the ground to a building, four maps in a row, and a key, door and
 * point sequence. The bomb, map and point sequences each end by scheduling MissionDone, which
 * shows the success panel.
 */
using UnityEngine;

public class Star_Cube : MonoBehaviour
{
    public GameObject Particale_Star;
    public GameObject MissionSuccessPanel;
    public GameObject PositionParticle;

    public GameObject Mission_one_A_Popup;
    public GameObject Mission_one_B_Popup;
    public GameObject Mission_One_END_heli_Success;

    public GameObject C4_Bomb_In_Ground;
    public GameObject C4_Bomb_In_Hand;
    public GameObject C4_Bomb_In_Building;
    public GameObject Buliding_Point;

    public GameObject Mission_two_A_Popup;
    public GameObject Mission_two_B_Popup;
    public GameObject Mission2_CutSceneoBJ;


    public GameObject[] Maps;


    public GameObject Mission_three_A_Popup;
    public GameObject Mission_three_B_Popup;
    public GameObject Mission_three_C_Popup;

    public GameObject Mission_Four_A_Popup;
    public GameObject Mission_Four_B_Popup;
    public GameObject Mission_Four_C_Popup;

    public GameObject door;
    public Animator DoorAnim;


    public GameObject MissionFourPointCube;
    public GameObject keycube;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter(Collider col)
    {
        if (col.transform.name == "Star-Cube")
        {

            Instantiate(Particale_Star, PositionParticle.transform.position, Quaternion.identity);
            // A plain star cube is destroyed on contact, so each one spawns its particle only
            // once.
            Destroy(col.gameObject);

        }
        else
            if (col.transform.name == "Star-Cube-Girl")
            {
                Mission_one_A_Popup.SetActive(false);
                Mission_one_B_Popup.SetActive(true);
                Mission_One_END_heli_Success.SetActive(true);

                Instantiate(Particale_Star, PositionParticle.transform.position, Quaternion.identity);
                Destroy(col.gameObject);

            }
        // Picking up the ground bomb shows the bomb in hand and hides the ground and building
        // copies. It also moves the mission-two popup from A to B and reveals Buliding_Point.
        if (col.transform.name == "Bomb_In_Ground")
        {
            C4_Bomb_In_Ground.SetActive(false);
            C4_Bomb_In_Hand.SetActive(true);
            C4_Bomb_In_Building.SetActive(false);
            Mission_two_B_Popup.SetActive(true);
            Mission_two_A_Popup.SetActive(false);
            Buliding_Point.SetActive(true);
        }
        else
            if (col.transform.name == "Buliding")
            {
                C4_Bomb_In_Hand.SetActive(false);
                C4_Bomb_In_Building.SetActive(true);
                // Touching the building places the bomb there and starts the cutscene, which calls
                // MissionDone 4 seconds later.
                Mission2_CutScene();
            }
        // Maps advances 0→1→2→3 as 1_Map to 4_Map are touched, so Maps needs four entries. 1_Map
        // spawns no particle; the other three do.
        if (col.transform.name == "1_Map")
        {
            Maps[0].SetActive(false);
            Maps[1].SetActive(true);
        }
        else
            if (col.transform.name == "2_Map")
            {
                Instantiate(Particale_Star, PositionParticle.transform.position, Quaternion.identity);

                Maps[1].SetActive(false);
                Mission_three_A_Popup.SetActive(false);
                Mission_three_B_Popup.SetActive(true);
                Maps[2].SetActive(true);
            }
            else
                if (col.transform.name == "3_Map")
                {
                    Instantiate(Particale_Star, PositionParticle.transform.position, Quaternion.identity);
                    Maps[2].SetActive(false);
                    Maps[3].SetActive(true);
                }
                else
                    if (col.transform.name == "4_Map")
                    {
                        Instantiate(Particale_Star, PositionParticle.transform.position, Quaternion.identity);
                        Maps[3].SetActive(false);
                        Mission_three_B_Popup.SetActive(false);
                        Mission_three_C_Popup.SetActive(true);
                        // The final map shows popup C, and MissionDone runs 4 seconds later.
                        Invoke("MissionDone", 4);


                    }
        // In this sequence, the key reveals the door. The door then reveals the point cube and
        // enables DoorAnim, and the point cube finishes the mission after 1 second.
        if (col.transform.name == "KeyMissionFour")
        {
            Instantiate(Particale_Star, PositionParticle.transform.position, Quaternion.identity);
            Mission_Four_A_Popup.SetActive(false);
            Mission_Four_B_Popup.SetActive(true);
            keycube.SetActive(false);
            door.SetActive(true);
        }
        if (col.transform.name == "DoorMissionFour")
        {
            Instantiate(Particale_Star, PositionParticle.transform.position, Quaternion.identity);
            Mission_Four_B_Popup.SetActive(false);
            Mission_Four_C_Popup.SetActive(true);
            door.SetActive(false);
            MissionFourPointCube.SetActive(true);
            DoorAnim.enabled = true;

        }
        if (col.transform.name == "PointMissionFour")
        {
            MissionFourPointCube.SetActive(false);
            Instantiate(Particale_Star, PositionParticle.transform.position, Quaternion.identity);
            Invoke("MissionDone", 1);

        }
    }
    void MissionDone()
    {

        // When Mission is stored as 3, popup C is hidden and the first active object tagged Inven
        // is deactivated. FindWithTag returns null when no such object is active, so one must be
        // active at this moment.
        if (PlayerPrefs.GetInt("Mission") == 3)
        {
            Mission_three_C_Popup.SetActive(false);
            GameObject.FindWithTag("Inven").SetActive(false);
        }
        MissionSuccessPanel.SetActive(true);

    }
    void Mission2_CutScene()
    {
        Mission2_CutSceneoBJ.SetActive(true);
        Invoke("MissionDone", 4);
    }
}
