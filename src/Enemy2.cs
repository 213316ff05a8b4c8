/*
 * Drives an enemy car along positive x during the playing scene, using one of two modes rolled per
 * spawn. In mode 1 it creeps forward while 6 to 10 units from the player and, when closer than 6,
 * swerves across z toward the far outer lane. In mode 2 it only moves when within 3 units. Each
 * frame it also rolls a respawn distance and lane, which are used only once the player has passed
 * the car.
 */
using UnityEngine;

// When the enemy is closer than 6 units to the player, he performs a zig-zag movement between the lanes.
// Every time an enemy passes from behind the player he appears again in front of the player.

public class Enemy2 : MonoBehaviour {

	private Vector3 speed = new Vector3(2,0,0);
	private Vector3 speedleft = new Vector3(2,0,0.4f);
	private Vector3 speedright = new Vector3(2,0,-0.4f);
	private float distance;
	private GameObject player;
	private bool wasonleft;
	private bool wasonright;
	private float randomdistance;
	private int randomZPos;
	private int howtogo;
	private float zPosToGenerate;

	/// <summary>
	/// The lane is read from the spawn position, and again at each respawn, so a car placed
	/// outside the three lane bands gets neither flag and never zig-zags.
	/// </summary>
	void Start () {
		// Random.Range with ints excludes the maximum, so this yields 1 or 2.
		howtogo = Random.Range(1,3);
		player = GameObject.Find("player");
		if(gameObject.transform.position.z>-0.5235386f && gameObject.transform.position.z<=0.1161659f){
			wasonright = true;
		}else if(gameObject.transform.position.z>0.1161659f && gameObject.transform.position.z<0.5095677f){
			wasonleft = true;		
		}
	}
	
	void Update(){
		// Rolled every frame but only read when the car respawns.
		randomdistance = Random.Range(20f,50f);
		randomZPos = Random.Range(1,4);
		if(randomZPos==1){
			zPosToGenerate = 0.5095677f;
		}else if(randomZPos==2){
			zPosToGenerate = 0.1161659f;
		}else if(randomZPos==3){
			zPosToGenerate = -0.5235386f;
		}
		if(GameController.GetInstance().isplayingScene == true && GameController.GetInstance().ismenuScene == false){
			distance = Vector3.Distance(player.transform.position, gameObject.transform.position);
			if(howtogo==1){
				// A distance of exactly 6, or 10 and above, matches neither branch, so the car
				// holds still.
				if(distance>6 && distance <10){				
					rigidbody.MovePosition(rigidbody.position + speed * Time.deltaTime);
					// The yaw for the object named enemy2 differs from other objects, for example
					// -90 instead of 90.
					if(gameObject.name=="enemy2"){
						gameObject.transform.rotation = Quaternion.Euler(0, -90, 0);
					}else{
						gameObject.transform.rotation = Quaternion.Euler(0, 90, 0);
					}
				}else if (distance <6){
					if(wasonright){
						if(gameObject.transform.position.z<0.5095677f){
							rigidbody.MovePosition(rigidbody.position + speedleft * Time.deltaTime);
						}
						if(gameObject.name=="enemy2"){
							gameObject.transform.rotation = Quaternion.Euler(0, -100, 0);
						}else{
							gameObject.transform.rotation = Quaternion.Euler(0, 80, 0);
						}
					}else if (wasonleft){
						if(gameObject.transform.position.z>-0.5235386f){
							rigidbody.MovePosition(rigidbody.position + speedright * Time.deltaTime);
						}
						if(gameObject.name=="enemy2"){
							gameObject.transform.rotation = Quaternion.Euler(0, -80, 0);
						}else{
							gameObject.transform.rotation = Quaternion.Euler(0, 100, 0);
						}
					}
					// Past this bound the flag is cleared, ending the swerve, and the car takes an
					// extra straight step that frame.
					if(gameObject.transform.position.z<=-0.5087804f){
						wasonleft = false;		
						rigidbody.MovePosition(rigidbody.position + speed * Time.deltaTime);
						if(gameObject.name=="enemy2"){
							gameObject.transform.rotation = Quaternion.Euler(0, -90, 0);
						}else{
							gameObject.transform.rotation = Quaternion.Euler(0, 90, 0);
						}
					}
					// The swerve stops near 0.49 rather than at 0.5095677, because this bound
					// clears wasonright first.
					if(gameObject.transform.position.z>=0.4912196f){
						wasonright = false;
						rigidbody.MovePosition(rigidbody.position + speed * Time.deltaTime);
						if(gameObject.name=="enemy2"){
							gameObject.transform.rotation = Quaternion.Euler(0, -90, 0);
						}else{
							gameObject.transform.rotation = Quaternion.Euler(0, 90, 0);
						}
					}				
				}
			}else{
				if(distance <3){
					gameObject.transform.Translate(speed * Time.deltaTime);
					gameObject.transform.rotation = Quaternion.Euler(0, 90, 0);
				}	
			}
			// Example: player at x 10 and randomdistance 30 moves the car to x 40 and y 0.
			if (player.transform.position.x - gameObject.transform.position.x>0){	
				gameObject.transform.position = new Vector3(player.transform.position.x+randomdistance,0,zPosToGenerate);
				howtogo = Random.Range(1,3);
				// Only the middle value 0.1161659 sets a flag, because both bounds exclude the
				// outer values.
				wasonright = zPosToGenerate>-0.5235386f && zPosToGenerate<=0.1161659f;
				wasonleft = zPosToGenerate>0.1161659f && zPosToGenerate<0.5095677f;
			}
		}
	}
}
