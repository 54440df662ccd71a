/*
 * Runs the car customization scene. It drives the selected car in from outPos1 to its starting
 * spot with spinning wheels, lets the player drag wheel, sticker and vinyl buttons and a paint
 * brush onto it, then saves the result into CarHelper and drives the car out before Level5 loads.
 * When each move ends, iTween sends StartGame or endGame to the manager object, and those stop the
 * wheels. Each drag family runs in three steps: begin records the index ex and the home position
 * pos1, drag follows the pointer through cam, and drop returns the button and applies the choice.
 * ex and pos1 are shared by every family.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

[System.Serializable]
public class Level4 : MonoBehaviour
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
		public Camera cam;
		public bool rot;
		/// <summary>
		/// Wheel spin rate in degrees per second.
		/// </summary>
		public int speed = 100;
		public GameObject manager;
		public Vector3 cntPos;
		public Sprite dummy;

		public GameObject Bound;
		public Sprite[] Wheeels;
		public Animator btnTray;
		public Animator IconTray;
		public int trayStat;
		public Transform Des;
		public Sprite[] vinyl;
		/// <summary>
		/// Btns holds the wheel buttons, Btns1 the stickers, Btns2 the vinyls, and Btns3 a paged
		/// set used by up and down, which needs at least 40 entries.
		/// </summary>
		public Transform[] Btns, Btns1,Btns2,Btns3;
		public GameObject[] Tray;
		public GameObject[] vinPos;
		/// <summary>
		/// lstTray is the tray currently shown, and changeBtns hides it; ex is the index of the
		/// item being dragged or painted.
		/// </summary>
		public int lstTray = 1, ex;
		public Vector3 pos1,bPos;
		public Transform done;
		public GameObject rev;
		public Transform extra;
		public Transform up1, down1;
		public Transform brush;
		public Transform tip;
		public Color32[] carColor;
		public Transform carTop, carWhite;
		public Sprite[] carWhiteSprite;
		public Sprite[] carTopSprite;

		public void Update () 
		{
			if(rot){
				// The negative z angle turns the wheels clockwise. Scaling by deltaTime keeps it
				// at speed degrees per second whatever the frame rate.
				wheelBack.transform.Rotate(0,0,-speed*(Time.deltaTime));
				wheelFront.transform.Rotate(0,0,-speed*(Time.deltaTime));
			}

		}
		public void Start(){
			Sprite ds = CarHelper.CarSprite[0];
			CarHelper.changeSprite(Car,ds);
			CarHelper.changeSprite(carMask,ds);
			posL = posLG[CarHelper.CarIndex].transform.position;
			posR = posRG[CarHelper.CarIndex].transform.position;

			wheelBack.transform.position = posL;
			wheelFront.transform.position = posR;
			// The finished position must be recorded before the next line moves the car off to
			// outPos1's x; carIn drives back to it.
			cntPos = carFull.transform.position;
			carFull.transform.position = new Vector3(outPos1.transform.position.x,carFull.transform.position.y,carFull.transform.position.z);

			// Brush home position, restored by paintDrop.
			bPos = brush.transform.position;
			carIn();
		}
		public void carIn(){
			// Moves only x, at a linear speed. When it finishes, iTween calls StartGame on the
			// manager object.
			iTween.MoveTo(carFull,new Hashtable{{"x", cntPos.x},{"Speed",50},{"onComplete","StartGame"},{"onCompleteTarget",manager},{"easeType","linear"}});
			rot = true;
		}
		public void carOut(){
			 
			GameObject[] Obj;
			// Collects every active object tagged ext, so their sprites and positions can be
			// handed to Level5.
			Obj = GameObject.FindGameObjectsWithTag("ext");
			// Grows both arrays only when the found objects outnumber the slots. For example, 60
			// objects against 50 slots gives new arrays of 60; the old contents are dropped, and
			// the loop rewrites every needed slot.
			if(Obj.Length > CarHelper.cPos.Length){
				CarHelper.cSprite = new Sprite[Obj.Length];
				CarHelper.cPos = new Vector3[Obj.Length];
			}
			for(var i=0;i<Obj.Length;i++){
			CarHelper.count = Obj.Length;
			Transform gm = Obj[i].transform;
			
			// CarHelper.cSprite and cPos are made larger above when there are more "ext" objects than
			// slots; count is stored so Level5 rebuilds exactly this many.
			CarHelper.cSprite[i]  = ((Image)gm.GetComponent("Image")).sprite;
			// Stores the local position, relative to the parent; Level5 restores it after
			// parenting its copy under Bound.
			CarHelper.cPos[i]  = (Obj[i].transform.localPosition); 
			}
			// Drives the car to outPos2; endGame then loads Level5.
			iTween.MoveTo(carFull,new Hashtable{{"x", outPos2.transform.position.x},{"Speed",50},{"onComplete","endGame"},{"onCompleteTarget",manager},{"easeType","linear"}});
			rot = true;
		}
		public void StartGame(){
			rot = false;
			CarHelper.Enable(done,true);
			CarHelper.Animate(IconTray,"moveIn");
		}
		public void endGame(){
			rot = false;
			// Loads Level5, which takes the choices only from CarHelper's static fields.
			Application.LoadLevel ("Level5"); 
		}
		public void changeBtns(int bno){
		
			// Only the first call slides the button tray in, because trayStat stays 1 after that.
			if(trayStat == 0){
				trayStat = 1;
				CarHelper.Animate(btnTray,"In");
			}
			// Example: with lstTray 1 and bno 2, Tray[1] is hidden, Tray[2] is shown, and lstTray
			// becomes 2.
			CarHelper.changeTray(Tray[lstTray],Tray[bno]);
			lstTray = bno;
	
		}
		public void itemBDrag(int bno){
			ex = bno;
			pos1 = Btns[ex].transform.position;
		}
		public void itemDrag(){
			
			// The z of 100 sets how far in front of cam the screen point is placed.
			Btns[ex].transform.position = cam.GetComponent<Camera>().ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,100)); 
		}
		/// <summary>
		/// Applies the wheel wherever the button is released; no hit test is made here.
		/// </summary>
		public void itemDrop(){
			Btns[ex].transform.position = pos1;
			CarHelper.changeSprite(wheelBack,Wheeels[ex]);
			CarHelper.changeSprite(wheelFront,Wheeels[ex]);
			// Together with wheelNo = 1, this is what lets Level5 show the chosen wheels.
			CarHelper.carWheel[0] = Wheeels[ex];
			CarHelper.wheelNo = 1;
			CarHelper.Sound(rev,true);
		}
		public void itemBDrag2(int bno){
			ex = bno;
			pos1 = Btns1[ex].transform.position;
		}
		public void itemDrag2(){
			
			Btns1[ex].transform.position = cam.GetComponent<Camera>().ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,100)); 
		}
		/// <summary>
		/// Spawns a copy of extra under Bound at the pointer, scaled 1.5 and sized from the
		/// button's sprite. Level5 repeats the same scale and size when it rebuilds stickers.
		/// </summary>
		public void itemDrop2(){
			CarHelper.Sound(rev,true);
			Btns1[ex].transform.position = pos1;
			Transform newObj = Instantiate(extra);
			newObj.transform.SetParent(Bound.transform);
			newObj.transform.position = cam.GetComponent<Camera>().ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,100)); 

			newObj.GetComponent<RectTransform>().localScale= new Vector3(1.5f,1.5f,1.5f);
		
			CarHelper.changeSprite(newObj,Btns1[ex].GetComponent<Image>().sprite);
			// A sprite 0.5 by 0.5 units gets a 50 by 50 rect, before the 1.5 scale.
			CarHelper.setSize2(newObj,Btns1[ex].GetComponent<Image>().sprite,100);
		}
		public void itemBDrag3(int bno){
			ex = bno;
			pos1 = Btns2[ex].transform.position;
		}
		public void itemDrag3(){
			
			Btns2[ex].transform.position = cam.GetComponent<Camera>().ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,100)); 
		}
		public void itemDrop3(){
			Btns2[ex].transform.position = pos1;
			CarHelper.Visible(Des,true);
			CarHelper.VinylChosen = 1;
			CarHelper.vinyl[0] = vinyl[ex];
			CarHelper.changeSprite(Des,vinyl[ex]);
			// The vinyl takes this car's marker position and scale; only the position is stored
			// for Level5.
			Des.transform.localPosition = vinPos[CarHelper.CarIndex].transform.localPosition;
			CarHelper.vinPos[0] = vinPos[CarHelper.CarIndex].transform.localPosition;
			Des.GetComponent<RectTransform>().localScale = vinPos[CarHelper.CarIndex].GetComponent<RectTransform>().localScale;
			CarHelper.Sound(rev,true);
		}
		/// <summary>
		/// Sets ex, tints the brush tip and moves the brush to the pointer in one step.
		/// </summary>
		public void paintDrag(int bno){
			ex = bno;
			tip.GetComponent<Image>().color = carColor[bno];
			brush.transform.position = cam.GetComponent<Camera>().ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,100));
		}
		public void paintDrop(){
			// Paint is shown as a white body sprite tinted with the color, plus an untinted top
			// layer, instead of the plain Car sprite.
			CarHelper.changeSprite(carWhite,carWhiteSprite[CarHelper.CarIndex]);
			CarHelper.changeSprite(carTop,carTopSprite[CarHelper.CarIndex]);
			CarHelper.Visible(Car,false);
			// Fades to the color over 0.4 seconds, ignoring timeScale and leaving alpha unchanged;
			// the stored color below is set at once.
			carWhite.GetComponent<Image>().CrossFadeColor(carColor[ex],0.4f,true,false);
			CarHelper.Visible(carWhite,true);
			CarHelper.Visible(carTop,true);
			 CarHelper.carColor[0] = carColor[ex];
			CarHelper.cColor = 1;
			brush.transform.position = bPos;
			CarHelper.Sound(rev,true);
		}
		public void up(){
			// Shows the second page of 20 buttons in Btns3 (indices 20 to 39) and hides the first,
			// then swaps the arrow buttons.
			for(int i=0;i<20;i++){
				CarHelper.Enable(Btns3[i],false);
				CarHelper.Enable(Btns3[i+20],true);
			}
			CarHelper.Enable(up1,false);
			CarHelper.Enable(down1,true);
		}
		public void down(){
			// Reverses up: shows indices 0 to 19 again and hides 20 to 39.
			for(int i=0;i<20;i++){
				CarHelper.Enable(Btns3[i],true);
				CarHelper.Enable(Btns3[i+20],false);
			}
			CarHelper.Enable(down1,false);
			CarHelper.Enable(up1,true);
		}
	
}
