/*
 * Circles target's position about the vertical axis at speed degrees per second; the sign of
 * direction sets the sense of rotation.
 */
using UnityEngine;

public class OrbitAround : MonoBehaviour {
    public GameObject target;
    public int direction;
    public float speed;
    void Start () {
    }
    void Update () {
        transform.RotateAround(target.transform.position, Vector3.up * direction, speed * Time.deltaTime);
    }
}
