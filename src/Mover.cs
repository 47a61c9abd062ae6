/*
 * Slides the object along its own left axis at speed units per second, only while isActive;
 * SetActive and StopActive toggle it.
 */
using UnityEngine;

public class Mover : MonoBehaviour
{
    public float speed;
    public bool isActive;
    void Start()
    {

    }
    void Update()
    {
        if (!isActive)
        {
            return;
        }
        transform.Translate(Vector3.left * Time.deltaTime * speed);
    }
    void SetActive()
    {
        isActive = true;
    }
    void StopActive()
    {
        isActive = false;
    }
}
