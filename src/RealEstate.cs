/*
 * Shows or hides eight house models according to how far fearLove.flValue sits from zero, in steps
 * of 100. Awake finds the eight house objects by name. Start then gathers every Renderer under
 * each one and looks up the FearLove component on the object named FLValue, and Update checks the
 * value every frame. The further the value moves from zero, the more houses are hidden, starting
 * from house8 and working down, and the sign of the value makes no difference. Awake must run
 * before Start so that the h1 to h8 references exist when their renderers are collected.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class RealEstate : MonoBehaviour
{
    /// <summary>
    /// The object named FLValue, found in Start, which carries the FearLove component whose flValue
    /// drives Update.
    /// </summary>
    public GameObject fLove;
    public FearLove fearLove;
    /// <summary>
    /// One array per house, filled once in Start with every Renderer on that house object and its
    /// children. Update toggles each array as a whole, so renderers added to a house later are
    /// never affected.
    /// </summary>
    public Renderer[] house1;
    public Renderer[] house2;
    public Renderer[] house3;
    public Renderer[] house4;
    public Renderer[] house5;
    public Renderer[] house6;
    public Renderer[] house7;
    public Renderer[] house8;
    /// <summary>
    /// Scene objects house1 to house8, set in Awake and used once in Start to collect renderers.
    /// </summary>
    public GameObject h1;
    public GameObject h2;
    public GameObject h3;
    public GameObject h4;
    public GameObject h5;
    public GameObject h6;
    public GameObject h7;
    public GameObject h8;

    public void Awake()
    {
        // Find matches only active objects with exactly this name, so every house must be active
        // in the scene when Awake runs. A missing house leaves its h field null, and the matching
        // GetComponentsInChildren call in Start then throws.
        h1 = GameObject.Find("house1");
        h2 = GameObject.Find("house2");
        h3 = GameObject.Find("house3");
        h4 = GameObject.Find("house4");
        h5 = GameObject.Find("house5");
        h6 = GameObject.Find("house6");
        h7 = GameObject.Find("house7");
        h8 = GameObject.Find("house8");
    }

    /// <summary>
    /// Runs after this component's Awake, so the h references are ready here; the renderer arrays
    /// are taken once and never refreshed.
    /// </summary>
    public void Start()
    {
        // The FearLove component is fetched by its type name as a string and then cast. Update
        // reads it on every frame, so this lookup must succeed before the first Update.
        fLove = GameObject.Find("FLValue");
        fearLove = (FearLove)fLove.GetComponent("FearLove");
        // GetComponentsInChildren returns the house object's own Renderer as well as those of its
        // descendants. By default it skips inactive children, so a child that is inactive at this
        // moment is never toggled.
        house1 = h1.GetComponentsInChildren<Renderer>();
        house2 = h2.GetComponentsInChildren<Renderer>();
        house3 = h3.GetComponentsInChildren<Renderer>();
        house4 = h4.GetComponentsInChildren<Renderer>();
        house5 = h5.GetComponentsInChildren<Renderer>();
        house6 = h6.GetComponentsInChildren<Renderer>();
        house7 = h7.GetComponentsInChildren<Renderer>();
        house8 = h8.GetComponentsInChildren<Renderer>();
    }

    /// <summary>
    /// Unity calls this once per frame while the component is enabled. flValue is read fresh
    /// through the reference cached in Start, so a change in it shows on the next frame.
    /// </summary>
    public void Update()
    {
        // Exactly one branch runs per frame, chosen by the band that flValue falls in. The limits
        // use <= toward zero and > away from it, so 100 belongs to the first band and 100.5 to the
        // second. For example, -350 fails the first three tests and matches the fourth (< -300 and
        // >= -400). Every branch writes all eight groups, so houses hidden earlier come back as
        // soon as the value moves back toward zero.
        if (fearLove.flValue >= -100 && fearLove.flValue <= 100)
        {
            // When flValue is between -100 and 100 inclusive, all eight houses are shown. Each
            // loop reads the array length once, so an empty renderer array just skips its loop.
            int rendercounter = 0;
            Renderer[] array = house1;

            // The array walked here is the one captured in Start, so the toggle reaches exactly
            // those renderers and no others.
            for (int length = array.Length; rendercounter < length; rendercounter++)
            {
                // Setting enabled only turns drawing on or off. The house objects stay active, so
                // their colliders and any scripts on them keep running while hidden.
                array[rendercounter].enabled = true;
            }

            int rendercounter2 = 0;
            Renderer[] array2 = house2;

            for (int length2 = array2.Length; rendercounter2 < length2; rendercounter2++)
            {
                array2[rendercounter2].enabled = true;
            }

            int rendercounter3 = 0;
            Renderer[] array3 = house3;

            for (int length3 = array3.Length; rendercounter3 < length3; rendercounter3++)
            {
                array3[rendercounter3].enabled = true;
            }

            int rendercounter4 = 0;
            Renderer[] array4 = house4;

            for (int length4 = array4.Length; rendercounter4 < length4; rendercounter4++)
            {
                array4[rendercounter4].enabled = true;
            }

            int rendercounter5 = 0;
            Renderer[] array5 = house5;

            for (int length5 = array5.Length; rendercounter5 < length5; rendercounter5++)
            {
                array5[rendercounter5].enabled = true;
            }

            int rendercounter6 = 0;
            Renderer[] array6 = house6;

            for (int length6 = array6.Length; rendercounter6 < length6; rendercounter6++)
            {
                array6[rendercounter6].enabled = true;
            }

            int rendercounter7 = 0;
            Renderer[] array7 = house7;

            for (int length7 = array7.Length; rendercounter7 < length7; rendercounter7++)
            {
                array7[rendercounter7].enabled = true;
            }

            int rendercounter8 = 0;
            Renderer[] array8 = house8;
            
            // This is the only band in which house8 is shown.
            for (int length8 = array8.Length; rendercounter8 < length8; rendercounter8++)
            {
                array8[rendercounter8].enabled = true;
            }
        }
        else if (fearLove.flValue > 100 && fearLove.flValue <= 200 || fearLove.flValue < -100 && fearLove.flValue >= -200)
        {
            // For flValue above 100 and up to 200, or below -100 and down to -200, houses 1 to 7
            // are shown and house8 is hidden. Values such as 150 and -150 both land here.
            int rendercounter9 = 0;
            Renderer[] array9 = house1;

            for (int length9 = array9.Length; rendercounter9 < length9; rendercounter9++)
            {
                array9[rendercounter9].enabled = true;
            }

            int rendercounter10 = 0;
            Renderer[] array10 = house2;

            for (int length10 = array10.Length; rendercounter10 < length10; rendercounter10++)
            {
                array10[rendercounter10].enabled = true;
            }

            int rendercounter11 = 0;
            Renderer[] array11 = house3;

            for (int length11 = array11.Length; rendercounter11 < length11; rendercounter11++)
            {
                array11[rendercounter11].enabled = true;
            }

            int rendercounter12 = 0;
            Renderer[] array12 = house4;

            for (int length12 = array12.Length; rendercounter12 < length12; rendercounter12++)
            {
                array12[rendercounter12].enabled = true;
            }

            int rendercounter13 = 0;
            Renderer[] array13 = house5;

            for (int length13 = array13.Length; rendercounter13 < length13; rendercounter13++)
            {
                array13[rendercounter13].enabled = true;
            }

            int rendercounter14 = 0;
            Renderer[] array14 = house6;

            for (int length14 = array14.Length; rendercounter14 < length14; rendercounter14++)
            {
                array14[rendercounter14].enabled = true;
            }

            int rendercounter15 = 0;
            Renderer[] array15 = house7;

            for (int length15 = array15.Length; rendercounter15 < length15; rendercounter15++)
            {
                array15[rendercounter15].enabled = true;
            }

            int rendercounter16 = 0;
            Renderer[] array16 = house8;

            for (int length16 = array16.Length; rendercounter16 < length16; rendercounter16++)
            {
                // house8 is the first group to be hidden, and it stays hidden in every band beyond
                // 100.
                array16[rendercounter16].enabled = false;
            }
        }
        else if (fearLove.flValue > 200 && fearLove.flValue <= 300 || fearLove.flValue < -200 && fearLove.flValue >= -300)
        {
            // For magnitudes above 200 and up to 300, houses 1 to 6 are shown and houses 7 and 8
            // are hidden. -300 itself still lands here because the negative limit uses >=.
            int rendercounter17 = 0;
            Renderer[] array17 = house1;

            for (int length17 = array17.Length; rendercounter17 < length17; rendercounter17++)
            {
                array17[rendercounter17].enabled = true;
            }

            int rendercounter18 = 0;
            Renderer[] array18 = house2;

            for (int length18 = array18.Length; rendercounter18 < length18; rendercounter18++)
            {
                array18[rendercounter18].enabled = true;
            }

            int rendercounter19 = 0;
            Renderer[] array19 = house3;

            for (int length19 = array19.Length; rendercounter19 < length19; rendercounter19++)
            {
                array19[rendercounter19].enabled = true;
            }

            int rendercounter20 = 0;
            Renderer[] array20 = house4;

            for (int length20 = array20.Length; rendercounter20 < length20; rendercounter20++)
            {
                array20[rendercounter20].enabled = true;
            }

            int rendercounter21 = 0;
            Renderer[] array21 = house5;

            for (int length21 = array21.Length; rendercounter21 < length21; rendercounter21++)
            {
                array21[rendercounter21].enabled = true;
            }

            int rendercounter22 = 0;
            Renderer[] array22 = house6;

            for (int length22 = array22.Length; rendercounter22 < length22; rendercounter22++)
            {
                array22[rendercounter22].enabled = true;
            }

            int rendercounter23 = 0;
            Renderer[] array23 = house7;

            for (int length23 = array23.Length; rendercounter23 < length23; rendercounter23++)
            {
                // From this band outward, house7 is hidden along with house8.
                array23[rendercounter23].enabled = false;
            }

            int rendercounter24 = 0;
            Renderer[] array24 = house8;

            for (int length24 = array24.Length; rendercounter24 < length24; rendercounter24++)
            {
                array24[rendercounter24].enabled = false;
            }
        }
        else if (fearLove.flValue > 300 && fearLove.flValue <= 400 || fearLove.flValue < -300 && fearLove.flValue >= -400)
        {
            // For magnitudes above 300 and up to 400, houses 1 to 5 are shown and houses 6 to 8
            // are hidden.
            int rendercounter25 = 0;
            Renderer[] array25 = house1;

            for (int length25 = array25.Length; rendercounter25 < length25; rendercounter25++)
            {
                array25[rendercounter25].enabled = true;
            }

            int rendercounter26 = 0;
            Renderer[] array26 = house2;

            for (int length26 = array26.Length; rendercounter26 < length26; rendercounter26++)
            {
                array26[rendercounter26].enabled = true;
            }

            int rendercounter27 = 0;
            Renderer[] array27 = house3;

            for (int length27 = array27.Length; rendercounter27 < length27; rendercounter27++)
            {
                array27[rendercounter27].enabled = true;
            }

            int rendercounter28 = 0;
            Renderer[] array28 = house4;

            for (int length28 = array28.Length; rendercounter28 < length28; rendercounter28++)
            {
                array28[rendercounter28].enabled = true;
            }

            int rendercounter29 = 0;
            Renderer[] array29 = house5;

            for (int length29 = array29.Length; rendercounter29 < length29; rendercounter29++)
            {
                array29[rendercounter29].enabled = true;
            }

            int rendercounter30 = 0;
            Renderer[] array30 = house6;

            for (int length30 = array30.Length; rendercounter30 < length30; rendercounter30++)
            {
                // house6 switches off here, although at exactly 300 the previous branch still
                // showed it.
                array30[rendercounter30].enabled = false;
            }

            int rendercounter31 = 0;
            Renderer[] array31 = house7;

            for (int length31 = array31.Length; rendercounter31 < length31; rendercounter31++)
            {
                array31[rendercounter31].enabled = false;
            }

            int rendercounter32 = 0;
            Renderer[] array32 = house8;

            for (int length32 = array32.Length; rendercounter32 < length32; rendercounter32++)
            {
                array32[rendercounter32].enabled = false;
            }
        }
        else if (fearLove.flValue > 400 && fearLove.flValue <= 500 || fearLove.flValue < -400 && fearLove.flValue >= -500)
        {
            // For magnitudes above 400 and up to 500, houses 1 to 4 are shown and houses 5 to 8
            // are hidden.
            int rendercounter33 = 0;
            Renderer[] array33 = house1;

            for (int length33 = array33.Length; rendercounter33 < length33; rendercounter33++)
            {
                array33[rendercounter33].enabled = true;
            }

            int rendercounter34 = 0;
            Renderer[] array34 = house2;

            for (int length34 = array34.Length; rendercounter34 < length34; rendercounter34++)
            {
                array34[rendercounter34].enabled = true;
            }

            int rendercounter35 = 0;
            Renderer[] array35 = house3;

            for (int length35 = array35.Length; rendercounter35 < length35; rendercounter35++)
            {
                array35[rendercounter35].enabled = true;
            }

            int rendercounter36 = 0;
            Renderer[] array36 = house4;

            for (int length36 = array36.Length; rendercounter36 < length36; rendercounter36++)
            {
                array36[rendercounter36].enabled = true;
            }

            int rendercounter37 = 0;
            Renderer[] array37 = house5;

            for (int length37 = array37.Length; rendercounter37 < length37; rendercounter37++)
            {
                // house5 is hidden from this band outward.
                array37[rendercounter37].enabled = false;
            }

            int rendercounter38 = 0;
            Renderer[] array38 = house6;

            for (int length38 = array38.Length; rendercounter38 < length38; rendercounter38++)
            {
                array38[rendercounter38].enabled = false;
            }

            int rendercounter39 = 0;
            Renderer[] array39 = house7;

            for (int length39 = array39.Length; rendercounter39 < length39; rendercounter39++)
            {
                array39[rendercounter39].enabled = false;
            }

            int rendercounter40 = 0;
            Renderer[] array40 = house8;

            for (int length40 = array40.Length; rendercounter40 < length40; rendercounter40++)
            {
                array40[rendercounter40].enabled = false;
            }
        }
        else if (fearLove.flValue > 500 && fearLove.flValue <= 600 || fearLove.flValue < -500 && fearLove.flValue >= -600)
        {
            // For magnitudes above 500 and up to 600, only houses 1 to 3 stay shown.
            int rendercounter41 = 0;
            Renderer[] array41 = house1;

            for (int length41 = array41.Length; rendercounter41 < length41; rendercounter41++)
            {
                array41[rendercounter41].enabled = true;
            }

            int rendercounter42 = 0;
            Renderer[] array42 = house2;

            for (int length42 = array42.Length; rendercounter42 < length42; rendercounter42++)
            {
                array42[rendercounter42].enabled = true;
            }

            int rendercounter43 = 0;
            Renderer[] array43 = house3;

            for (int length43 = array43.Length; rendercounter43 < length43; rendercounter43++)
            {
                array43[rendercounter43].enabled = true;
            }

            int rendercounter44 = 0;
            Renderer[] array44 = house4;

            for (int length44 = array44.Length; rendercounter44 < length44; rendercounter44++)
            {
                // house4 is the first group hidden in this band.
                array44[rendercounter44].enabled = false;
            }

            int rendercounter45 = 0;
            Renderer[] array45 = house5;

            for (int length45 = array45.Length; rendercounter45 < length45; rendercounter45++)
            {
                array45[rendercounter45].enabled = false;
            }

            int rendercounter46 = 0;
            Renderer[] array46 = house6;

            for (int length46 = array46.Length; rendercounter46 < length46; rendercounter46++)
            {
                array46[rendercounter46].enabled = false;
            }

            int rendercounter47 = 0;
            Renderer[] array47 = house7;

            for (int length47 = array47.Length; rendercounter47 < length47; rendercounter47++)
            {
                array47[rendercounter47].enabled = false;
            }

            int rendercounter48 = 0;
            Renderer[] array48 = house8;

            for (int length48 = array48.Length; rendercounter48 < length48; rendercounter48++)
            {
                array48[rendercounter48].enabled = false;
            }
        }
        else if (fearLove.flValue > 600 && fearLove.flValue <= 700 || fearLove.flValue < -600 && fearLove.flValue >= -700)
        {
            // For magnitudes above 600 and up to 700, only houses 1 and 2 stay shown.
            int rendercounter49 = 0;
            Renderer[] array49 = house1;

            for (int length49 = array49.Length; rendercounter49 < length49; rendercounter49++)
            {
                array49[rendercounter49].enabled = true;
            }

            int rendercounter50 = 0;
            Renderer[] array50 = house2;

            for (int length50 = array50.Length; rendercounter50 < length50; rendercounter50++)
            {
                array50[rendercounter50].enabled = true;
            }

            int rendercounter51 = 0;
            Renderer[] array51 = house3;

            for (int length51 = array51.Length; rendercounter51 < length51; rendercounter51++)
            {
                // house3 is hidden from this band outward.
                array51[rendercounter51].enabled = false;
            }

            int rendercounter52 = 0;
            Renderer[] array52 = house4;

            for (int length52 = array52.Length; rendercounter52 < length52; rendercounter52++)
            {
                array52[rendercounter52].enabled = false;
            }

            int rendercounter53 = 0;
            Renderer[] array53 = house5;

            for (int length53 = array53.Length; rendercounter53 < length53; rendercounter53++)
            {
                array53[rendercounter53].enabled = false;
            }

            int rendercounter54 = 0;
            Renderer[] array54 = house6;

            for (int length54 = array54.Length; rendercounter54 < length54; rendercounter54++)
            {
                array54[rendercounter54].enabled = false;
            }

            int rendercounter55 = 0;
            Renderer[] array55 = house7;

            for (int length55 = array55.Length; rendercounter55 < length55; rendercounter55++)
            {
                array55[rendercounter55].enabled = false;
            }

            int rendercounter56 = 0;
            Renderer[] array56 = house8;

            for (int length56 = array56.Length; rendercounter56 < length56; rendercounter56++)
            {
                array56[rendercounter56].enabled = false;
            }
        }
        else if (fearLove.flValue > 700 && fearLove.flValue <= 800 || fearLove.flValue < -700 && fearLove.flValue >= -800)
        {
            // For magnitudes above 700 and up to 800, only house1 stays shown. No branch covers
            // values past 800, so a value such as 850 or -900 changes nothing, and the houses keep
            // whatever state the last frame that matched a band left them in.
            int rendercounter57 = 0;
            Renderer[] array57 = house1;

            for (int length57 = array57.Length; rendercounter57 < length57; rendercounter57++)
            {
                // Every branch sets house1 to enabled, so this script never hides it.
                array57[rendercounter57].enabled = true;
            }

            int rendercounter58 = 0;
            Renderer[] array58 = house2;

            for (int length58 = array58.Length; rendercounter58 < length58; rendercounter58++)
            {
                // house2 is hidden only in this outermost band.
                array58[rendercounter58].enabled = false;
            }

            int rendercounter59 = 0;
            Renderer[] array59 = house3;

            for (int length59 = array59.Length; rendercounter59 < length59; rendercounter59++)
            {
                array59[rendercounter59].enabled = false;
            }

            int rendercounter60 = 0;
            Renderer[] array60 = house4;

            for (int length60 = array60.Length; rendercounter60 < length60; rendercounter60++)
            {
                array60[rendercounter60].enabled = false;
            }

            int rendercounter61 = 0;
            Renderer[] array61 = house5;

            for (int length61 = array61.Length; rendercounter61 < length61; rendercounter61++)
            {
                array61[rendercounter61].enabled = false;
            }

            int rendercounter62 = 0;
            Renderer[] array62 = house6;

            for (int length62 = array62.Length; rendercounter62 < length62; rendercounter62++)
            {
                array62[rendercounter62].enabled = false;
            }

            int rendercounter63 = 0;
            Renderer[] array63 = house7;

            for (int length63 = array63.Length; rendercounter63 < length63; rendercounter63++)
            {
                array63[rendercounter63].enabled = false;
            }

            int rendercounter64 = 0;
            Renderer[] array64 = house8;

            for (int length64 = array64.Length; rendercounter64 < length64; rendercounter64++)
            {
                array64[rendercounter64].enabled = false;
            }
        }
    }

    public void Main()
    {
    }
}
