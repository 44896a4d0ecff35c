/*
 * Downloads a versioned asset bundle, or loads it from cache, and shows a localized progress bar
 * or error text meanwhile. manuStart loads the scene 1mainMenu on success. bundleStart instead
 * instantiates a prefab from the bundle and unloads the bundle afterwards. Both coroutines share
 * the asset field, which OnGUI reads for progress. Both clear loadBool when the request ends and
 * set errorBool on failure.
 */
using UnityEngine;
using System.Collections;

public class StartBundle : MonoBehaviour {
	private bool errorBool = false;
	private WWW asset;
	private camAction cam;
	public bool loadBool = true;
	public Texture blackLoading;
	public Texture progressTexture;
	public Texture backTexture;
	public string loadKor;
	public string loadEng;
	public string errorKor;
	public string errorEng;
	private string path = "https://downloads.example/bundle";
	private int version = 31;

	public void manuStart(){
		// The cache limit is in bytes, so this allows about 300 MB.
		Caching.maximumAvailableDiskSpace = 300000000;
		StartCoroutine(LoadAsset(path, version));
	}

	IEnumerator LoadAsset(string path, int version) {
		
		while (!Caching.ready) {
			yield return null;
		}
		
		// A matching cached version is reused; a different version number forces a new download.
		// The using block disposes the request, and asset is nulled afterwards so OnGUI stops
		// reading it.
		using (asset = WWW.LoadFromCacheOrDownload(path, version)) {
			yield return asset;
			
			if (asset.error != null) {
				
				loadBool = false;
				errorBool = true;
				
			}else {
				loadBool = false;
				yield return new WaitForSeconds(0.1f);
				
				Application.LoadLevel ("1mainMenu");
			}
		}
		asset = null;
	}
	
	public void bundleStart(){

		loadBool = true;
		StartCoroutine(LoadAsset2(path, version));
	}

	IEnumerator LoadAsset2(string path, int version) {
		
		while (!Caching.ready) {
			yield return null;
		}
		
		using (asset = WWW.LoadFromCacheOrDownload(path, version)) {
			yield return asset;
			
			if (asset.error != null) {
				
				loadBool = false;
				errorBool = true;
				
			}else {
				
				loadBool = false;
				
				cam = FindObjectOfType(typeof(camAction)) as camAction;
				
				yield return new WaitForSeconds(0.1f);
				
				// The prefab is Menu in the main menu scene and otherwise named after the current
				// scene. Renaming removes the "(Clone)" suffix that Instantiate adds.
				if(Application.loadedLevelName == "1mainMenu"){
					GameObject bundleObject = Instantiate(asset.assetBundle.Load("Menu", typeof(GameObject))) as GameObject;
					bundleObject.name = "Menu";
				}else{
					GameObject bundleObject = Instantiate(asset.assetBundle.Load(Application.loadedLevelName, typeof(GameObject))) as GameObject;
					bundleObject.name = Application.loadedLevelName;
					// Requires the prefab to have a child named Static, whose objects are combined
					// for static batching.
					StaticBatchingUtility.Combine(bundleObject.transform.FindChild("Static").gameObject);
				}
				
				
				// Unload(false) frees the bundle but keeps the objects already instantiated from
				// it.
				asset.assetBundle.Unload(false);
			}
		}
		asset = null;
	}	

	void OnGUI(){
		GUI.skin = Resources.Load("skin/sleek_inventory_skin", typeof(GUISkin)) as GUISkin;
		GUIStyle label = GUI.skin.label;
		
		// The font scales with screen width: 1400 pixels gives size 20. The skin must define
		// custom styles at indexes 4, 5, 9 and 11.
		int fontSize = Screen.width / 70;
		
		GUI.skin.customStyles[11].fontSize = fontSize;
		GUI.skin.customStyles[9].fontSize = fontSize;
		GUI.skin.customStyles[5].fontSize = fontSize;
		GUI.skin.customStyles[4].fontSize = fontSize;
		GUI.skin.button.fontSize = fontSize;
		GUI.skin.box.fontSize = fontSize;
		label.fontSize = fontSize;
		
		GUI.skin.box.alignment = TextAnchor.MiddleCenter;
		
		GUI.backgroundColor = Color.clear;
		
		string loadText;
		string errorText;
		
		// A stored language of 1 selects the kor texts and the heum font; any other value selects
		// English.
		if(PlayerPrefs.GetInt("language") == 1){
			loadText = loadKor;
			errorText = errorKor;
			
			GUI.skin.font = (Font)Resources.Load("font/heum",typeof(Font));
		}else{
			loadText = loadEng;
			errorText = errorEng;
			
			GUI.skin.font = (Font)Resources.Load("font/shiftychica",typeof(Font));
			
		}
		
		if(loadBool){
			// The back texture frames the bar slightly larger than the fill. The fill width scales
			// with progress: 0.5 on a 1000-pixel screen gives 100 pixels.
			float progress = (asset != null) ? asset.progress : 0f;
			GUI.Box(new Rect (Screen.width * 0.1f, Screen.height * 0.1f, Screen.width * 0.8f, Screen.height * 0.1f), loadText+" "+(int)(100*progress)+"%");
			GUI.DrawTexture(new Rect (Screen.width * 0.398f, Screen.height * 0.198f, Screen.width * 0.204f, Screen.height * 0.024f), backTexture);
			GUI.DrawTexture(new Rect (Screen.width * 0.4f, Screen.height * 0.2f, Screen.width * 0.2f * progress, Screen.height * 0.02f), progressTexture);	
			
		}
		
		// The error text uses the same box as the loading text.
		if (errorBool){

			GUI.Box(new Rect (Screen.width * 0.1f, Screen.height * 0.1f, Screen.width * 0.8f, Screen.height * 0.1f), errorText);
			
		}
	}
}
