/*
 * Drops groups of cubes one layer by parenting them under a temporary MovingPapa transform and
 * lowering it. JustACoroutine waits 7 seconds in the machine's turn, removes floor cubes that have
 * a Rigidbody, then runs Movement. Movement gathers cubes above emptied floor cells under
 * MovingPapa and sets allowPapa. Execute then lowers MovingPapa from z 1 to 0, and OnceMore
 * re-registers each child in globalArray at its new layer. Setting papaReporting then lets Gtfo
 * release the children, destroy MovingPapa and start takeTurns.ReturnTurns.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class Murderer : MonoBehaviour
{
    public CreateBricks createBricks;
    public bool allMurdered;
    public TakeTurns takeTurns;
    public bool movingOn;
    public Transform MovingPapa;
    public bool allowPapa;
    public bool papaReporting;
    public Transform[] anArray;
    public virtual void  Start ()
    {
        GameObject gameObj = GameObject.Find("GameObject");
        createBricks = (CreateBricks) gameObj.GetComponent("CreateBricks");
        takeTurns = (TakeTurns) gameObj.GetComponent("TakeTurns");
    }
    public virtual void  Update ()
    {
        Execute();
        // A new Gtfo coroutine starts every frame and ends at once unless papaReporting is set.
        StartCoroutine(Gtfo());
        // Unity's == treats a destroyed object as null, so a fresh MovingPapa at z 1 replaces one
        // that Gtfo destroyed.
        if (MovingPapa == null)
        {
            MovingPapa = (new GameObject("MovingPapa")).transform;
            MovingPapa.transform.position = new Vector3(0, 0, 1);
        }
    }
    public virtual IEnumerator  JustACoroutine ()
    {
        if (takeTurns.machineTurn && !takeTurns.playerTurn)
        {
            if (takeTurns.machineTurn)
            {
                // The turn flags are not checked again after this wait.
                yield return new WaitForSeconds(7);
                for (int y = 0; y < 50; y ++)
                {
                    for (int x = 0; x < 50; x ++)
                    {
                        // Clearing these slots makes the columns above them count as empty in
                        // Movement.
                        if (createBricks.globalArray[x,y,0] != null && createBricks.globalArray[x,y,0].gameObject.GetComponent(typeof(Rigidbody)) != null)
                        {
                            Destroy(createBricks.globalArray[x,y,0].gameObject);
                            createBricks.globalArray[x,y,0] = null;
                        }
                    }
                }
                // Movement has no yield before its end, so the whole gather completes in one
                // frame.
                yield return StartCoroutine(Movement());
            }
        }
        yield return null;
    }
    public virtual IEnumerator  Movement ()
    {
        bool tf = false;
        if (!tf)
        {
            for (int y = 0; y < 50; y ++)
            {
                for (int x = 0; x < 50; x ++)
                {
                    // Layer 0 is skipped because only cubes above the floor can fall.
                    for (int z = 1; z < 10; z ++)
                    {
                        if (createBricks.globalArray[x,y,z] != null)
                        {
                            if (createBricks.globalArray[x,y,z].position.z != 0 && takeTurns.machineTurn && !takeTurns.playerTurn)
                            {
                                // The floor test uses the cube's truncated world x,y, not the
                                // loop's x,y.
                                if (createBricks.globalArray[(int)createBricks.globalArray[x,y,z].position.x, (int)createBricks.globalArray[x,y,z].position.y, 0] == null)
                                {
                                    createBricks.globalArray[x,y,z].parent = MovingPapa;
                                    // If the parent still reads as something other than
                                    // MovingPapa, the whole grid is scanned again with the same
                                    // tests.
                                    if (createBricks.globalArray[x,y,z].parent != MovingPapa)
                                    {
                                        for (int kY = 0; kY < 50; kY ++)
                                        {
                                            for (int kX = 0; kX < 50; kX ++)
                                            {
                                                for (int kZ = 1; kZ < 10; kZ ++)
                                                {
                                                    if (createBricks.globalArray[kX,kY,kZ] != null)
                                                    {
                                                        if (createBricks.globalArray[kX,kY,kZ].position.z != 0 && takeTurns.machineTurn && !takeTurns.playerTurn)
                                                        {
                                                            if (createBricks.globalArray[(int)createBricks.globalArray[kX,kY,kZ].position.x, (int)createBricks.globalArray[kX,kY,kZ].position.y, 0] == null)
                                                            {
                                                                createBricks.globalArray[kX,kY,kZ].parent = MovingPapa;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The result includes MovingPapa's own transform, which OnceMore skips by name.
            anArray = MovingPapa.gameObject.GetComponentsInChildren<Transform>();
            tf = true;
        }
        if (tf)
        {
            allowPapa = true;
        }
        yield break;
    }
    public virtual void  OnceMore ()
    {
        foreach(Transform t in anArray)
        {
            if (t != null && t.gameObject.name != "MovingPapa")
            {
                // Layers are matched by exact float equality. Because MovingPapa is snapped to
                // exactly 0 from z 1, a cube that was at z 2 ends at exactly 1.
                if (t.position.z == 0)
                {
                    t.gameObject.AddComponent("SingleCube");
                    t.gameObject.AddComponent("Detector");
                    createBricks.globalArray[(int)t.position.x, (int)t.position.y, 0] = t;
                    // Slot 4 of a landed column is cleared, and a fresh cube is spawned there
                    // unless the test below matches.
                    createBricks.globalArray[(int)t.position.x, (int)t.position.y, 4] = null;
                    // && binds tighter than ||, so this has three ranges: x 1 to 3 or 11 to 13
                    // with y above highPoint1, or x 4 to 10 with y above highPoint2. For example,
                    // x 5 with y above highPoint2 gets no new cube.
                    if (t.position.x > 0 && t.position.x < 4 && t.position.y > createBricks.highPoint1 || t.position.x > 3 && t.position.x < 11 && t.position.y > createBricks.highPoint2 || t.position.x > 10 && t.position.x < 14 && t.position.y > createBricks.highPoint1)
                    {
                    }
                    else
                    {
                        CreateCube(t.transform.position);
                    }
                }
                else
                {
                    if (t.position.z == 1)
                    {
                        createBricks.globalArray[(int)t.position.x, (int)t.position.y, 1] = t;
                    }
                    else
                    {
                        if (t.position.z == 2)
                        {
                            createBricks.globalArray[(int)t.position.x, (int)t.position.y, 2] = t;
                        }
                        else
                        {
                            if (t.position.z == 3)
                            {
                                createBricks.globalArray[(int)t.position.x, (int)t.position.y, 3] = t;
                            }
                            else
                            {
                                if (t.position.z == 4)
                                {
                                    createBricks.globalArray[(int)t.position.x, (int)t.position.y, 4] = t;
                                    print("sure about that?");
                                }
                                else
                                {
                                    print("probably no");
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    public virtual IEnumerator  Gtfo ()
    {
        if (papaReporting)
        {
            // Children are detached first so destroying MovingPapa does not take the cubes with
            // it.
            MovingPapa.DetachChildren();
            Destroy(MovingPapa.gameObject);
            yield return takeTurns.StartCoroutine(takeTurns.ReturnTurns());
        }
    }
    public virtual void  Execute ()
    {
        if (allowPapa)
        {
            // MovingPapa starts at z 1, so every child drops exactly one unit.
            MovingPapa.gameObject.transform.Translate(0, 0, - 3 * Time.deltaTime);
            if (MovingPapa.gameObject.transform.position.z > 0.01F)
            {
            }
            else
            {
                Vector3 pos = MovingPapa.gameObject.transform.position;
                pos.z = 0;
                MovingPapa.gameObject.transform.position = pos;
                OnceMore();
                papaReporting = true;
                // The Gtfo started later in this same Update sees papaReporting and releases the
                // cubes.
                allowPapa = false;
            }
        }
    }
    public virtual void  CreateCube (Vector3 cubePosition)
    {
        GameObject cube = GameObject.CreatePrimitive(PrimitiveType.Cube);
        // Equal channels give a grey. For example, col 204 gives 0.8 on each channel.
        float col = Random.Range(150F, 225F);
        cube.renderer.material.color = new Color(col / 255, col / 255, col / 255);
        createBricks.RuntimeRandom(cube);
        // New cubes enter at the top layer, 4, of the same column.
        cube.transform.position = new Vector3(cubePosition.x, cubePosition.y, 4);
        createBricks.globalArray[(int)cubePosition.x, (int)cubePosition.y, 4] = cube.transform;
    }
}
