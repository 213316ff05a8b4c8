using UnityEngine;

public class Enemy4 : MonoBehaviour {

	private GameObject Player;
	
	// Use this for initialization
	void Start () {
		Player = GameObject.Find("player");
	}
	
	// Update is called once per frame
	void Update () {
		// Only pushes forward, at speed 3, while within 3 units of the player; it never respawns.
		float distance = Vector3.Distance(Player.transform.position, gameObject.transform.position);
		if(distance<3){
			gameObject.transform.Translate(new Vector3(3*Time.deltaTime,0,0));
			gameObject.transform.rotation = Quaternion.Euler(0, 90, 0);
		}
	}
}
