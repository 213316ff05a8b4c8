using UnityEngine;

/// <summary>
/// Has no behaviour; attaching it leaves the car unmoved.
/// </summary>
public class EnemyAIForCarRace : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
}
