/*
 * Lets a UI object follow the pointer while dragged, converting screen points through the camera
 * on the first Parti-tagged object. On drag end it tests overlap with Coll using the same corner
 * and extent rule as CarHelper.checkHit.
 */
using UnityEngine;

[System.Serializable]
public class SwipeObject : MonoBehaviour {
	
	public Camera cam;

	public void Start(){
		GameObject[] Obj= GameObject.FindGameObjectsWithTag("Parti");
		// Needs at least one active object tagged Parti that carries a Camera.
		cam = Obj[0].GetComponent<Camera>();
	}
	public void OnDrag(){
		transform.position = cam.GetComponent<Camera>().ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,100));
	}
	public void onDragEnd(Transform Coll){  
		float Wsize = Coll.GetComponent<RectTransform>().rect.width;
		float Hsize = Coll.GetComponent<RectTransform>().rect.height;

		float X1= Coll.transform.position.x;
		float Y1 = Coll.transform.position.y;

		float Wsize2 =	transform.GetComponent<RectTransform>().rect.width;
		float Hsize2= transform.GetComponent<RectTransform>().rect.height;
        
		float X2= transform.position.x;
		float Y2 = transform.position.y; 
		
		// True when the two rectangles overlap; boxes that only touch at an edge do not count.
		if(!(X1>=X2+Wsize2||X1+Wsize<=X2||Y1>=Y2+Hsize2||Hsize+Y1<=Y2))
		{
			if(Application.loadedLevelName=="Level7"){
				
			}
		}
	}

	
}
