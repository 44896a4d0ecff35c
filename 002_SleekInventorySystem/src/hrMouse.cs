/*
 * Drives a companion that trails the hero on the XZ plane, plays a timed scripted walk, and draws
 * click-through speech bubbles over whichever speaker is active. FixedUpdate picks one mode per
 * physics step from the static SleekInventory.initiate and menuInt values: the scripted routine, a
 * forced stand pose, or normal following. Following runs updateAction before updateTargetting, so
 * each step's movement uses the visibility flags and node list left by the previous step's
 * line-of-sight test. OnGUI reads and advances mouseInt on its own, and talker decides which body
 * the bubble and pointer hover above. TextureChange swaps the child RABBIT renderer's texture
 * between two assigned textures.
 */
using UnityEngine;

public class hrMouse : MonoBehaviour{
	/// <summary>
	/// Anchor the bubble and pointer are drawn above; every click resets it to msTalker, and it
	/// moves to hrTalker only for the indices in the first long list in OnGUI.
	/// </summary>
	private Transform talker;
	private Transform hrTalker;
	private Transform msTalker;

	/// <summary>
	/// Dialogue strings indexed by mouseInt. Each array needs an entry at every index OnGUI can
	/// reach before a reset. Index 0 is never shown, because the bubble only draws while mouseInt
	/// is above zero.
	/// </summary>
	public string[] mouseKor;
	public string[] mouseJpn;
	public string[] mouseEng;
	/// <summary>
	/// Current dialogue index, where 0 hides the bubble. It is public, so setting it above zero
	/// from outside OnGUI opens the bubble at that string.
	/// </summary>
	public int mouseInt = 0;

	/// <summary>
	/// Horizontal distance beyond which updateAction teleports the companion beside the hero
	/// instead of walking.
	/// </summary>
	private float farRange = 20f;

	private GameObject target;
	/// <summary>
	/// Velocity handed to CharacterController.SimpleMove, always the current forward direction
	/// times walkSpeed.
	/// </summary>
	private Vector3 speed;
	private float walkSpeed;
	
	/// <summary>
	/// Seconds accumulated by InitiateAction. Its value selects the step of the scripted routine,
	/// and it returns to 0 when the routine loops.
	/// </summary>
	public float emergencyTime;
	
	private Quaternion rotTarget;
	/// <summary>
	/// Set while the hero is visible. It lets exactly one last-seen node be recorded when sight is
	/// lost, then stays cleared until sight returns.
	/// </summary>
	private bool startFollow;
	/// <summary>
	/// True while heading for a recorded last-seen node. It is cleared when sight returns or when
	/// the node is reached within 0.5 units.
	/// </summary>
	private bool followTarget;
	/// <summary>
	/// Result of the latest Linecast. updateAction runs first in each step, so it reads the value
	/// from the previous physics step.
	/// </summary>
	private bool TargetVisible;
	/// <summary>
	/// Recomputed every step from stopRange, so a value set anywhere else in updateAction lasts
	/// only until the range test.
	/// </summary>
	private bool stopBool;

	private Transform eyes;
	/// <summary>
	/// Last-seen hero positions. Only index 0 is ever approached or removed, and both adds happen
	/// only when the list is empty.
	/// </summary>
	public System.Collections.Generic.List<Vector3> Follownodes;
	private CharacterController cc;

	/// <summary>
	/// With this 1.5 default, a horizontal distance from 0 to 1.5 means stand, and anything above
	/// 1.5 means run.
	/// </summary>
	private float stopRange;
	int attackPower;
	
	/// <summary>
	/// Used here only to play the click sound when a bubble is pressed.
	/// </summary>
	SleekInventory _sleek;	
	
	public Texture texture1;
	public Texture texture2;
	
	/// <summary>
	/// Caches components and finds the hero and bubble anchors by hierarchy path. GameObject.Find
	/// returns null for a missing path, so the .transform reads need these exact paths to exist.
	/// </summary>
	void Start(){
		_sleek = FindObjectOfType(typeof(SleekInventory)) as SleekInventory;
		cc = GetComponent<CharacterController>();
		hrTalker = GameObject.Find("Player/Hero/symmetry").transform;
		msTalker = GameObject.Find("Player/Mouse/RABBIT_/RABBIT_ Pelvis").transform;
		talker = msTalker;
		// Fixed spawn point. It is replaced just below when the intro routine will run, so the
		// companion begins at its scripted position.
		transform.position = new Vector3(0.3544f,-1.082f, 0.0269f);
	    walkSpeed = 2.2f;    
		emergencyTime=0;
		stopRange = 1.5f;
	    target=GameObject.Find("Player/Hero");
		// Same condition FixedUpdate uses to run InitiateAction.
		if(SleekInventory.initiate <2 && SleekInventory.menuInt == 2){
			transform.position = new Vector3(35.36f,0f,-2.23f);
		}
	}
	
	/// <summary>
	/// The checks are ordered: the intro condition wins over the initiate == 27 freeze, and
	/// following runs only when neither holds. Inside FixedUpdate, Time.deltaTime returns the fixed
	/// timestep, which InitiateAction's timer and the turning Slerp depend on.
	/// </summary>
	void FixedUpdate () {    
		if(SleekInventory.initiate < 2 && SleekInventory.menuInt == 2){
			InitiateAction();
		}else if(SleekInventory.initiate == 27){
			// Only stands. Neither movement nor the sight test runs, so flags and nodes keep their
			// last values.
			animation.CrossFade("standAni", 0.2f);
		}else{	
			updateAction ();
	    	updateTargetting ();
		}
	}
	
	/// <summary>
	/// Moves the companion along its current facing only. Steering comes solely from the rotation
	/// in updateTargetting, so while the hero is hidden it walks on the heading it had when sight
	/// was lost.
	/// </summary>
	void updateAction(){
	    // Distance on the XZ plane only, so height differences are ignored. Example: companion at
	    // (0,0,0) and hero at (3,5,4) gives 5, which is above 1.5 so it runs, but below 20 so
	    // there is no teleport.
	    float dis = Vector2.Distance(new Vector2(transform.position.x,transform.position.z), new Vector2(target.transform.position.x, target.transform.position.z));
		if(dis > farRange){
			// Places the companion 0.3 units along world +Z from the hero and 0.05 units up. The
			// distance used below was taken before the jump, so the new position only matters from
			// the next step.
			transform.position = new Vector3(target.transform.position.x, target.transform.position.y+0.05f, target.transform.position.z+0.3f);
			if(TargetVisible)stopBool = true;
		}
		if(dis <= stopRange){
			stopBool = true;
		}else{
			stopBool = false;
		}
		
		if(TargetVisible){		
			if(!stopBool){
	        	// SimpleMove takes units per second and applies gravity itself, so 2.2 means about
	        	// 2.2 units per second whatever the step length.
	        	speed = transform.forward * walkSpeed;
		        cc.SimpleMove(speed);
		        animation.CrossFade("run", 0.01f);            
			}else{
				NormalMove();
			}
		}else {
		    // Hero hidden and no node being chased: idle in place.
		    if(!followTarget){
				NormalMove();
				return;
			}
			
			if(!stopBool){
				// Records the hero's current position if the list is empty, so that Follownodes[0]
				// below always exists.
				if(Follownodes.Count <= 0){
	            	Follownodes.Add(target.transform.position);
	        	}

		        // Flat distance to the node. Within 0.5 units the chase ends and the next step
		        // takes the idle branch above. The node itself stays in the list until sight
		        // returns.
		        float nodeDis = Vector3.Distance(new Vector3(transform.position.x,0f,transform.position.z), new Vector3(Follownodes[0].x,0f,Follownodes[0].z));
		
				if(nodeDis < 0.5f){
		            followTarget = false;
		        }else{	 
		        	speed = transform.forward * walkSpeed;
		        	cc.SimpleMove(speed);
		        	animation.CrossFade("run", 0.01f);
		    	}
			}else{
				// Starts the stand blend only when that clip is not already playing.
				if(!animation.IsPlaying("standAni")){
		        	animation.CrossFade("standAni", 0.2f);
		    	}
			}
		}
	}

	/// <summary>
	/// Sight test: a Linecast from 0.25 units above the companion's pivot to the hero's pivot. Any
	/// collider hit along that segment marks the hero as not visible.
	/// </summary>
	void updateTargetting () {
	    RaycastHit hitInfo;
	    hitInfo = new RaycastHit();

		if(Physics.Linecast (new Vector3(transform.position.x,transform.position.y + 0.25f,transform.position.z), target.transform.position, out hitInfo)){
			TargetVisible = false;
	    }else{
		   	TargetVisible = true;
	    }
				
	    // Visible: drop any chase, re-arm startFollow, and remove at most one stored node per
	    // step.
	    if(TargetVisible){
			followTarget = false;
	        startFollow = true;
	        if(Follownodes.Count > 0){
	        	Follownodes.Remove(Follownodes[0]);
	        }  
	        
	        Vector3 targetPos = new Vector3(target.transform.position.x,0f,target.transform.position.z);
	        Vector3 overAll = targetPos - new Vector3(transform.position.x,0f,transform.position.z);
	        // Turns toward the hero on the XZ plane only. With t = 5 * deltaTime, a 0.02 s step
	        // gives 0.1, so each step covers a tenth of the remaining angle.
	        transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation(overAll), 5 * Time.deltaTime);
	    	
	    }else {
		   // Runs once per loss of sight, and only with an empty list. startFollow is cleared here
		   // and set again only while visible, so the stored point is the hero's position on the
		   // first hidden step.
		   if(Follownodes.Count <= 0 && startFollow){
	            Follownodes.Add(target.transform.position);
	            startFollow = false;
	            followTarget = true;
			}
	    }
		
	}
	/// <summary>
	/// Idle pose with a slower 0.3 s blend than the other stand calls.
	/// </summary>
	void NormalMove(){
        animation.CrossFade("standAni", 0.3f);
	}
	
	/// <summary>
	/// Timeline by emergencyTime: stand from 0 to 2 s, run at yaw 0 until 2.5 s, stand until 4.5 s,
	/// run at yaw 180 until 5 s. After that it faces yaw 90 if initiate is 2; otherwise it restarts
	/// from 0. At 2.2 units per second, each half-second run covers about 1.1 units, so the two
	/// runs cancel out horizontally.
	/// </summary>
	void InitiateAction(){
		emergencyTime += Time.deltaTime;
		if(emergencyTime <= 2f){
			animation.CrossFade("standAni", 0.2f);
		}else if(emergencyTime > 2f && emergencyTime <= 2.5f){
			animation.CrossFade("run", 0.2f);
			transform.rotation = Quaternion.Euler(new Vector3(0,0,0));
	    	speed = transform.forward * walkSpeed;
		    cc.SimpleMove(speed);
		}else if(emergencyTime > 2.5f && emergencyTime <= 4.5f){
			animation.CrossFade("standAni", 0.2f);
		}else if(emergencyTime > 4.5f && emergencyTime <= 5f){
			animation.CrossFade("run", 0.2f);
			transform.rotation = Quaternion.Euler(new Vector3(0,180,0));
	    	speed = transform.forward * walkSpeed;
		    cc.SimpleMove(speed);
		}else if(emergencyTime > 5f){
			if(SleekInventory.initiate == 2){
				transform.rotation = Quaternion.Euler(new Vector3(0,90,0));
			}else{
				emergencyTime = 0;
			}
		}
	}

	
	/// <summary>
	/// Draws nothing while mouseInt is 0. Otherwise it shows one clickable bubble above talker. A
	/// click plays the click sound, advances to the next string, chooses that string's speaker, and
	/// at certain indices ends the conversation. Language 1 reads mouseKor and 2 reads mouseJpn.
	/// Any other value, including PlayerPrefs' default of 0 for a missing key, reads mouseEng.
	/// </summary>
	void OnGUI(){
		if(mouseInt > 0){
			// Reloaded on every GUI pass. The font sizes below are written into this loaded skin,
			// so the skin needs at least eight custom styles.
			GUI.skin = Resources.Load("skin/sleek_inventory_skin", typeof(GUISkin)) as GUISkin;
			int language = PlayerPrefs.GetInt("language");
			GUIStyle labelStyle = GUI.skin.label;
			guiDungeonSet gds;			

			// Font size scales with screen width: a 1920-pixel-wide screen gives 1920 * 0.02 =
			// 38.4, truncated to 38.
			int fontSize = (int)(Screen.width*0.02f);
			GUI.skin.customStyles[7].fontSize = fontSize;
			GUI.skin.customStyles[6].fontSize = fontSize;
			GUI.skin.customStyles[5].fontSize = fontSize;
			GUI.skin.customStyles[4].fontSize = fontSize;
			GUI.skin.button.fontSize = fontSize;
			GUI.skin.box.fontSize = fontSize;
			labelStyle.fontSize = fontSize;
			
			if(language == 1){
				// The bubble is 1.2 screen heights wide and 0.09 high, centred horizontally on the
				// talker and raised 0.12 heights. GUI y grows downward, so the screen y is flipped
				// with Screen.height. Example on a 1080-high screen with the talker at (960, 540):
				// x = 960 - 648 = 312, y = 1080 - 540 - 129.6 = 410.4, size 1296 by 97.2.
				if(GUI.Button(new Rect(Camera.main.WorldToScreenPoint(talker.position).x - Screen.height*0.6f, Screen.height - Camera.main.WorldToScreenPoint(talker.position).y - Screen.height*0.12f, Screen.height*1.2f, Screen.height*0.09f), mouseKor[mouseInt], "talk")){
					_sleek.GetClickSound();
					// Default speaker for the new index; the first list below overrides it.
					talker = msTalker;
					mouseInt++;
					// Indices whose string is anchored over the hero. The test runs after the
					// increment, so the list names the string about to be shown.
					if(mouseInt == 3 || mouseInt == 5 || mouseInt == 7 || mouseInt == 10 || mouseInt == 14 || mouseInt == 17 || mouseInt == 18 || mouseInt == 19 || mouseInt == 20 || mouseInt == 27 || mouseInt == 28 || mouseInt == 31 || mouseInt == 32 || mouseInt == 37 || mouseInt == 38 || mouseInt == 40 || mouseInt == 41 || mouseInt == 43 || mouseInt == 44 || mouseInt == 48 || mouseInt == 50 || mouseInt == 53 || mouseInt == 54 || mouseInt == 57 || mouseInt == 58 || mouseInt == 60 || mouseInt == 63 || mouseInt == 65 || mouseInt == 66 || mouseInt == 68 || mouseInt == 71 || mouseInt == 74 || mouseInt == 75 || mouseInt == 76 || mouseInt == 77 || mouseInt == 80 || mouseInt == 81 || mouseInt == 83 || mouseInt == 84 || mouseInt == 87 || mouseInt == 89 || mouseInt == 91 || mouseInt == 92 || mouseInt == 94 || mouseInt == 95 || mouseInt == 98 || mouseInt == 102 || mouseInt == 105 || mouseInt == 106 || mouseInt == 107 || mouseInt == 110 || mouseInt == 111 || mouseInt == 116 || mouseInt == 118 || mouseInt == 121 || mouseInt == 122 || mouseInt == 124 || mouseInt == 125 || mouseInt == 128 || mouseInt == 133 || mouseInt == 138 || mouseInt == 139 || mouseInt == 142 || mouseInt == 143 || mouseInt == 146 || mouseInt == 147 || mouseInt == 149 || mouseInt == 152 || mouseInt == 153 || mouseInt == 155 || mouseInt == 156 || mouseInt == 159 || mouseInt == 160 || mouseInt == 161 || mouseInt == 164 || mouseInt == 165 || mouseInt == 167 || mouseInt == 168 || mouseInt == 169 || mouseInt == 172 || mouseInt == 173 || mouseInt == 174 || mouseInt == 175 || mouseInt == 180 || mouseInt == 182 || mouseInt == 183 || mouseInt == 185 || mouseInt == 187 || mouseInt == 188 || mouseInt == 190 || mouseInt == 191 || mouseInt == 192 || mouseInt == 193 || mouseInt == 196 || mouseInt == 197 || mouseInt == 198 || mouseInt == 203 || mouseInt == 205 || mouseInt == 206 || mouseInt == 209 || mouseInt == 212 || mouseInt == 215 || mouseInt == 216 || mouseInt == 218 || mouseInt == 221 || mouseInt == 224 || mouseInt == 225 || mouseInt == 228 || mouseInt == 229 || mouseInt == 233 || mouseInt == 234 || mouseInt == 238 || mouseInt == 241 || mouseInt == 243 || mouseInt == 247 || mouseInt == 248 || mouseInt == 249 || mouseInt == 250 || mouseInt == 254 || mouseInt == 256 || mouseInt == 258 || mouseInt == 259 || mouseInt == 263 || mouseInt == 264 || mouseInt == 266 || mouseInt == 270 || mouseInt == 272 || mouseInt == 273 || mouseInt == 274 || mouseInt == 277 || mouseInt == 279 || mouseInt == 282 || mouseInt == 283 || mouseInt == 284 || mouseInt == 287 || mouseInt == 288 || mouseInt == 291 || mouseInt == 296 || mouseInt == 297 || mouseInt == 298 || mouseInt == 301 || mouseInt == 302 || mouseInt == 303 || mouseInt == 305 || mouseInt == 308 || mouseInt == 309 || mouseInt == 312 || mouseInt == 314 || mouseInt == 315 || mouseInt == 316 || mouseInt == 323 || mouseInt == 324 || mouseInt == 325 || mouseInt == 329 || mouseInt == 330 || mouseInt == 333 || mouseInt == 334 || mouseInt == 337 || mouseInt == 338 || mouseInt == 339 || mouseInt == 340 || mouseInt == 344 || mouseInt == 345 || mouseInt == 353 || mouseInt == 354 || mouseInt == 355 || mouseInt == 356 || mouseInt == 360 || mouseInt == 361 || mouseInt == 362 || mouseInt == 365 || mouseInt == 366 || mouseInt == 367 || mouseInt == 368 || mouseInt == 370 || mouseInt == 375 || mouseInt == 377 || mouseInt == 378 || mouseInt == 383 || mouseInt == 384 || mouseInt == 385 || mouseInt == 386 || mouseInt == 390 || mouseInt == 391 || mouseInt == 395 || mouseInt == 396 || mouseInt == 397 || mouseInt == 398 || mouseInt == 399){
						talker = hrTalker;						
					}
					// Closing indices: mouseInt returns to 0, which hides the bubble from the next
					// pass, and BtScaleFull is called on the first guiDungeonSet found. A closing
					// index is never displayed, so the arrays are never read at it.
					if(mouseInt == 8 || mouseInt == 21 || mouseInt == 33 || mouseInt == 45 || mouseInt == 55 || mouseInt == 61 || mouseInt == 69 || mouseInt == 78 || mouseInt == 85 || mouseInt == 96 || mouseInt == 108 || mouseInt == 119 || mouseInt == 130 || mouseInt == 140 || mouseInt == 145 || mouseInt == 150 || mouseInt == 157 || mouseInt == 162 || mouseInt == 170 || mouseInt == 177 || mouseInt == 194 || mouseInt == 201 || mouseInt == 210 || mouseInt == 219 || mouseInt == 226 || mouseInt == 236 || mouseInt == 244 || mouseInt == 252 || mouseInt == 260 || mouseInt == 267 || mouseInt == 275 || mouseInt == 280 || mouseInt == 285 || mouseInt == 293 || mouseInt == 306 || mouseInt == 317 || mouseInt == 327 || mouseInt == 335 || mouseInt == 341 || mouseInt == 349 || mouseInt == 357 || mouseInt == 363 || mouseInt == 371 || mouseInt == 379 || mouseInt == 387 || mouseInt == 400){
						mouseInt = 0;
						gds = FindObjectOfType(typeof(guiDungeonSet)) as guiDungeonSet;
						gds.BtScaleFull();
					}
				}
			}else if(language == 2){			
				// Same flow as the language 1 branch, reading mouseJpn.
				if(GUI.Button(new Rect(Camera.main.WorldToScreenPoint(talker.position).x - Screen.height*0.6f, Screen.height - Camera.main.WorldToScreenPoint(talker.position).y - Screen.height*0.12f, Screen.height*1.2f, Screen.height*0.09f), mouseJpn[mouseInt], "talk")){
					_sleek.GetClickSound();
					talker = msTalker;
					mouseInt++;
					if(mouseInt == 3 || mouseInt == 5 || mouseInt == 7 || mouseInt == 10 || mouseInt == 14 || mouseInt == 17 || mouseInt == 18 || mouseInt == 19 || mouseInt == 20 || mouseInt == 27 || mouseInt == 28 || mouseInt == 31 || mouseInt == 32 || mouseInt == 37 || mouseInt == 38 || mouseInt == 40 || mouseInt == 41 || mouseInt == 43 || mouseInt == 44 || mouseInt == 48 || mouseInt == 50 || mouseInt == 53 || mouseInt == 54 || mouseInt == 57 || mouseInt == 58 || mouseInt == 60 || mouseInt == 63 || mouseInt == 65 || mouseInt == 66 || mouseInt == 68 || mouseInt == 71 || mouseInt == 74 || mouseInt == 75 || mouseInt == 76 || mouseInt == 77 || mouseInt == 80 || mouseInt == 81 || mouseInt == 83 || mouseInt == 84 || mouseInt == 87 || mouseInt == 89 || mouseInt == 91 || mouseInt == 92 || mouseInt == 94 || mouseInt == 95 || mouseInt == 98 || mouseInt == 102 || mouseInt == 105 || mouseInt == 106 || mouseInt == 107 || mouseInt == 110 || mouseInt == 111 || mouseInt == 116 || mouseInt == 118 || mouseInt == 121 || mouseInt == 122 || mouseInt == 124 || mouseInt == 125 || mouseInt == 128 || mouseInt == 133 || mouseInt == 138 || mouseInt == 139 || mouseInt == 142 || mouseInt == 143 || mouseInt == 146 || mouseInt == 147 || mouseInt == 149 || mouseInt == 152 || mouseInt == 153 || mouseInt == 155 || mouseInt == 156 || mouseInt == 159 || mouseInt == 160 || mouseInt == 161 || mouseInt == 164 || mouseInt == 165 || mouseInt == 167 || mouseInt == 168 || mouseInt == 169 || mouseInt == 172 || mouseInt == 173 || mouseInt == 174 || mouseInt == 175 || mouseInt == 180 || mouseInt == 182 || mouseInt == 183 || mouseInt == 185 || mouseInt == 187 || mouseInt == 188 || mouseInt == 190 || mouseInt == 191 || mouseInt == 192 || mouseInt == 193 || mouseInt == 196 || mouseInt == 197 || mouseInt == 198 || mouseInt == 203 || mouseInt == 205 || mouseInt == 206 || mouseInt == 209 || mouseInt == 212 || mouseInt == 215 || mouseInt == 216 || mouseInt == 218 || mouseInt == 221 || mouseInt == 224 || mouseInt == 225 || mouseInt == 228 || mouseInt == 229 || mouseInt == 233 || mouseInt == 234 || mouseInt == 238 || mouseInt == 241 || mouseInt == 243 || mouseInt == 247 || mouseInt == 248 || mouseInt == 249 || mouseInt == 250 || mouseInt == 254 || mouseInt == 256 || mouseInt == 258 || mouseInt == 259 || mouseInt == 263 || mouseInt == 264 || mouseInt == 266 || mouseInt == 270 || mouseInt == 272 || mouseInt == 273 || mouseInt == 274 || mouseInt == 277 || mouseInt == 279 || mouseInt == 282 || mouseInt == 283 || mouseInt == 284 || mouseInt == 287 || mouseInt == 288 || mouseInt == 291 || mouseInt == 296 || mouseInt == 297 || mouseInt == 298 || mouseInt == 301 || mouseInt == 302 || mouseInt == 303 || mouseInt == 305 || mouseInt == 308 || mouseInt == 309 || mouseInt == 312 || mouseInt == 314 || mouseInt == 315 || mouseInt == 316 || mouseInt == 323 || mouseInt == 324 || mouseInt == 325 || mouseInt == 329 || mouseInt == 330 || mouseInt == 333 || mouseInt == 334 || mouseInt == 337 || mouseInt == 338 || mouseInt == 339 || mouseInt == 340 || mouseInt == 344 || mouseInt == 345 || mouseInt == 353 || mouseInt == 354 || mouseInt == 355 || mouseInt == 356 || mouseInt == 360 || mouseInt == 361 || mouseInt == 362 || mouseInt == 365 || mouseInt == 366 || mouseInt == 367 || mouseInt == 368 || mouseInt == 370 || mouseInt == 375 || mouseInt == 377 || mouseInt == 378 || mouseInt == 383 || mouseInt == 384 || mouseInt == 385 || mouseInt == 386 || mouseInt == 390 || mouseInt == 391 || mouseInt == 395 || mouseInt == 396 || mouseInt == 397 || mouseInt == 398 || mouseInt == 399){
						talker = hrTalker;						
					}
					if(mouseInt == 8 || mouseInt == 21 || mouseInt == 33 || mouseInt == 45 || mouseInt == 55 || mouseInt == 61 || mouseInt == 69 || mouseInt == 78 || mouseInt == 85 || mouseInt == 96 || mouseInt == 108 || mouseInt == 119 || mouseInt == 130 || mouseInt == 140 || mouseInt == 145 || mouseInt == 150 || mouseInt == 157 || mouseInt == 162 || mouseInt == 170 || mouseInt == 177 || mouseInt == 194 || mouseInt == 201 || mouseInt == 210 || mouseInt == 219 || mouseInt == 226 || mouseInt == 236 || mouseInt == 244 || mouseInt == 252 || mouseInt == 260 || mouseInt == 267 || mouseInt == 275 || mouseInt == 280 || mouseInt == 285 || mouseInt == 293 || mouseInt == 306 || mouseInt == 317 || mouseInt == 327 || mouseInt == 335 || mouseInt == 341 || mouseInt == 349 || mouseInt == 357 || mouseInt == 363 || mouseInt == 371 || mouseInt == 379 || mouseInt == 387 || mouseInt == 400){
						mouseInt = 0;
						gds = FindObjectOfType(typeof(guiDungeonSet)) as guiDungeonSet;
						gds.BtScaleFull();
					}
				}		
			}else{
				// Same flow again, reading mouseEng for every other language value.
				if(GUI.Button(new Rect(Camera.main.WorldToScreenPoint(talker.position).x - Screen.height*0.6f, Screen.height - Camera.main.WorldToScreenPoint(talker.position).y - Screen.height*0.12f, Screen.height*1.2f, Screen.height*0.09f), mouseEng[mouseInt], "talk")){
					_sleek.GetClickSound();
					talker = msTalker;
					mouseInt++;
					if(mouseInt == 3 || mouseInt == 5 || mouseInt == 7 || mouseInt == 10 || mouseInt == 14 || mouseInt == 17 || mouseInt == 18 || mouseInt == 19 || mouseInt == 20 || mouseInt == 27 || mouseInt == 28 || mouseInt == 31 || mouseInt == 32 || mouseInt == 37 || mouseInt == 38 || mouseInt == 40 || mouseInt == 41 || mouseInt == 43 || mouseInt == 44 || mouseInt == 48 || mouseInt == 50 || mouseInt == 53 || mouseInt == 54 || mouseInt == 57 || mouseInt == 58 || mouseInt == 60 || mouseInt == 63 || mouseInt == 65 || mouseInt == 66 || mouseInt == 68 || mouseInt == 71 || mouseInt == 74 || mouseInt == 75 || mouseInt == 76 || mouseInt == 77 || mouseInt == 80 || mouseInt == 81 || mouseInt == 83 || mouseInt == 84 || mouseInt == 87 || mouseInt == 89 || mouseInt == 91 || mouseInt == 92 || mouseInt == 94 || mouseInt == 95 || mouseInt == 98 || mouseInt == 102 || mouseInt == 105 || mouseInt == 106 || mouseInt == 107 || mouseInt == 110 || mouseInt == 111 || mouseInt == 116 || mouseInt == 118 || mouseInt == 121 || mouseInt == 122 || mouseInt == 124 || mouseInt == 125 || mouseInt == 128 || mouseInt == 133 || mouseInt == 138 || mouseInt == 139 || mouseInt == 142 || mouseInt == 143 || mouseInt == 146 || mouseInt == 147 || mouseInt == 149 || mouseInt == 152 || mouseInt == 153 || mouseInt == 155 || mouseInt == 156 || mouseInt == 159 || mouseInt == 160 || mouseInt == 161 || mouseInt == 164 || mouseInt == 165 || mouseInt == 167 || mouseInt == 168 || mouseInt == 169 || mouseInt == 172 || mouseInt == 173 || mouseInt == 174 || mouseInt == 175 || mouseInt == 180 || mouseInt == 182 || mouseInt == 183 || mouseInt == 185 || mouseInt == 187 || mouseInt == 188 || mouseInt == 190 || mouseInt == 191 || mouseInt == 192 || mouseInt == 193 || mouseInt == 196 || mouseInt == 197 || mouseInt == 198 || mouseInt == 203 || mouseInt == 205 || mouseInt == 206 || mouseInt == 209 || mouseInt == 212 || mouseInt == 215 || mouseInt == 216 || mouseInt == 218 || mouseInt == 221 || mouseInt == 224 || mouseInt == 225 || mouseInt == 228 || mouseInt == 229 || mouseInt == 233 || mouseInt == 234 || mouseInt == 238 || mouseInt == 241 || mouseInt == 243 || mouseInt == 247 || mouseInt == 248 || mouseInt == 249 || mouseInt == 250 || mouseInt == 254 || mouseInt == 256 || mouseInt == 258 || mouseInt == 259 || mouseInt == 263 || mouseInt == 264 || mouseInt == 266 || mouseInt == 270 || mouseInt == 272 || mouseInt == 273 || mouseInt == 274 || mouseInt == 277 || mouseInt == 279 || mouseInt == 282 || mouseInt == 283 || mouseInt == 284 || mouseInt == 287 || mouseInt == 288 || mouseInt == 291 || mouseInt == 296 || mouseInt == 297 || mouseInt == 298 || mouseInt == 301 || mouseInt == 302 || mouseInt == 303 || mouseInt == 305 || mouseInt == 308 || mouseInt == 309 || mouseInt == 312 || mouseInt == 314 || mouseInt == 315 || mouseInt == 316 || mouseInt == 323 || mouseInt == 324 || mouseInt == 325 || mouseInt == 329 || mouseInt == 330 || mouseInt == 333 || mouseInt == 334 || mouseInt == 337 || mouseInt == 338 || mouseInt == 339 || mouseInt == 340 || mouseInt == 344 || mouseInt == 345 || mouseInt == 353 || mouseInt == 354 || mouseInt == 355 || mouseInt == 356 || mouseInt == 360 || mouseInt == 361 || mouseInt == 362 || mouseInt == 365 || mouseInt == 366 || mouseInt == 367 || mouseInt == 368 || mouseInt == 370 || mouseInt == 375 || mouseInt == 377 || mouseInt == 378 || mouseInt == 383 || mouseInt == 384 || mouseInt == 385 || mouseInt == 386 || mouseInt == 390 || mouseInt == 391 || mouseInt == 395 || mouseInt == 396 || mouseInt == 397 || mouseInt == 398 || mouseInt == 399){
						talker = hrTalker;						
					}
					if(mouseInt == 8 || mouseInt == 21 || mouseInt == 33 || mouseInt == 45 || mouseInt == 55 || mouseInt == 61 || mouseInt == 69 || mouseInt == 78 || mouseInt == 85 || mouseInt == 96 || mouseInt == 108 || mouseInt == 119 || mouseInt == 130 || mouseInt == 140 || mouseInt == 145 || mouseInt == 150 || mouseInt == 157 || mouseInt == 162 || mouseInt == 170 || mouseInt == 177 || mouseInt == 194 || mouseInt == 201 || mouseInt == 210 || mouseInt == 219 || mouseInt == 226 || mouseInt == 236 || mouseInt == 244 || mouseInt == 252 || mouseInt == 260 || mouseInt == 267 || mouseInt == 275 || mouseInt == 280 || mouseInt == 285 || mouseInt == 293 || mouseInt == 306 || mouseInt == 317 || mouseInt == 327 || mouseInt == 335 || mouseInt == 341 || mouseInt == 349 || mouseInt == 357 || mouseInt == 363 || mouseInt == 371 || mouseInt == 379 || mouseInt == 387 || mouseInt == 400){
						mouseInt = 0;
						gds = FindObjectOfType(typeof(guiDungeonSet)) as guiDungeonSet;
						gds.BtScaleFull();
					}
				}		
			}
			// Pointer icon, 0.08 screen heights square, centred on the talker 0.17 heights above
			// it. It bobs ±5 pixels with cos(Time.time*4), which gives a period of about 1.57 s.
			// It is still drawn on the pass where a closing click resets mouseInt.
			GUI.DrawTexture(new Rect(Camera.main.WorldToScreenPoint(talker.position).x - Screen.height*0.04f , Screen.height - Camera.main.WorldToScreenPoint(talker.position).y - Screen.height*0.17f + Mathf.Cos(Time.time*4f)*5, Screen.height*0.08f, Screen.height*0.08f), Resources.Load("gui/finger", typeof(Texture2D)) as Texture2D);
			
			
		}
	}
	
	/// <summary>
	/// false shows texture1 and true shows texture2, on the child named RABBIT. Reading
	/// renderer.material gives that renderer its own material instance, so other objects that share
	/// the material keep their texture.
	/// </summary>
	public void TextureChange(bool b){
		if(!b)transform.Find("RABBIT").renderer.material.mainTexture = texture1;
		else transform.Find("RABBIT").renderer.material.mainTexture = texture2;
	}
}
