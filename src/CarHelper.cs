/*
 * Holds the player's car choices in static fields that outlive scene loads, plus static helpers
 * that other scripts call to show, hide, resize, animate and play UI objects. Level4 writes the
 * chosen sprite, paint, wheel, vinyl and sticker data here, and Level5 reads it back to rebuild
 * the car. Most helpers look up a CanvasGroup, Image, RectTransform, Animator or AudioSource on
 * the given object by type name and change it, so each target must carry that component. musicStat
 * and bgStat keep the two mute switches between scenes.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

[System.Serializable]
public class CarHelper : MonoBehaviour
{
	//Car
	static public int CarIndex = 4;
	/// <summary>
	/// These one-slot arrays hold a single choice each, at index 0.
	/// </summary>
	static public Sprite[] CarSprite = new Sprite[1];
	static public Color32[] carColor = new Color32[1];
	static public Sprite[] carWheel = new Sprite[1];
	/// <summary>
	/// wheelNo, VinylChosen and cColor act as flags: Level4 sets them to 1 when the matching choice
	/// is made, and Level5 applies slot 0 only when the flag is 1.
	/// </summary>
	static public int wheelNo;
	static public Sprite[] vinyl = new Sprite[1];
	static public int VinylChosen;
	static public Vector3[] vinPos = new Vector3[1];
	static public int cColor;
	/// <summary>
	/// Stickers start with 50 slots, which Level4 makes larger when more are placed; count says how
	/// many slots are valid.
	/// </summary>
	static public Vector3[] cPos =  new Vector3[50];
	static public Sprite[] cSprite = new Sprite[50];
	static public int count;

	//music
	
	static public bool musicStat = true;
	static public bool bgStat = true;
	
	/// <summary>
	/// Changes only alpha, so a hidden object can still take clicks.
	/// </summary>
	static public void Visible(Transform GameObj,bool mode){//fade obj
		if(mode == true)((CanvasGroup)GameObj.GetComponent("CanvasGroup")).alpha =1;
		else ((CanvasGroup)GameObj.GetComponent("CanvasGroup")).alpha =0;
	}
	/// <summary>
	/// Toggles clicks and raycast blocking without touching alpha.
	/// </summary>
	static public void Drag(Transform GameObj,bool mode){//Drag obj
		if(mode == true){
			((CanvasGroup)GameObj.GetComponent("CanvasGroup")).interactable = true;
			((CanvasGroup)GameObj.GetComponent("CanvasGroup")).blocksRaycasts = true;
		}
		else{
			((CanvasGroup)GameObj.GetComponent("CanvasGroup")).interactable = false;
			((CanvasGroup)GameObj.GetComponent("CanvasGroup")).blocksRaycasts = false;
		}
	}
	/// <summary>
	/// Combines Visible and Drag: shows and makes the object clickable, or hides it and lets clicks
	/// pass through.
	/// </summary>
	static public void Enable(Transform GameObj,bool mode){//Enable fade & drag
		if(mode == true)
		{
			((CanvasGroup)GameObj.GetComponent("CanvasGroup")).alpha =1;
			((CanvasGroup)GameObj.GetComponent("CanvasGroup")).interactable = true;
			((CanvasGroup)GameObj.GetComponent("CanvasGroup")).blocksRaycasts = true;
		}else{
			((CanvasGroup)GameObj.GetComponent("CanvasGroup")).alpha =0;
			((CanvasGroup)GameObj.GetComponent("CanvasGroup")).interactable = false;
			((CanvasGroup)GameObj.GetComponent("CanvasGroup")).blocksRaycasts = false;
		}
	}
	/// <summary>
	/// Same as Enable but takes a GameObject instead of a Transform.
	/// </summary>
	static public void EnableG(GameObject GameObj,bool mode){//Enable fade & drag
		if(mode == true)
		{
			((CanvasGroup)GameObj.GetComponent("CanvasGroup")).alpha =1;
			((CanvasGroup)GameObj.GetComponent("CanvasGroup")).interactable = true;
			((CanvasGroup)GameObj.GetComponent("CanvasGroup")).blocksRaycasts = true;
		}else{
			((CanvasGroup)GameObj.GetComponent("CanvasGroup")).alpha =0;
			((CanvasGroup)GameObj.GetComponent("CanvasGroup")).interactable = false;
			((CanvasGroup)GameObj.GetComponent("CanvasGroup")).blocksRaycasts = false;
		}
	}

	static public void changeSprite(Transform GameObj,Sprite img){//change Sprite
		((Image)GameObj.GetComponent("Image")).sprite = img;
	}
	static public void Animate(Animator GameObj,string state){//animation for btns stat in,out
		((Animator)GameObj.GetComponent("Animator")).Play(state);
	}
	static public void setSize(Transform obj,int w,int h){//set size Rect transform  
		 ((RectTransform)obj.GetComponent(typeof(RectTransform))).sizeDelta = new Vector2(w,h);
	}
	/// <summary>
	/// Rectangle overlap test that returns 1 on overlap and 0 otherwise. It treats each transform's
	/// position as its rectangle's lower-left corner and the rect width and height as its extents.
	/// </summary>
	static public int checkHit(Transform Coll,Transform Coll2){//hit transform
		float  WSize1 = Coll.GetComponent<RectTransform>().rect.width;
		float  HSize1 = Coll.GetComponent<RectTransform>().rect.height;

		float X1 = Coll.transform.position.x;
		float Y1 = Coll.transform.position.y;

		float WSize2 =	Coll2.GetComponent<RectTransform>().rect.width;
		float HSize2= Coll2.GetComponent<RectTransform>().rect.height;
        
		float X2= Coll2.transform.position.x;
		float Y2 = Coll2.transform.position.y; 
		
		// Overlap holds unless one box lies fully left, right, above or below the other. For
		// example, with X1=0, W1=10 and X2=10, the check X1+W1<=X2 is true, so the result is 0:
		// boxes that only touch at an edge do not count as a hit.
		if(!(X1>=X2+WSize2||X1+WSize1<=X2||Y1>=Y2+HSize2||HSize1+Y1<=Y2))
		{
			return 1;
		}else{
			return 0;
		}

	}
	/// <summary>
	/// Hides gm1, then shows gm2. If both are the same object, it ends up shown because gm2 is
	/// applied last.
	/// </summary>
	static public void  changeTray(GameObject gm1,GameObject gm2){//slide btns
		((CanvasGroup)gm1.GetComponent("CanvasGroup")).alpha =0;
		((CanvasGroup)gm1.GetComponent("CanvasGroup")).interactable = false;
		((CanvasGroup)gm1.GetComponent("CanvasGroup")).blocksRaycasts = false;

		((CanvasGroup)gm2.GetComponent("CanvasGroup")).alpha =1;
		((CanvasGroup)gm2.GetComponent("CanvasGroup")).interactable = true;
		((CanvasGroup)gm2.GetComponent("CanvasGroup")).blocksRaycasts = true;
	}
	/// <summary>
	/// Sprite bounds are in world units, so si converts them to a UI size. A sprite 1.28 by 0.64
	/// units with si 100 gives a sizeDelta of 128 by 64.
	/// </summary>
	static public void  setSize2(Transform obj,Sprite sp,int si){//get & set size from sprite
		float w = sp.bounds.size.x*si;
		float h = sp.bounds.size.y*si;
		
		((RectTransform)obj.GetComponent(typeof(RectTransform))).sizeDelta = new Vector2(w,h);
	}
	static public void  reScale(GameObject obj,float speed){//scale in
		 
		// Starts from zero scale so the spring tween grows the object in from nothing; z stays 1.
		obj.GetComponent<RectTransform>().localScale = new Vector3(0,0,1);
		iTween.ScaleTo(obj,new Hashtable{{"x", 1},{"y",1},{"speed", speed},{"easetype","spring"}});
	}
	/// <summary>
	/// Play restarts the clip from its beginning each time it is called with true.
	/// </summary>
	static public void  Sound(GameObject Obj ,bool stat){
		if (stat == true)
			((AudioSource)Obj.GetComponent("AudioSource")).Play ();
		else
			((AudioSource)Obj.GetComponent("AudioSource")).Stop ();
	}
	 
}
