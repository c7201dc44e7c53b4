/*
 * Spawns obstacles, cave pieces, water sections with bridges, and coins ahead of the object it is
 * attached to as its z grows, and counts a distance score. Each frame, Update snaps the object's x
 * to one of three lanes and truncates its z to detect when a new spacing window begins. One latch
 * per spawner keeps each window to a single spawn. Static flags such as water, caverun,
 * arrowrunning and tentrunning choose which template set is used, and this class sets water and
 * caveon itself. Start must run before Update, since it sets the spacings and writes the score
 * labels.
 */
using UnityEngine;

[System.Serializable]
public class UpdaterScript : MonoBehaviour
{
    
    public bool first;
    /// <summary>
    /// Spacing in whole z units between side-lane spawn windows, and also how far ahead of the
    /// object those pieces appear; Start sets 40.
    /// </summary>
    public int gap;
    public int previous;
    public int current;
    /// <summary>
    /// Last roll from Random.Range(0, 100), so 0 to 99.
    /// </summary>
    public int rand;
    /// <summary>
    /// Index of the picked piece. The side roll writes 0 to 5 and the middle roll 0 to 8, and both
    /// share this field, so each roll overwrites the other's value.
    /// </summary>
    public int item;
    public int groundheight;
    
    [System.NonSerialized]
    public static int carSpeed;
    /// <summary>
    /// Spacing in whole z units between middle-lane windows; Start sets 30. Middle obstacles appear
    /// cargap * carmul ahead and coins appear cargap ahead.
    /// </summary>
    public int cargap;
    public int carrand;
    public int previouscar;
    public int currentcar;
    

    //score vals
    public int scoregap;
    /// <summary>
    /// Index of the last scoregap span that was counted; score rises only when the current index
    /// differs from it.
    /// </summary>
    public int previousscore;
    public int currentscore;
    /// <summary>
    /// One total shared across instances; Update adds 8 for each counted span.
    /// </summary>
    [System.NonSerialized]
    public static int score;
    public int planegap;
    public int previousplane;
    public int currentplane;
    public int previouswhale;
    public int currentwhale;
    [System.NonSerialized]
    public static int coincount;
    
      //ground
    [System.NonSerialized]
    public static float x;

	
             
    //score
    public GUIText guiscore;
    /// <summary>
    /// Both this label and guiscore must be assigned in the inspector, since Start writes their
    /// text.
    /// </summary>
    public GUIText coinscore;
    
    //water
    [System.NonSerialized]
    public static bool water;
    /// <summary>
    /// While caverun is true, both spawners use the c1 and c2 cave pieces instead of the default
    /// sets.
    /// </summary>
    [System.NonSerialized]
    public static bool caverun;
    [System.NonSerialized]
    public static bool lakerun;
    /// <summary>
    /// lakeon, arrowon and tenton stop the middle roll from picking water (0) or cave (8); arrowon
    /// also blocks coins.
    /// </summary>
    [System.NonSerialized]
    public static bool lakeon;
    [System.NonSerialized]
    public static bool arrowrun;
    /// <summary>
    /// Reached only when caverun is false and some flag in the default-set test is true; each spawn
    /// is then an o13 raised to y 0.2.
    /// </summary>
    [System.NonSerialized]
    public static bool arrowrunning;
    [System.NonSerialized]
    public static bool arrowon;
    [System.NonSerialized]
    public static bool tentrun;
    [System.NonSerialized]
    public static bool tentrunning;
    [System.NonSerialized]
    public static bool tenton;
   


  //objects
  public float planeheight;
  
  /// <summary>
  /// Templates for spawned pieces; the lane and item traced in Update decide which one is used.
  /// </summary>
  public Transform o1;
  public Transform o2;
  public Transform o3;
  public Transform o4;
  public Transform o5;
  public Transform o6;
  public Transform o7;
  public Transform o8;
  public Transform o9;
  public Transform o10;
  public Transform o11;
  public Transform o12;
  public Transform o13;
  public Transform o14;
  public Transform o15;
  public Transform o16;
  public Transform o17;
  //Cave
  public Transform c1;
  public Transform c2;
 
 
    
    //water
    public Transform oWater;
    public Transform oWhale;
    public Transform bridge;
    public float whaleheight;
    /// <summary>
    /// Placed when the middle roll picks item 8, which also sets caveon.
    /// </summary>
    public Transform cave;
    [System.NonSerialized]
    public static bool caveon;
    public Transform builtCoin0;
    /// <summary>
    /// Object's lane x snapped to -2, 0 or 2; side pieces spawn at this x.
    /// </summary>
    public float xpos;
    public float coinpos;
    /// <summary>
    /// Lane index 0, 1 or 2 for left, middle and right, matching xpos; the middle lane gets no
    /// default or cave side spawn.
    /// </summary>
    public int xposcount;
	public int carmul;
	public int whalemul;
	public int intpos;
	public int whalegap;
	[System.NonSerialized]
	public static bool swimming;
	public float whalepos;
	public float bridgex;
	/// <summary>
	/// Loop counter and lane step used by bridges, kept as fields rather than locals.
	/// </summary>
	public int i;
	public int offset;
	/// <summary>
	/// Latch that lets the side spawner fire once per gap window; it is set on spawn and cleared
	/// once intpos % gap exceeds 6.
	/// </summary>
	public bool osidefirst;
	/// <summary>
	/// Same kind of latch for the middle spawner; it is cleared once intpos % cargap exceeds 10.
	/// </summary>
	public bool omiddlefirst;

    public virtual void Main()
    {
        planeheight = 0f;
    }

    /// <summary>
    /// Sets the spacings Update relies on: side pieces every 40 units placed 40 ahead, middle
    /// pieces every 30 units placed 30 * 3 = 90 ahead, and score every 2 units.
    /// </summary>
    public virtual void Start()
    {
        first = false;
        gap = 40;
        planegap = 490;
        cargap = 30;
        scoregap = 2;
        previous = 0;
        previouswhale = 0;
        guiscore.text = "0";
        coinscore.text = "0";
        xpos = 0;
        xposcount = 0;
        coinpos = 0;
        carmul = 3;
        whalegap = 30;
        // Of the static flags, only swimming, caverun and caveon are cleared here; water and the
        // lake, arrow and tent flags keep their current values.
        swimming = false;
        whalepos = 0;
        whalemul = 1;
        whaleheight = -0.5f;
        i = 0;
        offset = 0;
        caverun = false;
        caveon = false;
    }


   

    /// <summary>
    /// Lays nine bridge copies 11 units apart along z, starting at bridgez, at y 0.5, moving at
    /// most one lane per step at random. bridgex is a lane step of -1, 0 or 1 and is doubled for x,
    /// so bridges sit at x -2, 0 or 2 like the lanes. The first always sits at x 0, and the last is
    /// 88 units past bridgez.
    /// </summary>
    public virtual void bridges(float bridgez)
    {
        bridgex = 0;
        for (i = 0; i < 9; i += 1) {
            Transform spawned = Object.Instantiate(bridge, new Vector3(bridgex*2, 0.5f, bridgez), Quaternion.Euler (0, 0, 0)) as Transform; spawned.active = true;
            bridgez += 11;
            // Random.Range with int arguments excludes the maximum, so offset is -1, 0 or 1.
            offset = Random.Range(-1, 2);
            bridgex += offset;
            // Wraps the step back into -1..1. From 1, a +1 gives 2 and becomes 0; from -1, a -1
            // gives -2 and becomes 0, so the path never leaves the three lanes.
            if (bridgex < -1)
            {
                bridgex += 2;
            }
            else if (bridgex > 1)
            {
                bridgex -= 2;
            }
        }
    }

    // Update is called once per frame
    public virtual void Update()
    {
        // Past 1.5 is the right lane (x 2, index 2), below -1.5 the left (x -2, index 0),
        // otherwise the middle. For example, x 1.6 gives xpos 2 and xposcount 2.
        if(transform.position.x > 1.5f){
            xpos = 2;
            xposcount = 2;
        }else if(transform.position.x < -1.5f){
            xpos = -2;
            xposcount = 0;
        }else{
            xpos = 0;
            xposcount = 1;
        }
        // Truncated z drives both spawn windows; the cast truncates toward zero, so z 79.9 gives
        // 79.
        intpos = (int) transform.position.z;
        // whalegap drops from 30 to 20 once z passes 500; nothing in Update raises it again.
        if(intpos>500){
            whalegap = 20;
        }
        // At exactly 6 into the window, neither this reset nor the spawn test below fires.
        if(intpos % gap > 6){
            osidefirst = false;
        }
        // Fires once per window when z is 0 to 5 units past a multiple of gap, except at z 0. With
        // gap 40, reaching z 80 spawns a piece at about z 120; frames at 81 to 85 are blocked by
        // the latch, and 87 clears it. A frame must land in that span, or the window passes with
        // no spawn.
        if(((intpos % gap >= 0) && (intpos % gap <= 5)) && ((intpos != 0) && !osidefirst)){
            osidefirst = true;
            // Side odds from rand 0-99: item 0 for 0-9 (10%), 1 for 10-35 (26%), 2 for 36-45
            // (10%), 3 for 46-65 (20%), 4 for 66-75 (10%), and 5 for 76-99 (24%).
            rand = Random.Range(0, 100);
            if (rand < 10) {
                item = 0;
            }else if (rand <= 35) {
                item = 1;
            }else if (rand <= 45) {
                item = 2;
            }else if (rand <= 65) {
                item = 3;
            }else if (rand <= 75) {
                item = 4;
            }else{
                item = 5;
            }
	        // Default sets are used only when every listed flag is false; otherwise the else-if
	        // chain picks cave, arrow or tent pieces. If none of caverun, arrowrunning or
	        // tentrunning holds, nothing spawns.
	        if ((!water && !caverun && !caveon && !lakerun && !arrowrun) && !tentrun){
                // Left and right lanes share o1, o4, o5 and o6 but differ on item 1 (o2 left, o3
                // right) and item 5 (o7 left, o8 right).
                switch (xposcount) {
                    case 0:
                        switch (item) {
                            case 0:
                                {
                                    // Pieces spawn in the object's own lane, gap units ahead. Each
                                    // copy is set active, so it shows even when its template is
                                    // inactive.
                                    Transform spawned = Object.Instantiate(o1, new Vector3(xpos, 0, transform.position.z+gap), Quaternion.identity ) as Transform; spawned.active = true;
                                }
                                break;
                            case 1:
                                {
                                    Transform spawned = Object.Instantiate(o2, new Vector3(xpos, 0, transform.position.z+gap), Quaternion.identity ) as Transform; spawned.active = true;
                                }
                                break;
                            case 2:
                                {
                                    Transform spawned = Object.Instantiate(o4, new Vector3(xpos, 0, transform.position.z+gap), Quaternion.identity ) as Transform; spawned.active = true;
                                }
                                break;
                            case 3:
                                {
                                    // o5 and o6 are turned 180 degrees about y; the other side
                                    // pieces use no rotation.
                                    Transform spawned = Object.Instantiate(o5, new Vector3(xpos, 0, transform.position.z+gap), Quaternion.Euler(0,180,0) ) as Transform; spawned.active = true;
                                }
                                break;
                            case 4:
                                {
                                    Transform spawned = Object.Instantiate(o6, new Vector3(xpos, 0, transform.position.z+gap), Quaternion.Euler(0,180,0) ) as Transform; spawned.active = true;
                                }
                                break;
                            case 5:
                                {
                                    Transform spawned = Object.Instantiate(o7, new Vector3(xpos, 0, transform.position.z+gap), Quaternion.identity ) as Transform; spawned.active = true;
                                }
                                break;
                        }
                        break;
                    case 1:
                        break;
                    case 2:
                        switch (item) {
                            case 0:
                                {
                                    Transform spawned = Object.Instantiate(o1, new Vector3(xpos, 0, transform.position.z+gap), Quaternion.identity ) as Transform; spawned.active = true;
                                }
                                break;
                            case 1:
                                {
                                    Transform spawned = Object.Instantiate(o3, new Vector3(xpos, 0, transform.position.z+gap), Quaternion.identity ) as Transform; spawned.active = true;
                                }
                                break;
                            case 2:
                                {
                                    Transform spawned = Object.Instantiate(o4, new Vector3(xpos, 0, transform.position.z+gap), Quaternion.identity ) as Transform; spawned.active = true;
                                }
                                break;
                            case 3:
                                {
                                    Transform spawned = Object.Instantiate(o5, new Vector3(xpos, 0, transform.position.z+gap), Quaternion.Euler(0,180,0) ) as Transform; spawned.active = true;
                                }
                                break;
                            case 4:
                                {
                                    Transform spawned = Object.Instantiate(o6, new Vector3(xpos, 0, transform.position.z+gap), Quaternion.Euler(0,180,0) ) as Transform; spawned.active = true;
                                }
                                break;
                            case 5:
                                {
                                    Transform spawned = Object.Instantiate(o8, new Vector3(xpos, 0, transform.position.z+gap), Quaternion.identity ) as Transform; spawned.active = true;
                                }
                                break;
                        }
                        break;
                }
	        }else if(caverun){ // cave on
                // Even items give c1 and odd items give c2, all turned 180 degrees; the middle
                // lane again gets nothing.
                switch (xposcount) {
                    case 0:
                        switch (item) {
                            case 0:
                                {
                                    Transform spawned = Object.Instantiate(c1, new Vector3(xpos, 0, transform.position.z+gap), Quaternion.Euler(0,180,0) ) as Transform; spawned.active = true;
                                }
                                break;
                            case 1:
                                {
                                    Transform spawned = Object.Instantiate(c2, new Vector3(xpos, 0, transform.position.z+gap), Quaternion.Euler(0,180,0) ) as Transform; spawned.active = true;
                                }
                                break;
                            case 2:
                                {
                                    Transform spawned = Object.Instantiate(c1, new Vector3(xpos, 0, transform.position.z+gap), Quaternion.Euler(0,180,0) ) as Transform; spawned.active = true;
                                }
                                break;
                            case 3:
                                {
                                    Transform spawned = Object.Instantiate(c2, new Vector3(xpos, 0, transform.position.z+gap), Quaternion.Euler(0,180,0) ) as Transform; spawned.active = true;
                                }
                                break;
                            case 4:
                                {
                                    Transform spawned = Object.Instantiate(c1, new Vector3(xpos, 0, transform.position.z+gap), Quaternion.Euler(0,180,0) ) as Transform; spawned.active = true;
                                }
                                break;
                            case 5:
                                {
                                    Transform spawned = Object.Instantiate(c2, new Vector3(xpos, 0, transform.position.z+gap), Quaternion.Euler(0,180,0) ) as Transform; spawned.active = true;
                                }
                                break;
                        }
                        break;
                    case 1:
                        break;
                    case 2:
                        switch (item) {
                            case 0:
                                {
                                    Transform spawned = Object.Instantiate(c1, new Vector3(xpos, 0, transform.position.z+gap), Quaternion.Euler(0,180,0) ) as Transform; spawned.active = true;
                                }
                                break;
                            case 1:
                                {
                                    Transform spawned = Object.Instantiate(c2, new Vector3(xpos, 0, transform.position.z+gap), Quaternion.Euler(0,180,0) ) as Transform; spawned.active = true;
                                }
                                break;
                            case 2:
                                {
                                    Transform spawned = Object.Instantiate(c1, new Vector3(xpos, 0, transform.position.z+gap), Quaternion.Euler(0,180,0) ) as Transform; spawned.active = true;
                                }
                                break;
                            case 3:
                                {
                                    Transform spawned = Object.Instantiate(c2, new Vector3(xpos, 0, transform.position.z+gap), Quaternion.Euler(0,180,0) ) as Transform; spawned.active = true;
                                }
                                break;
                            case 4:
                                {
                                    Transform spawned = Object.Instantiate(c1, new Vector3(xpos, 0, transform.position.z+gap), Quaternion.Euler(0,180,0) ) as Transform; spawned.active = true;
                                }
                                break;
                            case 5:
                                {
                                    Transform spawned = Object.Instantiate(c2, new Vector3(xpos, 0, transform.position.z+gap), Quaternion.Euler(0,180,0) ) as Transform; spawned.active = true;
                                }
                                break;
                        }
                        break;
                }
            }else if(arrowrunning){
				{
					// Unlike the default and cave sets, o13 also spawns when the object is in the
					// middle lane.
					Transform spawned = Object.Instantiate(o13, new Vector3(xpos, 0.2f, transform.position.z+gap), Quaternion.Euler(0,0,0) ) as Transform; spawned.active = true;
				}
            }else if(tentrunning){
                // The side roll only yields 0 to 5, so this picks o16 for 0-1, o14 for 2-3 and o15
                // for 4-5.
                switch (item) {
                    case 0: case 1:
                        {
                            Transform spawned = Object.Instantiate(o16, new Vector3(xpos, 0, transform.position.z+gap), Quaternion.Euler(0,0,0) ) as Transform; spawned.active = true;
                        }
                        break;
                    case 2: case 3:
                        {
                            Transform spawned = Object.Instantiate(o14, new Vector3(xpos, 0, transform.position.z+gap), Quaternion.Euler(0,0,0) ) as Transform; spawned.active = true;
                        }
                        break;
                    case 4: case 5: case 6:
                        {
                            Transform spawned = Object.Instantiate(o15, new Vector3(xpos, 0, transform.position.z+gap), Quaternion.Euler(0,0,0) ) as Transform; spawned.active = true;
                        }
                        break;
                    default:
                        if(item == 7 || item ==8 ){
                            {
                                Transform spawned = Object.Instantiate(o17, new Vector3(xpos, 0, transform.position.z+gap), Quaternion.Euler(0,270,0) ) as Transform; spawned.active = true;
                            }
                        }
                        break;
                }
            }
        }
        if(intpos % cargap > 10){
            omiddlefirst = false;
        }
        // Middle windows open when z is 0 to 5 past a multiple of cargap and above 30, so with
        // cargap 30 the first opens at 60.
        if(((intpos % cargap >= 0) && (intpos % cargap <= 5)) && ((intpos != 0) && (intpos > 30))){
            if (!omiddlefirst){
                // Logs the item left by the previous roll, since the new roll comes below.
                Debug.Log("obstacle  " + intpos + " " + item);
                omiddlefirst = true;
                // Rises in 0.2 steps while below 37, so it can end just above 37; for example,
                // 36.9 becomes 37.1.
                if(PONMenu.speed < 37){
                    PONMenu.speed += 0.2f;
                }
                // Middle odds from rand 0-99: water (0) for 0-7, 1 up to 15, 2 for 16-30, 3 for
                // 31-40, 4 for 41-50, 5 for 51-60, 6 for 61-70, cave (8) for 71-75, and 7 for the
                // rest. When lakeon, arrowon or tenton is set, rolls 0-7 become item 1 and 71-75
                // become item 7.
                rand = Random.Range(0, 100);
                if (rand < 8 && !lakeon && !arrowon && !tenton) {
                    item = 0;
                }else if (rand <= 15) {
                    item = 1;
                }else if (rand <= 30) {
                    item = 2;
                }else if (rand <= 40) {
                    item = 3;
                }else if (rand <= 50) {
                    item = 4;
                }else if (rand <= 60) {
                    item = 5;
                }else if (rand <= 70) {
                    item = 6;
                }else if (rand <= 75 && !lakeon && !arrowon && !tenton) {
                    item = 8;
                }else{
                    item = 7;
                }
                if (!water && !caverun && !caveon && !lakerun && !arrowrun && !tentrun){
                    Debug.Log("not lakerun " + lakerun);
                    // Keeps water out of the early run: an item 0 rolled at intpos 60 or 90
                    // becomes item 1.
                    if (item == 0 && intpos <= 90){
                        item = 1;
                    }
                    switch (item) {
                        case 0:
                            {
                                // Middle pieces sit at x 0, cargap * carmul ahead; with 30 and 3,
                                // a window at z 120 places one at about z 210.
                                Transform spawned = Object.Instantiate(oWater, new Vector3(0, 0, transform.position.z + cargap * carmul), Quaternion.Euler(0, 0, 0) ) as Transform; spawned.active = true;
                            }
                            // Setting water turns both spawners off the default sets on later
                            // frames. The bridges start 5 units short of the water, so water at z
                            // 210 gets bridges from 205 to 293.
                            water = true;
                            bridges(transform.position.z + cargap * carmul - 5);
                            break;
                        case 1:
                            {
                                Transform spawned = Object.Instantiate(o1, new Vector3(0, 0, transform.position.z + cargap *carmul), Quaternion.Euler(0, 0, 0) ) as Transform; spawned.active = true;
                            }
                            break;
		                case 2:
			                {
				                Transform spawned = Object.Instantiate(o4, new Vector3(0, 0, transform.position.z+cargap *carmul), Quaternion.Euler (0, 180, 0)) as Transform; spawned.active = true;
			                }
			                break;
		                case 3:
			                {
				                Transform spawned = Object.Instantiate(o5, new Vector3(0, 0, transform.position.z+cargap*carmul), Quaternion.Euler (0, 180, 0)) as Transform; spawned.active = true;
			                }
			                break;
		                case 4:
			                {
				                Transform spawned = Object.Instantiate(o9, new Vector3(0, 0, transform.position.z+cargap*carmul), Quaternion.Euler (0, 180, 0)) as Transform; spawned.active = true;
			                }
                            break;
		                case 5:
			                {
				                Transform spawned = Object.Instantiate(o10, new Vector3(0, 0, transform.position.z+cargap*carmul), Quaternion.Euler (0, 180, 0)) as Transform; spawned.active = true;
			                }
			                break;
		                case 6:
			                {
				                Transform spawned = Object.Instantiate(o11, new Vector3(0, 0, transform.position.z+cargap*carmul), Quaternion.Euler (0, 180, 0)) as Transform; spawned.active = true;
			                }
			                break;
		                case 7:
			                {
				                Transform spawned = Object.Instantiate(o12, new Vector3(0, 0, transform.position.z+cargap*carmul), Quaternion.Euler (0, 180, 0)) as Transform; spawned.active = true;
			                }
			                break;
		                case 8:
			                {
				                Transform spawned = Object.Instantiate(cave, new Vector3(0, 0, transform.position.z+cargap*carmul), Quaternion.Euler (0, 0, 0)) as Transform; spawned.active = true;
			                }
				            // caveon only disables the default sets; the cave pieces are chosen by
				            // caverun.
				            caveon = true;
				            break;
                    }
                }else if(caverun){ // cave on
                    // Middle cave pieces spawn gap units ahead rather than cargap * carmul; items
                    // 0-3 give c1 and 4-8 give c2.
                    switch (item) {
                        case 0: case 1: case 2: case 3:
                            {
                                Transform spawned = Object.Instantiate(c1, new Vector3(0, 0, transform.position.z+gap), Quaternion.Euler(0,180,0) ) as Transform; spawned.active = true;
                            }
                            break;
                        case 4: case 5: case 6: case 7: case 8:
                            {
                                Transform spawned = Object.Instantiate(c2, new Vector3(0, 0, transform.position.z+gap), Quaternion.Euler(0,180,0) ) as Transform; spawned.active = true;
                            }
                            break;    
                    }
                }else if(arrowrunning){
					{
						// Same o13 as the side spawner, but centred at x 0.
						Transform spawned = Object.Instantiate(o13, new Vector3(0, 0.2f, transform.position.z+gap), Quaternion.Euler(0,0,0) ) as Transform; spawned.active = true;
					}
                }else if(tentrunning){
					Debug.Log("item=" + item);
					// Here item covers 0 to 8: o17 turned 270 degrees for 0-1, o14 for 2-3, o16
					// for 4-6 and o15 for 7-8, a different mapping from the side spawner's.
					switch (item) {
						case 0: case 1:
							{
								Transform spawned = Object.Instantiate(o17, new Vector3(0, 0, transform.position.z+gap), Quaternion.Euler(0,270,0) ) as Transform; spawned.active = true;
							}
							break;
						case 2: case 3:
							{
								Transform spawned = Object.Instantiate(o14, new Vector3(0, 0, transform.position.z+gap), Quaternion.Euler(0,0,0) ) as Transform; spawned.active = true;
							}
							break;
						case 4: case 5: case 6:
							{
								Transform spawned = Object.Instantiate(o16, new Vector3(0, 0, transform.position.z+gap), Quaternion.Euler(0,0,0) ) as Transform; spawned.active = true;
							}
							break;
						default:
							if(item == 7 || item ==8 ){
								{
									Transform spawned = Object.Instantiate(o15, new Vector3(0, 0, transform.position.z+gap), Quaternion.Euler(0,0,0) ) as Transform; spawned.active = true;
								}
							}
							break;
					}
				}
					// Coins go to x 2 from the left lane and to x -2 from the middle or right
					// lane, so a coin never lands in the object's current lane.
					if(xposcount == 0){
						coinpos = 2;
					}else if(xposcount == 1){
						coinpos = -2;
					}else if(xposcount == 2){
						coinpos = -2;
					}
					// Coins spawn with about a 5% chance per middle window (rolls 0-4), whatever
					// mode was chosen above, unless arrowon is set. Each coin appears cargap units
					// ahead, nearer than the middle obstacle.
					if(Random.Range(0, 100) < 5){
						if(!arrowon){
							Transform spawned = Object.Instantiate(builtCoin0, new Vector3(coinpos, 0, transform.position.z + cargap), Quaternion.identity ) as Transform; spawned.active = true;
						}
					}
				}
                // Written on every frame inside the window, not only on the frame that spawned;
                // for example, z 61.5 with cargap 30 stores 2.
                previouscar = (int)(transform.position.z / cargap);
            }

        // Counts a span only on a frame whose z falls strictly between 0 and 1 past a multiple of
        // scoregap. With scoregap 2, z 10.4 gives index 5 and adds 8 if the last counted index was
        // 4. Frames in the second unit of a span are ignored, so a frame must land in the first
        // unit for that span to score.
        if(transform.position.z % scoregap > 0){
            if(transform.position.z % scoregap < 1){
                currentscore = (int)(transform.position.z / scoregap);
                if(previousscore != currentscore) {
                    score += 8;
                    guiscore.text = "Score :" + score;
                }
                previousscore = (int)(transform.position.z / scoregap);
            }
        }
    }
}
