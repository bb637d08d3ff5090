/*
 * Lets the player launch a coloured cube. A qualifying click adds a Rigidbody whose mass and
 * aether cost depend on the colour, gives physics bodies to the cubes stacked above it in
 * CreateBricks.globalArray, and sets justMove so that FixedUpdate drives the cube along negative z
 * until its z is no longer above -2. Each click also raises CreateBricks.turnClicks and starts
 * TakeTurns.LookForClicks, which hands the turn over on the fourth click. Update keeps the
 * object's name in step with its colour, and GroundHit uses that name to remove grey cubes.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class SingleCube : MonoBehaviour
{
    public bool justMove;
    public GameObject justObj;
    public CreateBricks createBricks;
    public bool isRed;
    public bool isBlue;
    public bool isCyan;
    public bool isGreen;
    public TakeTurns takeTurns;
    public bool hasCollided;
    public Detector detector;
    public AetherMeter aetherMeter;
    public FearLove fearLove;
    private float velocitySpeed;

    public void Awake()
    {
    }

    public void Start()
    {
        justObj = GameObject.Find("GameObject");
        createBricks = (CreateBricks)justObj.GetComponent("CreateBricks");
        takeTurns = (TakeTurns)justObj.GetComponent("TakeTurns");
        // The speed is drawn once per cube between -4.5 and -3.5, so each cube travels toward
        // negative z at its own rate of 3.5 to 4.5 units per second.
        velocitySpeed = Random.Range(-4.5f, -3.5f);
        detector = (Detector)gameObject.GetComponent("Detector");
        GameObject aetherMeterObject = GameObject.Find("AetherMeter");
        aetherMeter = (AetherMeter)aetherMeterObject.GetComponent("AetherMeter");
        GameObject fLove = GameObject.Find("FLValue");
        fearLove = (FearLove)fLove.GetComponent("FearLove");
    }

    public void FixedUpdate()
    {
        // The velocity is overwritten on every physics step, including its x and y parts. This
        // keeps the cube on a straight line at constant speed instead of letting gravity or
        // collisions change it.
        if (justMove)
        {
            rigidbody.velocity = new Vector3(0, 0, velocitySpeed);
        }
        // Once z is -2 or less the push stops, and from then on the Rigidbody moves only under
        // normal physics.
        if (!(gameObject.transform.position.z > -2))
        {
            justMove = false;
        }
    }

    public void Update()
    {
        // The name is rewritten from the material colour on every frame. Any colour other than the
        // four presets gives GreyCube, which is the name GroundHit checks.
        if (renderer.material.color == Color.red)
        {
            name = "RedCube";
        }
        else if (renderer.material.color == Color.cyan)
        {
            name = "CyanCube";
        }
        else if (renderer.material.color == Color.green)
        {
            name = "GreenCube";
        }
        else if (renderer.material.color == Color.blue)
        {
            name = "BlueCube";
        }
        else
        {
            name = "GreyCube";
        }
    }

    public void OnMouseUpAsButton()
    {
        // Only energy above zero is checked before the cost is taken; NewValue then clamps the
        // balance at 0.
        if (takeTurns.playerTurn && !takeTurns.machineTurn && !detector.hasCollided && aetherMeter.aetherCurrent > 0 && createBricks.okPlay && !takeTurns.defeat)
        {
            // Interpolation smooths the body's drawn position between physics steps.
            gameObject.AddComponent(typeof(Rigidbody));
            gameObject.rigidbody.interpolation = RigidbodyInterpolation.Interpolate;
            // Mass and aether cost by colour: red is 0.5 and costs 2, cyan is 0.9 and costs 3,
            // green is 1.2 and costs 5, blue is 1.4 and costs 2, and any other colour gets a
            // random mass from 0.5 to 1.5 and costs 1. For example, clicking a green cube with 7
            // aether leaves 2. Rigidbodies repeats this mass table, so the two must be changed
            // together.
            if (renderer.material.color == Color.red)
            {
                gameObject.rigidbody.mass = 0.5f;
                aetherMeter.aetherCurrent = aetherMeter.aetherCurrent - 2;
                aetherMeter.NewValue();
            }
            else if (renderer.material.color == Color.cyan)
            {
                gameObject.rigidbody.mass = 0.9f;
                aetherMeter.aetherCurrent = aetherMeter.aetherCurrent - 3;
                aetherMeter.NewValue();
            }
            else if (renderer.material.color == Color.green)
            {
                gameObject.rigidbody.mass = 1.2f;
                aetherMeter.aetherCurrent = aetherMeter.aetherCurrent - 5;
                aetherMeter.NewValue();
            }
            else if (renderer.material.color == Color.blue)
            {
                gameObject.rigidbody.mass = 1.4f;
                aetherMeter.aetherCurrent = aetherMeter.aetherCurrent - 2;
                aetherMeter.NewValue();
            }
            else
            {
                gameObject.rigidbody.mass = Random.Range(0.5f, 1.5f);
                aetherMeter.aetherCurrent = aetherMeter.aetherCurrent - 1;
                aetherMeter.NewValue();
            }
            // The order matters. The cubes above get their bodies before this cube starts moving
            // out from under them, and the click is counted before LookForClicks reads turnClicks.
            Rigidbodies();
            justMove = true;
            createBricks.turnClicks = createBricks.turnClicks + 1;
            // The coroutine is started on the TakeTurns component, so it runs there rather than on
            // this cube.
            takeTurns.StartCoroutine_Auto(takeTurns.LookForClicks());
        }
    }

    /// <summary>
    /// Walks the grid column above this cube, using the cube's x and z truncated to int and y from
    /// one above the cube up to 49, so the grid must be at least 50 cells high. Empty cells are
    /// skipped rather than ending the scan, so cubes above a gap also get bodies. For a cube at (3,
    /// 2, 5), the cells [3, 3..49, 5] are checked.
    /// </summary>
    public void Rigidbodies()
    {
        for (float counter = gameObject.transform.position.y + 1; counter < 50; counter += 1)
        {
            if (createBricks.globalArray[(int)gameObject.transform.position.x, (int)counter, (int)gameObject.transform.position.z] != null)
            {
                // A Rigidbody is added only when one is missing, so a cell that already has one
                // keeps it and only gets its mass and interpolation reset.
                if(createBricks.globalArray[(int)gameObject.transform.position.x,(int)counter,(int)gameObject.transform.position.z].gameObject.GetComponent(typeof(Rigidbody)) == null)
                {
                    createBricks.globalArray[(int)gameObject.transform.position.x, (int)counter, (int)gameObject.transform.position.z].gameObject.AddComponent(typeof(Rigidbody));
                }
                if(createBricks.globalArray[(int)gameObject.transform.position.x, (int)counter, (int)gameObject.transform.position.z].renderer.material.color == Color.red)
                {
                    createBricks.globalArray[(int)gameObject.transform.position.x, (int)counter, (int)gameObject.transform.position.z].gameObject.rigidbody.mass = 0.5f;
                }
                else if (createBricks.globalArray[(int)gameObject.transform.position.x, (int)counter, (int)gameObject.transform.position.z].renderer.material.color == Color.cyan)
                {
                    createBricks.globalArray[(int)gameObject.transform.position.x, (int)counter, (int)gameObject.transform.position.z].gameObject.rigidbody.mass = 0.9f;
                }
                else if (createBricks.globalArray[(int)gameObject.transform.position.x, (int)counter, (int)gameObject.transform.position.z].renderer.material.color == Color.green)
                {
                    createBricks.globalArray[(int)gameObject.transform.position.x, (int)counter, (int)gameObject.transform.position.z].gameObject.rigidbody.mass = 1.2f;
                }
                else if (createBricks.globalArray[(int)gameObject.transform.position.x, (int)counter, (int)gameObject.transform.position.z].renderer.material.color == Color.blue)
                {
                    createBricks.globalArray[(int)gameObject.transform.position.x, (int)counter, (int)gameObject.transform.position.z].gameObject.rigidbody.mass = 1.4f;
                }
                else
                {
                    createBricks.globalArray[(int)gameObject.transform.position.x, (int)counter, (int)gameObject.transform.position.z].gameObject.rigidbody.mass = Random.Range(0.5f, 1.5f);
                }
                createBricks.globalArray[(int)gameObject.transform.position.x, (int)counter, (int)gameObject.transform.position.z].gameObject.rigidbody.interpolation = RigidbodyInterpolation.Interpolate; 
            }
        }
    }

    public void GroundHit()
    {
        // Only cubes that Update has named GreyCube are destroyed; coloured cubes stay in the
        // scene.
        if(gameObject.name == "GreyCube")
        {
            Destroy(gameObject);
        }
    }

    public void Main()
    {
    }
}
