/*
 * Shows a panel through its CanvasGroup when Escape is pressed and hides it again on request,
 * while ExitApp quits the application.
 */
using System;
using UnityEngine;

[Serializable]
public class ExitPanel : MonoBehaviour
{

public virtual void  ExitApp (){
Application.Quit();


}

public virtual void  QuitPanel (){
// Zero alpha alone would leave the panel clickable, so interaction and raycast blocking are
// switched off as well.
Panel.GetComponent<CanvasGroup>().alpha=0;
Panel.GetComponent<CanvasGroup>().interactable=false;
Panel.GetComponent<CanvasGroup>().blocksRaycasts=false;


}

public virtual void  PanelIn (){
Panel.GetComponent<CanvasGroup>().alpha=1;
Panel.GetComponent<CanvasGroup>().interactable=true;
Panel.GetComponent<CanvasGroup>().blocksRaycasts=true;


}

public Transform Panel;

public virtual void  Update (){
if(Input.GetKeyDown(KeyCode.Escape)){
PanelIn();
}

}
}
