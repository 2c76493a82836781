/*
 * Runs the torus shop carousel. OnStart reads the coin balance from Main and, for up to CountTorus
 * rows of Torus, the price, bought and selected flags, then rewrites each slot's texts, button
 * state and marker. left and right step SchetTorus between 0 and CountTorus - 1 and slide four
 * groups together. A purchase goes through onClickButton, YesNoPanel, Yes and BuyTorus, while
 * choosing a bought torus goes through STorus. Each write redraws the UI by calling OnStart again.
 */
using UnityEngine;
using UnityEngine.UI;
using Mono.Data.Sqlite;

public class SelectTorus : MonoBehaviour {

    public GameObject TorusGroup;
    public GameObject PriceGroup;
    public GameObject SelectedGroup;
    public GameObject SorBGroup;
    public db_controller db;
    public Text[] price;
    public GameObject[] Selected;
    public Button[] SorB;
    public Text TorusCountOnPanel;
    /// <summary>
    /// OnStart starts filling slots at this value, so it must be 0 on entry; the loop resets it
    /// only after CountTorus rows, and STorus also zeroes it first.
    /// </summary>
    int i = 0;
    public int ScreenWhidth;
    public int CountTorus;
    public int SchetTorus;
    private float DistansTwoTorus;
    public GameObject YesNoPanel;
    private int torusCount;

    public void OnStart()
    {
        if (db.con_db == null)
        {
            db.connection();
        }
        try
        {
            db.con_db.Open();
            db.cmd_db = new SqliteCommand("select * from Main", db.con_db);
            db.rdr = db.cmd_db.ExecuteReader();
            while (db.rdr.Read())
            {

                // Column 5 of Main is the coin balance; it goes on the panel text and is copied to
                // that text's parent Text.
                TorusCountOnPanel.text = db.rdr.GetInt32(5).ToString();
                TorusCountOnPanel.transform.parent.transform.GetComponent<Text>().text = TorusCountOnPanel.text;
            }
            db.con_db.Close();

            db.con_db.Open();
            db.cmd_db = new SqliteCommand("select * from Torus", db.con_db);
            db.rdr = db.cmd_db.ExecuteReader();
            while (db.rdr.Read())
            {

                // Column 1 is the price, column 2 the bought flag and column 3 the selected flag,
                // matched to slots by read order.
                price[i].text = db.rdr.GetInt32(1).ToString();
                price[i].transform.parent.transform.GetComponent<Text>().text = price[i].text;
                if (IntToBool(db.rdr.GetInt32(2)))
                {
                    SorB[i].transform.GetComponentInChildren<Text>().text = "Select";
                    // A bought torus shows no price, which is why onClickButton checks the button
                    // label before it parses any price text.
                    price[i].text = string.Empty;
                    price[i].transform.parent.transform.GetComponent<Text>().text = string.Empty;
                    price[i].transform.GetChild(0).gameObject.SetActive(false);
                }
                else
                {
                    SorB[i].transform.GetComponentInChildren<Text>().text = "Buy";
                }
                // The selected slot's button is hidden and disabled and labelled "Selected", so it
                // can't be clicked; the other slots keep an enabled button.
                if (IntToBool(db.rdr.GetInt32(3)))
                {
                    Selected[i].SetActive(true);
                    SorB[i].image.enabled = false;
                    SorB[i].enabled = false;
                    SorB[i].transform.GetComponentInChildren<Text>().text = "Selected";
                    SorB[i].transform.GetComponentInChildren<Text>().color = new Color32(39, 116, 72, 255);
                }
                else
                {
                    Selected[i].SetActive(false);
                    SorB[i].image.enabled = true;
                    SorB[i].enabled = true;
                    SorB[i].transform.GetComponentInChildren<Text>().color = new Color32(255, 216, 0, 255);
                }
                i++;
                // Reading stops after CountTorus rows, so extra table rows never index past the
                // slot arrays.
                if (i == CountTorus)
                {
                    i = 0;
                    break;
                }
            }
            db.con_db.Close();
        }
        catch (System.Exception ex)
        {
            Debug.Log(ex.Message);
        }
    }

    // Use this for initialization
    void Start()
    {
        // CountTorus is set to 10 here, replacing any inspector value, before OnStart uses it as
        // the row limit.
        CountTorus = 10;
        if (Application.platform == RuntimePlatform.Android)
        {
            ScreenWhidth = Screen.currentResolution.width;
        }
        else
        {
            ScreenWhidth = 480;
        }
        OnStart();
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void right()
    {
        if (SchetTorus != CountTorus - 1)
        {
            SchetTorus++;
            // Moving right shifts the 3D group by -2 units and the three UI groups by the same
            // fraction of the screen width, all opposite to the direction of travel.
            moveGropeTorus(-2, -(ScreenWhidth * 0.703125f));
        }
    }

    public void left()
    {

        if (SchetTorus != 0)
        {
            SchetTorus--;
            moveGropeTorus(2, ScreenWhidth * 0.703125f);
        }

    }

    public void moveGropeTorus(float t, float p)
    {
        TorusGroup.transform.Translate(t, 0, 0);
        PriceGroup.transform.Translate(p, 0, 0);
        SelectedGroup.transform.Translate(p, 0, 0);
        SorBGroup.transform.Translate(p, 0, 0);
    }

    public bool IntToBool(int a)
    {
        if (a == 0)
        {
            return false;
        }
        return true;
    }

    public void onClickButton()
    {
        // The label set by OnStart decides the action: "Buy" opens the confirm panel only when the
        // shown balance covers the shown price, and any other label selects the torus.
        if (SorB[SchetTorus].transform.GetComponentInChildren<Text>().text == "Buy")
        {
            // Example: with a balance of 500 and a price of 300 the panel opens; with a balance of
            // 200 nothing happens.
            if (int.Parse(TorusCountOnPanel.text) >= int.Parse(price[SchetTorus].text))
            {
                YesNoPanel.SetActive(true);
            }
        }
        else
        {
            STorus();
        }
    }

    public void BuyTorus()
    {
        if (db.con_db == null)
        {
            db.connection();
        }
        try
        {
            db.con_db.Open();
            db.cmd_db = new SqliteCommand("select * from Main", db.con_db);
            db.rdr = db.cmd_db.ExecuteReader();
            db.rdr.Read();
            // The balance is read again from the database rather than taken from the panel text.
            torusCount = db.rdr.GetInt32(5);
            db.con_db.Close();
            if (torusCount >= int.Parse(price[SchetTorus].text))
            {
                db.con_db.Open();
                db.cmd_db = new SqliteCommand("update Main set 'Torus' = " + (torusCount - int.Parse(price[SchetTorus].text)), db.con_db);
                db.cmd_db.ExecuteNonQuery();
                // Slot index SchetTorus maps to database Id SchetTorus + 1.
                db.cmd_db = new SqliteCommand("update Torus set 'Buy' = 1 where Id = " + (SchetTorus + 1), db.con_db);
                db.cmd_db.ExecuteNonQuery();
                db.con_db.Close();
                OnStart();
            }
        }
        catch (System.Exception ex)
        {
            Debug.Log(ex.Message);
            db.con_db.Close();
        }
    }

    public void STorus()
    {
        i = 0;
        if (db.con_db == null)
        {
            db.connection();
        }
        try
        {
            db.con_db.Open();
            // All Selected flags are cleared before one is set, so a single row ends up selected,
            // and Main's TorusSelected records the same Id.
            db.cmd_db = new SqliteCommand("update Torus set 'Selected' = 0", db.con_db);
            db.cmd_db.ExecuteNonQuery();
            db.con_db.Close();

            db.con_db.Open();
            db.cmd_db = new SqliteCommand("update Torus set 'Selected' = 1 where Id = " + (SchetTorus + 1), db.con_db);
            db.cmd_db.ExecuteNonQuery();
            db.con_db.Close();

            db.con_db.Open();
            db.cmd_db = new SqliteCommand("update Main set 'TorusSelected' =" + (SchetTorus + 1), db.con_db);
            db.cmd_db.ExecuteNonQuery();
            db.con_db.Close();
        }
        catch (System.Exception ex)
        {
            Debug.Log(ex.Message);
        }
        // OnStart runs even after a failed update and redraws from whatever the database holds.
        OnStart();
    }

    public void Yes()
    {
        YesNoPanel.SetActive(false);
        BuyTorus();
    }

    public void No()
    {
        YesNoPanel.SetActive(false);
    }
}
