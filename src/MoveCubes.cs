/*
 * Lowers one cube through the shared createBricks.globalArray grid, one layer slot at a time,
 * during the machine's turn. Start finds TakeTurns, CreateBricks and Murderer on the scene object
 * named "GameObject". Update acts only while it is the machine's turn, murderer.allMurdered is set
 * and the floor slot (layer 0) under the cube is empty. The cube then slides down from whichever
 * of slots 1 to 4 holds it, snaps to the next whole z and writes itself into the lower slot. On
 * reaching z 0 it gains SingleCube and Detector components and disables this script.
 */
using UnityEngine;
[System.Serializable]
public class MoveCubes : MonoBehaviour
{
    public bool applyMovement;
    public bool doneMoving;
    public Murderer murderer;
    public bool nowKiss;
    public bool okNow;
    public float smooth = 5.0f;
    public CreateBricks createBricks;
    private float velocitySpeed;
    public TakeTurns takeTurns;
    public MoveCubes ()
    {
        smooth = 5.0F;
    }
    public virtual void  Start ()
    {
        velocitySpeed = Random.Range(- 4.5F, - 3.5F);
        GameObject gameObj = GameObject.Find("GameObject");
        // GetComponent by name returns null when the component is absent, and Update dereferences
        // all three without checks.
        takeTurns = (TakeTurns) gameObj.GetComponent("TakeTurns");
        createBricks = (CreateBricks) gameObj.GetComponent("CreateBricks");
        murderer = (Murderer) gameObj.GetComponent("Murderer");
    }
    public virtual void  Update ()
    {
        if (takeTurns.machineTurn && !takeTurns.playerTurn)
        {
            // A cube already at z 0 is on the floor and has nothing to do.
            if (transform.position.z != 0)
            {
                // Grid indices come from truncating world x and y. Once slot 0 of a column is
                // filled, every cube in that column stops descending.
                if (createBricks.globalArray[(int)transform.position.x, (int)transform.position.y, 0] == null && murderer.allMurdered)
                {
                    // Slot 1 is tested first. A cube that has just dropped from slot 2 is
                    // registered in both slots, so on the next frame it matches here and keeps
                    // falling to the floor.
                    if (transform == createBricks.globalArray[(int)transform.position.x, (int)transform.position.y, 1])
                    {
                        // At 3 units per second and 60 frames per second, each step is 0.05.
                        gameObject.transform.Translate(0, 0, - 3 * Time.deltaTime);
                        // The 0.01 margin catches the step that passes the target. For example,
                        // 0.04 minus 0.05 gives -0.01, which fails this test and is snapped to
                        // exactly 0.
                        if (transform.position.z > 0.01F)
                        {
                        }
                        else
                        {
                            Vector3 pos = transform.position;
                            pos.z = 0;
                            transform.position = pos;
                            gameObject.AddComponent("SingleCube");
                            gameObject.AddComponent("Detector");
                            createBricks.globalArray[(int)transform.position.x, (int)transform.position.y, 0] = transform;
                            ((MoveCubes) GetComponent(typeof(MoveCubes))).enabled = false;
                        }
                    }
                    else
                    {
                        if (transform == createBricks.globalArray[(int)transform.position.x, (int)transform.position.y, 2])
                        {
                            gameObject.transform.Translate(0, 0, - 3 * Time.deltaTime);
                            if (transform.position.z > 1.01F)
                            {
                            }
                            else
                            {
                                Vector3 pos = transform.position;
                                pos.z = 1;
                                transform.position = pos;
                                createBricks.globalArray[(int)transform.position.x, (int)transform.position.y, 1] = transform;
                            }
                        }
                        else
                        {
                            if (transform == createBricks.globalArray[(int)transform.position.x, (int)transform.position.y, 3])
                            {
                                gameObject.transform.Translate(0, 0, - 3 * Time.deltaTime);
                                if (transform.position.z > 2.01F)
                                {
                                }
                                else
                                {
                                    Vector3 pos = transform.position;
                                    pos.z = 2;
                                    transform.position = pos;
                                    createBricks.globalArray[(int)transform.position.x, (int)transform.position.y, 2] = transform;
                                }
                            }
                            else
                            {
                                if (transform == createBricks.globalArray[(int)transform.position.x, (int)transform.position.y, 4])
                                {
                                    gameObject.transform.Translate(0, 0, - 3 * Time.deltaTime);
                                    if (transform.position.z > 3.01F)
                                    {
                                    }
                                    else
                                    {
                                        Vector3 pos = transform.position;
                                        pos.z = 3;
                                        transform.position = pos;
                                        createBricks.globalArray[(int)transform.position.x, (int)transform.position.y, 3] = transform;
                                    }
                                }
                                else
                                {
                                    // Reached when none of slots 1 to 4 in this column holds the
                                    // cube.
                                    Debug.LogError("Something went wrong in MoveCubes.js");
                                    print(createBricks.globalArray[(int)transform.position.x, (int)transform.position.y, (int)transform.position.z]);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
