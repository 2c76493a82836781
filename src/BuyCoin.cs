using UnityEngine;

/// <summary>
/// The shop's open tab, as Visiblebuy records it: 1 sky, 2 coins, 3 pritsel.
/// </summary>
public class BuyCoin : MonoBehaviour
{
    public int SelectedMenu;
}
