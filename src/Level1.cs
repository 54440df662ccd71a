/*
 * Runs the first washing stage: the chosen car's sprite and wheel positions are applied, the car
 * tweens in from outPos1, and five tools are then unlocked one after another. Each tool's drag
 * handler moves its item to the pointer and shifts CanvasGroup alphas in small steps per call.
 * When the target alpha is reached, a one-shot stat flag plays pop and hands over to the next
 * button through CarHelper.Drag. carOut tweens the car to outPos2 and asks manager to run endGame,
 * which in this class loads Level2.
 */
using System;
using UnityEngine;

[Serializable]
public class Level1 : MonoBehaviour
{

public Transform CarImage;

public Transform carMask;

public GameObject outPos1;

public GameObject outPos2;

public GameObject carFull;

public Vector3 cntPos;

public Sprite[] cars;

public Transform[] posLG;

public Transform[] posRG;

public Vector3 posL;

public Vector3 posR;

public Transform wheelL;

public Transform wheelR;

public Transform wheelBack;

public Transform wheelFront;

public Transform[] Buttons;

public Transform[] Items;

public int lstItem;

public Camera MainCamera;

public ParticleSystem AirSpray;

public ParticleSystem aDust;

public Transform GreenDust;

public Transform GrayDust;

public GameObject pop;

public Transform Bubb;

public ParticleSystem water;

public Transform drop;

public Transform ScrubZoneA;

public Transform ScrubZoneB;

public ParticleSystem wheelDust;

public Transform next;

public GameObject scrub;

public int airStat;

public int brushStat;

public int showerStat;

public int towelStat;

public int scrubStat;

public GameObject manager;

public bool rot;

public int speed;

public GameObject TowelSound;

public Level1 (){
speed=100;


}

public virtual void  Update (){
if(rot){
// Time.deltaTime makes the turn frame-rate independent: at speed 100 each wheel rotates 100
// degrees per second while rot is true, which is set during tweens and cleared when one finishes.
wheelR.transform.Rotate(0,0,-(speed*Time.deltaTime));
wheelL.transform.Rotate(0,0,-(speed*Time.deltaTime));
wheelBack.transform.Rotate(0,0,-(speed*Time.deltaTime));
wheelFront.transform.Rotate(0,0,-(speed*Time.deltaTime));
}

}

public virtual void  Start (){
CarHelper.changeSprite(CarImage,cars[CarHelper.CarIndex]);
CarHelper.changeSprite(carMask,cars[CarHelper.CarIndex]);
// The sprite is kept in CarHelper.CarSprite[0] because Level2 and Level3 read it there in their
// Start methods.
CarHelper.CarSprite[0]=cars[CarHelper.CarIndex];
posL=posLG[CarHelper.CarIndex].transform.position;
posR=posRG[CarHelper.CarIndex].transform.position;
wheelL.transform.position=posL;
wheelR.transform.position=posR;
wheelBack.transform.position=posL;
wheelFront.transform.position=posR;
cntPos=carFull.transform.position;
// The car is moved to outPos1's x while keeping its y and z, after cntPos saved the scene position
// that carIn tweens back to.
Vector3  v=carFull.transform.position;
v.x=outPos1.transform.position.x;
carFull.transform.position=v;
carIn();
}

public virtual void  carIn (){
// When the tween ends, iTween calls StartGame on manager, not necessarily on this object.
iTween.MoveTo(carFull,iTween.Hash("x",cntPos.x,"Speed",20,"onComplete","StartGame","onCompleteTarget",manager,"easeType","linear"));
rot=true;


}

public virtual void  carOut (){
iTween.MoveTo(carFull,iTween.Hash("x",outPos2.transform.position.x,"Speed",20,"onComplete","endGame","onCompleteTarget",manager,"easeType","linear"));
rot=true;


}

public virtual void  endGame (){
rot=false;
Application.LoadLevel("Level2");


}

public virtual void  StartGame (){
rot=false;
CarHelper.Sound(pop,true);
// Once the car stops, CarHelper.Drag is called with true on Buttons[0], the air tool, starting the
// tool chain.
CarHelper.Drag(Buttons[0],true);


}

/// <summary>
/// Hides the previously shown item before showing Items[bno]; with a repeated index the same item
/// is hidden and then shown again.
/// </summary>
public virtual void  changeItem ( int  bno  ){
CarHelper.Enable(Items[lstItem],false);
CarHelper.Enable(Items[bno],true);
lstItem=bno;


}

/// <summary>
/// airBDrag and airDrop bracket a drag, starting the spray when it begins and stopping both spray
/// and dust on release.
/// </summary>
public virtual void  airBDrag (){
AirSpray.enableEmission=true;


}

public virtual void  airDrag (){
// A z of 100 places the item 100 units in front of the camera, so the pointer maps to a world
// point on that plane.
Items[0].transform.position=MainCamera.GetComponent<Camera>().ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,100));
if(GreenDust.GetComponent<CanvasGroup>().alpha!=0){
aDust.enableEmission=true;
// Each call lowers green dust by 0.002, so dust at alpha 1 takes about 500 drag calls to clear.
GreenDust.GetComponent<CanvasGroup>().alpha=GreenDust.GetComponent<CanvasGroup>().alpha-0.002f;
}
else{
// airStat limits the sound and button hand-off to the first call after the dust is gone; later
// calls only keep aDust off.
if(airStat==0){
airStat=1;
CarHelper.Sound(pop,true);
CarHelper.Drag(Buttons[0],false);
CarHelper.Drag(Buttons[1],true);
}
aDust.enableEmission=false;
}
}

public virtual void  airDrop (){
AirSpray.enableEmission=false;
aDust.enableEmission=false;


}

public virtual void  brushDrag (){
Items[1].transform.position=MainCamera.GetComponent<Camera>().ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,100));
// Brushing fades bubbles in and gray dust out together; from zero, bubbles need about 500 calls to
// reach 1 and unlock the shower.
if(Bubb.GetComponent<CanvasGroup>().alpha!=1){
Bubb.GetComponent<CanvasGroup>().alpha=Bubb.GetComponent<CanvasGroup>().alpha+0.002f;
GrayDust.GetComponent<CanvasGroup>().alpha=GrayDust.GetComponent<CanvasGroup>().alpha-0.002f;
}
else{
if(brushStat==0){
brushStat=1;
CarHelper.Sound(pop,true);
CarHelper.Drag(Buttons[1],false);
CarHelper.Drag(Buttons[2],true);
}
}
}

public virtual void  showerBDrag (){
water.enableEmission=true;


}

public virtual void  showerDrag (){
Items[2].transform.position=MainCamera.GetComponent<Camera>().ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,100));
// Shower reverses the brush step, trading 0.002 of bubble alpha for the same amount of drop alpha,
// which leaves drops for the towel.
if(Bubb.GetComponent<CanvasGroup>().alpha!=0){
Bubb.GetComponent<CanvasGroup>().alpha=Bubb.GetComponent<CanvasGroup>().alpha-0.002f;
drop.GetComponent<CanvasGroup>().alpha=drop.GetComponent<CanvasGroup>().alpha+0.002f;
}
else{
if(showerStat==0){
showerStat=1;
CarHelper.Sound(pop,true);
CarHelper.Drag(Buttons[2],false);
CarHelper.Drag(Buttons[3],true);
}
}
}

public virtual void  showerDrop (){
water.enableEmission=false;


}

public virtual void  towelDrag (){
Items[3].transform.position=MainCamera.GetComponent<Camera>().ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,100));
// Towel clears the drops; its first completion also plays TowelSound besides the pop.
if(drop.GetComponent<CanvasGroup>().alpha!=0){
drop.GetComponent<CanvasGroup>().alpha=drop.GetComponent<CanvasGroup>().alpha-0.002f;
}
else{
if(towelStat==0){
towelStat=1;
CarHelper.Sound(pop,true);
CarHelper.Drag(Buttons[3],false);
CarHelper.Drag(Buttons[4],true);
CarHelper.Sound(TowelSound,true);
}
}
}

public virtual void  scrubDrag (){
Items[4].transform.position=MainCamera.GetComponent<Camera>().ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,100));
// Zone A is checked first, so when both results are 1 only the left wheel is cleaned in that call.
var  hitA=CarHelper.checkHit(ScrubZoneA,Items[4]);
var  hitB=CarHelper.checkHit(ScrubZoneB,Items[4]);
// Scrubbing continues while either wheel overlay is visible; each hit removes 0.004, so an opaque
// wheel needs 250 hits.
if(wheelL.GetComponent<CanvasGroup>().alpha>0 || wheelR.GetComponent<CanvasGroup>().alpha>0){
if(hitA==1){
if(wheelL.GetComponent<CanvasGroup>().alpha!=0){
wheelDust.Emit(1);
CarHelper.Sound(scrub,true);
wheelL.GetComponent<CanvasGroup>().alpha=wheelL.GetComponent<CanvasGroup>().alpha-0.004f;
}
}
else if(hitB==1){
if(wheelR.GetComponent<CanvasGroup>().alpha!=0){
CarHelper.Sound(scrub,true);
wheelDust.Emit(1);
wheelR.GetComponent<CanvasGroup>().alpha=wheelR.GetComponent<CanvasGroup>().alpha-0.004f;
}
}
}
else{
// As the last step, the scrub item is hidden and next is shown instead of another button being
// unlocked.
if(scrubStat==0){
scrubStat=1;
CarHelper.Sound(pop,true);
CarHelper.Drag(Buttons[4],false);
CarHelper.Enable(Items[4],false);
CarHelper.Enable(next,true);
}
}
}
}
