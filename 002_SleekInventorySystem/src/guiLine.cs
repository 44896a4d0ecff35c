/*
 * Picks an auto-aim target for the hero while the equipped weapon is a staff or gun. A trigger
 * collider collects living enAi objects into ten slots as they enter and clears them when they
 * leave. Each physics step drops dead ones and keeps only those with a clear line of sight. The
 * nearest one on the ground plane within 50 units becomes hrAction.targetEn. OnGUI draws a marker
 * above that target.
 */
using UnityEngine;

public class guiLine : MonoBehaviour
{
	public bool lineBool = false;
	public Texture2D targetTexture;
	private int enFirst = 0;
	private hrAction _hr;
	private SleekInventory _sleek;
	private enAi _en;
	/// <summary>
	/// Fixed slots for enemies inside the trigger; null marks a free slot.
	/// </summary>
	private Transform[] en = new Transform[10];
	/// <summary>
	/// Per-slot distance; 100 marks an empty, blocked or otherwise unusable slot.
	/// </summary>
	private float[] enDist = new float[10];
	// Use this for initialization
	void Start ()
	{
		this.enFirst = 0;
		_hr = GameObject.Find("Player/Hero").GetComponent<hrAction>();
		_sleek = GameObject.Find("Player/Inventory").GetComponent<SleekInventory>();
		for(int index = 0; index<10; index++)
		{
			this.en[index] = null;
		}
	}
	
	void FixedUpdate ()
	{
		if(this._sleek.item[this._sleek.weapon].wepType == weaponType.staff || this._sleek.item[this._sleek.weapon].wepType == weaponType.gun)
		{
			lineBool = true;
		} else
		{
			lineBool = false;
		}
		if(!lineBool)
		{
			return;
		}
		for(int index = 0; index<10; index++)
		{
			if(en[index] != null && en[index].GetComponent<enAi>().hp < 1)
			{
				this.en[index] = null;
			}
		}
		if(this.en[0] == null && this.en[1] == null && this.en[2] == null && this.en[3] == null && this.en[4] == null && this.en[5] == null && this.en[6] == null && this.en[7] == null && this.en[8] == null && this.en[9] == null)
		{
			_hr.targetEn = null;
			return;
		}
		RaycastHit hit = new RaycastHit();
		for(int index = 0; index<10; index++)
		{
			if(this.en[index] != null)
			{
				// The line of sight runs from 4 units above the enemy to 1 unit above this object;
				// any collider hit in between counts as blocked.
				if(!Physics.Linecast(new Vector3(en[index].position.x, en[index].position.y+4f, en[index].position.z), new Vector3(transform.position.x, transform.position.y+1f, transform.position.z), out hit))
				{
					// Distance ignores height by using only x and z.
					enDist[index] = Vector2.Distance(new Vector2(transform.position.x, transform.position.z), new Vector2(en[index].position.x, en[index].position.z));
				} else
				{
					enDist[index] = 100f;
				}
			} else
			{
				enDist[index] = 100f;
			}
		}
		enFirst = 0;
		// A strict > keeps the lower index on ties. If every slot is at 100, enFirst stays 0 and
		// the check below rejects it.
		if(enDist[enFirst] > enDist[1])
		{
			enFirst = 1;
		}
		if(enDist[enFirst] > enDist[2])
		{
			enFirst = 2;
		}
		if(enDist[enFirst] > enDist[3])
		{
			enFirst = 3;
		}
		if(enDist[enFirst] > enDist[4])
		{
			enFirst = 4;
		}
		if(enDist[enFirst] > enDist[5])
		{
			enFirst = 5;
		}
		if(enDist[enFirst] > enDist[6])
		{
			enFirst = 6;
		}
		if(enDist[enFirst] > enDist[7])
		{
			enFirst = 7;
		}
		if(enDist[enFirst] > enDist[8])
		{
			enFirst = 8;
		}
		if(enDist[enFirst] > enDist[9])
		{
			enFirst = 9;
		}
		if(enDist[enFirst] < 50)
		{
			_hr.targetEn = this.en[enFirst];
		} else
		{
			_hr.targetEn = null;
		}
		if(_hr.targetEn != null && _hr.targetEn.GetComponent<enAi>().hp < 1)
		{
			_hr.targetEn = null;
		}
	}

	void OnTriggerEnter(Collider col)
	{
		if(!lineBool)
		{
			return;
		}
		if(col.gameObject.GetComponent<enAi>())
		{
			if(col.gameObject.GetComponent<enAi>().hp < 1)
			{
				return;
			}
			// The enemy goes into the first free slot. When all ten are full, further enemies are
			// not recorded.
			if(en[0] == null)
			{
				en[0] = col.transform;
			} else if(en[1] == null)
			{
				en[1] = col.transform;
			} else if(en[2] == null)
			{
				en[2] = col.transform;
			} else if(en[3] == null)
			{
				en[3] = col.transform;
			} else if(en[4] == null)
			{
				en[4] = col.transform;
			} else if(en[5] == null)
			{
				en[5] = col.transform;
			} else if(en[6] == null)
			{
				en[6] = col.transform;
			} else if(en[7] == null)
			{
				en[7] = col.transform;
			} else if(en[8] == null)
			{
				en[8] = col.transform;
			} else if(en[9] == null)
			{
				en[9] = col.transform;
			}
		}
	}

	void OnTriggerExit(Collider col)
	{
		if(!lineBool)
		{
			return;
		}
		// Every slot that holds the leaving object is cleared, and the hero's target is cleared
		// too if it was that enemy.
		for(int index=0; index<10; index++)
		{
			if(col.gameObject.transform == en[index])
			{
				if(_hr.targetEn == en[index])
				{
					_hr.targetEn = this.en[index] = null;
				} else
				{
					this.en[index] = null;
				}
			}
		}
	}

	void OnGUI() {
		if(!lineBool)
		{
			return;
		}
		// The marker is drawn only while the minimap flag is on and the stats screen is off.
		if(!camMinimap.miniBool)
		{
			return;
		}
		if(camStats.statsBool)
		{
			return;
		}
		if(_hr.targetEn != null)
		{
			// GUI y runs down from the top, so the screen-point y is flipped with Screen.height
			// minus y. The marker is a square 5% of the screen height, shifted 2% left and 10%
			// above the target's screen point.
			GUI.DrawTexture(new Rect(Camera.main.WorldToScreenPoint(_hr.targetEn.position).x-Screen.height*0.02f, Screen.height-Camera.main.WorldToScreenPoint(_hr.targetEn.position).y-Screen.height*0.1f, Screen.height*0.05f, Screen.height*0.05f), targetTexture);
		}
	}
}
