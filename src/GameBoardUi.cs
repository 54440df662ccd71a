/*
 * Static helpers for Unity UI objects: they show, hide and enable CanvasGroups, swap Image
 * sprites, size RectTransforms, play Animator states, run an iTween spring scale-in and test
 * whether two rects overlap. The static arrays and counters are reached through the class, not an
 * instance. Each helper fetches its component on every call and casts it, so a missing component
 * causes a NullReferenceException.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;   
	
[System.Serializable]
public class GameBoardUi : MonoBehaviour
{
	
	
	/// <summary>
	/// Each of these arrays has 30 slots, so an index of 30 or more throws
	/// IndexOutOfRangeException.
	/// </summary>
	public static float[] layerDataY = new float[30];
	
	public static float[] layerDataHight = new float[30];
	
	public static Color32[] layerDataColor = new Color32[30];

	public static Sprite[] iceShape = new Sprite[1];
	
	public static Sprite[] fruSprite= new Sprite[30];

	public static Vector3[] fruPos = new Vector3[30];
	
	public static Sprite[] stick= new Sprite[1];
	
	public static int IceIndex;
	
	public static int layerDataNo;
	
	public static int fruCount;
	
	public static int stickNo;
	
		
	public static bool musicStat = true;
	public static bool bgStat = true;
	
	
	/// <summary>
	/// Only alpha changes, so a hidden group can still take clicks; Enable also turns input off.
	/// </summary>
	public static void Visible (Transform GameObj , bool  mode){
		
		if(mode)
		((CanvasGroup)GameObj.GetComponent(typeof(CanvasGroup))).alpha = 1;
		else
		((CanvasGroup)GameObj.GetComponent(typeof(CanvasGroup))).alpha = 0;
		 
			
	}
	
	/// <summary>
	/// Toggles whether the group blocks raycasts, and so whether it receives pointer events; alpha
	/// is left alone.
	/// </summary>
	public static void Drag (Transform GameObj , bool  mode){
		
		if(mode)
		((CanvasGroup)GameObj.GetComponent(typeof(CanvasGroup))).blocksRaycasts = true;
		else
		((CanvasGroup)GameObj.GetComponent(typeof(CanvasGroup))).blocksRaycasts = false;
	}
	
	/// <summary>
	/// Sets alpha, interactable and blocksRaycasts together, so a hidden group is also fully inert.
	/// </summary>
	public static void Enable (Transform GameObj , bool  mode){
		
		if(mode){
			((CanvasGroup)GameObj.GetComponent(typeof(CanvasGroup))).alpha = 1;
			((CanvasGroup)GameObj.GetComponent(typeof(CanvasGroup))).interactable = true;
			((CanvasGroup)GameObj.GetComponent(typeof(CanvasGroup))).blocksRaycasts = true;
		}
		else{
			((CanvasGroup)GameObj.GetComponent(typeof(CanvasGroup))).alpha = 0;
			((CanvasGroup)GameObj.GetComponent(typeof(CanvasGroup))).interactable = false;
			((CanvasGroup)GameObj.GetComponent(typeof(CanvasGroup))).blocksRaycasts = false;
		}
	}
	
	
	/// <summary>
	/// Same as Enable, but takes a GameObject instead of a Transform.
	/// </summary>
	public static void EnableG (GameObject GameObj , bool  mode){
		
		if(mode){
			((CanvasGroup)GameObj.GetComponent(typeof(CanvasGroup))).alpha = 1;
			((CanvasGroup)GameObj.GetComponent(typeof(CanvasGroup))).interactable = true;
			((CanvasGroup)GameObj.GetComponent(typeof(CanvasGroup))).blocksRaycasts = true;
		}
		else{
			((CanvasGroup)GameObj.GetComponent(typeof(CanvasGroup))).alpha = 0;
			((CanvasGroup)GameObj.GetComponent(typeof(CanvasGroup))).interactable = false;
			((CanvasGroup)GameObj.GetComponent(typeof(CanvasGroup))).blocksRaycasts = false;
		}
	}
	
	public static void changeSprite (Transform GameObj , Sprite img){
		
			((Image) GameObj.GetComponent(typeof(Image))).sprite = img;
	}
	
	public static void Animate (Animator GameObj , string state ){
		
			((Animator) GameObj.GetComponent(typeof(Animator))).Play(state);
	}
	 
	public static void setSize (Transform obj , int w , int h){
			((RectTransform) obj.GetComponent(typeof(RectTransform))).sizeDelta= new Vector2(w,h);  
	} 

	/// <summary>
	/// Returns 1 when the two rects overlap and 0 otherwise. It treats each world position as the
	/// lower-left corner and adds that rect's local width and height.
	/// </summary>
	public static  int checkHit( Transform Coll , Transform Coll2 )
	{
		float w = ((RectTransform)Coll.GetComponent(typeof(RectTransform))).rect.width;
		float h = ((RectTransform)Coll.GetComponent(typeof(RectTransform))).rect.height;
		float x = Coll.transform.position.x;
		float y = Coll.transform.position.y;
		
		float w2 = ((RectTransform)Coll2.GetComponent(typeof(RectTransform))).rect.width;
		float h2 = ((RectTransform)Coll2.GetComponent(typeof(RectTransform))).rect.height;
		float x2 = Coll2.transform.position.x;
		float y2 = Coll2.transform.position.y;
		
		

		// Any one separating edge means no overlap, and touching edges count as apart. For
		// example, x=0, w=10 and x2=10 give x+w <= x2, so it returns 0.
		if(x >= x2+w2 || x+w <= x2 || y >= y2+h2 || h+y <= y2){
			
			return 0;
		}
		else{
			return 1;
		}
	}
	
	/// <summary>
	/// Hides and disables gm1, then shows and enables gm2, the same as Enable(false) followed by
	/// Enable(true).
	/// </summary>
	public static void changeTray (GameObject gm1 , GameObject gm2){
		 
		((CanvasGroup)gm1.GetComponent(typeof(CanvasGroup))).alpha = 0;
		((CanvasGroup)gm1.GetComponent(typeof(CanvasGroup))).interactable = false;
		((CanvasGroup)gm1.GetComponent(typeof(CanvasGroup))).blocksRaycasts = false;
		((CanvasGroup)gm2.GetComponent(typeof(CanvasGroup))).alpha = 1;
		((CanvasGroup)gm2.GetComponent(typeof(CanvasGroup))).interactable = true;
		((CanvasGroup)gm2.GetComponent(typeof(CanvasGroup))).blocksRaycasts = true;
	}
	
	/// <summary>
	/// Collapses the x and y scale to zero, then springs them back to 1 at the given speed; z stays
	/// 1 throughout.
	/// </summary>
	public static void 	reScale (GameObject obj , float speed){
			((RectTransform)obj.GetComponent(typeof(RectTransform))).localScale = new Vector3(0,0,1.0f);
			Hashtable args = new Hashtable();
			args.Add("x", 1);
			args.Add("y", 1);
			args.Add("speed", speed);
			args.Add("easetype", "spring");
			iTween.ScaleTo(obj, args);
	}
	
	/// <summary>
	/// Sizes the rect to the sprite's bounds times si. For example, bounds of 1.28 by 0.64 with si
	/// 100 give 128 by 64.
	/// </summary>
	public static void setSize2 (Transform obj , Sprite sp , int  si){
			float w2 = sp.bounds.size.x*si;
			float h2 = sp.bounds.size.y*si;
			((RectTransform) obj.GetComponent(typeof(RectTransform))).sizeDelta= new Vector2(w2,h2);  
			
	} 
		
}
