/*
 * An object tagged Block that enters this trigger becomes non-kinematic, so physics moves it, and
 * is destroyed two seconds later.
 */
using UnityEngine;

public class Remover : MonoBehaviour
{
    void OnTriggerEnter(Collider col)
    {
        if(col.tag== "Block")
        {
            GameObject block = col.gameObject;
            block.GetComponent<Rigidbody>().isKinematic = false;
            Destroy(block,2f);
        }
    }
}
