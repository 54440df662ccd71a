/*
 * Plays the car-wash scenes through Play's Start and Run and checks named objects by position,
 * CanvasGroup alpha, sprite name and size, along with CarHelper's static choices. A number before
 * a command repeats it that many times (51 itemDrop2 calls make 51 stickers), "mouse x y" sets the
 * pointer for later drags and drops, "wait s" lets that much game time pass, and "click" and "key"
 * press a button or key. Choices made in Level4 reach Level5 through CarHelper, which Play resets
 * for each test.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests : Play
{
	[Fact]
	public void ChoosingACarHighlightsItsButtonAndGivesTheLastOneItsPlainSprite(){
		Start("CarSelect");
		Run("CarSelect.selectCar 2");
		Assert.Equal(2,CarHelper.CarIndex);
		Assert.Equal("Sprites2",SpriteOf("Buttons2"));
		Assert.Equal(new Vector2(125,75),Size("Buttons2"));
		Assert.Equal("Buttons4",SpriteOf("Buttons4"));
		Assert.Equal(new Vector2(100,50),Size("Buttons4"));
	}

	[Fact]
	public void Level1WashesTheCarStepByStepThenDrivesItOut(){
		Start("Level1");
		Run("wait 1");
		// After one second the car is still driving in, between 251 and 299 on x, with its back
		// wheel turned.
		Assert.InRange(Obj("carFull").transform.position.x,251,299);
		Assert.NotEqual(0,Obj("wheelBack").transform.eulerAngles.z);
		// By eight seconds it has stopped at x 400, pop has played and the first tool's button
		// takes input.
		Assert.Contains("pop: plays",Run("wait 7"));
		Assert.Equal(400,Obj("carFull").transform.position.x);
		Assert.True(Obj("Buttons0").GetComponent<CanvasGroup>().blocksRaycasts);
		// The drags run with the pointer at 330,250, and 600 of them blow the green dust off.
		Run("Level1.airBDrag","mouse 330 250","600 Level1.airDrag","Level1.airDrop");
		Assert.Equal(0,Alpha("GreenDust"));
		// Changing to item 1 swaps the trays shown, and brushing brings the foam up fully while
		// the gray dust goes.
		Run("Level1.changeItem 1","600 Level1.brushDrag");
		Assert.Equal(1,Alpha("Items1"));
		Assert.Equal(0,Alpha("Items0"));
		Assert.Equal(1,Alpha("Bubb"));
		Assert.Equal(0,Alpha("GrayDust"));
		// Rinsing clears the foam and leaves the water drops at nearly full alpha; drying with the
		// towel clears them.
		Run("600 Level1.showerDrag");
		Assert.Equal(0,Alpha("Bubb"));
		Assert.InRange(Alpha("drop"),0.99f,1);
		Assert.Contains("TowelSound: plays",Run("600 Level1.towelDrag"));
		Assert.Equal(0,Alpha("drop"));
		// The first 300 scrubs run at 330,250 and the next 300 at 460,250, so each batch clears
		// one wheel before next appears.
		Run("300 Level1.scrubDrag","mouse 460 250","300 Level1.scrubDrag");
		Assert.Equal(0,Alpha("wheelL"));
		Assert.Equal(0,Alpha("wheelR"));
		Assert.Equal(1,Alpha("next"));
		// Driving out and eight seconds more load Level2.
		Run("Level1.carOut","wait 8");
		Assert.Equal("Level2",Application.loadedLevelName);
	}

	[Fact]
	public void Level1UnlocksEachToolOnceAndScrubsOnlyTheWheelUnderTheScrub(){
		Start("Level1");
		// Finishing the first tool locks its button and unlocks the next; further air drags no
		// longer play pop.
		Run("wait 8","600 Level1.airDrag");
		Assert.False(Obj("Buttons0").GetComponent<CanvasGroup>().blocksRaycasts);
		Assert.True(Obj("Buttons1").GetComponent<CanvasGroup>().blocksRaycasts);
		Assert.DoesNotContain("pop",Run("10 Level1.airDrag"));
		// Ten scrubs at 330,250 lower only wheelL, into 0.95 to 0.97, and leave wheelR at 1.
		Run("mouse 330 250","10 Level1.scrubDrag");
		Assert.InRange(Alpha("wheelL"),0.95f,0.97f);
		Assert.Equal(1,Alpha("wheelR"));
	}

	[Fact]
	public void Level2BrushingStopsAtHalfFoamAndTheRestFillsByItselfAfterTenSeconds(){
		Start("Level2");
		// 600 brush drags stop the foam near half; it holds there at 9.9 s, is between 0.7 and 0.8
		// by 14.9 s, and Level3 has loaded by 20.9 s.
		Run("600 Level2.brushDrag");
		Assert.InRange(Alpha("Bubb"),0.49f,0.502f);
		Run("wait 9.9");
		Assert.InRange(Alpha("Bubb"),0.49f,0.502f);
		Run("wait 5");
		Assert.InRange(Alpha("Bubb"),0.7f,0.8f);
		Run("wait 6");
		Assert.Equal("Level3",Application.loadedLevelName);
	}

	[Fact]
	public void Level3RinsesTheFoamDriesTheWaterAndAsksForAnAdOnArrival(){
		Start("CarSelect");
		// Level3 is entered through SwitchScene with its 0.3 s delay; 60 and 65 drags rinse off
		// the foam and bring the water up, and 112 more dry it.
		Run("SwitchScene.LoadLevel Level3","wait 0.4","60 Level3.brushDrag","65 Level3.brushDrag2");
		Assert.Equal(0,Alpha("Bubb"));
		Assert.Equal(1,Alpha("water"));
		Run("112 Level3.brushDrag3");
		Assert.Equal(0,Alpha("water"));
		// Within 21 s the interstitial is shown and then closed, and Level4 loads.
		Assert.Contains("InterstitialAd ca-app-pub-3940256099942544/1033173712 shown\nInterstitialAd ca-app-pub-3940256099942544/1033173712 closed",Run("wait 21"));
		Assert.Equal("Level4",Application.loadedLevelName);
	}

	[Fact]
	public void Level4DecoratesTheCarWithAWheelAStickerAVinylAndAColour(){
		Start("Level4");
		// After 3.1 s the icon tray plays moveIn and the done button is visible.
		Assert.Contains("IconTray: plays moveIn",Run("wait 3.1"));
		Assert.Equal(1,Alpha("done"));
		Run("Level4.changeBtns 2");
		Assert.Equal(1,Alpha("Tray2"));
		Assert.Equal(0,Alpha("Tray1"));
		// Wheel 1 dropped on the car gives both wheels the Wheeels1 sprite.
		Run("Level4.itemBDrag 1","Level4.itemDrop");
		Assert.Equal("Wheeels1",SpriteOf("wheelBack"));
		Assert.Equal("Wheeels1",SpriteOf("wheelFront"));
		// Sticker 0 dropped at the pointer clones under Bound at 420,320 with z 100 and scale 1.5,
		// sized 100 by 50.
		Run("Level4.itemBDrag2 0","mouse 420 320","Level4.itemDrop2");
		GameObject sticker = Obj("extra(Clone)");
		Assert.Same(Obj("Bound").transform,sticker.transform.parent);
		Assert.Equal(new Vector3(420,320,100),sticker.transform.position);
		Assert.Equal(new Vector3(1.5f,1.5f,1.5f),sticker.transform.localScale);
		Assert.Equal(new Vector2(100,50),Size("extra(Clone)"));
		// Vinyl 1 goes on Des at vinPos4's local position.
		Run("Level4.itemBDrag3 1","Level4.itemDrop3");
		Assert.Equal("vinyl1",SpriteOf("Des"));
		Assert.Equal(Obj("vinPos4").transform.localPosition,Obj("Des").transform.localPosition);
		// Paint 2 hides the plain car and tints carWhite with 100, 150, 128 as bytes.
		Run("Level4.paintDrag 2","Level4.paintDrop");
		Assert.Equal(0,Alpha("Car"));
		Assert.Equal((Color)new Color32(100,150,128,255),Obj("carWhite").GetComponent<Image>().color);
		// up and down page between the Btns30 and Btns320 button sets.
		Run("Level4.up");
		Assert.Equal(0,Alpha("Btns30"));
		Assert.Equal(1,Alpha("Btns320"));
		Run("Level4.down");
		Assert.Equal(1,Alpha("Btns30"));
		Assert.Equal(0,Alpha("Btns320"));
		Run("Level4.carOut","wait 3.1");
		Assert.Equal("Level5",Application.loadedLevelName);
	}

	[Fact]
	public void Level4SlidesTheTrayInOnceAndLevel5PutsTheStickersBackInTheirPlaces(){
		Start("Level4");
		// The button tray slides in on the first tray change only.
		Assert.Contains("btnTray: plays In",Run("Level4.changeBtns 2"));
		Assert.DoesNotContain("btnTray",Run("Level4.changeBtns 3"));
		// Drops at 420,320 and 380,290 land at local 20,20 and -20,-10 in Level5, which fits Bound
		// sitting at 400,300; sticker 0 carries Btns10 and sticker 3 Btns13.
		Run("wait 3.1","Level4.itemBDrag2 0","mouse 420 320","Level4.itemDrop2","Level4.itemBDrag2 3","mouse 380 290","Level4.itemDrop2","Level4.carOut","wait 3.1");
		Assert.Equal(2,CarHelper.count);
		GameObject[] stickers = GameObject.FindGameObjectsWithTag("ext");
		Assert.Equal(new[]{"Btns10","Btns13"},stickers.Select(s => s.GetComponent<Image>().sprite.name));
		Assert.Equal(new[]{new Vector3(20,20,100),new Vector3(-20,-10,100)},stickers.Select(s => s.transform.localPosition));
		Assert.All(stickers,s => Assert.Same(Obj("Bound").transform,s.transform.parent));
	}

	[Fact]
	public void Level4TakesMoreThanFiftyStickersToLevel5(){
		Start("Level4");
		// 51 drops of sticker 0 all reach Level5, past fifty.
		Run("wait 3.1","Level4.itemBDrag2 0","mouse 420 320","51 Level4.itemDrop2","Level4.carOut","wait 3.1");
		Assert.Equal("Level5",Application.loadedLevelName);
		Assert.Equal(51,GameObject.FindGameObjectsWithTag("ext").Length);
	}

	[Fact]
	public void Level5ShowsTheDecoratedCarAndSavesAPictureToTheGallery(){
		Start("Level4");
		// Wheel, vinyl and paint chosen in Level4 reach Level5, seen after half a second more.
		Run("wait 3.1","Level4.itemBDrag 1","Level4.itemDrop","Level4.itemBDrag3 1","Level4.itemDrop3","Level4.paintDrag 2","Level4.paintDrop","Level4.carOut","wait 3.1");
		Run("wait 0.5");
		Assert.Equal(1,Alpha("carWhite"));
		Assert.Equal(0,Alpha("Car"));
		Assert.Equal((Color)new Color32(100,150,128,255),Obj("carWhite").GetComponent<Image>().color);
		Assert.Equal("vinyl1",SpriteOf("vinyl"));
		Assert.Equal(1,Alpha("vinyl"));
		Assert.Equal("Wheeels1",SpriteOf("wheelBack"));
		Assert.Equal("Wheeels1",SpriteOf("wheelFront"));
		Assert.NotEqual(0,Obj("wheelBack").transform.eulerAngles.z);
		string log = Run("Level5.screenShot");
		// The first log line names the saved file, and the same path is passed to the Android
		// gallery refresh call.
		string path = log.Split('\n')[0].Replace("Picture saved to ","");
		Assert.True(System.IO.File.Exists(path));
		Assert.Contains("CallStatic RefreshGallery(com.unity3d.player.UnityPlayer.currentActivity, " + path + ")",log);
	}

	[Fact]
	public void Level5WithNothingChosenShowsThePlainCarWithItsOwnWheels(){
		// With Play's reset choices, Level5 shows the plain car with its own wheel sprite, no
		// vinyl and no stickers.
		Start("Level5");
		Assert.Equal(1,Alpha("Car"));
		Assert.Equal(0,Alpha("carWhite"));
		Assert.Equal(0,Alpha("vinyl"));
		Assert.Equal("wheelBack",SpriteOf("wheelBack"));
		Assert.Empty(GameObject.FindGameObjectsWithTag("ext"));
	}

	[Fact]
	public void SoundEffectsToggleMutesEveryEffectAndTheChoiceHoldsInLaterScenes(){
		Start("Level1");
		// Muting sets musicStat false, mutes each effect and swaps the icon; Level4's rev then
		// starts muted, and a second toggle undoes it.
		Run("MuteSound.muteSound","wait 0.02");
		Assert.False(CarHelper.musicStat);
		Assert.All(new[]{"pop","scrub","TowelSound"},n => Assert.True(Obj(n).GetComponent<AudioSource>().mute));
		Assert.Equal("SpSwap1",SpriteOf("SoundIcon"));
		Run("SwitchScene.LoadLevel Level4","wait 0.4");
		Assert.True(Obj("rev").GetComponent<AudioSource>().mute);
		Run("MuteSound.muteSound","wait 0.02");
		Assert.False(Obj("rev").GetComponent<AudioSource>().mute);
		Assert.Equal("SpSwap0",SpriteOf("SoundIcon"));
	}

	[Fact]
	public void MusicToggleMutesTheMusicWhichStaysOneObjectAcrossScenes(){
		// bgStat is set after Play's constructor, so the music starts muted.
		CarHelper.bgStat = false;
		Start("CarSelect");
		AudioSource music = Obj("BGMusic").GetComponent<AudioSource>();
		Assert.True(music.mute);
		Run("bgMute.muteSound","wait 0.02");
		Assert.True(CarHelper.bgStat);
		Assert.False(music.mute);
		Assert.Equal("SpSwap0",SpriteOf("MusicIcon"));
		// After toggling back and loading Level1 there is still one BG object, the same one, muted
		// again with its icon swapped.
		Run("bgMute.muteSound","SwitchScene.LoadLevel Level1","wait 0.4");
		Assert.Equal(new[]{music.gameObject},GameObject.FindGameObjectsWithTag("BG"));
		Assert.True(music.mute);
		Assert.Equal("SpSwap1",SpriteOf("MusicIcon"));
	}

	[Fact]
	public void EscapeOpensTheQuitPanelQuitPanelHidesItAndExitAppQuits(){
		Start("CarSelect");
		// Escape shows the panel after a frame; QuitPanel hides it and stops its input, and
		// ExitApp reaches Application.Quit, which logs the line checked.
		Run("key Escape","wait 0.02");
		Assert.Equal(1,Alpha("Panel"));
		Run("ExitPanel.QuitPanel");
		CanvasGroup panel = Obj("Panel").GetComponent<CanvasGroup>();
		Assert.Equal(0,panel.alpha);
		Assert.False(panel.interactable);
		Assert.False(panel.blocksRaycasts);
		Assert.Contains("Application quit",Run("ExitPanel.ExitApp"));
	}

	[Fact]
	public void SwitchSceneLoadsTheSceneAfterThreeTenthsOfASecond(){
		Start("CarSelect");
		// The scene is still CarSelect at 0.28 s and Level1 by 0.32 s.
		Run("SwitchScene.LoadLevel Level1","wait 0.28");
		Assert.Equal("CarSelect",Application.loadedLevelName);
		Run("wait 0.04");
		Assert.Equal("Level1",Application.loadedLevelName);
	}

	[Fact]
	public void SwipeObjectFollowsThePointerThroughThePartiCamera(){
		Start("Level5");
		// A drag at 120,80 puts Swipe at 120,80 with z 100; ending the drag on Bound logs nothing.
		Run("mouse 120 80","SwipeObject.OnDrag");
		Assert.Equal(new Vector3(120,80,100),Obj("Swipe").transform.position);
		Assert.Empty(Run("SwipeObject.onDragEnd Bound"));
	}

	[Fact]
	public void GameBoardUiHelpersSetWhatTheyName(){
		Start("Level4");
		Transform a = Obj("up1").transform, b = Obj("down1").transform;
		GameBoardUi.Enable(a,false);
		GameBoardUi.Visible(a,true);
		GameBoardUi.Drag(a,true);
		CanvasGroup group = a.GetComponent<CanvasGroup>();
		// Enable, Visible and Drag each set one CanvasGroup field: interactable, alpha and
		// blocksRaycasts.
		Assert.Equal((1f,false,true),(group.alpha,group.interactable,group.blocksRaycasts));
		// changeTray turns the second object fully on and hides the first.
		GameBoardUi.changeTray(b.gameObject,a.gameObject);
		Assert.Equal((1f,true,true),(group.alpha,group.interactable,group.blocksRaycasts));
		Assert.Equal(0,Alpha("down1"));
		Sprite sprite = new Sprite("icon",new Vector2(0.5f,0.25f));
		GameBoardUi.changeSprite(a,sprite);
		// setSize2 scales the sprite's world size by 100, so 0.5 by 0.25 becomes 50 by 25.
		GameBoardUi.setSize2(a,sprite,100);
		Assert.Equal("icon",SpriteOf("up1"));
		Assert.Equal(new Vector2(50,25),Size("up1"));
		GameBoardUi.Animate(Obj("btnTray").GetComponent<Animator>(),"In");
		Assert.Equal("In",Obj("btnTray").GetComponent<Animator>().state);
		GameBoardUi.reScale(a.gameObject,2);
		CarHelper.reScale(b.gameObject,2);
		// reScale puts the scale at 0,0,1 at once, and both helpers reach 1,1,1 within a second.
		Assert.Equal(new Vector3(0,0,1),a.localScale);
		Run("wait 1");
		Assert.Equal(new Vector3(1,1,1),a.localScale);
		Assert.Equal(new Vector3(1,1,1),b.localScale);
	}

	[Fact]
	public void CheckHitCountsOverlappingRectsButNotTouchingOnes(){
		Start("Level1");
		Transform zone = Obj("ScrubZoneA").transform, item = Obj("Items4").transform;
		item.position = zone.position + new Vector3(40,40,0);
		// An offset of 40,40 overlaps and counts 1; at 60 on x neither helper counts a hit.
		Assert.Equal(1,CarHelper.checkHit(zone,item));
		Assert.Equal(1,GameBoardUi.checkHit(zone,item));
		item.position = zone.position + new Vector3(60,40,0);
		Assert.Equal(0,CarHelper.checkHit(zone,item));
		Assert.Equal(0,GameBoardUi.checkHit(zone,item));
	}
}
