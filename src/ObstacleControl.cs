/*
 * While any touch is held, eases the object's local position toward targetChange. Once all touches
 * lift, it eases back to the position recorded in Start.
 */
using UnityEngine;

public class ObstacleControl : MonoBehaviour
{
    public Vector3 targetChange;
    Vector3 firstPos;
    public float speed;
    bool isChage;
    bool isTouch;
	void Start ()
    {
        firstPos = transform.localPosition;
	}
	
	void Update ()
    {
        if(Input.touchCount >0 && !isChage)
        {
            isChage = true;
        }
        if (Input.touchCount == 0 && isChage)
        {
            isChage = false;
        }

        if (isChage)
        {
            OnChange();
        }
        else
        {
            OnNormal();
        }
	}
    void OnChange()
    {
        // A Lerp factor of Time.deltaTime*speed covers a fraction of the remaining gap each frame.
        // For example, speed 5 at 30 fps covers about a sixth, so motion slows near the target.
        gameObject.transform.localPosition = Vector3.Lerp(gameObject.transform.localPosition,targetChange,Time.deltaTime*speed);
    }
    void OnNormal()
    {
        gameObject.transform.localPosition = Vector3.Lerp(gameObject.transform.localPosition, firstPos, Time.deltaTime * speed);
    }
}
