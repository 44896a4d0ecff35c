/*
 * Runs a loot chest that opens when the Hero walks near and empties as its slots are clicked.
 * Start fills four slot names from the object's name, a random roll and the stored PlayerPrefs
 * value "count", then finds the Hero and the SleekInventory. FixedUpdate plays the open or close
 * animation as the Hero enters or leaves a range of 1.0, and OnGUI draws the open chest as a 2x2
 * grid of buttons. Each click hands the slot's item to SleekInventory and marks the slot
 * "emptyItem". Once all four slots are empty, both methods stop.
 */
using UnityEngine;

public class bgChest : MonoBehaviour {
	
	public bool openBool;
	
	float openRange=1.0f;
	
	Transform target;

	/// <summary>
	/// Four slot names, where "emptyItem" means nothing. Every other name is also a texture under
	/// Resources "textureItem/".
	/// </summary>
	public string[] chest;
	
	float grid;
	
	SleekInventory _Sleek;

	// Use this for initialization
	void Start () {
		// grid scales every GUI size with screen width: it is about 1.0 at 1024 pixels wide and
		// about 2.0 at 2048.
		grid=Screen.width*0.000977f;
		
		string chest0="wipi";
		string chest1="wipi";
		string chest2="wipi";
		string chest3="wipi";
		
		// The integer Random.Range excludes its maximum, so the roll runs from 0 to 100. A roll of
		// 0-20 gives four hearts, 21-40 three, 41-60 two, 61-80 one and 81-100 none; the remaining
		// slots stay wipi. Only generic chests use these.
		int randomChest=Random.Range(0,101);
		if(randomChest<21){
			chest0="heart";
			chest1="heart";
			chest2="heart";
			chest3="heart";
		} else if(randomChest>=21 && randomChest<41){
			chest0="heart";
			chest1="heart";
			chest2="heart";
		} else if(randomChest>=41 && randomChest<61){
			chest0="heart";
			chest1="heart";
		} else if(randomChest>=61 && randomChest<81){
			chest0="heart";
		}
		
		// Named chests fill slot 0 only. For the pendant, cloth, glove, shoe and hat chests,
		// Random.Range(0,10) < 5 holds for 0-4 out of 0-9, which gives a 50% chance of the item
		// and otherwise "heart0".
		if(name=="chestGoSwd"){
			chest=new string[]{"swd0gobln","emptyItem","emptyItem","emptyItem"};
			
		} else if(name=="chestWiPen"){
			string itemBox;
			if(Random.Range(0,10) < 5){
				itemBox="wizadPendant";
			}else{
				itemBox="heart0";
			}
			chest=new string[]{itemBox,"emptyItem","emptyItem","emptyItem"};
		} else if(name=="chestNiPen"){
			string itemBox;
			if(Random.Range(0,10) < 5){
				itemBox="nightPendant";
			}else{
				itemBox="heart0";
			}
			chest=new string[]{itemBox,"emptyItem","emptyItem","emptyItem"};
		} else if(name=="chestAlPen"){
			string itemBox;
			if(Random.Range(0,10) < 5){
				itemBox="alicePendant";
			}else{
				itemBox="heart0";
			}
			chest=new string[]{itemBox,"emptyItem","emptyItem","emptyItem"};
		} else if(name=="chestBuPen"){
			string itemBox;
			if(Random.Range(0,10) < 5){
				itemBox="bunnyPendant";
			}else{
				itemBox="heart0";
			}
			chest=new string[]{itemBox,"emptyItem","emptyItem","emptyItem"};
		} else if(name=="chestDePen"){
			string itemBox;
			if(Random.Range(0,10) < 5){
				itemBox="devilPendant";
			}else{
				itemBox="heart0";
			}
			chest=new string[]{itemBox,"emptyItem","emptyItem","emptyItem"};
		} else if(name=="chestAnPen"){
			string itemBox;
			if(Random.Range(0,10) < 5){
				itemBox="angelPendant";
			}else{
				itemBox="heart0";
			}
			chest=new string[]{itemBox,"emptyItem","emptyItem","emptyItem"};
			
		} else if(name=="chestWiClo"){
			string itemBox;
			if(Random.Range(0,10) < 5){
				itemBox="wizadCloth";
			}else{
				itemBox="heart0";
			}
			chest=new string[]{itemBox,"emptyItem","emptyItem","emptyItem"};
		} else if(name=="chestNiGlo"){
			string itemBox;
			if(Random.Range(0,10) < 5){
				itemBox="nightGlove";
			}else{
				itemBox="heart0";
			}
			chest=new string[]{itemBox,"emptyItem","emptyItem","emptyItem"};
		} else if(name=="chestAlSho"){
			string itemBox;
			if(Random.Range(0,10) < 5){
				itemBox="aliceShoes";
			}else{
				itemBox="heart0";
			}
			chest=new string[]{itemBox,"emptyItem","emptyItem","emptyItem"};
		} else if(name=="chestBuHat"){
			string itemBox;
			if(Random.Range(0,10) < 5){
				itemBox="bunnyHat";
			}else{
				itemBox="heart0";
			}
			chest=new string[]{itemBox,"emptyItem","emptyItem","emptyItem"};
		} else if(name=="chestDeGlo"){
			string itemBox;
			if(Random.Range(0,10) < 5){
				itemBox="devilGlove";
			}else{
				itemBox="heart0";
			}
			chest=new string[]{itemBox,"emptyItem","emptyItem","emptyItem"};
		} else if(name=="chestAnHat"){
			string itemBox;
			if(Random.Range(0,10) < 5){
				itemBox="angelHat";
			}else{
				itemBox="heart0";
			}
			chest=new string[]{itemBox,"emptyItem","emptyItem","emptyItem"};
			
		} else {
			
			// Generic chests append a level digit to every slot. chest0 to chest6 use their own
			// digit, any other name uses 7, and from "count" 4 upward all of them use 7. For
			// example, "chest3" with a roll of 50 holds heart3, heart3, wipi3, wipi3.
			if(PlayerPrefs.GetInt("count")<4){
				if(name=="chest0"){
					chest=new string[]{chest0+"0",chest1+"0",chest2+"0",chest3+"0"};
				} else if(name=="chest1"){
					chest=new string[]{chest0+"1",chest1+"1",chest2+"1",chest3+"1"};
				} else if(name=="chest2"){
					chest=new string[]{chest0+"2",chest1+"2",chest2+"2",chest3+"2"};
				} else if(name=="chest3"){
					chest=new string[]{chest0+"3",chest1+"3",chest2+"3",chest3+"3"};
				} else if(name=="chest4"){
					chest=new string[]{chest0+"4",chest1+"4",chest2+"4",chest3+"4"};
				} else if(name=="chest5"){
					chest=new string[]{chest0+"5",chest1+"5",chest2+"5",chest3+"5"};
				} else if(name=="chest6"){
					chest=new string[]{chest0+"6",chest1+"6",chest2+"6",chest3+"6"};
				} else {
					chest=new string[]{chest0+"7",chest1+"7",chest2+"7",chest3+"7"};
				}
				
			} else {
				chest=new string[]{chest0+"7",chest1+"7",chest2+"7",chest3+"7"};
			}
		}
		
		
		
		if(chest[0]=="emptyItem" && chest[1]=="emptyItem" && chest[2]=="emptyItem" && chest[3]=="emptyItem"){
			animation.Play("open");
			_Sleek.ChestSound();
		}
		
		// FixedUpdate and OnGUI use target and _Sleek every frame while the chest holds anything,
		// so both lookups must succeed.
		target=GameObject.Find("Player/Hero").transform;
		_Sleek=GameObject.Find("Player/Inventory").transform.GetComponent<SleekInventory>();
		
		openBool=false;
	}
	
	
	void FixedUpdate () {
		
		// Nothing runs while the game is stopped or once all slots are empty, so an emptied chest
		// keeps its last animation state.
		if (guiBtAction.gameStop){return;}
		
		if(chest[0]=="emptyItem" && chest[1]=="emptyItem" && chest[2]=="emptyItem" && chest[3]=="emptyItem"){return;}
		
		float distance=Vector3.Distance(transform.position,target.position);
		
		
		//looks for overlaps
		if(distance <= openRange){
			// openBool makes the open animation and sound play once per approach rather than every
			// physics step. Leaving the range plays a faster close.
			if (!openBool){
				openBool=true;
				animation["open"].speed=0.4f;
				animation.Play("open");
				_Sleek.ChestSound();
			}
			// When the shared SleekInventory.initiate counter is 17, being near the chest advances
			// both it and mouseTalk by one. Because initiate moves past 17, this does not repeat
			// unless initiate returns to 17.
			if (SleekInventory.initiate==17){
				SleekInventory.mouseTalk++;
				SleekInventory.initiate++;
			}
		} else {
			if(chest[0]!="emptyItem" || chest[1]!="emptyItem" || chest[2]!="emptyItem" || chest[3]!="emptyItem"){
				if (openBool){
					openBool=false;
					animation["close"].speed=1.2f;
					animation.Play("close");
					_Sleek.ChestSound();
				}
			}
		}
	}
	
	
	void OnGUI () 
	{
		if (guiBtAction.gameStop){return;}
		
		if(chest[0]=="emptyItem" && chest[1]=="emptyItem" && chest[2]=="emptyItem" && chest[3]=="emptyItem"){return;}
		
		// The skin supplies the "chest" box style. A depth of -1 draws this GUI above GUI with a
		// higher depth.
		GUI.skin= Resources.Load("skin/sleek_inventory_skin",typeof(GUISkin)) as GUISkin;
		
		GUI.depth=-1;
		
		if(openBool){
			// Screen points measure y from the bottom while GUI measures from the top, hence
			// Screen.height minus y. The panel sits 64 grid left of and 220 grid above the chest's
			// screen point.
			Vector2 chestPos=new Vector2(Camera.main.WorldToScreenPoint(transform.position).x-64*grid,
			                             (Screen.height-Camera.main.WorldToScreenPoint(transform.position).y)-220*grid);
			
			GUI.Box(new Rect(chestPos.x,chestPos.y,136*grid,156*grid),
			        string.Empty,
			        "chest");
			for (int i=0;i<chest.Length;i++){
				// Slots sit 64 grid apart with a 4 grid margin. i%2 gives the column and integer
				// i/2 the row, so slot 3 is 68 grid right of and 68 grid below the panel corner.
				float itemPosX=i%2*grid*64+chestPos.x+grid*4;
				float itemPosY=Mathf.Abs(i/2)*grid*64+chestPos.y+grid*4;
				
				if (chest[i]!="emptyItem"){
					if (GUI.Button (new Rect(itemPosX,itemPosY,grid*64,grid*64),
					                Resources.Load ("textureItem/"+chest[i], typeof(Texture2D)) as Texture2D
					                )
					    ){
						
						// Each wipi slot adds a random amount whose upper bound is excluded, so
						// wipi0 gives 2-5 and wipi7 gives 30-49. The slot is always emptied.
						if (chest[i]=="wipi0"){
							int rand=Random.Range(2,6);
							_Sleek.wipi+=rand;
							_Sleek.GetCoinSound();
							chest[i]="emptyItem";
						} else if (chest[i]=="wipi1"){
							int rand=Random.Range(4,7);
							_Sleek.wipi+=rand;
							_Sleek.GetCoinSound();
							chest[i]="emptyItem";
						} else if (chest[i]=="wipi2"){
							int rand=Random.Range(5,8);
							_Sleek.wipi+=rand;
							_Sleek.GetCoinSound();
							chest[i]="emptyItem";
						} else if (chest[i]=="wipi3"){
							int rand=Random.Range(7,9);
							_Sleek.wipi+=rand;
							_Sleek.GetCoinSound();
							chest[i]="emptyItem";
						} else if (chest[i]=="wipi4"){
							int rand=Random.Range(9,11);
							_Sleek.wipi+=rand;
							_Sleek.GetCoinSound();
							chest[i]="emptyItem";
						} else if (chest[i]=="wipi5"){
							int rand=Random.Range(11,15);
							_Sleek.wipi+=rand;
							_Sleek.GetCoinSound();
							chest[i]="emptyItem";
						} else if (chest[i]=="wipi6"){
							int rand=Random.Range(15,30);
							_Sleek.wipi+=rand;
							_Sleek.GetCoinSound();
							chest[i]="emptyItem";
						} else if (chest[i]=="wipi7"){
							int rand=Random.Range(30,50);
							_Sleek.wipi+=rand;
							_Sleek.GetCoinSound();
							chest[i]="emptyItem";
						} else if (chest[i]=="heart0"){
							// heartN adds N+1 to hpInField, capped at hp. For example, with hp 10
							// and hpInField 7, heart3 adds 4 and the result is capped to 10. At
							// full health the heart stays in its slot and only a click sound
							// plays.
							if (_Sleek.hpInField<_Sleek.hp){
								_Sleek.hpInField+=1;
								if(_Sleek.hpInField>_Sleek.hp){_Sleek.hpInField=_Sleek.hp;}
								_Sleek.GetHeartSound();
								chest[i]="emptyItem";
							} else {
								_Sleek.GetClickSound();
							}
						} else if (chest[i]=="heart1"){
							if (_Sleek.hpInField<_Sleek.hp){
								_Sleek.hpInField+=2;
								if(_Sleek.hpInField>_Sleek.hp){_Sleek.hpInField=_Sleek.hp;}
								_Sleek.GetHeartSound();
								chest[i]="emptyItem";
							} else {
								_Sleek.GetClickSound();
							}
						} else if (chest[i]=="heart2"){
							if (_Sleek.hpInField<_Sleek.hp){
								_Sleek.hpInField+=3;
								if(_Sleek.hpInField>_Sleek.hp){_Sleek.hpInField=_Sleek.hp;}
								_Sleek.GetHeartSound();
								chest[i]="emptyItem";
							} else {
								_Sleek.GetClickSound();
							}
						} else if (chest[i]=="heart3"){
							if (_Sleek.hpInField<_Sleek.hp){
								_Sleek.hpInField+=4;
								if(_Sleek.hpInField>_Sleek.hp){_Sleek.hpInField=_Sleek.hp;}
								_Sleek.GetHeartSound();
								chest[i]="emptyItem";
							} else {
								_Sleek.GetClickSound();
							}
						} else if (chest[i]=="heart4"){
							if (_Sleek.hpInField<_Sleek.hp){
								_Sleek.hpInField+=5;
								if(_Sleek.hpInField>_Sleek.hp){_Sleek.hpInField=_Sleek.hp;}
								_Sleek.GetHeartSound();
								chest[i]="emptyItem";
							} else {
								_Sleek.GetClickSound();
							}
						} else if (chest[i]=="heart5"){
							if (_Sleek.hpInField<_Sleek.hp){
								_Sleek.hpInField+=6;
								if(_Sleek.hpInField>_Sleek.hp){_Sleek.hpInField=_Sleek.hp;}
								_Sleek.GetHeartSound();
								chest[i]="emptyItem";
							} else {
								_Sleek.GetClickSound();
							}
						} else if (chest[i]=="heart6"){
							if (_Sleek.hpInField<_Sleek.hp){
								_Sleek.hpInField+=7;
								if(_Sleek.hpInField>_Sleek.hp){_Sleek.hpInField=_Sleek.hp;}
								_Sleek.GetHeartSound();
								chest[i]="emptyItem";
							} else {
								_Sleek.GetClickSound();
							}
						} else if (chest[i]=="heart7"){
							if (_Sleek.hpInField<_Sleek.hp){
								_Sleek.hpInField+=8;
								if(_Sleek.hpInField>_Sleek.hp){_Sleek.hpInField=_Sleek.hp;}
								_Sleek.GetHeartSound();
								chest[i]="emptyItem";
							} else {
								_Sleek.GetClickSound();
							}
						} else if (_Sleek.ChestItemGet(chest[i])){
							_Sleek.GetItemSound();
							chest[i]="emptyItem";
						} else {
							_Sleek.GetClickSound();
						}
					}//button box item
				}//if not empty
			}//iterate items
		}//isOpen
	}//onGUI
}
