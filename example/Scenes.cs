// The scenes of the console start, built as their scene files would be: each object, sprite and
// colour field gets a fresh one named after it, and the objects get the places and the starting
// state that the scripts assume. The car stands at (400, 300), between outPos1 and outPos2.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using WelbeVel.Prototype.Ads;

public static class Scenes
{
	static readonly string[] Sounds = {"pop","scrub","TowelSound","rev"};

	public static void Build(string level){
		if(level == "AdTest"){
			AdTest();
			return;
		}
		Hud();
		switch(level){
		case "CarSelect": CarSelect(); break;
		case "Level1": Level1(); break;
		case "Level2": Level2(); break;
		case "Level3": Level3(); break;
		case "Level4": Level4(); break;
		case "Level5": Level5(); break;
		default: throw new ArgumentException("No scene named " + level);
		}
	}

	/// <summary>
	/// The sound and music icons, the quit panel, the scene switch and the music that every game
	/// scene has.
	/// </summary>
	static void Hud(){
		Fill(Add<MuteSound>("SoundIcon"));
		Fill(Add<bgMute>("MusicIcon"));
		ExitPanel exit = Add<ExitPanel>("Exit");
		Fill(exit);
		CarHelper.Enable(exit.Panel,false);
		Add<SwitchScene>("Switch");
		GameObject music = new GameObject("BGMusic");
		music.tag = "BG";
		music.AddComponent<bgMusic>();
		music.AddComponent<AudioSource>().Play();
	}

	/// <summary>
	/// The ads object, with the sample ad unit ids that Google publishes for Android tests.
	/// </summary>
	static GameObject Ads(){
		GameObject ads = new GameObject("Ads");
		AdmobHandler handler = ads.AddComponent<AdmobHandler>();
		Set(handler,"BannerAdUnitId","ca-app-pub-3940256099942544/6300978111");
		Set(handler,"InterstitialAdUnitId","ca-app-pub-3940256099942544/1033173712");
		Set(handler,"RewardBasedVideoAdUnitId","ca-app-pub-3940256099942544/5224354917");
		ads.AddComponent<AdsHandler>();
		return ads;
	}

	static void CarSelect(){
		Ads();
		CarSelect select = Add<CarSelect>("CarSelect");
		Fill(select);
		foreach(Transform button in select.Buttons) CarHelper.setSize2(button,button.GetComponent<Image>().sprite,100);
		select.LastNo = 4;
		select.lstSprite = select.Buttons[4].GetComponent<Image>().sprite;
		CarHelper.changeSprite(select.Buttons[4],select.Sprites[4]);
		CarHelper.setSize2(select.Buttons[4],select.Sprites[4],100);
	}

	static void Level1(){
		Level1 level = Level<Level1>();
		Car(level.carFull,level.outPos1,level.outPos2,level.posLG,level.posRG,level.CarImage,level.carMask,level.wheelL,level.wheelR,level.wheelBack,level.wheelFront,level.GreenDust,level.GrayDust,level.Bubb,level.drop);
		Place(level.ScrubZoneA,level.carFull,-100,-80,60);
		Place(level.ScrubZoneB,level.carFull,40,-80,60);
		((RectTransform)level.Items[4]).sizeDelta = new Vector2(40,40);
		CarHelper.Visible(level.Bubb,false);
		CarHelper.Visible(level.drop,false);
		for(int i=0;i<level.Items.Length;i++){
			CarHelper.Drag(level.Buttons[i],false);
			CarHelper.Enable(level.Items[i],i == 0);
		}
		CarHelper.Enable(level.next,false);
	}

	static void Level2(){
		Level2 level = Level<Level2>();
		Car(level.carFull,level.outPos1,level.outPos2,level.posLG,level.posRG,level.Car,level.carMask,level.wheelBack,level.wheelFront,level.Bubb);
		CarHelper.Visible(level.Bubb,false);
	}

	static void Level3(){
		Level3 level = Level<Level3>();
		Car(level.carFull,level.outPos1,level.outPos2,level.posLG,level.posRG,level.Car,level.carMask,level.wheelBack,level.wheelFront,level.Bubb,level.water);
		CarHelper.Visible(level.water,false);
		level.brush1.position = new Vector3(400,120,0);
		ShowAd ad = Add<ShowAd>("Ad");
		ad.transform.SetParent(level.transform);
		Fill(ad);
		ad.LoadingScreen.SetActive(false);
	}

	static void Level4(){
		Level4 level = Level<Level4>();
		Car(level.carFull,level.outPos1,level.outPos2,level.posLG,level.posRG,level.Car,level.carMask,level.wheelBack,level.wheelFront,level.Bound.transform,level.carWhite,level.carTop,level.Des);
		for(int i=0;i<level.vinPos.Length;i++){
			Place(level.vinPos[i].transform,level.carFull,-20+5*i,20,100);
			level.vinPos[i].transform.localScale = new Vector3(0.8f,0.8f,1);
			CarHelper.changeSprite(level.Btns[i],level.Wheeels[i]);
			CarHelper.changeSprite(level.Btns2[i],level.vinyl[i]);
		}
		for(int i=0;i<level.Tray.Length;i++) CarHelper.EnableG(level.Tray[i],i == level.lstTray);
		for(int i=0;i<level.Btns3.Length;i++) CarHelper.Enable(level.Btns3[i],i < 20);
		CarHelper.Enable(level.down1,false);
		CarHelper.Visible(level.carWhite,false);
		CarHelper.Visible(level.carTop,false);
		CarHelper.Visible(level.Des,false);
		CarHelper.Enable(level.done,false);
		level.brush.position = new Vector3(700,100,0);
		Prefab(level.extra);
	}

	static void Level5(){
		Level5 level = Level<Level5>();
		Car(level.carFull,level.outPos1,level.outPos2,level.posLG,level.posRG,level.Car,level.carMask,level.wheelBack,level.wheelFront,level.Bound.transform,level.carWhite,level.carTop,level.vinyl);
		CarHelper.Visible(level.vinyl,false);
		Prefab(level.extra);
		GameObject camera = new GameObject("Capture");
		camera.AddComponent<CaptureAndSave>();
		camera.AddComponent<RefreshGalleryWrapper>();
		GameObject parti = new GameObject("PartiCamera");
		parti.tag = "Parti";
		parti.AddComponent<Camera>();
		Add<SwipeObject>("Swipe");
	}

	/// <summary>
	/// The ad test screen: its own ads object, in debug mode, and each ad component.
	/// </summary>
	static void AdTest(){
		AdmobHandler handler = Ads().GetComponent<AdmobHandler>();
		Set(handler,"DebugMode",true);
		TestAdmob test = Add<TestAdmob>("TestAdmob");
		test.AdMobHandler = handler;
		Fill(test);
		AdmobMediatedBanner banner = Add<AdmobMediatedBanner>("MediatedBanner");
		Set(banner,"_isDebugging",true);
		Set(banner,"_isPreloading",true);
		Set(banner,"_automaticHide",true);
		AdmobMediatedRewardedVideo video = Add<AdmobMediatedRewardedVideo>("MediatedVideo");
		Set(video,"_isDebugging",true);
		Set(video,"_isPreloading",true);
		BannerHandler bannerHandler = Add<BannerHandler>("BannerArea");
		Set(bannerHandler,"_triggerType",BannerHandler.TriggerType.OnEnable);
		Set(bannerHandler,"_actionType",BannerHandler.ActionType.Show);
		GameObject menu = Obj("Menu");
		Set(Add<Enable>("Enable"),"_objects",new GameObject[]{bannerHandler.gameObject,menu});
		bannerHandler.gameObject.SetActive(false);
		menu.SetActive(false);
		ShowAd ad = Add<ShowAd>("ShowAd");
		Fill(ad);
		ad.LoadingScreen.SetActive(false);
		InstantiateAdProviders providers = Add<InstantiateAdProviders>("AdProviders");
		Set(providers,"_vungleAndroidID","vungle-android-id");
		Set(providers,"_vungleIOSID","vungle-ios-id");
		Set(providers,"_chartBoostAppID","chartboost-app-id");
		Set(providers,"_chartBoostAppSignature","chartboost-signature");
	}

	/// <summary>
	/// The level's manager object, which holds the level and gets the tween calls.
	/// </summary>
	static T Level<T>() where T : MonoBehaviour{
		T level = Add<T>("Manager");
		Set(level,"manager",level.gameObject);
		Fill(level);
		return level;
	}

	/// <summary>
	/// The car in the centre with its parts as children, and the wheel anchors of each car on it.
	/// </summary>
	static void Car(GameObject carFull,GameObject outPos1,GameObject outPos2,Transform[] posLG,Transform[] posRG,params Transform[] parts){
		carFull.transform.position = new Vector3(400,300,0);
		outPos1.transform.position = new Vector3(250,300,0);
		outPos2.transform.position = new Vector3(550,300,0);
		for(int i=0;i<posLG.Length;i++){
			Place(posLG[i],carFull,-70-5*i,-50,100);
			Place(posRG[i],carFull,50+5*i,-50,100);
		}
		foreach(Transform part in parts){
			part.SetParent(carFull.transform);
			part.localPosition = new Vector3(0,0,0);
		}
	}

	static void Place(Transform t,GameObject parent,float x,float y,float size){
		t.SetParent(parent.transform);
		t.localPosition = new Vector3(x,y,0);
		((RectTransform)t).sizeDelta = new Vector2(size,size);
	}

	/// <summary>
	/// The sticker prefab: an asset tagged "ext", not in the scene.
	/// </summary>
	static void Prefab(Transform extra){
		extra.gameObject.tag = "ext";
		Engine.Prefab(extra.gameObject);
	}

	/// <summary>
	/// A UI object with its own sprite, named after it.
	/// </summary>
	static GameObject Obj(string name){
		GameObject go = new GameObject(name);
		go.AddComponent<CanvasGroup>();
		go.AddComponent<Image>().sprite = new Sprite(name,new Vector2(1,0.5f));
		if(Array.IndexOf(Sounds,name) >= 0){
			go.tag = "Music";
			go.AddComponent<AudioSource>();
		}
		return go;
	}

	static T Add<T>(string name) where T : Component{
		return Obj(name).AddComponent<T>();
	}

	static void Set(Component c,string field,object value){
		c.GetType().GetField(field,BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic).SetValue(c,value);
	}

	/// <summary>
	/// Gives each empty object, sprite and colour field a fresh one named after the field; an array
	/// gets Name0, Name1, ...: five, for the five cars, 40 for Btns3 and two for SpSwap.
	/// </summary>
	static void Fill(Component c){
		foreach(FieldInfo f in c.GetType().GetFields(BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic)){
			Type type = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
			bool serialized = f.IsPublic || f.IsDefined(typeof(SerializeField),false);
			bool made = type == typeof(Sprite) || type == typeof(Color32) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type) && !typeof(MonoBehaviour).IsAssignableFrom(type);
			if(!serialized || !made || f.GetValue(c) != null) continue;
			if(!f.FieldType.IsArray){
				f.SetValue(c,Make(type,f.Name,0));
				continue;
			}
			Array items = Array.CreateInstance(type,f.Name == "Btns3" ? 40 : f.Name == "SpSwap" ? 2 : 5);
			for(int i=0;i<items.Length;i++) items.SetValue(Make(type,f.Name + i,i),i);
			f.SetValue(c,items);
		}
	}

	static object Make(Type type,string name,int i){
		if(type == typeof(Sprite)) return new Sprite(name,new Vector2(1.25f,0.75f));
		if(type == typeof(Color32)) return new Color32((byte)(50*i),(byte)(250-50*i),128,255);
		GameObject go = Obj(name);
		if(type == typeof(GameObject)) return go;
		if(typeof(Transform).IsAssignableFrom(type)) return go.transform;
		return go.AddComponent(type);
	}
}
