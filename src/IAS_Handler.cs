/*
 * Shows an ad banner on a UI Image and opens its link when clicked. Update retries LoadTexture
 * each frame until IAS_Manager reports the chosen slot (main or backscreen) ready and returns a
 * texture. Clicks log the manager's ad URL and open it, or open DefaultUrl while the slot is not
 * ready.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class IAS_Handler: MonoBehaviour, IPointerClickHandler{
	public int bannerID=0;
	public bool backscreen_ad=false;
	bool textureSet=false;
	float LastUpdated=0f;
	Button SelfButton;

	public Image SelfImage=null;

	public string DefaultUrl;

	void Start(){
		SelfImage=GetComponent<Image>();

		if(SelfImage==null){
			Debug.LogError("You have the Unity Canvas version of IAS_Handler.cs attached to an object which doesn't have an Image component!");
			Destroy(gameObject);
			return;
		}


		if(!textureSet){
			LoadTexture();
		}
	}

	void Update(){
		if(!textureSet && SelfImage!=null){
			LoadTexture();
		}
	}

	private void LoadTexture(){
		// && binds before ||, so each ready flag is checked only for its own slot; returning here
		// leaves textureSet false, so Update retries.
		if(backscreen_ad && !IAS_Manager.Instance.Backscreen_IASReady || !backscreen_ad && !IAS_Manager.Instance.Main_IASReady) return;

		Texture2D texture=IAS_Manager.Instance.GetAdTexture(bannerID, backscreen_ad) as Texture2D;
		// A null texture also leaves textureSet false, so loading repeats next frame.
		if(texture!=null){

			SelfImage.sprite=Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
			textureSet=true;
			LastUpdated=Time.time;
		}
	}

	public void OnPointerClick(PointerEventData eventData){
		CallAction();
	}

	private void CallAction(){
		if(backscreen_ad && !IAS_Manager.Instance.Backscreen_IASReady || !backscreen_ad && !IAS_Manager.Instance.Main_IASReady){
			Application.OpenURL(DefaultUrl);
			return;
		}

		string BannerURL=IAS_Manager.Instance.GetAdURL(bannerID, backscreen_ad);
		IAS_Manager.Instance.IAS_Log.LogEvent("IAS Clicks", IAS_Manager.Instance.BundleID+" "+(backscreen_ad ? "(backscreen)" : "(main)"), BannerURL.Replace("https://play.google.com/store/apps/details?id=", string.Empty), 0);
		// An empty URL is still logged but not opened.
		if(BannerURL!=string.Empty) Application.OpenURL(BannerURL);
	}
}
