/*
 * Records the chosen car in CarHelper.CarIndex and swaps button sprites, restoring the previously
 * selected button's saved sprite before applying the new selection's sprite.
 */
using System;
using UnityEngine;

[Serializable]
public class CarSelect : MonoBehaviour
{

public virtual void  selectCar ( int  no  ){
CarHelper.CarIndex=no;
CarHelper.changeSprite(Buttons[LastNo],lstSprite);
CarHelper.setSize2(Buttons[LastNo],lstSprite,100);
lstSprite=Buttons[no].GetComponent<UnityEngine.UI.Image>().sprite;
CarHelper.setSize2(Buttons[no],Sprites[no],100);
CarHelper.changeSprite(Buttons[no],Sprites[no]);
LastNo=no;


}

public Sprite[] Sprites;

public Transform[] Buttons;

public Sprite lstSprite;

public int LastNo;
}
