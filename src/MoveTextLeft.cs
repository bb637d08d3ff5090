/*
 * Slides this object 100 units left, then reveals the meter objects and lets play begin. Awake
 * hides AetherMeter, FearLove and FLValue. After 4.5 s of real time, Update eases the object left.
 * At x -98 or below, it shows them again, sets createBricks.okPlay and destroys itself.
 */
using UnityEngine;
[System.Serializable]
public class MoveTextLeft : MonoBehaviour
{
    public float smooth = 2.0f;
    private float pos;
    private GameObject aetherMeter;
    private GameObject fearLove;
    private GameObject flValue;
    private CreateBricks createBricks;
    public MoveTextLeft ()
    {
        smooth = 2.0F;
    }
    public virtual void  Awake ()
    {
        aetherMeter = GameObject.Find("AetherMeter");
        fearLove = GameObject.Find("FearLove");
        flValue = GameObject.Find("FLValue");
        aetherMeter.renderer.enabled = false;
        fearLove.renderer.enabled = false;
        flValue.renderer.enabled = false;
        GameObject gameObj = GameObject.Find("GameObject");
        createBricks = (CreateBricks) gameObj.GetComponent("CreateBricks");
    }
    public virtual void  Start ()
    {
        pos = transform.position.x - 100;
    }
    public virtual void  Update ()
    {
        if (Time.realtimeSinceStartup >= 4.5F)
        {
            // Lerp by Time.deltaTime closes that fraction of the remaining gap each frame, so the
            // target is approached but never reached. Starting from x 0, the -98 test below ends
            // the move two units short.
            transform.position = Vector3.Lerp(transform.position, new Vector3(pos, transform.position.y, transform.position.z), Time.deltaTime);
        }
        if (transform.position.x > - 98)
        {
        }
        else
        {
            aetherMeter.renderer.enabled = true;
            fearLove.renderer.enabled = true;
            flValue.renderer.enabled = true;
            createBricks.okPlay = true;
            Destroy(gameObject);
        }
    }
}
