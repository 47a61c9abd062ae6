/*
 * Shows either the select object or the locked object, never both, in response to the SetSelect
 * and SetLocked messages.
 */
using UnityEngine;

public class MonsterJumpSelect_SelectionButton : MonoBehaviour
{
    public GameObject select;
    public GameObject locked;
    void SetSelect()
    {
        select.SetActive(true);
        locked.SetActive(false);
    }
    void SetLocked()
    {
        locked.SetActive(true);
        select.SetActive(false);
    }
}
