/*
 * Gates startup on the Android expansion (OBB) file. Off Android it loads scene "0start" once. On
 * Android it requests the download when the main OBB path is missing, then keeps trying to load
 * that file until a load succeeds and "0start" opens.
 */
using UnityEngine;
using System.Collections;

public class StartObb : MonoBehaviour {
	
	private string mainPath;
	private string expPath;
	/// <summary>
	/// True while a load is in progress, so repeated OnGUI passes run at most one load and skip
	/// FetchOBB.
	/// </summary>
	private bool downloadStarted;
	private bool startInit;
	void OnGUI()
	{
		if (Application.platform != RuntimePlatform.Android)
		{
			if (!startInit)
			{
				Application.LoadLevel("0start");
				startInit = true;
			}
			return;
		}
		if (!GooglePlayDownloader.RunningOnAndroid())
		{
			GUI.Label(new Rect(10, 10, Screen.width-10, 20), "Error: only Android device!");	
			return;
		}
		
		string expPath = GooglePlayDownloader.GetExpansionFilePath();
	  	if (expPath == null)
	  	{
			GUI.Label(new Rect(10, 10, Screen.width-10, 20), "Error: External storage is not available!");	
	  	}
	  	else
	  	{
			mainPath = GooglePlayDownloader.GetMainOBBPath(expPath);
			if (mainPath == null)
			{
				if (!downloadStarted)
					GooglePlayDownloader.FetchOBB();
				// OnGUI runs several times per frame, so this starts a coroutine on every pass;
				// LoadCache's flag check lets only one of them load.
				StartCoroutine(LoadCache());
			}
			else
			{
				StartCoroutine(LoadCache());
			}
		}
	}
	IEnumerator LoadCache()
	{
		Time.timeScale = 1;
		if(!downloadStarted)
		{
			downloadStarted = true;

			string uri = "file://" + mainPath;  
			// Reads the OBB through the asset bundle cache as a file URI, with version 0.
			WWW www = WWW.LoadFromCacheOrDownload (uri, 0);  
			
			yield return www;  
			
			if (www.error == null)  
				Application.LoadLevel("0start");
			else
				downloadStarted = false;	// not there yet: the next GUI pass tries again
			www.Dispose();
		}
		yield return new WaitForSeconds(0.001f);
	}
    
}
