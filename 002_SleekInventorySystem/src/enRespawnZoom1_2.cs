/*
 * Works like the single-prefab zoom spawner, but picks between two enemy prefabs from the saved
 * "count" preference. Each child transform spawns one enemy, and the camera ends on the last one's
 * head. The EXIT button in OnGUI returns the camera to the hero and deactivates this object.
 */
using UnityEngine;

public class enRespawnZoom1_2 : MonoBehaviour
{
	public GameObject enemyObject;
	public GameObject enemyObject2;
	
	private GameObject opposition;
	
	public int type;
	
	private bool zoomBool;
	private Transform hr;
	private Transform cam;
	private camAction _cam;

	void Start ()
	{	
		hr = GameObject.Find("Player/Hero").transform;
		cam = GameObject.Find("Camera").transform;
		_cam = cam.GetComponent<camAction>();
		
		zoomBool = false;

		// The name is read as two characters of pair id followed by a side letter. Any letter
		// other than "a" is treated as side b.
		string side = this.name.Substring(2, 1);
		string otherSide;
		if (side == "a")
		{
			otherSide = "b";
		}
		else
		{
			otherSide = "a";
		}
		
		string pairId = this.name.Substring(0,2);
		if (GameObject.Find("Device/respawnPack/" + pairId + otherSide) != null)
		{
			opposition = GameObject.Find("Device/respawnPack/" + pairId + otherSide);
		}
		else
		{
			opposition = null;
		}
	}
	
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.GetComponent<hrAction>() && !zoomBool)	// once: the zone stays until EXIT
		{
			if (opposition != null)
			{
				opposition.SetActive(false);
			}
			
			foreach (Transform t in transform)
			{	
				// A count of 0–3 or 10–13 spawns enemyObject. For example, count 5 or 14 spawns
				// enemyObject2. A missing key reads as 0, so it selects the first prefab.
				if(PlayerPrefs.GetInt("count") < 4 || (PlayerPrefs.GetInt("count") >= 10 && PlayerPrefs.GetInt("count") < 14))
				{	
					GameObject enemy = Instantiate(enemyObject, t.position, t.rotation) as GameObject;
					
					_cam.target = enemy.transform.FindChild("head").transform;
					
					enemy.GetComponent<enAi>().Zoom();
					
					zoomBool = true;
				}
				else
				{
					GameObject enemy = Instantiate(enemyObject2, t.position, t.rotation) as GameObject;
					
					_cam.target = enemy.transform.FindChild("head").transform;
					
					enemy.GetComponent<enAi>().Zoom();
					
					zoomBool = true;
				}
			}
		}
	}
	
	void OnGUI()
	{
		if (zoomBool)
		{
			GUI.skin = (GUISkin)Resources.Load("skin/sleek_inventory_skin", typeof(GUISkin));
			GUI.depth = -1;

			if(GUI.Button(new Rect(Screen.width * 0.44f, Screen.width * 0.1f, Screen.width * 0.12f, Screen.width * 0.12f), "EXIT"))
			{	
				_cam.target = hr;

				zoomBool = false;
				this.gameObject.SetActive(false);
				zoomBool = false;
			}
		}
	}
}
