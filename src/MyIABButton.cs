/*
 * Starts an in-app purchase when BuyIAB is called and drives it through the billing library's
 * events. Each press initializes the library again. Once billing is reported as supported, the
 * inventory is queried. A successful query starts the purchase, and the loaded scene decides which
 * product it is. A successful purchase is passed by SendMessage to a named object in that scene.
 */
using UnityEngine;
using OnePF;

public class MyIABButton : MonoBehaviour
{
		public AudioSource clickSound;
	
		private void OnEnable ()
		{
				// The handlers are attached here and removed in OnDisable, so the static events
				// hold no references to a disabled or destroyed button and any events arriving
				// meanwhile are missed.
				OpenIABEventManager.billingSupportedEvent += billingSupportedEvent;
				OpenIABEventManager.billingNotSupportedEvent += billingNotSupportedEvent;
				OpenIABEventManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
				OpenIABEventManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
				OpenIABEventManager.purchaseSucceededEvent += purchaseSucceededEvent;
				OpenIABEventManager.purchaseFailedEvent += purchaseFailedEvent;
				OpenIABEventManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
				OpenIABEventManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
		}
	
		private void OnDisable ()
		{
				OpenIABEventManager.billingSupportedEvent -= billingSupportedEvent;
				OpenIABEventManager.billingNotSupportedEvent -= billingNotSupportedEvent;
				OpenIABEventManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
				OpenIABEventManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
				OpenIABEventManager.purchaseSucceededEvent -= purchaseSucceededEvent;
				OpenIABEventManager.purchaseFailedEvent -= purchaseFailedEvent;
				OpenIABEventManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
				OpenIABEventManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;

		}

		public void BuyIAB(){
				// clickSound must be assigned, or this throws before initialization starts.
				clickSound.Play();

				InitializeIAB();
		}
	
		private void InitializeIAB ()
		{
				var options = new Options ();
				// The inventory queried later only serves as the signal to start the purchase; its
				// contents are never read.
				options.checkInventory = false;
				options.verifyMode = OptionsVerifyMode.VERIFY_EVERYTHING;
					options.prefferedStoreNames = new string[] { OpenIAB_Android.STORE_GOOGLE };
				                     options.storeKeys.Add (OpenIAB_Android.STORE_GOOGLE,
		                       "YOUR_GOOGLE_PLAY_PUBLIC_KEY");
		
				// Maps the internal names passed to purchaseProduct to this store's product IDs.
				OpenIAB.mapSku ("removead", OpenIAB_Android.STORE_GOOGLE, "com.alrevan.amazingrunnerinfantasyland.removeads");

				// unlock1 to unlock11 cover character indexes 1 to 11, and the purchase name is
				// built from the selected index, so an index outside that range has no mapping.
				OpenIAB.mapSku ("unlock1", OpenIAB_Android.STORE_GOOGLE, "com.alrevan.amazingrunnerinfantasyland.character1");
				OpenIAB.mapSku ("unlock2", OpenIAB_Android.STORE_GOOGLE, "com.alrevan.amazingrunnerinfantasyland.character2");
				OpenIAB.mapSku ("unlock3", OpenIAB_Android.STORE_GOOGLE, "com.alrevan.amazingrunnerinfantasyland.character3");
				OpenIAB.mapSku ("unlock4", OpenIAB_Android.STORE_GOOGLE, "com.alrevan.amazingrunnerinfantasyland.character4");
				OpenIAB.mapSku ("unlock5", OpenIAB_Android.STORE_GOOGLE, "com.alrevan.amazingrunnerinfantasyland.character5");
				OpenIAB.mapSku ("unlock6", OpenIAB_Android.STORE_GOOGLE, "com.alrevan.amazingrunnerinfantasyland.character6");
				OpenIAB.mapSku ("unlock7", OpenIAB_Android.STORE_GOOGLE, "com.alrevan.amazingrunnerinfantasyland.character7");
				OpenIAB.mapSku ("unlock8", OpenIAB_Android.STORE_GOOGLE, "com.alrevan.amazingrunnerinfantasyland.character8");
				OpenIAB.mapSku ("unlock9", OpenIAB_Android.STORE_GOOGLE, "com.alrevan.amazingrunnerinfantasyland.character9");
				OpenIAB.mapSku ("unlock10", OpenIAB_Android.STORE_GOOGLE, "com.alrevan.amazingrunnerinfantasyland.character10");
				OpenIAB.mapSku ("unlock11", OpenIAB_Android.STORE_GOOGLE, "com.alrevan.amazingrunnerinfantasyland.character11");

				OpenIAB.init (options);
		}
	
		private void billingSupportedEvent ()
		{
				Debug.Log ("billingSupportedEvent");
				OpenIAB.queryInventory();

		}
	
		private void billingNotSupportedEvent (string error)
		{
				Debug.Log ("billingNotSupportedEvent: " + error);
		}
	
		private void queryInventorySucceededEvent (Inventory inventory)
		{
				// The scene name picks the product: the main menu buys ad removal, the character
				// select scene buys the current character, and any other scene buys nothing.
				if(Application.loadedLevelName == "MonsterJump_MainMenu"){
						OpenIAB.purchaseProduct("removead", string.Empty);
				}else if(Application.loadedLevelName == "MonsterJump_SelectCharacter"){
						// For example, nowIndexMonster 3 gives "unlock3", which is mapped to the
						// character3 product above.
						OpenIAB.purchaseProduct("unlock"+MonsterJumpSelect_GameController.nowIndexMonster, string.Empty);
				}
		}
	
		private void queryInventoryFailedEvent (string error)
		{
				Debug.Log ("queryInventoryFailedEvent: " + error);
		}
	
		private void purchaseSucceededEvent (Purchase purchase)
		{
				Debug.Log ("purchaseSucceededEvent: " + purchase);

				if(Application.loadedLevelName == "MonsterJump_MainMenu"){
						// Both targets are found by name, so if the scene has no object with that
						// exact name, Find returns null and the SendMessage call throws.
						GameObject.Find("RemoveAdsController").SendMessage("ActiveRemoveAds");
				}else if(Application.loadedLevelName == "MonsterJump_SelectCharacter"){
						GameObject.Find("GameController").SendMessage("BuyIABSuccess");

				}
		}
	
		private void purchaseFailedEvent (int errorCode, string errorMessage)
		{
				// Failures are only logged, and nothing is sent to the scene.
				Debug.Log ("purchaseFailedEvent: " + errorMessage);
		}
	
		private void consumePurchaseSucceededEvent (Purchase purchase)
		{
				Debug.Log ("consumePurchaseSucceededEvent: " + purchase);

		}
	
		private void consumePurchaseFailedEvent (string error)
		{

				Debug.Log ("consumePurchaseFailedEvent: " + error);
		}

		
}
