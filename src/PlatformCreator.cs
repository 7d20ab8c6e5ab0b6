/*
 * Builds the endless run of track pieces ahead of the player and tunes the player's physics to
 * elapsed play time. Start and reset lay out the first pieces past the main-menu scenery.
 * CreatePlatformNew picks each next piece from time-indexed tables, subject to connection rules
 * and forced overrides, then fills its marker children with obstacles, gems and items. Update
 * advances the play clock and maps it to curtimeindex, which every table lookup shares, then
 * writes gravity and speeds to the player. Awake publishes the instance through a static field.
 */
using UnityEngine;

public class PlatformCreator : MonoBehaviour {

	internal Transform NewPlatform;
	internal Transform NewPlatformCopy;
	public Transform[] Gem;

	float flystartlasttime;
	int platformindex;
	float insertcom_lasttime;
	int insertcom_curcontinueindex;
	float time;
	int curtimeindex;

	public Transform mainmenusence;


	public Transform[] platformnews;
	/// <summary>
	/// Stage thresholds in seconds of play time; curtimeindex becomes the first index whose value
	/// exceeds time, e.g. time 12 gives index 2 (10 ≤ 12 &lt; 15).
	/// </summary>
	int[] times=new int[]{ 0,10,15,20,25,30,35,40,45,50,
						   55,60,65,85,95,105,115,125,135,155,
					 170,185,200,215,230,250,265,280,295,310,
						325,345,360 };

	/// <summary>
	/// One row per curtimeindex, listing the platformnews indices that may be drawn at that stage.
	/// </summary>
	int[][] platformnewsindexs=new int[][]{
	                                       new int[]{1},
	                                       new int[]{2,4,5,7,18},
						  				   new int[]{1,2,3,4,19},
						  				   new int[]{2,4,5,7,18},
						 				   new int[]{1,2,3,4,5,19},
						  				   new int[]{2,4,5,7,18},
						  				   new int[]{2,3,4,5,6,19},
						   				   new int[]{2,4,5,7,18},
										   new int[]{2,3,4,5,6,7,19},
						   				   new int[]{2,4,5,7,18},
						   				   new int[]{2,3,4,5,6,7,8,19},
						 				   new int[]{3,4,5,6,7,8,20},
						 				   new int[]{3,4,5,6,7,8,9,19,20},
						 				   new int[]{3,4,5,6,7,8,9,10,19},
						 				   new int[]{3,4,5,6,7,8,9,10,19},
						 				   new int[]{3,4,5,6,7,8,9,10,19},
						 				   new int[]{3,4,5,6,7,8,9,10,19},
						 				   new int[]{3,4,5,6,7,8,9,10,19},
						 				   new int[]{3,4,5,6,7,8,9,10,19},
						 				   new int[]{3,4,5,6,7,8,9,10,19},
						 				   new int[]{3,4,5,6,7,8,9,10,19},
						 				   new int[]{3,4,5,6,7,8,9,10,19},
						 				   new int[]{3,4,5,6,7,8,9,10,19},
						 				   new int[]{3,4,5,6,7,8,9,10,19},
						 				   new int[]{4,5,6,7,8,9,10,11},
						 				   new int[]{4,5,6,7,8,9,10,11},
						 				   new int[]{4,5,6,7,8,9,10,11},
						 				   new int[]{4,5,6,7,8,9,10,11},
						 				   new int[]{4,5,6,7,8,9,10,11},
						 				   new int[]{4,5,6,7,8,9,10,11},
                                           new int[]{4,5,6,7,8,9,10,11},
                                           new int[]{5,6,7,8,9,10,11},
	                                       new int[]{5,6,7,8,9,10,11},
	};

	/// <summary>
	/// Percent chance, per curtimeindex, that each pos_1 or pos_2 marker receives an obstacle.
	/// </summary>
	int[] obstacle=new int[]{0,1,1,1,1,1,2,1,3,1,10,
	                         20,30,50,52,54,56,58,60,
	                         62,64,66,68,70,72,74,76,
	                         78,80,82,84,86,88
	                  		 };

	/// <summary>
	/// Per curtimeindex: gravity, normal forward speed and upward jump speed, in that order, as
	/// read by Update.
	/// </summary>
	float[][] physics=new float[][]{
		new float[]{88.9f,23.3f,26.7f},
		new float[]{88.9f,23.3f,26.7f},
		new float[]{105.8f,25.5f,29.1f},
		new float[]{105.8f,25.5f,29.1f},
		new float[]{105.8f,25.5f,29.1f},
		new float[]{105.8f,25.5f,29.1f},
		new float[]{105.8f,25.5f,29.1f},
		new float[]{128f,28f,32f},
		new float[]{128f,28f,32f},
		new float[]{128f,28f,32f},
		new float[]{158f,31.1f,35.6f},
		new float[]{128f,28f,32f},
		new float[]{158f,31.1f,35.6f},
		new float[]{128f,28f,32f},
		new float[]{158f,31.1f,35.6f},
		new float[]{128f,28f,32f},
		new float[]{158f,31.1f,35.6f},
		new float[]{190.4f,34.1f,39f},
		new float[]{158f,31.1f,35.6f},
		new float[]{190.4f,34.1f,39f},
		new float[]{158f,31.1f,35.6f},
		new float[]{190.4f,34.1f,39f},
		new float[]{233.7f,37.8f,43.2f},
		new float[]{190.4f,34.1f,39f},
		new float[]{233.7f,37.8f,43.2f},
		new float[]{190.4f,34.1f,39f},
		new float[]{233.7f,37.8f,43.2f},
		new float[]{276.8f,41.2f,47.1f},
		new float[]{233.7f,37.8f,43.2f},
		new float[]{276.8f,41.2f,47.1f},
		new float[]{355.6f,46.7f,53.3f},
		new float[]{276.8f,41.2f,47.1f},
		new float[]{355.6f,46.7f,53.3f},
	};

	/// <summary>
	/// Replace the physics row while the speed item is active.
	/// </summary>
	float speeddaoju_normalspeed=37.8f;
	float speeddaoju_g=233.7f;
	float speeddaoju_upspeed=43.2f;

	/// <summary>
	/// Per platformnews index: the kind of join at the piece's start, then at its end.
	/// </summary>
	int[][] comdef=new int[][]{
		new int[]{0,0},//0
		new int[]{0,0},//1
		new int[]{1,2},//2
		new int[]{1,0},//3
		new int[]{1,1},//4
		new int[]{1,1},//5
		new int[]{2,0},//6
		new int[]{2,2},//7
		new int[]{2,0},//8
		new int[]{1,0},//9
		new int[]{1,2},//10
		new int[]{1,0},//11
		new int[]{0,0},//12
		new int[]{0,0},//13
		new int[]{0,0},//14
		new int[]{0,0},//15
		new int[]{0,0},//16
		new int[]{0,0},//17
		new int[]{2,1},//18
		new int[]{2,2},//19
		new int[]{0,0},//20
	};

	/// <summary>
	/// Indexed by the previous piece's end kind, lists the start kinds allowed next: kind 0 accepts
	/// any start, kinds 1 and 2 only their own.
	/// </summary>
	int[][] comconnectindex=new int[][]{
		new int[]{0,1,2},
		new int[]{1},
		new int[]{2},
	};

	/// <summary>
	/// The first four pieces after Start or reset are fixed, in this order.
	/// </summary>
	int[] startcomindex=new int[]{ 20,20,19,18 };
	/// <summary>
	/// Pool drawn from for the piece that follows a flight.
	/// </summary>
	int[] flycomindex=new int[]{ 2,4,18,19 };
	int[] insertcomindex=new int[]{ 11, 12, 13, 14, 15, 16 };
	/// <summary>
	/// Percent chance, per curtimeindex, to begin a run of insertcomindex pieces; tested at most
	/// once per inserttime seconds.
	/// </summary>
	int[] insertcomrandom=new int[]{
		1,1,1,1,1,2,3,4,5,6,
		7,100,10,20,30,40,50,100,50,50,
		50,50,50,100,70,70,70,70,70,100,
		80,80 };
	int[] insertcomcontinue=new int[]{ 1,2,3 };
	int inserttime=10;
	int flystarttime=30;

	/// <summary>
	/// Every fourth piece has a Daoju_insert_gailv percent chance of an item, chosen by the three
	/// weights below out of their sum of 100.
	/// </summary>
	int Daoju_insert_comlength = 4;
	int Daoju_insert_gailv = 50;
	int Daoju_gailv_bighamber = 45;
	int Daoju_gailv_citie = 35;
	int Daoju_gailv_speed = 20;
	public Transform bigHamber;

	public Transform[] daoju_objs;
	public Transform obstacle_obj;

    public int NumberOfPlatforms = 3;
    public PlayerControls player;
	
    static internal PlatformCreator platformcreator=null;

	/// <summary>
	/// Zeroes the clock and counters, then rebuilds through Start; result is kept, so the next pick
	/// still reads the last piece's end kind.
	/// </summary>
	public void reset(){
		flystartlasttime=0;
		platformindex=0;
		insertcom_lasttime=0;
		insertcom_curcontinueindex=0;
		time=0;
		curtimeindex=0;
		Start ();
	}
	
    void Start()
    {
		// Starting at 0 means scenery lying entirely behind the origin never pulls the start point
		// back.
		float maxZ=0;

		for (int i = 0; i < mainmenusence.childCount; i++) {
			Transform tran=mainmenusence.GetChild(i);
			if(tran.position.z>maxZ){
				maxZ=tran.position.z;
			}
		}

		mainmenusence.GetComponent<Platform321>().enabled=true;

		// E.g. maxZ 100 and comlength 30 place pieces at 150, 180, 210.
		float maxzpos=maxZ+50f;

        for (int i = 0; i < NumberOfPlatforms; i++)
        {
			CreatePlatformNew(maxzpos);
			maxzpos+=player.comlength;
        }
    }

	bool inIntArray(int vale,int[] array){
		for (int i = 0; i < array.Length; i++) {
			if(vale==array[i])
				return true;
		}
		return false;
	}

	/// <summary>
	/// Last piece created, kept between calls so the next pick can honour its end kind.
	/// </summary>
	Platform result=null;

	public Platform CreatePlatformNew(float Offset){
		
		int[] curcomspossible=new int[comdef.Length];
		int curcomspossiblelength=0;
		
		// With no earlier piece, index 0 has end kind 0, which accepts every start kind.
		int prevcomindex=0;
		if(result!=null)
			prevcomindex=result.comindex;
		
		// Clamps to the last row so a larger curtimeindex cannot index past the table.
		int tmpindex=curtimeindex>=platformnewsindexs.Length?platformnewsindexs.Length-1:curtimeindex;
		
		for (int i = 0; i < platformnewsindexs[tmpindex].Length; i++) {
			// E.g. previous piece 2 ends in kind 2, so from row {2,4,5,7,18} only 7 and 18 (start
			// kind 2) survive.
			if(inIntArray(comdef[platformnewsindexs[tmpindex][i]][0],comconnectindex[comdef[prevcomindex][1]])){
				curcomspossible[curcomspossiblelength++]=platformnewsindexs[tmpindex][i];
			}
		}
		
		if(curcomspossiblelength==0)			
			Debug.Log("Error!");
		
		// With no candidates, Random.Range(0,0) returns 0 and reads the array's default 0, which
		// the next check turns into piece 1.
		int randomVal=curcomspossible[Random.Range(0,curcomspossiblelength)];
		
		if(randomVal==0){
			Debug.Log("Error: tmpcomlength"+curcomspossiblelength+" curtimeindex:"+curtimeindex);
			randomVal=1;
		}

		// Later overrides win: inserted run, then flight start, then flight end, then the fixed
		// opening pieces.
		if(insertcom_curcontinueindex>0){
			randomVal=insertcomindex[Random.Range(0,insertcomindex.Length)];
			insertcom_curcontinueindex--;
		}
		else if(time-insertcom_lasttime>inserttime){
			if (Random.Range(0, 100) < insertcomrandom[curtimeindex<insertcomrandom.Length?curtimeindex:insertcomrandom.Length-1])
			{
				insertcom_curcontinueindex=insertcomcontinue[Random.Range(0,insertcomcontinue.Length)];
			}
			insertcom_lasttime=time;
		}

		// Once flystarttime seconds of play have passed since the last one, piece 17 is forced.
		if(time-flystartlasttime>flystarttime){
			if (Random.Range(0, 100) < 100)
			{
				randomVal=17;
			}
			flystartlasttime=time;
		}

		bool notrandom=false;
		// Counts pieces down after a flight; the landing piece comes from flycomindex and
		// notrandom keeps obstacles off it.
		if(player.flyendzpos>0){
			player.flyendplatformindex--;
			
			if(player.flyendplatformindex<=0){
				randomVal=flycomindex[Random.Range(0,flycomindex.Length)];
				Debug.Log("flyindex:"+randomVal);
				player.flyendzpos=0;
				notrandom=true;
			}
		}

		if(platformindex<startcomindex.Length){
			randomVal=startcomindex[platformindex];
		}
		
		platformindex++;

		// Spawned at the creator's position and pushed along its forward axis by Offset further
		// down.
		Component tmpplatform=Instantiate(platformnews[randomVal], transform.position, Quaternion.identity) as Component;
		result = tmpplatform.GetComponent<Platform>();

		NewPlatformCopy=tmpplatform.transform;

		result.comindex=randomVal;
		Quaternion rotation=Quaternion.identity;
		rotation.eulerAngles=new Vector3(0,0,0);

		NewPlatformCopy.transform.localRotation=rotation;

		// Includes the root transform itself, whose name is matched like any child.
		Transform[] tmptrans=NewPlatformCopy.GetComponentsInChildren<Transform>();
		foreach (Transform _tmptran in tmptrans){
			if(_tmptran.name.Equals("pos_1")||_tmptran.name.Equals("pos_2")){
				if(!notrandom && Random.Range(0, 100)<obstacle[curtimeindex]){
					Transform tmpsquare= Instantiate(obstacle_obj) as Transform;
					tmpsquare.transform.parent=_tmptran.transform;
					tmpsquare.transform.localPosition=new Vector3(0,0,0);
					rotation=Quaternion.identity;
					rotation.eulerAngles=new Vector3(-90,0,0);
					tmpsquare.transform.localRotation=rotation;
				}
			}
			else if(_tmptran.name.Equals("coin_1")||_tmptran.name.Equals("coin_2")){
				// Integer Range excludes its maximum, so the lane is -1, 0 or 1; five gems follow
				// at z 0, 2, 4, 6, 8.
				int x=Random.Range(-1,2);

				for (int ii = 0; ii < 5; ii++) {
					
					Transform tmpsquare=Instantiate(Gem[Random.Range(0,Gem.Length)],Vector3.zero,Random.rotation) as Transform;
					tmpsquare.transform.parent=_tmptran.transform;
					tmpsquare.transform.localPosition=new Vector3(x,0,ii*2);
					
					
				}
			}
			else if(_tmptran.name.Equals("ww")){
				// This child is shown only while the speed item is active.
				_tmptran.gameObject.active=player.isSpeed();
			}
		}

		NewPlatformCopy.Translate(Vector3.forward*Offset);
		


		// platformindex was already incremented, so this fires on the 4th, 8th, 12th piece and so
		// on.
		if(platformindex%Daoju_insert_comlength==0 && Random.Range(0, 100)<Daoju_insert_gailv)
		{
			// Roll 0–34 picks prefab 1, 56–99 prefab 2, 35–55 prefab 0; each only if the player's
			// level for that item is above 0, otherwise no item.
			int tmproll=Random.Range(0, Daoju_gailv_citie+Daoju_gailv_speed+Daoju_gailv_bighamber);
			int tmpprefeb=-1;
			if(tmproll<Daoju_gailv_citie){
				if(player.Daoju_level_citie>0)
					tmpprefeb=1;
			}
			else if(tmproll>Daoju_gailv_citie+Daoju_gailv_speed){
				if(player.Daoju_level_bighamber>0)
					tmpprefeb=2;
			}
			else{
				if(player.Daoju_level_speed>0)
					tmpprefeb=0;
			}

			if(tmpprefeb>=0){
				Transform tmpsquare=Instantiate(daoju_objs[tmpprefeb],Vector3.zero,Quaternion.identity) as Transform;
				tmpsquare.transform.parent=NewPlatformCopy.transform;
				tmpsquare.transform.localPosition=new Vector3(0,0,0);
			}
		}

		// Parenting to the creator keeps every spawned piece under one transform.
		result.transform.parent=transform;
        return result;
    }

	void Update(){
		// Runs only in UI state 1 and while not paused.
		if(player.UI_curState!=1){
			return;
		}

		if(player.isPause){
			return;
		}

		// The clock stops during flight, so neither stage nor insert timers advance then.
		if(!player.isFly)
			time+=Time.deltaTime;
		
		// Once time reaches the last threshold no entry matches and curtimeindex keeps its
		// previous value.
		for (int i = 0; i < times.Length; i++) {
			if(times[i]>time){
				curtimeindex=i;
				break;
			}
		}

		if(!player.isFly){

			// Physics values change only when JumpState is 0, so a jump finishes with the values
			// it began with.
			if(player.JumpState==0){
				if(player.isSpeed()){
					player.g=speeddaoju_g;
					player.upspeed=speeddaoju_upspeed;
					if(player.speed_daoju_timer<player.speeddaoju_blankstart_time){
						float start=physics[curtimeindex][1];
						float to=speeddaoju_normalspeed;
						// Blends linearly from the stage speed to the item speed, e.g. start 28,
						// target 37.8, halfway gives 32.9.
						float val=player.speed_daoju_timer/player.speeddaoju_blankstart_time;
						player.normalspeed=start+(to-start)*val;
					}
					else{
						player.normalspeed=speeddaoju_normalspeed;
					}
				}
				else{
					player.g=physics[curtimeindex][0];
					player.normalspeed=physics[curtimeindex][1];
					player.upspeed=physics[curtimeindex][2];
				}
			}
			
			player.Speed=player.normalspeed;
		}
		else{
			player.Speed=player.flyzspeed;
			
			// Flight uses separate gravity for rising and for falling.
			if(player.rigidbody.velocity.y<=0)
				player.g=player.flyg_down;
			else
				player.g=player.flyg_up;
		}
		
		// Physics.gravity is global, so this affects every rigidbody in the scene.
		Physics.gravity=new Vector3 (0,-player.g,0);
	}

	/// <summary>
	/// Draws a yellow triangle in the editor marking where pieces spawn.
	/// </summary>
	void OnDrawGizmos(){
		Gizmos.color = Color.yellow;
		Gizmos.DrawLine(new Vector3(transform.position.x-5, transform.position.y, transform.position.z), new Vector3(transform.position.x+5, transform.position.y, transform.position.z));
		Gizmos.color = Color.yellow;
		Gizmos.DrawLine(new Vector3(transform.position.x+5, transform.position.y, transform.position.z), new Vector3(transform.position.x, transform.position.y, transform.position.z + 5));
		Gizmos.color = Color.yellow;
		Gizmos.DrawLine(new Vector3(transform.position.x, transform.position.y, transform.position.z + 5), new Vector3(transform.position.x-5, transform.position.y, transform.position.z));
	}

	/// <summary>
	/// Awake runs before any Start, so the static reference is set before other objects read it.
	/// </summary>
	void Awake(){
		platformcreator=this;
	}
}
