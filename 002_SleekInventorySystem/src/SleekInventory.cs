/*
 * Keeps the hero's state for one level (stats, experience, three equipped skills, equipment slot
 * names and a 100-slot bag) and runs the touch inventory on top of it. Awake indexes the item
 * definitions. Start scales the GUI layout to the screen width, loads everything from PlayerPrefs
 * in startSet, then runs equipSum and CreatePages(this), which calls this class's own
 * GeneratePages to lay the saved bag strings onto four 5x5 grid pages. Update counts down buff
 * timers, pauses on escape, saves once through exitSet when the minimap reports the level exit,
 * and drives dragging with the first touch between grid slots and custom targets such as the
 * hero's collider. Skill experience builds up in working PlayerPrefs keys ending in f, and only
 * exitSet copies it to the persistent keys.
 */
using UnityEngine;
using System.Collections.Generic;
using SleekInventorySystem;

public partial class SleekInventory : MonoBehaviour, IInventoryPageGenerator {
public AudioClip click;
public AudioClip putInSound;
public AudioClip getCoinSound;
public AudioClip getCoinBig;
public AudioClip getHeartSound;
public AudioClip chestSound;
public AudioClip lvUpSound;
public AudioClip doorClose;
public AudioClip bossSky;
	/// <summary>
	/// Filled in Awake from the items array, keyed by itemName; if two definitions share a name,
	/// the later one in the array wins.
	/// </summary>
	public Dictionary<string, InventoryItem> item;//item definitions
	public InventoryItem[]                          items = new InventoryItem[1];
	private string fullset = string.Empty;
	private string fullsetEng = string.Empty;
	private string fullsetKor = string.Empty;
	private string fullsetJpn = string.Empty;
	/// <summary>
	/// Bag contents as 100 item names or "empty", read by startSet from keys page0 to page99.
	/// GeneratePages maps index i to page i/25, column i%5 and row i/5 minus five rows per earlier
	/// page.
	/// </summary>
	private string[] page = new string[ 100 ];
	private string box1string = "empty";
	private string box2string = "empty";
	private string hair = "emptyHair";
	private string makeup = "emptyMakeup";
	private string tatoo = "emptyTatoo";
	private string hat = "emptyHat";
	private string cloth = "emptyCloth";
	private string glove = "emptyGlove";
	private string shoes = "emptyShoes";
	public  string weapon = "emptyWeapon";
	private string pendant = "emptyPendant";
	
	private Alignment                               inventoryAlignment             = Alignment.TopRight;
	public  bool                                    enableItemDragging             = true;
	public  bool                                    enableItemSwapping             = true;
	private bool                                    inventoryEnabled               = true;
	private ColliderDragTarget dragTarget1;

	private ColliderDragTarget upgradeTarget1;
	private List<CustomDragTarget>                  customDragTargets              = new List<CustomDragTarget>();
	public  string[]                                itemInformEng;
	public  string[]                                itemInformKor;
	public  string[]                                itemInformJpn;


	 Transform screenTalker;
	 Transform screenFinger;
	public  Texture2D 								heart;
	public  Texture2D 								heartHalf;
	public  Texture2D 								heartBase;
	public  Texture2D 								heartBaseHalf;
	public  Texture2D 								fingerTexture;
	public  Texture2D								wipiTexture;
	public  Texture2D								xpLine;
	public  Texture2D								particleLine;
	/// <summary>
	/// These three statics survive scene loads and are reset to 0 by startSet only when the main
	/// menu level is loaded.
	/// </summary>
	public static int menuInt = 0;
	public static int initiate = 0;
	public static int mouseTalk = 0;
	private bool 									skill1UpBool;
	private bool 									skill2UpBool;
	private bool 									skill3UpBool;
	public int killenemy;
	public int damagemax;
	public int criticalrow;
	public int criticalField;
	public bool criticalBool;
	public int avoidrow;
	public int avoidField;
	public bool avoidBool;
	/// <summary>
	/// Skill tier thresholds on a skill's accumulated XP: up to 500000 is tier 1, up to 3000000
	/// tier 2, up to 18000000 tier 3, and anything above is tier 4.
	/// </summary>
	private int skillXpCap1 = 500000;
	private int skillXpCap2 = 3000000;
	private int skillXpCap3 = 18000000;
	
	public int save;
	private int lang;
	private bool quit;
	private camMinimap _minimap;		// its exitBoolFin: the hero leaves the level
	/// <summary>
	/// Set the first time the exit is seen, so exitSet runs only once per instance even though the
	/// minimap flag stays true on later frames.
	/// </summary>
	private bool exitSaved;

	public string[] mouseKor;
	public string[] mouseJpn;
	public string[] mouseEng;
	public string[] goblKor;
	public string[] goblJpn;
	public string[] goblEng;
	public string[] bossKor;
	public string[] bossJpn;
	public string[] bossEng;
	private string skill1string;
	private string skill2string;
	private string skill3string;
	public GUITexture aButton;
	public GUITexture bButton;
	public GUITexture cButton;
	
	public int lv;
	public int xp;
	public int nextXp;
	public int hpInField;
	public int hp;
	public int wipi;
	public int damMin;
	public int damMax;
	public int damMin2;
	public int damMax2;
	public int defense;
	public int defense2;
	public int movSpeed;
	public int attSpeed;
	public int critical;
	public int avoid;
	public int skillPoint;
	public int strength;
	public int accuracy;
	public int activity;
	public int vitality;
	public List<string> goblWizard;
	public List<string> goblSmith;
	public List<string> goblRevolver;
	public List<string> goblSkill;
	public List<string> karonWep;
	public List<string> karonSkil;
	public List<string> karonMak;
	public List<string> karonClo;
	public List<string> karonCom;
	public List<string> CristalWep;
	public List<string> CristalSkil;
	public List<string> CristalMak;
	public List<string> CristalClo;
	public List<string> CristalCom;
	public List<string> holyWep;
	public List<string> holySkil;
	public List<string> holyMak;
	public List<string> holyClo;
	public List<string> holyCom;
	/// <summary>
	/// Localized description strings. SetLang copies each one from the same index of the array for
	/// the chosen language.
	/// </summary>
	private string ch = string.Empty;
	private string i3 = string.Empty;
	private string i4 = string.Empty;
	private string i5 = string.Empty;
	private string i6 = string.Empty;
	private string i7 = string.Empty;
	private string i8 = string.Empty;
	private string i9 = string.Empty;
	private string i10 = string.Empty;
	private string i11 = string.Empty;
	private string i12 = string.Empty;
	private string i13 = string.Empty;
	private string i17 = string.Empty;
	private string i21 = string.Empty;
	private string i22 = string.Empty;
	private string i23 = string.Empty;
	private string i24 = string.Empty;
	private string i25 = string.Empty;
	private string i39 = string.Empty;
	private string i40 = string.Empty;
	private string i41 = string.Empty;
	private string i42 = string.Empty;
	private string i43 = string.Empty;
	private string i44 = string.Empty;
	private string i45 = string.Empty;
	private string i46 = string.Empty;
	private string i47 = string.Empty;
	private string i48 = string.Empty;
	private string i49 = string.Empty;
	private string i50 = string.Empty;
	private string i51 = string.Empty;
	private string i52 = string.Empty;
	private string i53 = string.Empty;
	private string i54 = string.Empty;
	private string i55 = string.Empty;
	private string i56 = string.Empty;
	private string i57 = string.Empty;
	private string i131 = string.Empty;


	/// <summary>
	/// Set by GeneratePages; CreatePages stores the same returned list in Pages, so after Start
	/// both refer to one list.
	/// </summary>
	public List<AbstractInventoryPage> pages;
	private int xPage;
	private int xPos;
	private int yPos;

	private static SleekInventory                   instance = null;//singleton implmentation, you can also use FindObjectOfTypeof
	public static SleekInventory Instance()
	{
		// Uses Unity's overloaded bool test, so a destroyed instance also triggers a new scene
		// search. The result stays null if the scene has no SleekInventory.
		if (!instance)
		{
			instance = FindObjectOfType (typeof(SleekInventory)) as SleekInventory;

		}

		return instance;
	}
	
	private IInventoryPageGenerator PageGenerator   { get; set; }
	public  List<AbstractInventoryPage> Pages       { get; set; }
	/// <summary>
	/// These layout values have no size until Start sets them as multiples of grid.
	/// </summary>
	private float        tabButtonHeight;
	private float        tabButtonMaxWidth;
	private float        tabButtonIndent;
	
	private float        pageIndentLeft;
	private float        pageIndentRight;
	private float        pageIndentTop;
	private float        pageIndentBottom;

	
	private List<CustomDragTarget>                  CustomDragTargets        { get { return customDragTargets; } }
	
	private SleekInventory testInventory;
	private talker selectTalker;
	private bagItem selectBagItem;
	private string selectBagItemString;
	private bagItemConfirm selectBagItemConfirm;
	public npc selectNpc;
	private npcItem selectNpcItem;
	private string selectNpcItemString;
	private npcItemConfirm selectNpcItemConfirm;
	public GameObject cam;
	public GameObject hero;
	public GameObject textureBody;
	private GameObject hairInst;
	private GameObject hatInst;
	private GameObject clothInst;
	private GameObject gloveInst;
	private GameObject shoesInst;
	private GameObject weaponInst;
	private GameObject pendantInst;
	private camAction                               _cam;
	
	private float grid;
	private Rect npcItemArea;
	private Rect npcItemBtArea;
	private Rect npcItemBtIconArea;
	private Rect npcItemBtIconTitleArea;
	private Rect npcItemConfirmArea;
	private Rect npcItemConfirmYesArea;
	private Rect npcItemConfirmNoArea;
	private Rect npcArea;
	private Rect statsArea;

	private Vector2                                 inventoryPositionOffset;//offset the inventory position from aligned position
	private Vector2                                 inventorySize;

	/// <summary>
	/// Buff timers in seconds. Update lowers each by the frame time and clamps it at 0.
	/// </summary>
	public float s1Time;
	public float s2Time;
	public float s3Time;
	public float s4Time;
	public float a1Time;
	public float a2Time;
	public float a3Time;
	public float a4Time;
	public float c1Time;
	public float c2Time;
	public float c3Time;
	public float c4Time;
	public float h1Time;
	public float h2Time;
	public float h3Time;
	public float h4Time;
	/// <summary>
	/// Grid column and row of the slot touched last, decoded in Update from the slot ID.
	/// </summary>
	public int touchSlotX;
	public int touchSlotY;


	
	public Rect InventoryArea 
	{
		get 
		{
			// Top alignments shift the area down by tabButtonHeight to leave room for the tab
			// buttons above it. Example, TopRight with Screen.width 1024, inventorySize 300x200
			// and zero offset: x = 1024 - 300 = 724, y = tabButtonHeight.
			switch (inventoryAlignment)
			{
			case Alignment.BottomCenter:
				return new Rect(Screen.width / 2 - inventorySize.x / 2 + inventoryPositionOffset.x, Screen.height - inventorySize.y + inventoryPositionOffset.y, inventorySize.x,inventorySize.y);
			case Alignment.BottomLeft:
				return new Rect(0 + inventoryPositionOffset.x, Screen.height - inventorySize.y + inventoryPositionOffset.y, inventorySize.x, inventorySize.y);
			case Alignment.BottomRight:
				return new Rect(Screen.width - inventorySize.x + inventoryPositionOffset.x, Screen.height - inventorySize.y + inventoryPositionOffset.y, inventorySize.x, inventorySize.y);
			case Alignment.MiddleCenter:
				return new Rect(Screen.width / 2 - inventorySize.x / 2 + inventoryPositionOffset.x, Screen.height / 2 - inventorySize.y / 2f + inventoryPositionOffset.y, inventorySize.x, inventorySize.y);
			case Alignment.MiddleLeft:
				return new Rect(0 + inventoryPositionOffset.x, Screen.height / 2 - inventorySize.y / 2f + inventoryPositionOffset.y, inventorySize.x, inventorySize.y);
			case Alignment.MiddleRight:
				return new Rect(Screen.width - inventorySize.x + inventoryPositionOffset.x, Screen.height / 2 - inventorySize.y / 2 + inventoryPositionOffset.y, inventorySize.x, inventorySize.y);
			case Alignment.TopCenter:
				return new Rect(Screen.width / 2 - inventorySize.x / 2 + inventoryPositionOffset.x, inventoryPositionOffset.y + tabButtonHeight, inventorySize.x, inventorySize.y);
			case Alignment.TopLeft:
				return new Rect(0 + inventoryPositionOffset.x, inventoryPositionOffset.y + tabButtonHeight, inventorySize.x,inventorySize.y);
			case Alignment.TopRight:
				return new Rect(Screen.width - inventorySize.x + inventoryPositionOffset.x, inventoryPositionOffset.y + tabButtonHeight, inventorySize.x, inventorySize.y);
			default:
				return new Rect(0 + inventoryPositionOffset.x, 0 + inventoryPositionOffset.y, inventorySize.x, inventorySize.y);
			}
		}
	}

	public bool InventoryEnabled
	{
		get {return inventoryEnabled;}
		set {inventoryEnabled = value;}
	}
	public void SwitchToPage(AbstractInventoryPage page)
	{
		// A page not in Pages leaves ActivePage and the bag selection unchanged. Update applies
		// the change to each page's IsActiveTabPage on the next frame.
		for (int i = 0; i < Pages.Count; i++)
		{
			if (page == Pages[i])
			{
				ActivePage = i;
				selectBagItem = bagItem.none;
				return;
			}
		}
	}
	
	/// <summary>
	/// Returns the page's index in Pages, or -1 when the page is not in the list.
	/// </summary>
	public int GetIDOfPage(AbstractInventoryPage page)
	{
		for (int i = 0; i < Pages.Count; i++)
		{
			if (page == Pages[i])
				return i;
		}
		return -1;
	}
	
	public void AddCustomDragTarget(CustomDragTarget customDragTarget)
	{
		// Skips targets already registered, so a target is never tested twice in Update's lookup.
		if (!CustomDragTargets.Contains(customDragTarget))
		{
			CustomDragTargets.Add(customDragTarget);
		}
	}
	
	public void RemoveCustomDragTarget(CustomDragTarget customDragTarget)
	{
		// Removing a target that was never added has no effect.
		CustomDragTargets.Remove(customDragTarget);
	}
	
	public List<KeyValuePair<AbstractInventorySlotID, AbstractDraggableItem>> GetAllItems()
	{
		// Collects items page by page in Pages order. Each entry pairs the slot ID with the item
		// in it.
		List<KeyValuePair<AbstractInventorySlotID, AbstractDraggableItem>> items = new List<KeyValuePair<AbstractInventorySlotID, AbstractDraggableItem>>();
		foreach (AbstractInventoryPage page in Pages)
		{
			items.AddRange(page.GetAllItems());
		}
		return (items);
	}

	/// <summary>
	/// Non-null only from a touch that begins on an item until that touch ends or no touch is
	/// present.
	/// </summary>
	private AbstractDraggableItem   CurrentlyDraggedItem    { get; set; }
	private AbstractDraggableItem   CurrentlyInventoryItem    { get; set; }

	private IInventoryDragTarget    CurrentlyBelowDragTarget { get; set; }
	/// <summary>
	/// Index into Pages. It starts at 0, the first generated page.
	/// </summary>
	private int                     ActivePage               { get; set; }
	
	/// <summary>
	/// Called through CreatePages in Start after startSet has filled page[]; before that, the page
	/// array holds no saved names.
	/// </summary>
	public List<AbstractInventoryPage> GeneratePages()
	{
		pages = new List<AbstractInventoryPage>();
		var gridWidth = 5;
		var gridHeight = 5;
		pages.Add(new ItemGridPage(gridWidth, gridHeight));
		pages.Add(new ItemGridPage(gridWidth, gridHeight));
		pages.Add(new ItemGridPage(gridWidth, gridHeight));
		pages.Add(new ItemGridPage(gridWidth, gridHeight));


		// Example for i = 37: 37 >= 25 and < 50, so page 1, xPos = 37 % 5 = 2, yPos = 37 / 5 - 5 =
		// 7 - 5 = 2. The index is never negative, so Mathf.Abs does not change the integer
		// quotient.
		for (var i = 0; i < 100; i++) {
			if(page[i] != "empty"){
				if(i < 25){
					xPage = 0;
					xPos =  i%5;
					yPos =  Mathf.Abs(i/5);
				}else if(i >= 25 && i < 50){
					xPage = 1;
					xPos =  i%5;
					yPos =  Mathf.Abs(i/5)-5;
				}else if(i >= 50 && i < 75){
					xPage = 2;
					xPos =  i%5;
					yPos =  Mathf.Abs(i/5)-10;
				}else if(i >= 75 && i < 100){
					xPage = 3;
					xPos =  i%5;
					yPos =  Mathf.Abs(i/5)-15;

				}
				(pages[xPage] as ItemGridPage).SetSlotItem(xPos, yPos, new ImageAndNumberItem(Resources.Load ("textureItem/"+page[i], typeof(Texture2D)) as Texture2D, string.Empty));
			}
		}
		return pages;	
	}
	public void Skillxp(int xpGain){
		
		// Levels up at most once per call, and only when xp is strictly greater than nextXp.
		// Leftover XP carries over after nextXp is subtracted.
		xp += xpGain;
		if(xp > nextXp){
			LvUpSound();
			xp -= nextXp;
			lv += 1;
			// nextXp = 150 * (lv^3 - (lv-1)^3). Example: reaching lv 2 gives 150 * (8 - 1) = 1050;
			// at lv 1 it is 150 * (1 - 0) = 150. startSet uses the same formula.
			nextXp = (lv*lv*lv)*150 - ((lv-1)*(lv-1)*(lv-1))*150;
			skillPoint += 3;
			// Raises the stats flag and freezes game time so the player can spend the 3 new skill
			// points.
			camStats.statsBool = true;
			Time.timeScale = 0;
		}
		
		// A skill string starting with "e" means the slot is empty. Any other string must have at
		// least nine characters: an eight-character base name plus a tier digit.
		if(skill1string.Substring(0,1) != "e"){
			string skill1BaseName = skill1string.Substring(0,8);
			string skill1LevelDigit = skill1string.Substring(8,1);
			// Adds the gain to the working key base+"f", which startSet seeds from the persistent
			// key. Example: "skilswd11" accumulates under "skilswd1f".
			PlayerPrefs.SetInt (skill1BaseName+"f",PlayerPrefs.GetInt (skill1BaseName+"f") + xpGain);
			int skill1Xp = PlayerPrefs.GetInt (skill1BaseName+"f");
			
			// The string is forced to the tier of the stored total. Example: 499000 + 2000 =
			// 501000 > 500000, so "skilswd11" becomes "skilswd12", the A button texture is
			// reloaded, sound plays and time pauses. When the digit already matches, only the XP
			// is added.
			if(skill1Xp <= skillXpCap1){
				if(skill1LevelDigit != "1"){
					skill1string = skill1BaseName + "1";
					skill1UpBool = true;
					LvUpSound();
					aButton.texture = Resources.Load ("textureItem/"+skill1string, typeof(Texture2D)) as Texture2D;
					Time.timeScale = 0;
				}
				
			}else if(skill1Xp > skillXpCap1 && skill1Xp <= skillXpCap2){
				if(skill1LevelDigit != "2"){
					skill1string = skill1BaseName + "2";
					skill1UpBool = true;
					LvUpSound();
					aButton.texture = Resources.Load ("textureItem/"+skill1string, typeof(Texture2D)) as Texture2D;
					Time.timeScale = 0;
				}
				
			}else if(skill1Xp > skillXpCap2 && skill1Xp <= skillXpCap3){
				if(skill1LevelDigit != "3"){
					skill1string = skill1BaseName + "3";
					skill1UpBool = true;
					LvUpSound();
					aButton.texture = Resources.Load ("textureItem/"+skill1string, typeof(Texture2D)) as Texture2D;
					Time.timeScale = 0;
				}
				
			}else if(skill1Xp > skillXpCap3){
				if(skill1LevelDigit != "4"){
					skill1string = skill1BaseName + "4";
					skill1UpBool = true;
					LvUpSound();
					aButton.texture = Resources.Load ("textureItem/"+skill1string, typeof(Texture2D)) as Texture2D;
					Time.timeScale = 0;
				}
				
			}
		}
		
		// The same tier logic as skill 1, for the second skill and the B button.
		if(skill2string.Substring(0,1) != "e"){
			string skill2BaseName = skill2string.Substring(0,8);
			string skill2LevelDigit = skill2string.Substring(8,1);
			PlayerPrefs.SetInt (skill2BaseName+"f",PlayerPrefs.GetInt (skill2BaseName+"f") + xpGain);
			int skill2Xp = PlayerPrefs.GetInt (skill2BaseName+"f");
			
			if(skill2Xp <= skillXpCap1){
				if(skill2LevelDigit != "1"){
					skill2string = skill2BaseName + "1";
					skill2UpBool = true;
					LvUpSound();
					bButton.texture = Resources.Load ("textureItem/"+skill2string, typeof(Texture2D)) as Texture2D;
					Time.timeScale = 0;
				}
				
			}else if(skill2Xp > skillXpCap1 && skill2Xp <= skillXpCap2){
				if(skill2LevelDigit != "2"){
					skill2string = skill2BaseName + "2";
					skill2UpBool = true;
					LvUpSound();
					bButton.texture = Resources.Load ("textureItem/"+skill2string, typeof(Texture2D)) as Texture2D;
					Time.timeScale = 0;
				}
				
			}else if(skill2Xp > skillXpCap2 && skill2Xp <= skillXpCap3){
				if(skill2LevelDigit != "3"){
					skill2string = skill2BaseName + "3";
					skill2UpBool = true;
					LvUpSound();
					bButton.texture = Resources.Load ("textureItem/"+skill2string, typeof(Texture2D)) as Texture2D;
					Time.timeScale = 0;
				}
				
			}else if(skill2Xp > skillXpCap3){
				if(skill2LevelDigit != "4"){
					skill2string = skill2BaseName + "4";
					skill2UpBool = true;
					LvUpSound();
					bButton.texture = Resources.Load ("textureItem/"+skill2string, typeof(Texture2D)) as Texture2D;
					Time.timeScale = 0;
				}
				
			}
		}
		
		// The same tier logic again, for the third skill and the C button.
		if(skill3string.Substring(0,1) != "e" ){
			string skill3BaseName = skill3string.Substring(0,8);
			string skill3LevelDigit = skill3string.Substring(8,1);
			PlayerPrefs.SetInt (skill3BaseName+"f",PlayerPrefs.GetInt (skill3BaseName+"f") + xpGain);
			int skill3Xp = PlayerPrefs.GetInt (skill3BaseName+"f");
			
			if(skill3Xp <= skillXpCap1){
				if(skill3LevelDigit != "1"){
					skill3string = skill3BaseName + "1";
					skill3UpBool = true;
					LvUpSound();
					cButton.texture = Resources.Load ("textureItem/"+skill3string, typeof(Texture2D)) as Texture2D;
					Time.timeScale = 0;
				}
				
			}else if(skill3Xp > skillXpCap1 && skill3Xp <= skillXpCap2){
				if(skill3LevelDigit != "2"){
					skill3string = skill3BaseName + "2";
					skill3UpBool = true;
					LvUpSound();
					cButton.texture = Resources.Load ("textureItem/"+skill3string, typeof(Texture2D)) as Texture2D;
					Time.timeScale = 0;
				}
				
			}else if(skill3Xp > skillXpCap2 && skill3Xp <= skillXpCap3){
				if(skill3LevelDigit != "3"){
					skill3string = skill3BaseName + "3";
					skill3UpBool = true;
					LvUpSound();
					cButton.texture = Resources.Load ("textureItem/"+skill3string, typeof(Texture2D)) as Texture2D;
					Time.timeScale = 0;
				}
				
			}else if(skill3Xp > skillXpCap3){
				if(skill3LevelDigit != "4"){
					skill3string = skill3BaseName + "4";
					skill3UpBool = true;
					LvUpSound();
					cButton.texture = Resources.Load ("textureItem/"+skill3string, typeof(Texture2D)) as Texture2D;
					Time.timeScale = 0;
				}
				
			}
		}
	}
	public void CreatePages(IInventoryPageGenerator pageGenerator)
	{
		// A null generator leaves Pages as it was. A null list from the generator is stored but no
		// page is initialized.
		if (pageGenerator != null)
		{
			Pages = pageGenerator.GeneratePages();
			if (Pages != null)
			{
				foreach (AbstractInventoryPage page in Pages)
				{
					// Each page gets this inventory as its owner before Update queries it for drag
					// targets.
					page.Initialize(this);
				}
			}
		}
	}
	public void GetItemSound(){
		// All sound helpers play only when the "effect" setting equals 1, through the AudioSource
		// on this GameObject.
		if(PlayerPrefs.GetInt("effect") == 1){
			audio.PlayOneShot(putInSound);
		}
	}
	public void GetCoinSound(){
		if(PlayerPrefs.GetInt("effect") == 1){
			audio.PlayOneShot(getCoinSound);
		}
	}
	public void GetCoinBig(){
		if(PlayerPrefs.GetInt("effect") == 1){
			audio.PlayOneShot(getCoinBig);
		}
	}
	public void GetHeartSound(){
		if(PlayerPrefs.GetInt("effect") == 1){
			audio.PlayOneShot(getHeartSound);
		}
	}
	void ClickSound(){ GetClickSound(); }
	void SetLang(){
		lang = PlayerPrefs.GetInt("language");
		// Language 1 selects Korean, 2 Japanese, and any other value English. The chosen array
		// needs at least 132 entries, because index 131 is read.
		string[] inform = lang == 1 ? itemInformKor : lang == 2 ? itemInformJpn : itemInformEng;
		i3 = inform[3]; i4 = inform[4]; i5 = inform[5]; i6 = inform[6]; i7 = inform[7]; i8 = inform[8];
		i9 = inform[9]; i10 = inform[10]; i11 = inform[11]; i12 = inform[12]; i13 = inform[13]; i17 = inform[17];
		i21 = inform[21]; i22 = inform[22]; i23 = inform[23]; i24 = inform[24]; i25 = inform[25]; i39 = inform[39];
		i40 = inform[40]; i41 = inform[41]; i42 = inform[42]; i43 = inform[43]; i44 = inform[44]; i45 = inform[45];
		i46 = inform[46]; i47 = inform[47]; i48 = inform[48]; i49 = inform[49]; i50 = inform[50]; i51 = inform[51];
		i52 = inform[52]; i53 = inform[53]; i54 = inform[54]; i55 = inform[55]; i56 = inform[56]; i57 = inform[57];
		i131 = inform[131];
	}
	public void GetClickSound(){
		if(PlayerPrefs.GetInt("effect") == 1){
			audio.PlayOneShot(click);
		}
	}
	public void ChestSound(){
		if(PlayerPrefs.GetInt("effect") == 1){
			audio.PlayOneShot(chestSound);
		}
	}
	public void LvUpSound(){
		if(PlayerPrefs.GetInt("effect") == 1){
			audio.PlayOneShot(lvUpSound);
		}
	}
	public void CloseSound(){
		if(PlayerPrefs.GetInt("effect") == 1){		
			audio.PlayOneShot(doorClose);
		}
	}
	public void BossSound(){
		if(PlayerPrefs.GetInt("effect") == 1){
			audio.PlayOneShot(bossSky);
		}
	}
	/// <summary>
	/// Runs before Start, so item lookups by name work during startSet and the equipment setup
	/// calls.
	/// </summary>
	void Awake(){
		item = new Dictionary<string, InventoryItem>();
		foreach(InventoryItem i in items) item[i.itemName] = i;
	}
	void Start(){
		// About 1/1024 of the screen width, so the layout is authored for a 1024-pixel-wide screen
		// and scales with it. Example: at 2048 pixels, grid is about 2 and npcArea is about 664
		// wide.
		grid = Screen.width * 0.000977f;
		npcArea = new Rect(0, 42*grid, 332*grid, 332*grid);		// shop grid (5x5 of 64), the bag is the same area moved 692 right
		statsArea = new Rect(400*grid, Screen.height - 170*grid, 424*grid, 170*grid);
		npcItemArea = new Rect(0, Screen.height - 220*grid, 332*grid, 214*grid);
		npcItemBtIconArea = new Rect(20*grid, Screen.height - 210*grid, 84*grid, 84*grid);
		npcItemBtIconTitleArea = new Rect(114*grid, Screen.height - 210*grid, 212*grid, 30*grid);
		npcItemBtArea = new Rect(236*grid, Screen.height - 50*grid, 90*grid, 40*grid);
		npcItemConfirmArea = new Rect(332*grid, 100*grid, 360*grid, 270*grid);
		npcItemConfirmYesArea = new Rect(422*grid, 320*grid, 80*grid, 40*grid);
		npcItemConfirmNoArea = new Rect(522*grid, 320*grid, 80*grid, 40*grid);
		pageIndentLeft = pageIndentRight = pageIndentTop = pageIndentBottom = tabButtonIndent = 6*grid;
		tabButtonHeight = 36*grid;
		tabButtonMaxWidth = 80*grid;
		// Both transforms come from the same object found by hierarchy path. That object must
		// exist in the scene, or reading .transform throws.
		screenFinger = screenTalker = GameObject.Find("Player/Mouse/RABBIT_/RABBIT_ Pelvis").transform;
		testInventory = this;
		// Dropping an item on the hero's collider calls ItemDroppOnHero. Update tests this target
		// only when no page slot is under the touch.
		dragTarget1 = new ColliderDragTarget(hero.collider, new DraggableDroppedOnCustomTarget(ItemDroppOnHero));
		AddCustomDragTarget(dragTarget1);
		// Order matters here: startSet fills page[] and the equipment strings before equipSum and
		// CreatePages read them.
		startSet();
		equipSum();
		CreatePages(this);
		_minimap = FindObjectOfType(typeof(camMinimap)) as camMinimap;
	}
	void Update(){
		// the buffs run out
		s1Time = Mathf.Max(0, s1Time - Time.deltaTime); s2Time = Mathf.Max(0, s2Time - Time.deltaTime); s3Time = Mathf.Max(0, s3Time - Time.deltaTime); s4Time = Mathf.Max(0, s4Time - Time.deltaTime);
		a1Time = Mathf.Max(0, a1Time - Time.deltaTime); a2Time = Mathf.Max(0, a2Time - Time.deltaTime); a3Time = Mathf.Max(0, a3Time - Time.deltaTime); a4Time = Mathf.Max(0, a4Time - Time.deltaTime);
		c1Time = Mathf.Max(0, c1Time - Time.deltaTime); c2Time = Mathf.Max(0, c2Time - Time.deltaTime); c3Time = Mathf.Max(0, c3Time - Time.deltaTime); c4Time = Mathf.Max(0, c4Time - Time.deltaTime);
		h1Time = Mathf.Max(0, h1Time - Time.deltaTime); h2Time = Mathf.Max(0, h2Time - Time.deltaTime); h3Time = Mathf.Max(0, h3Time - Time.deltaTime); h4Time = Mathf.Max(0, h4Time - Time.deltaTime);
		// Only the page at ActivePage is flagged active; all the others are cleared each frame.
		for(int i = 0; i < Pages.Count; i++) Pages[i].IsActiveTabPage = i == ActivePage;
		if(Input.GetKey("escape")){quit = true; Time.timeScale = 0;}		// back button: quit dialog
		if(_minimap != null && _minimap.exitBoolFin && !exitSaved){exitSaved = true; exitSet();}
		// Touch dragging runs only while guiBtAction.gameStop is set and no bag confirm dialog is
		// open.
		if(!guiBtAction.gameStop || selectBagItemConfirm != bagItemConfirm.none) return;
		if(Input.touchCount == 0){
			// With no touch, any drag in progress is aborted so the item goes back to its old
			// target.
			if(CurrentlyDraggedItem != null) CurrentlyDraggedItem.OldDragTarget.OnDragAborted(CurrentlyDraggedItem);
			CurrentlyDraggedItem = null;
			return;
		}
		Touch touch = Input.GetTouch(0);
		// Touch Y is flipped to GUI coordinates, which have their origin at the top left, to match
		// the page and target rectangles.
		Vector2 pos = new Vector2(touch.position.x, Screen.height - touch.position.y);
		IInventoryDragTarget target = Pages[ActivePage].GetDragTargetBelowCursor(pos);
		// A page slot takes priority. Otherwise the first registered custom target containing the
		// point is kept, because later matches are skipped once target is set.
		foreach(CustomDragTarget t in CustomDragTargets) if(target == null && t.IsInside(pos)) target = t;
		if(touch.phase == TouchPhase.Began){		// a touched bag item is selected and dragged
			int id = Pages[ActivePage].GetDraggableItemSlotID(pos);
			CurrentlyDraggedItem = Pages[ActivePage].GetDraggableItemBelowCursor(pos);
			if(CurrentlyDraggedItem == null) return;
			// The slot ID is split into tens and units. Example: ID 23 gives column 2 and row 3.
			touchSlotX = id / 10;
			touchSlotY = id % 10;
			// The touched item is also selected: the name of its icon texture is stored for the
			// bag item panel.
			selectBagItemString = (CurrentlyDraggedItem as ImageItem).Icon.name;
			selectBagItem = bagItem.click;
			CurrentlyDraggedItem.OldDragTarget.OnDragStarted(CurrentlyDraggedItem);
			CurrentlyBelowDragTarget = target;
		}else if(CurrentlyDraggedItem != null){
			// Leave and enter callbacks fire only when the target under the touch changes between
			// frames.
			if(target != CurrentlyBelowDragTarget){
				if(CurrentlyBelowDragTarget != null) CurrentlyBelowDragTarget.OnDraggableLeft(CurrentlyDraggedItem);
				if(target != null) target.OnDraggableEntered(CurrentlyDraggedItem);
				CurrentlyBelowDragTarget = target;
			}
			if(touch.phase == TouchPhase.Ended){		// dropped on a free target, else back to its slot
				// A drop is accepted only on a target that holds no item and accepts the drop. The
				// old target then releases the item, and the new one becomes its OldDragTarget.
				if(target != null && target.GetItem() == null && target.OnDraggableDropped(CurrentlyDraggedItem)){
					CurrentlyDraggedItem.OldDragTarget.OnItemRemoved(CurrentlyDraggedItem);
					CurrentlyDraggedItem.OldDragTarget = target;
				}else{
					if(target != null) target.OnDraggableLeft(CurrentlyDraggedItem);
					// Any other release returns the item to the slot it came from.
					CurrentlyDraggedItem.OldDragTarget.OnDragAborted(CurrentlyDraggedItem);
				}
				CurrentlyDraggedItem = null;
			}
		}
	}
	public void startSet(){
		SetLang();
		// The menu and talk counters restart only when the main menu scene is the one loaded.
		if(Application.loadedLevelName == "1mainMenu"){
			initiate = 0;
			mouseTalk = 0;
			menuInt = 0;
		}
		lv 			= PlayerPrefs.GetInt( "lv" );
		xp	 		= PlayerPrefs.GetInt( "xp" );
		nextXp = (lv*lv*lv)*150 - ((lv-1)*(lv-1)*(lv-1))*150;
		hpInField 	= PlayerPrefs.GetInt( "hpField" );
		wipi 		= PlayerPrefs.GetInt( "wipi" );
		skillPoint 	= PlayerPrefs.GetInt( "skillPoint" );
		strength 	= PlayerPrefs.GetInt( "str" );
		accuracy 	= PlayerPrefs.GetInt( "acc" );
		activity 	= PlayerPrefs.GetInt( "act" );
		vitality 	= PlayerPrefs.GetInt( "vit" );
		skill1string 	= PlayerPrefs.GetString( "skill1string" );
		skill2string 	= PlayerPrefs.GetString( "skill2string" );
		skill3string 	= PlayerPrefs.GetString( "skill3string" );
		aButton.texture = Resources.Load ("textureItem/"+skill1string, typeof(Texture2D)) as Texture2D;	
		bButton.texture = Resources.Load ("textureItem/"+skill2string, typeof(Texture2D)) as Texture2D;
		cButton.texture = Resources.Load ("textureItem/"+skill3string, typeof(Texture2D)) as Texture2D;
		
		// Copies each persistent skill XP into its working f key, which Skillxp increments during
		// play. exitSet copies the same 18 keys back, so progress in a level is committed only on
		// exit.
		PlayerPrefs.SetInt ("skilswd1f",PlayerPrefs.GetInt ("skilswd1"));
		PlayerPrefs.SetInt ("skilswd2f",PlayerPrefs.GetInt ("skilswd2"));
		PlayerPrefs.SetInt ("skilswd3f",PlayerPrefs.GetInt ("skilswd3"));
		PlayerPrefs.SetInt ("skilswd4f",PlayerPrefs.GetInt ("skilswd4"));
		PlayerPrefs.SetInt ("skilstf1f",PlayerPrefs.GetInt ("skilstf1"));
		PlayerPrefs.SetInt ("skilstf2f",PlayerPrefs.GetInt ("skilstf2"));
		PlayerPrefs.SetInt ("skilstf3f",PlayerPrefs.GetInt ("skilstf3"));
		PlayerPrefs.SetInt ("skilstf4f",PlayerPrefs.GetInt ("skilstf4"));
		PlayerPrefs.SetInt ("skilham1f",PlayerPrefs.GetInt ("skilham1"));
		PlayerPrefs.SetInt ("skilham2f",PlayerPrefs.GetInt ("skilham2"));
		PlayerPrefs.SetInt ("skilham3f",PlayerPrefs.GetInt ("skilham3"));
		PlayerPrefs.SetInt ("skilham4f",PlayerPrefs.GetInt ("skilham4"));
		PlayerPrefs.SetInt ("skilgun1f",PlayerPrefs.GetInt ("skilgun1"));
		PlayerPrefs.SetInt ("skilgun2f",PlayerPrefs.GetInt ("skilgun2"));
		PlayerPrefs.SetInt ("skilgun3f",PlayerPrefs.GetInt ("skilgun3"));
		PlayerPrefs.SetInt ("skilgun4f",PlayerPrefs.GetInt ("skilgun4"));
		PlayerPrefs.SetInt ("skilswd5f",PlayerPrefs.GetInt ("skilswd5"));
		PlayerPrefs.SetInt ("skilgun5f",PlayerPrefs.GetInt ("skilgun5"));
		for (var i = 0; i < 100; i++) {
			// Slots never saved read as "empty", which GeneratePages skips.
			page[i] = PlayerPrefs.GetString("page"+i, "empty");
		}
		// Reapplies each saved equipment name through its slot's setup method.
		ClothPutinStart( PlayerPrefs.GetString("cloth") );
		HatPutinStart( PlayerPrefs.GetString("hat") );
		GlovePutinStart( PlayerPrefs.GetString("glove") );
		ShoesPutinStart( PlayerPrefs.GetString("shoes") );
		PendantPutinStart( PlayerPrefs.GetString("pendant") );
		WeaponPutinStart( PlayerPrefs.GetString("weapon") );
		HairPutinStart( PlayerPrefs.GetString("hair") );
		MakeupPutinStart( PlayerPrefs.GetString("makeup") );
		TatooPutinStart( PlayerPrefs.GetString("tatoo") );

	}
	// Leaving the level: the hero is written back under the keys startSet reads, for the next level.
	void exitSet(){
		PlayerPrefs.SetInt( "lv", lv );
		PlayerPrefs.SetInt( "xp", xp );
		PlayerPrefs.SetInt( "hpField", hpInField );
		PlayerPrefs.SetInt( "wipi", wipi );
		PlayerPrefs.SetInt( "skillPoint", skillPoint );
		PlayerPrefs.SetInt( "str", strength );
		PlayerPrefs.SetInt( "acc", accuracy );
		PlayerPrefs.SetInt( "act", activity );
		PlayerPrefs.SetInt( "vit", vitality );
		PlayerPrefs.SetString( "skill1string", skill1string );
		PlayerPrefs.SetString( "skill2string", skill2string );
		PlayerPrefs.SetString( "skill3string", skill3string );
		foreach(string s in new[]{"swd1", "swd2", "swd3", "swd4", "swd5", "stf1", "stf2", "stf3", "stf4", "ham1", "ham2", "ham3", "ham4", "gun1", "gun2", "gun3", "gun4", "gun5"}){
			PlayerPrefs.SetInt( "skil"+s, PlayerPrefs.GetInt("skil"+s+"f") );
		}
		PlayerPrefs.SetString( "cloth", cloth );
		PlayerPrefs.SetString( "hat", hat );
		PlayerPrefs.SetString( "glove", glove );
		PlayerPrefs.SetString( "shoes", shoes );
		PlayerPrefs.SetString( "pendant", pendant );
		PlayerPrefs.SetString( "weapon", weapon );
		PlayerPrefs.SetString( "hair", hair );
		PlayerPrefs.SetString( "makeup", makeup );
		PlayerPrefs.SetString( "tatoo", tatoo );
		// Only a new best run count replaces the saved criticalrow and avoidrow values.
		if(criticalrow > PlayerPrefs.GetInt("criticalrow")) PlayerPrefs.SetInt("criticalrow", criticalrow);
		if(avoidrow > PlayerPrefs.GetInt("avoidrow")) PlayerPrefs.SetInt("avoidrow", avoidrow);
		// The bag slots are saved by a coroutine, so that write finishes over later frames rather
		// than inside this call.
		StartCoroutine(SaveInventorySlot());
	}

}
