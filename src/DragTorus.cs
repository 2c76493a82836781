using UnityEngine;

/// <summary>
/// Throws the waiting ring: a drag on the screen (button down, then up) becomes its force, the drag's
/// sideways, upward and forward parts scaled by LRForce, UpForse and Forse. It also puts the bonuses,
/// the aim marker and the coin ring, from their prefabs into the play area.
/// </summary>
public class DragTorus : MonoBehaviour
{
    public float LRForce;
    public float UpForse;
    public float Forse;
    public bool Help;
    public bool HelpINININ;
    // True while a new ring waits to be thrown; TimeOnAir counts the frames since the last throw.
    public bool OnAir;
    public int TimeOnAir;
    public Rigidbody rb;

    public GameObject Pritsel;
    public GameObject TorusCoin;

    private Vector3 dragStart;

    // Update is called once per frame
    void Update()
    {
        if (!OnAir)
        {
            TimeOnAir++;
        }
        if (Input.GetMouseButtonDown(0))
        {
            dragStart = Input.mousePosition;
        }
        main game = GetComponent<main>();
        // No throw while paused, on the end panel or with no throws left.
        if (Input.GetMouseButtonUp(0) && OnAir && rb != null && game.Popitki > 0 && !game.Paused && !game.NewGame.activeSelf)
        {
            // A drag upwards sends the ring both up and forward.
            Vector3 drag = Input.mousePosition - dragStart;
            rb.AddForce(new Vector3(drag.x * LRForce, drag.y * UpForse, drag.y * Forse));
            OnAir = false;
            TimeOnAir = 0;
            game.Popitki--;
            game.torusMinusAll();
        }
    }

    public void NewPritsel()
    {
        Place(Pritsel);
    }

    public void NewtTorusCoin()
    {
        Place(TorusCoin);
    }

    /// <summary>
    /// A bonus appears at a random place in the play area, the range the one-player pole takes.
    /// </summary>
    void Place(GameObject prefab)
    {
        GameObject bonus = Instantiate(prefab);
        bonus.transform.position = new Vector3(4.83f + Random.Range(-1f, 1f), prefab.transform.position.y, 1 + Random.Range(0, 0.3f));
    }
}
