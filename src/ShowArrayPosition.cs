/*
 * Caches the CreateBricks and Murderer components from the object named GameObject when it starts.
 * Update and Main are empty, so the cached references and the three position floats are only
 * stored here.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class ShowArrayPosition : MonoBehaviour
{
    public float intendedArrayPositionX;
    public float intendedArrayPositionY;
    public float intendedArrayPositionZ;
    private CreateBricks createBricks;
    private Murderer murderer;
    public bool doneChanging;

    public void Start()
    {
        GameObject gameObj = GameObject.Find("GameObject");
        createBricks = (CreateBricks)gameObj.GetComponent("CreateBricks");
        murderer = (Murderer)gameObj.GetComponent("Murderer");
    }

    public void Update()
    {
    }

    public void Main()
    {
    }
}
