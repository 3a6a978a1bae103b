using UnityEngine;

public class TrackScript : MonoBehaviour
{
	
	public Transform bike;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Once the bike is 176.7549 past this piece, the piece jumps 2552.5 ahead.
		if(transform.position.z  + 176.7549f < bike.position.z) {
		Vector3 tempCoord = transform.position;
    	tempCoord.z  += 2552.5f;
 		
		transform.position = tempCoord;
		
			}
	}
}
