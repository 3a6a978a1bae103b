/*
 * Drives the endless run from the bike's forward z position. Start resets the PlayerPrefs flags
 * and counters. Each frame, Escape sets the pause flag, the game-over flag shows or hides a chase
 * camera, every 762 units of travel bumps a shared counter, and every 50 units a random vic prefab
 * spawns 250 units ahead. Collisions remove objects tagged cube or deathFish.
 */
using UnityEngine;

public class repeatTrack : MonoBehaviour
{
	
	public GameObject Track;
	public GameObject Bike; 
	public GameObject vic1;
	public GameObject vic2;
	public GameObject vic3;
	public GameObject vic4;
	public GameObject vic5;
	public GameObject vic6;
	public GameObject vic7;
	public GameObject vic8;
	public GameObject vic9;
	public GameObject vic10;
	public GameObject vic11;
	public GameObject vic12;
	public GameObject cube;
	
	/// <summary>
	/// Static, so every instance shares it; it rises by one per 762 units the bike travels.
	/// </summary>
	[System.NonSerialized]
	public static int intD;
	/// <summary>
	/// Bike z, truncated to int, at the last 762-unit step.
	/// </summary>
	public int z ;
	/// <summary>
	/// Bike z that triggers the next spawn.
	/// </summary>
	public int carDistance;
	
	
	public int zAxies;
	public int trackFar;
	
	
	
	public GUISkin myGUISkin;
	
	public int trackMovedCurrent;
	public GameObject camBike;
	public GameObject child;
	public bool adbol = false;
	public Vector3 TellCamNextLocation;
	
	
		void Start () {
	adbol =false;	
	// Flags are stored as the strings "true" and "false" and compared exactly.
	PlayerPrefs.SetString("GameOver","false");						
	PlayerPrefs.SetString("Pause","false");					
	PlayerPrefs.Save();						
		
	trackMovedCurrent = 0;
		
	
	// Bike at 10.7 gives (int)60.7 = 60.
	carDistance = (int)(Bike.transform.position.z + 50); 
	z = (int) Bike.transform.position.z;
		zAxies = (int)Bike.transform.position.z;
	trackFar=1470;
	
	PlayerPrefs.SetInt("Score",0);

	PlayerPrefs.SetInt("Banner",0);
	
		PlayerPrefs.Save();	
	}
	
	void Update () {
		
	
		
		// Pause is only set when neither flag is already true; nothing here clears it.
		if(PlayerPrefs.GetString("GameOver","false") == "false" &&
			PlayerPrefs.GetString("Pause","false") == "false"  && 
			Input.GetKeyDown(KeyCode.Escape)){
			
			PlayerPrefs.SetString("Pause","true");
			PlayerPrefs.Save();
			
			
		}
	
			
		if(PlayerPrefs.GetString("GameOver","false")=="true")
			{
			// Runs every frame while game over, keeping camBike 5 above and 10 behind the bike.
			child.SetActiveRecursively(false);
				camBike.SetActiveRecursively(true);
				camBike.transform.position = new Vector3(Bike.transform.position.x,Bike.transform.position.y+5,Bike.transform.position.z-10);
			}
		
		
		else{
				adbol =false;
				camBike.SetActiveRecursively(false);
			}
		
		
		// From z = 0, the bike reaching 762 gives intD 1 and z = 762.
		if(z+762 <= Bike.transform.position.z){
			intD ++  ;
		
		z = (int) Bike.transform.position.z;
			// A negative start is flipped first: -30 becomes 30, then 1500.
			if(zAxies<0){
			
				zAxies = zAxies*-1;
			zAxies = zAxies + trackFar;
			}
			else zAxies = zAxies + trackFar;
		
			
		// Only the first step adds 1470; later steps add 1270.
		trackFar= 1270;
		}
		

		
		if(carDistance <= Bike.transform.position.z){
			carDistance = ((int)Bike.transform.position.z + 50);
		// The integer maximum is exclusive, giving 1 to 12, so one branch always runs.
		int random=Random.Range(1,13);
		
		// Each prefab has a fixed x, height 100, and is destroyed after 25 seconds.
		if(random ==1) Destroy(Instantiate(vic1, new Vector3(-21.54f,100, Bike.transform.position.z + 250), Quaternion.identity), 25);
		else if(random ==2) Destroy(Instantiate(vic2, new Vector3(-25.4467f,100, Bike.transform.position.z + 250), Quaternion.identity), 25);
		else if(random ==3) Destroy(Instantiate(vic3, new Vector3(-28.08f,100, Bike.transform.position.z + 250), Quaternion.identity), 25);
		 else if(random ==4) Destroy(Instantiate(vic4, new Vector3(-28.08f,100, Bike.transform.position.z + 250), Quaternion.identity), 25);
		 else if(random ==5) Destroy(Instantiate(vic5, new Vector3(-34.2f,100, Bike.transform.position.z + 250), Quaternion.identity), 25);
		 else if(random ==6) Destroy(Instantiate(vic6, new Vector3(-34.6f,100, Bike.transform.position.z + 250), Quaternion.identity), 25);
		 else if(random ==7) Destroy(Instantiate(vic7, new Vector3(-28.08f,100, Bike.transform.position.z + 250), Quaternion.identity), 25);
		 else if(random ==8) Destroy(Instantiate(vic8, new Vector3(-28.08f,100, Bike.transform.position.z + 250), Quaternion.identity), 25);
		 else if(random ==9) Destroy(Instantiate(vic9, new Vector3(-25.4467f,100, Bike.transform.position.z + 250), Quaternion.identity), 25);
		 else if(random ==10) Destroy(Instantiate(vic10, new Vector3(-22.1f,100, Bike.transform.position.z + 250), Quaternion.identity), 25);
		 else if(random ==11) Destroy(Instantiate(vic11, new Vector3(-30.70282f,100, Bike.transform.position.z + 250), Quaternion.identity), 25);
		 else if(random ==12) Destroy(Instantiate(vic12, new Vector3(-25.4467f,100, Bike.transform.position.z + 250), Quaternion.identity), 25);		
		
		}
		
		
		}



	void OnCollisionEnter(Collision theCollision) {
	 // Other tags hit this object without effect.
	 if(theCollision.gameObject.tag == "cube" || theCollision.gameObject.tag == "deathFish")
   			Destroy(theCollision.gameObject);
	}
}
