using UnityEngine;

public class CamScript : MonoBehaviour {
	
		public Transform t1;
		Vector3 temp ;
	// Use this for initialization
	void Start () {
		temp = new Vector3(t1.position.x,t1.position.y ,t1.position.z  );
	}
	
	// Update is called once per frame
	void Update () {
			temp = new Vector3(t1.position.x-17 ,t1.position.y + 40,t1.position.z-2  );
		iTween.MoveUpdate(gameObject, iTween.Hash("position", temp , "time",0.08,"looktarget",t1.position ));
	}
}
