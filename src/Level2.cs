/*
 * Plays the second stage as a drive-through: the sprite saved by Level1 is applied, wheels are
 * placed for CarHelper.CarIndex, and the car tweens from outPos1 straight to outPos2. Arrival asks
 * manager to run endGame, which here loads Level3.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Level2 : MonoBehaviour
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

public Transform brush;

public Transform Bubb;

public GameObject[] border;

public bool Full;

public Level2 (){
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
// Ten seconds after the car starts, Fullbubb sets Full, and from then on Update raises bubble
// alpha by 0.001 every frame.
StartCoroutine(Fullbubb(10));
}

public virtual void  endGame (){
Application.LoadLevel("Level3");


}

public virtual void  brushDrag (){
brush.transform.position=MainCamera.GetComponent<Camera>().ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,100));
// Manual brushing builds bubbles only up to half alpha at 0.001 per call, so reaching 0.5 from
// zero takes about 500 calls; the timed fill adds the rest.
if(Bubb.GetComponent<CanvasGroup>().alpha<0.5f){
Bubb.GetComponent<CanvasGroup>().alpha=Bubb.GetComponent<CanvasGroup>().alpha+0.001f;
}

}

public virtual IEnumerator Fullbubb ( float time  ){
yield return new WaitForSeconds (time);
Full=true;
}
}
