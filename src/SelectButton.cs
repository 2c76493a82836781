/*
 * Provides two button handlers, Select and SelectBlack, both with empty bodies.
 */
using UnityEngine;

public class SelectButton : MonoBehaviour
{
    public void Select()
    {
    }

    public void SelectBlack()
    {

    }
}
