/*
 * Holds the turn state shared with the cubes: playerTurn, machineTurn and defeat. Cube clicks
 * start LookForClicks, which on the fourth click passes the turn to Murderer and waits on its
 * coroutine. ReturnTurns gives the turn back, clears two Murderer flags and, when
 * FallenVoxels.detectShit is set, pays an aether bonus through CheckFL. Update sets defeat
 * whenever the player holds the turn with no aether left.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

[System.Serializable]
public class TakeTurns : MonoBehaviour
{
    public bool playerTurn = true;
    public bool machineTurn = false;
    public CreateBricks createBricks;
    public bool slotSignal;
    public Murderer murderer;
    public FearLove fearLove;
    public AetherMeter aetherMeter;
    public FallenVoxels fallenVoxels;
    public bool defeat;
    public GameObject fL;
    public GameObject fO;

    public void Awake()
    {
        GameObject gameObj = GameObject.Find("GameObject");
        createBricks = (CreateBricks)gameObj.GetComponent("CreateBricks");
        murderer = (Murderer)gameObj.GetComponent("Murderer");
        fL = GameObject.Find("FLValue");
        fearLove = (FearLove)fL.GetComponent("FearLove");
        fO = GameObject.Find("FearLove");
        GameObject aetherMeterObject = GameObject.Find("AetherMeter");
        aetherMeter = (AetherMeter)aetherMeterObject.GetComponent("AetherMeter");
        GameObject ground = GameObject.Find("Ground");
        fallenVoxels = (FallenVoxels)ground.GetComponent("FallenVoxels");
    }

    public void FixedUpdate()
    {

    }

    public void Update()
    {
        if (playerTurn == true && machineTurn == false && aetherMeter.aetherCurrent <= 0)
        {
            defeat = true;
            aetherMeter.renderer.enabled = false;
            fO.renderer.enabled = false;
            fL.renderer.enabled = false;
        }
    }

    public IEnumerator LookForClicks()
    {
        // Only a count of exactly four ends the turn, and the playerTurn check stops a second
        // handover while the machine already holds it.
        if (createBricks.turnClicks == 4)
        {
            if (!playerTurn)
            {
                yield break;
            }
            playerTurn = false;
            machineTurn = true;
            createBricks.turnClicks = 0;
            yield return murderer.StartCoroutine_Auto(murderer.JustACoroutine());
        }
    }

    /// <summary>
    /// This method contains no yield, so its whole body runs as soon as it is called and it returns
    /// an empty enumerator.
    /// </summary>
    public IEnumerator ReturnTurns()
    {
        playerTurn = true;
        machineTurn = false;
        murderer.allMurdered = false;
        murderer.papaReporting = false;
        if (fallenVoxels.detectShit)
        {
            CheckFL();
            fallenVoxels.detectShit = false;
        }
        return UnityRuntimeServices.EmptyEnumerator;
    }

    public void CheckFL()
    {
        // The three ranges nest, so the bonuses add up. A magnitude of up to 5 gives 15, up to 100
        // gives 10, up to 200 gives 5, and beyond 200 gives nothing; for example, 50 gives 10.
        if(fearLove.flValue >= -200 && fearLove.flValue <= 200)
        {
            aetherMeter.aetherCurrent = aetherMeter.aetherCurrent + 5;
            aetherMeter.NewValue();
        }
        if(fearLove.flValue >= -100 && fearLove.flValue <= 100)
        {
            aetherMeter.aetherCurrent = aetherMeter.aetherCurrent + 5;
            aetherMeter.NewValue();
        }
        if (fearLove.flValue >= -5 && fearLove.flValue <= 5)
        {
            aetherMeter.aetherCurrent = aetherMeter.aetherCurrent + 5;
            aetherMeter.NewValue();
        }
    }

    public void Main()
    {
    }
}
