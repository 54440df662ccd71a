/*
 * Rebuilds the customized car in the final scene from CarHelper's static fields, spins its wheels,
 * and offers screenShot for a button. Start applies paint, vinyl, stickers and wheels in turn,
 * each only when Level4's flag or count shows a choice was made. It then places carFull at outPos1
 * and sets rot so Update keeps turning the wheels.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class Level5 : MonoBehaviour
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
		public int speed = 100;
		public GameObject manager;
		public Transform carTop, carWhite;
		public Sprite[] carWhiteSprite;
		public Sprite[] carTopSprite;
		public Transform vinyl;
		public Transform extra;
		public GameObject Bound;
		public CaptureAndSave snapShot;
		public ParticleSystem part;

		public void Update () 
		{
			if(rot){
				wheelBack.transform.Rotate(0,0,-speed*(Time.deltaTime));
				wheelFront.transform.Rotate(0,0,-speed*(Time.deltaTime));
			}

		}
		public void Start(){
			// Looks up the scene's CaptureAndSave; screenShot relies on one existing.
			snapShot = FindObjectOfType( typeof( CaptureAndSave ) ) as CaptureAndSave;
			Sprite ds = CarHelper.CarSprite[0];
			CarHelper.changeSprite(Car,ds);
			// carMask always gets the white body shape of this car, whether or not it was painted.
			CarHelper.changeSprite(carMask,carWhiteSprite[CarHelper.CarIndex]);
			if(CarHelper.cColor == 1){
				CarHelper.Visible(carWhite,true);
				CarHelper.Visible(carTop,true);
				CarHelper.Visible(Car,false);
				CarHelper.changeSprite(carTop,carTopSprite[CarHelper.CarIndex]);
				CarHelper.changeSprite(carWhite,carWhiteSprite[CarHelper.CarIndex]);
				// Sets the color directly here, with no fade as in Level4.
				carWhite.GetComponent<Image>().color = CarHelper.carColor[0];

			}else{
				CarHelper.Visible(Car,true);
				CarHelper.Visible(carWhite,false);
				CarHelper.Visible(carTop,false);
			}
			// The position is applied even when no vinyl was chosen; only its visibility and
			// sprite depend on VinylChosen.
			vinyl.transform.localPosition = CarHelper.vinPos[0];
			if(CarHelper.VinylChosen == 1){
				CarHelper.Visible(vinyl,true);
				CarHelper.changeSprite(vinyl,CarHelper.vinyl[0]);
			}
			if(CarHelper.count>0){
			// Level4 sized cPos and cSprite to at least count entries, so indices up to count
			// minus 1 are filled.
			for(var i=0;i<CarHelper.count;i++){
				Transform newObj = Instantiate(extra);
				newObj.transform.SetParent(Bound.transform);
			 
				newObj.transform.localPosition = CarHelper.cPos[i];
				newObj.GetComponent<RectTransform>().localScale= new Vector3(1.5f,1.5f,1.5f);
				CarHelper.changeSprite(newObj,CarHelper.cSprite[i]);
				 CarHelper.setSize2(newObj,CarHelper.cSprite[i],100);
		
			}
			}
			posL = posLG[CarHelper.CarIndex].transform.position;
			posR = posRG[CarHelper.CarIndex].transform.position;
			 
			wheelBack.transform.position = posL;
			wheelFront.transform.position = posR;
			if(CarHelper.wheelNo == 1){
				CarHelper.changeSprite(wheelFront,CarHelper.carWheel[0]);
				CarHelper.changeSprite(wheelBack,CarHelper.carWheel[0]);
			}
			// Puts the car at outPos1 without a tween; rot stays true, so the wheels never stop in
			// this scene.
			carFull.transform.position = outPos1.transform.position;
			rot = true;
		}
		public void screenShot(){
			snapShot.CaptureAndSaveToAlbum();
		}
	
}
