/*
 * Shows the chosen monster as a child preview and lets touches switch it between flying and
 * walking. CreateMonster, sent by the select controller, swaps the preview. Each touch press
 * toggles flight: flying turns off gravity and eases the object to height 2.3, and walking eases
 * it to 0.95.
 */
using UnityEngine;

public class PlayerSelectMonster : MonoBehaviour
{
    public AudioSource TouchSound;
    public GameObject[] monsters;
    GameObject nowMonster;
    int indexMonster;
    bool isCheckTouch;
    bool isFly;
	void Start () {
	}
    void CreateMonster(int tempIndex)
    {
        if (nowMonster != null)
        {
            // Destroy only removes the old preview at the end of the frame, so unparenting
            // detaches it at once.
            nowMonster.transform.parent = null;
            Destroy(nowMonster);
            
        }

        if (tempIndex != -1)
        {
            nowMonster = (GameObject)Instantiate(monsters[tempIndex], transform.position, transform.rotation);
            nowMonster.transform.parent = gameObject.transform;
            // The new preview takes on the current mode, so switching monsters keeps flight or
            // walking.
            if (isFly)
            {
                nowMonster.SendMessage("SetOnFly");
            }
            else
            {
                nowMonster.SendMessage("SetOnWalk");
            }
        }
    }
	void Update ()
    {
        CheckFly();
    }
    void CheckFly()
    {
        if (nowMonster == null)
        {
            return;
        }
        // isCheckTouch makes the toggle fire once per press: it stays set while any finger is down
        // and clears when all are lifted.
        if (Input.touchCount > 0 && !isCheckTouch)
        {
            TouchSound.Play();
            isCheckTouch = true;
            if (!isFly)
            {
                isFly = true;
                gameObject.GetComponent<Rigidbody>().useGravity = false;
            }
            else
            {
                isFly = false;
                gameObject.GetComponent<Rigidbody>().useGravity = true;
            }
        }
        else if (Input.touchCount == 0 && isCheckTouch)
        {
            isCheckTouch = false;
        }

        if (isFly)
        {
            Vector3 moveFly = transform.position;
            moveFly.y = 2.3f;
            // A Lerp factor of Time.deltaTime*10 closes about a third of the height gap per frame
            // at 30 fps.
            gameObject.transform.position = Vector3.Lerp(transform.position, moveFly, Time.deltaTime * 10f);
            nowMonster.gameObject.SendMessage("SetOnFly");
        }
        else
        {
            Vector3 moveWalk = transform.position;
            moveWalk.y = 0.95f;
            gameObject.transform.position = Vector3.Lerp(transform.position, moveWalk, Time.deltaTime * 10f);
            nowMonster.gameObject.SendMessage("SetOnWalk");            
        }
    }
}
