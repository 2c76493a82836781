/*
 * Spawns and retires torus objects. Start picks the big and small prefabs from the saved torus ID.
 * When a torus touches this trigger, OnTriggerEnter reads the Popitki counters on the camera's
 * main component, switches between big and small rounds, starts a new level or ends a
 * single-player game, and then calls newTor. newTor retires the current torus, requests Pritcel or
 * TorusCoin objects from DragTorus on counters, and spawns the next torus at the help point.
 */
using UnityEngine;

public class newTorus : MonoBehaviour
{
    /// <summary>
    /// Создаёт новый тор
    /// </summary>
    public GameObject Torus;
    public GameObject TorusSmall;

    public GameObject[] AllTorusBig;
    public GameObject[] AllTorusSmall;

    private GameObject TorusNew;

    public Transform help;
    private Vector3 helpPos;

    public Material MatTorus;
    private Material newMat;


    public int RandomForPritsel;
    public int DOrandom;

    public int DublCheckTorus;

    public int DOrandomTorus;
    public int RandomForTorus;

    private int selectedID;

    public Material[] Fon;

    public GameObject MainCamera;
    public GameObject DontDestroy;

    void Start()
    {
        MainCamera = GameObject.FindWithTag("MainCamera");
        DontDestroy = GameObject.FindWithTag("DontDestroy");

        DOrandom = 0;
        DOrandomTorus = 0;

        // SelectedTorusID starts at 1, so ID 1 picks index 0 of both arrays. Index 0 is also the
        // only choice that gets a random colour in newTor.
        selectedID = DontDestroy.GetComponent<DonDestroyScript>().SelectedTorusID - 1;
        Torus = AllTorusBig[selectedID];
        TorusSmall = AllTorusSmall[selectedID];
    }

    // Update is called once per frame
    void Update()
    {

    }


    void OnTriggerEnter(Collider col) ///стоять на Плоскости
    {
        /// Основная логика
        if (MainCamera.GetComponent<main>().Popitki != 0 && col.tag == "Torus")
        {
            // Only a Torus-tagged collider with Popitki left reaches this block. In a big round
            // with PopitkiBig at 0, every Shest counter and TorusSmallInShest are cleared, and
            // outside single player the round turns Small.
            if (MainCamera.GetComponent<main>().TorusSize == "Big")
            {
                if (MainCamera.GetComponent<main>().PopitkiBig == 0)
                {
                    if (GameObject.FindGameObjectWithTag("Shest") != null)
                    {
                        foreach (GameObject shest in GameObject.FindGameObjectsWithTag("Shest"))
                        {
                            shest.GetComponent<pointPlus>().Pointplus = 0;
                        }
                    }

                    MainCamera.GetComponent<main>().TorusSmallInShest = 0;
                    if (DontDestroy.GetComponent<DonDestroyScript>().PLAYER != 1)
                    {
                        MainCamera.GetComponent<main>().TorusSize = "Small";
                        MainCamera.GetComponent<main>().LevelActiv();
                    }

                }
            }
            else
            {
                // A small round ends when PopitkiSmall reaches 0 while Shest is above 0: the size
                // flips back to Big and Newlevel runs.
                if (MainCamera.GetComponent<main>().PopitkiSmall == 0 && MainCamera.GetComponent<main>().Shest > 0 && MainCamera.GetComponent<main>().TorusSize == "Small")
                {
                    MainCamera.GetComponent<main>().TorusSize = "Big";
                    MainCamera.GetComponent<main>().Newlevel();
                }

            }
            // This runs after any size switch, so newTor picks the matching prefab.
            newTor();
        }

        // Runs for any collider once Popitki is 0. The torus still tagged Torus is slowed and
        // retagged None, and the size resets to Big. Single player then ends through gameOver,
        // while the other modes start a new level.
        if (MainCamera.GetComponent<main>().Popitki == 0)
        {

            if (GameObject.FindGameObjectWithTag("Torus") != null)
            {
                GameObject.FindGameObjectWithTag("Torus").GetComponent<Rigidbody>().drag = 1;
                GameObject.FindGameObjectWithTag("Torus").tag = "None";


            }
            MainCamera.GetComponent<main>().TorusSize = "Big";
            if (DontDestroy.GetComponent<DonDestroyScript>().PLAYER != 1)
            {
                MainCamera.GetComponent<main>().Newlevel();
            }
            else
            {
                MainCamera.GetComponent<OnePlayer>().gameOver();
            }

        }
        if (MainCamera.GetComponent<main>().PopitkiBig == 0 && MainCamera.GetComponent<main>().OstatokShest == MainCamera.GetComponent<main>().TorusSmall)
        {
            if (DontDestroy.GetComponent<DonDestroyScript>().PLAYER != 1)
            {
                MainCamera.GetComponent<main>().LevelActiv();
            }
            else
            {
                if (!MainCamera.GetComponent<OnePlayer>().newPosition)
                {
                    MainCamera.GetComponent<OnePlayer>().newPositionShest();
                }
            }
        }
    }

    public void newTor()
    {
        /// Создаёт новый тор

        Destroy(GameObject.FindGameObjectWithTag("Pritcel"));
        // Counts calls. With RandomForPritsel at 3, the third call asks DragTorus for a new
        // Pritcel and resets the counter to 0. A value of 0 or below never matches, because the
        // counter reaches 1 before the first check. The TorusCoin counter below works the same
        // way.
        DOrandom += 1;
        if (DOrandom == RandomForPritsel)
        {
            MainCamera.GetComponent<DragTorus>().NewPritsel();
            DOrandom = 0;
        }

        Destroy(GameObject.FindGameObjectWithTag("TorusCoin"));
        DOrandomTorus += 1;
        if (DOrandomTorus == RandomForTorus)
        {
            MainCamera.GetComponent<DragTorus>().NewtTorusCoin();
            DOrandomTorus = 0;
        }

        // Giving the current torus drag 1 and the tag None makes the next lookup return null,
        // which is what lets a new torus spawn. If two objects carry the Torus tag, only one is
        // retagged and no new torus is made.
        if (GameObject.FindGameObjectWithTag("Torus") != null)
        {

            GameObject.FindGameObjectWithTag("Torus").GetComponent<Rigidbody>().drag = 1;
            GameObject.FindGameObjectWithTag("Torus").tag = "None";

        }
        if (GameObject.FindGameObjectWithTag("Torus") == null)
        {
            helpPos = help.position;
            if (MainCamera.GetComponent<main>().TorusSize == "Big")
            {
                TorusNew = Instantiate(Torus);
            }
            else
            {
                TorusNew = Instantiate(TorusSmall);
            }
            TorusNew.transform.position = helpPos;

            //Пересоздание цвета тора
            if (selectedID == 0)
            {
                newMat = Instantiate(MatTorus);
                // Each channel is drawn from 0.1 to 1, and the material is copied first so the
                // shared MatTorus asset keeps its own colour.
                newMat.color = new Color(Random.Range(0.1f, 1f), Random.Range(0.1f, 1f), Random.Range(0.1f, 1f));
                TorusNew.GetComponentInChildren<Renderer>().material = newMat;
            }

            MainCamera.GetComponent<DragTorus>().OnAir = true;
            MainCamera.GetComponent<DragTorus>().TimeOnAir = 0;
            // The new torus is found by its tag, so both prefabs must be tagged Torus.
            MainCamera.GetComponent<DragTorus>().rb = GameObject.FindGameObjectWithTag("Torus").GetComponent<Rigidbody>();

        }
    }
}
