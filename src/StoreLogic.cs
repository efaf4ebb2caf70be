/*
 * Scene unlocking, gold coin accounting and Android bridge calls. Scene state lives on the
 * SceneGlobal entities and in DbData as the strings "open", "buy" and "lock". Coin totals live in
 * BillingEntity and are saved through DbData.ChangeCoinNum after each change. PlayScene applies
 * the rewards and unlocks for a finished level. The Android calls reach the current Unity activity
 * through JNI.
 */
using UnityEngine;
using System;

public class StoreLogic : MonoBehaviour {

	void Start() {
		// Registers BuyGoldCoin as the store's buy-coin callback, so purchases only reach Android
		// once this component has started.
		StoreDispatcher.Instance().OnBuyCoinClicked = BuyGoldCoin;
	}

	public static void ShowToast(string tips)
	{
		
    }
	
	/*查询场景类型*/
	public static string FindSceneState(string sceneName) {
		string status = string.Empty;
		// Scans every scene without stopping, so the last scene whose Name matches wins; returns
		// an empty string when none matches.
		for(int i = 0; i < SceneGlobal.GetAllScenes().Count; i ++) {
			SceneEntity se = (SceneEntity)SceneGlobal.GetAllScenes()[i];
			if(sceneName.Equals(se.Name)) {
				status = se.Type;
			}	
		}
		return status;
	}
	
	/*解锁场景*/
	public static string UnlockScene(int sceneIndex){
		string re = "false";
		for(int i = 0; i < SceneGlobal.GetAllScenes().Count; i ++) {
			SceneEntity se = (SceneEntity)SceneGlobal.GetAllScenes()[i];
			// Opens the matching scene and marks the next one "buy", unless the match is the last
			// scene; the result is the string "true" or "false".
			if(sceneIndex == se.Index) {
				if(i + 1 < SceneGlobal.GetAllScenes().Count) {
					((SceneEntity)SceneGlobal.GetAllScenes()[i]).Type = "open";
					((SceneEntity)SceneGlobal.GetAllScenes()[i+1]).Type = "buy";
				}else {
					((SceneEntity)SceneGlobal.GetAllScenes()[i]).Type = "open";
				}		
				re = "true";		
			}
		}
		Debug.Log("UnlockScene is " + re);
		return re;
	}
	
	public static void UpdateData(int sceneIndex) {
		// Reloads every Type first, then applies the same open/next-buy step that UnlockScene
		// uses.
		SceneGlobal.DataPreload();
		for(int i = 0; i < SceneGlobal.GetAllScenes().Count; i ++) {
			SceneEntity se = (SceneEntity)SceneGlobal.GetAllScenes()[i];
			if(sceneIndex == se.Index) {
				if(i + 1 < SceneGlobal.GetAllScenes().Count) {
					((SceneEntity)SceneGlobal.GetAllScenes()[i]).Type = "open";
					((SceneEntity)SceneGlobal.GetAllScenes()[i+1]).Type = "buy";
				}else {
					((SceneEntity)SceneGlobal.GetAllScenes()[i]).Type = "open";
				}		
							
			}
		}
		
		
	}
	
		
	public static void PlayScene (int sceneIndex, int sceneScore, int sceneGrade){
		Debug.Log("sceneIndex:"+ sceneIndex+" sceneScore:" +sceneScore+ " sceneGrade:"+sceneGrade);
		string[] s = {"F","E","D","C","B","A","S"};
		for(int i = 0; i < SceneGlobal.GetAllScenes().Count; i ++) {
			SceneEntity se = (SceneEntity)SceneGlobal.GetAllScenes()[i];
			// The matching scene is handled once, and then the break ends the loop.
			if(sceneIndex == se.Index) {//如果关卡存在
				Debug.Log(DbData.GetDbHighGrade(sceneIndex));
				//如果第一次通过该关，满分，则奖励
				if(!DbData.GetDbHighGrade(sceneIndex).Equals("S") && sceneGrade == 6) {
					GameGrade.coinNum=5;
					PlayerPrefs.SetInt("SNum", PlayerPrefs.GetInt("SNum")+1);
					BillingEntity.Instance().GoldCoinNum = BillingEntity.Instance().GoldCoinNum + 5;
					DbData.ChangeCoinNum(BillingEntity.Instance().GoldCoinNum);
				}else {
					//满分通过，但是不是创造新纪录，则不奖励
					if(sceneGrade == 6 && sceneScore <= ((SceneEntity)SceneGlobal.GetAllScenes()[i]).HighScore) {
					}else if(sceneGrade == 6 && sceneScore > ((SceneEntity)SceneGlobal.GetAllScenes()[i]).HighScore) {
					}
				}
								
			
				// Unlocking needs grade 2 or higher.
				if(sceneGrade >= 2) {//如果评级低于2，则不能解锁新关卡
						if(sceneIndex < 6) {
						// For levels below 6, scene 7 opens only when scene 6 holds D or better
						// and at least five S grades exist; scene 8 then goes from lock to buy.
						if(DbData.GetDbHighGrade(6) == "D" || DbData.GetDbHighGrade(6) == "C" || DbData.GetDbHighGrade(6) == "B" || DbData.GetDbHighGrade(6) == "A" || DbData.GetDbHighGrade(6) == "S") {
							if(PlayerPrefs.GetInt("SNum")>=5) {
								DbData.SetDbType(7, "open");
								if(sceneIndex <= SceneGlobal.GetAllScenes().Count - 2) { 
									if(DbData.GetDbType(8) == "lock") {
										DbData.SetDbType(8, "buy");
									}
								}
							}
						}
					}
						// Example with 12 scenes: finishing scene 3 with grade 2 while scene 4 is
						// "buy" opens 4 and marks 5 "buy". Finishing 11 opens 12 and marks nothing
						// more.
						if(DbData.GetDbType(sceneIndex + 1).Equals("buy") && sceneIndex < SceneGlobal.GetAllScenes().Count) {//如果跳转到下一关，首先解锁下一关
							// From scene 6 onward, opening the next scene also needs at least five
							// S grades.
							if(sceneIndex >= 6) {
								if(PlayerPrefs.GetInt("SNum")>=5) {
									DbData.SetDbType(sceneIndex + 1, "open");
									if(sceneIndex < SceneGlobal.GetAllScenes().Count - 1) { 
										DbData.SetDbType(sceneIndex + 2, "buy");
									}
								}	
							}else {
								DbData.SetDbType(sceneIndex + 1, "open"); //第二个参数为场景状态（open为解锁，buy为未解锁，lock为上锁）
								if(sceneIndex < SceneGlobal.GetAllScenes().Count - 1) { 
									DbData.SetDbType(sceneIndex + 2, "buy");
								}
							}
						}
					}
				break;			
			}
		}					
	}
	
	/// <summary>
	/// Costs one coin per replay. The caller compares the returned success string exactly, so both
	/// strings must stay as they are.
	/// </summary>
	public static string Replay() {
		string result = null;
		if(BillingEntity.Instance().GoldCoinNum >= 1) {
			BillingEntity.Instance().GoldCoinNum = BillingEntity.Instance().GoldCoinNum - 1;
			DbData.ChangeCoinNum(BillingEntity.Instance().GoldCoinNum);
			result = "购买成功";
		}else {
			result = "余额不足";
		}
		return result;
	}
	
	/*购买金币*/
	public static void BuyGoldCoin(float money) {
		// The using blocks dispose of the Java references after onBuyCoin is called on the current
		// activity.
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
	    	using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) { 
				Debug.Log("Unity3d："+money);
				jo.Call("onBuyCoin",money);
		}  
	  }
	}
	
	public void GetMoney(string gold) {
		// int.Parse throws on text that is not an integer, and the coin total is then left
		// unchanged.
		BillingEntity.Instance().GoldCoinNum = BillingEntity.Instance().GoldCoinNum + int.Parse(gold);
		DbData.ChangeCoinNum(BillingEntity.Instance().GoldCoinNum);
	}
	
	public static void FirstBuyActivity() {
		// GetInt returns 0 for a missing key, so onFirstBuy is called until something stores a
		// nonzero FirstBuyDialog.
		if(PlayerPrefs.GetInt("FirstBuyDialog") == 0)
		{
			using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
		    	using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) { 
					jo.Call("onFirstBuy");	
				}  
			}
		}
		
	}
	
	public static void NewHandAcitvity() {
		// Same pattern as FirstBuyActivity: onNewHand is called while NewHand is missing or 0.
		if(PlayerPrefs.GetInt("NewHand") == 0)
		{
			using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
		    	using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) { 
					jo.Call("onNewHand");	
				}  
			}
		}
		
	}
	
	
	
	
	/*是否去广告*/
	public static string IsRemoveAd() {
		string status = null;
		return status;
	}
	
	/*去广告*/
	public static string RemoveAd(int type) {
		string status = null;
		return status;
	}
	
	/*查询金币数量*/
	public static float ServiceFindCoin() {
		// Returns the coin count as a float, and OnStoreCoins shows it each frame.
		return BillingEntity.Instance().GoldCoinNum;
	}
	
	
	public static string InvokeJNI(string clazzName, object obj) {
		string status = null;
		return null;
	}
}
