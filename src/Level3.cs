/*
 * Plays the rinse stage while the car drives from outPos1 to outPos2 in a single tween, reusing
 * the sprite and wheel positions from earlier stages. Three brush handlers follow the pointer in
 * different ways: the first two trade bubble alpha for water alpha, and the third dries the water.
 * Arrival asks manager to run endGame, which broadcasts Show and loads Level4.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Level3 : MonoBehaviour
{

public Transform Car;

public Transform carMask;

public GameObject outPos1;

public GameObject outPos2;

public GameObject carFull;

public Transform[] posLG;

public Transform[] posRG;

public Vector3 posL;

public Vector3 posR;

public Transform wheelBack;

public Transform wheelFront;

public Camera MainCamera;

public bool rot;

public int speed;

public GameObject manager;

public Transform brush1;

public Transform brush2;

public Transform Bubb;

public Transform water;

public GameObject[] border;

public bool Full;

public Vector3 BrushOneStartPos;

public Transform brush;

public Level3 (){
speed=100;


}

public virtual void  Update (){
if(rot){
wheelBack.transform.Rotate(0,0,-(speed*Time.deltaTime));
wheelFront.transform.Rotate(0,0,-(speed*Time.deltaTime));
}
if(Full){
Bubb.GetComponent<CanvasGroup>().alpha=Bubb.GetComponent<CanvasGroup>().alpha+0.001f;
}

}

public virtual void  Start (){
var  carSprite=CarHelper.CarSprite[0];
// The local start height is saved before anything moves, so brushDrag can pin brush1 to that
// height.
BrushOneStartPos=brush1.transform.localPosition;
CarHelper.changeSprite(Car,carSprite);
CarHelper.changeSprite(carMask,carSprite);
posL=posLG[CarHelper.CarIndex].transform.position;
posR=posRG[CarHelper.CarIndex].transform.position;
wheelBack.transform.position=posL;
wheelFront.transform.position=posR;
Vector3  v=carFull.transform.position;
v.x=outPos1.transform.position.x;
carFull.transform.position=v;
carIn();
}

public virtual void  carIn (){
iTween.MoveTo(carFull,iTween.Hash("x",outPos2.transform.position.x,"Speed",15,"onComplete","endGame","onCompleteTarget",manager,"easeType","linear"));
rot=true;
}

public virtual void  endGame (){
// BroadcastMessage calls Show on this GameObject and its children before the scene is switched.
BroadcastMessage("Show");
Application.LoadLevel("Level4");


}

public virtual void  brushDrag (){
// The brush follows the pointer, then its local y is set back to the start height.
brush1.transform.position=MainCamera.GetComponent<Camera>().ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,100));
brush1.transform.localPosition=new Vector3(brush1.transform.localPosition.x,BrushOneStartPos.y,brush1.transform.localPosition.z);
// Each call moves 0.008 from bubbles to water, so a bubble layer at alpha 1 is gone after 125
// calls.
if(Bubb.GetComponent<CanvasGroup>().alpha>0){
Bubb.GetComponent<CanvasGroup>().alpha=Bubb.GetComponent<CanvasGroup>().alpha-0.008f;
water.GetComponent<CanvasGroup>().alpha=water.GetComponent<CanvasGroup>().alpha+0.008f;
}

}

public virtual void  brushDrag2 (){
// Screen y is fixed at 0, so brush2 follows the pointer only horizontally, along the bottom edge
// of the camera view.
brush2.transform.position=MainCamera.GetComponent<Camera>().ScreenToWorldPoint(new Vector3(Input.mousePosition.x,0,100));
if(Bubb.GetComponent<CanvasGroup>().alpha>0){
Bubb.GetComponent<CanvasGroup>().alpha=Bubb.GetComponent<CanvasGroup>().alpha-0.008f;
water.GetComponent<CanvasGroup>().alpha=water.GetComponent<CanvasGroup>().alpha+0.008f;
}

}

public virtual IEnumerator Fullbubb ( float time  ){
yield return new WaitForSeconds (time);
Full=true;
}

public virtual void  brushDrag3 (){
brush.transform.position=MainCamera.GetComponent<Camera>().ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,100));
// Drying removes 0.009 per call, so water at alpha 1 clears in about 112 calls.
if(water.GetComponent<CanvasGroup>().alpha>0){
water.GetComponent<CanvasGroup>().alpha=water.GetComponent<CanvasGroup>().alpha-0.009f;
}

}
}
