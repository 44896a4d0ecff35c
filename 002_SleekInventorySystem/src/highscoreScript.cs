/*
 * Lets the player upload the locally stored game state to a remote PHP endpoint and pull a stored
 * state back, after checking the typed ID and password. Every request is a form POST to one URL,
 * told apart by a "select" field of "load" or "save". Update polls the single shared WWW object
 * and hands a finished load to the reply parser and a finished save to the save-reply handler. A
 * loaded reply is held in the s-prefixed fields and shown on the s-prefixed labels, and is written
 * into PlayerPrefs only when the player confirms; the local labels are then refreshed. OnGUI draws
 * the dialog flags these methods set, and guiBool keeps a new action from starting until the
 * current dialog or load has finished.
 */
using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// Every dialog button plays its click through the component's audio shortcut, so the object needs
/// an AudioSource. The label fields are dereferenced in Start and in the handlers, so each one has
/// to be assigned.
/// </summary>
public class highscoreScript : MonoBehaviour {

	/// <summary>
	/// Holds the values parsed from the last full load reply between the reply arriving and the
	/// player confirming. Each is later written to the PlayerPrefs key of the same name without the
	/// leading s. The integers here and on the next three lines come from reply indexes 0 to 37 in
	/// declaration order.
	/// </summary>
	private int sstory, scount, sintForDoorOpen1, sintForDoorOpen2, sintForDoorOpen3, sintForDoorOpen4, sintForDoorOpen5;
	private int sintForDoorOpen6, sintForDoorOpen7, sintForDoorOpen8, sintForDoorOpen9;
	private int slv, sxp, shpField, swipi, sskillPoint, sstr, sacc, sact, svit, sskilswd1, sskilswd2, sskilswd3, sskilswd4, sskilstf1, sskilstf2;
	private int sskilstf3, sskilstf4, sskilham1, sskilham2, sskilham3, sskilham4, sskilgun1, sskilgun2, sskilgun3, sskilgun4, sskilswd5, sskilgun5;
	/// <summary>
	/// String parts of the loaded record, taken from reply indexes 38 to 52 in this order.
	/// </summary>
	private string sdungeon, spreDungeon, sspot, shat, scloth, sglove, sshoes, spendant, sweapon, shair, smakeup, statoo, sskill1string, sskill2string, sskill3string;
	/// <summary>
	/// Page strings from the reply, where spageN sits at index N plus 53: spage0 at 53 and spage99
	/// at 152, the last index read.
	/// </summary>
	private string spage0, spage1, spage2, spage3, spage4, spage5, spage6, spage7, spage8, spage9, spage10, spage11, spage12, spage13, spage14, spage15, spage16
		, spage17, spage18, spage19, spage20, spage21, spage22, spage23, spage24, spage25, spage26, spage27, spage28, spage29, spage30, spage31, spage32, spage33
			, spage34, spage35, spage36, spage37, spage38, spage39, spage40, spage41, spage42, spage43, spage44, spage45, spage46, spage47, spage48, spage49, spage50
			, spage51, spage52, spage53, spage54, spage55, spage56, spage57, spage58, spage59, spage60, spage61, spage62, spage63, spage64, spage65, spage66, spage67
			, spage68, spage69, spage70, spage71, spage72, spage73, spage74, spage75, spage76, spage77, spage78, spage79, spage80, spage81, spage82, spage83, spage84
			, spage85, spage86, spage87, spage88, spage89, spage90, spage91, spage92, spage93, spage94, spage95, spage96, spage97, spage98, spage99;

	/// <summary>
	/// Source of the ID sent with every request. Start prefills it from the stored "id" key, and a
	/// successful load stores it back.
	/// </summary>
	public UILabel idLabel;
	/// <summary>
	/// Source of the password sent with every request, prefilled and stored the same way as the ID
	/// under the "pwd" key.
	/// </summary>
	public UILabel pwdLabel;
	/// <summary>
	/// This label and the six below show the local PlayerPrefs state and are rewritten only by
	/// PlayerDatafromGetint.
	/// </summary>
	public UILabel dungeonLabel;
	public UILabel lvLabel;
	public UILabel wipiLabel;
	public UILabel xpLabel;
	public UILabel hatLabel;
	public UILabel clothLabel;
	public UILabel gloveLabel;
	public UILabel shoesLabel;
	public UILabel pendantLabel;
	public UILabel weaponLabel;
	/// <summary>
	/// This label and the s-prefixed labels below show the last server load. slvLabel also acts as
	/// the "something was loaded" check: applying a load is refused while its text is "---".
	/// </summary>
	public UILabel sdungeonLabel;
	public UILabel slvLabel;
	public UILabel swipiLabel;
	public UILabel sxpLabel;
	public UILabel shatLabel;
	public UILabel sclothLabel;
	public UILabel sgloveLabel;
	public UILabel sshoesLabel;
	public UILabel spendantLabel;
	public UILabel sweaponLabel;

	/// <summary>
	/// Single endpoint for both operations; the form's "select" field decides whether the server
	/// loads or saves.
	/// </summary>
	private string url = "https://game-server.example/sbxboard.php";
	/// <summary>
	/// Shared request slot. Each new load or save replaces it, and Update reads whichever request
	/// is current.
	/// </summary>
	public WWW www;

	/// <summary>
	/// True while a load request is in flight. Update polls www only while this or saveBool is set,
	/// and checks this one first.
	/// </summary>
	public bool loadBool=false;
	/// <summary>
	/// True while a save request is in flight; its reply is handled by ServerFromPlayerData2.
	/// </summary>
	public bool saveBool=false;
	
	/// <summary>
	/// Busy lock. Each of the three entry methods returns at once while it is set. It is released
	/// by a dialog's OK or NO button, by a full load, by applying a load, or by an unrecognised
	/// save reply.
	/// </summary>
	private bool guiBool=false;
	/// <summary>
	/// Each flag from here to savePwdFalse raises one dialog in OnGUI. A flag is cleared by its
	/// dialog's button, except connectTextTrue, which the load-reply handler clears.
	/// </summary>
	private bool connectTextFalse=false;
	private bool connectTextTrue=false;
	private bool connectNoid=false;
	private bool connectNopwd=false;

	private bool loadNoExist=false;
	private bool loadExist=false;

	private bool saveTextFalse=false;
	private bool saveTextTrue=false;
	private bool saveNew=false;
	private bool saveOverwrite=false;
	private bool savePwdFalse=false;
	
	/// <summary>
	/// Read once in Start from the "language" key. A value of 1 selects the kor texts; any other
	/// value, including the default 0, selects English.
	/// </summary>
	private int lang;
	public AudioClip click;
	
	/// <summary>
	/// Localised dialog texts used when lang is 1. Indexes 0 to 14 are read in OnGUI, so the array
	/// needs at least 15 entries.
	/// </summary>
	public string[] kor;
	
	private guiFadeInOut _fadeScript;
	
	/// <summary>
	/// Clears all dialog flags so a reloaded scene starts with no dialog up and no lock held.
	/// </summary>
	void Start(){
		lang=PlayerPrefs.GetInt("language");
		guiBool=false;
		connectTextFalse=false;
		connectTextTrue=false;
		connectNoid=false;
		connectNopwd=false;
		loadNoExist=false;
		loadExist=false;
		saveTextFalse=false;
		saveTextTrue=false;
		saveNew=false;
		saveOverwrite=false;
		savePwdFalse=false;
		// Prefills only when something is stored, so an empty key leaves the label's own starting
		// text in place.
		if(PlayerPrefs.GetString("id")!=string.Empty){
			idLabel.text=PlayerPrefs.GetString("id");
		}
		
		if(PlayerPrefs.GetString("pwd")!=string.Empty){
			pwdLabel.text=PlayerPrefs.GetString("pwd");
		}
		// Shows the local state right away, before any server call.
		PlayerDatafromGetint();
	}
	
	/// <summary>
	/// Iterator that yields the request. Request completion is detected by Update polling isDone,
	/// not by this method.
	/// </summary>
	IEnumerator WaitWWW(WWW www){
		yield return www;
	}
	/// <summary>
	/// Load button entry. It validates the typed credentials, then either shows the typing-error
	/// dialog or starts the load with the "connecting" box.
	/// </summary>
	public void ServerDatafromServer0(){
		if(guiBool){return;}
		guiBool=true;
		bool invalidInput=false;
		// A credential passes only if every character is an ASCII letter, an ASCII digit, or has a
		// code from 44032 to 55215 inclusive. For example, "abc1" passes, while "ab_1" fails
		// because '_' falls outside every range.
		foreach(char c in idLabel.text) {
			if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z')||(c >= 44032 && c <= 55215)||(c >= '0' && c <= '9')){
			}else{
				invalidInput=true;
			}
		}
		foreach(char c in pwdLabel.text) {
			if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z')||(c >= 44032 && c <= 55215)||(c >= '0' && c <= '9')){
			}else{
				invalidInput=true;
			}
		}
		// Needed because the loops above never run on an empty string and so cannot flag it.
		if(idLabel.text==string.Empty || pwdLabel.text==string.Empty){
			invalidInput=true;
		}
		if(invalidInput){
			connectTextFalse=true;
		}else{
			connectTextTrue=true;
			ServerDatafromServer1();
		}
	}
	/// <summary>
	/// Sends the load request. It is also called after a successful save so the server labels show
	/// what was stored.
	/// </summary>
	public void ServerDatafromServer1(){
		// Set before the request exists; Update cannot poll www until this method returns, so it
		// starts checking on a later frame.
		loadBool=true;
		WWWForm form = new WWWForm();
		form.AddField("select", "load");
		form.AddField("id", idLabel.text);
		form.AddField("pwd", pwdLabel.text);
		
		// Constructing the WWW starts the POST, and the old request in the field is dropped.
		www = new WWW(url, form);
		WaitWWW(www);
	}
	/// <summary>
	/// Parses a finished load reply. The number of '&amp;'-separated parts decides the outcome:
	/// more than two is a full record, exactly two means the ID was not found, and one means a
	/// wrong password.
	/// </summary>
	public void ServerDatafromServer2(){
		// Split always returns at least one element, so an empty reply or one without '&' gives
		// Length 1. For example, "a&b" gives 2 and falls to the "no ID" branch.
		string[] loadSet = www.text.Split( new char[] { '&' } );
		// The full branch reads indexes 0 through 152, so the record needs at least 153 parts.
		// Indexes 0 to 37 must hold integers, because Int32.Parse throws on anything else.
		if(loadSet.Length>2){
			if(loadBool){
				sstory=Int32.Parse(loadSet[0]);
				scount=Int32.Parse(loadSet[1]);
				sintForDoorOpen1=Int32.Parse(loadSet[2]);
				sintForDoorOpen2=Int32.Parse(loadSet[3]);
				sintForDoorOpen3=Int32.Parse(loadSet[4]);
				sintForDoorOpen4=Int32.Parse(loadSet[5]);
				sintForDoorOpen5=Int32.Parse(loadSet[6]);
				sintForDoorOpen6=Int32.Parse(loadSet[7]);
				sintForDoorOpen7=Int32.Parse(loadSet[8]);
				sintForDoorOpen8=Int32.Parse(loadSet[9]);
				sintForDoorOpen9=Int32.Parse(loadSet[10]);
				slv=Int32.Parse(loadSet[11]);
				// The level, experience and wipi labels get the raw reply text rather than the
				// parsed value.
				slvLabel.text=loadSet[11];
				sxp=Int32.Parse(loadSet[12]);
				sxpLabel.text=loadSet[12];
				shpField=Int32.Parse(loadSet[13]);
				swipi=Int32.Parse(loadSet[14]);
				swipiLabel.text=loadSet[14];
				sskillPoint=Int32.Parse(loadSet[15]);
				sstr=Int32.Parse(loadSet[16]);
				sacc=Int32.Parse(loadSet[17]);
				sact=Int32.Parse(loadSet[18]);
				svit=Int32.Parse(loadSet[19]);
				sskilswd1=Int32.Parse(loadSet[20]);
				sskilswd2=Int32.Parse(loadSet[21]);
				sskilswd3=Int32.Parse(loadSet[22]);
				sskilswd4=Int32.Parse(loadSet[23]);
				sskilstf1=Int32.Parse(loadSet[24]);
				sskilstf2=Int32.Parse(loadSet[25]);
				sskilstf3=Int32.Parse(loadSet[26]);
				sskilstf4=Int32.Parse(loadSet[27]);
				sskilham1=Int32.Parse(loadSet[28]);
				sskilham2=Int32.Parse(loadSet[29]);
				sskilham3=Int32.Parse(loadSet[30]);
				sskilham4=Int32.Parse(loadSet[31]);
				sskilgun1=Int32.Parse(loadSet[32]);
				sskilgun2=Int32.Parse(loadSet[33]);
				sskilgun3=Int32.Parse(loadSet[34]);
				sskilgun4=Int32.Parse(loadSet[35]);
				sskilswd5=Int32.Parse(loadSet[36]);
				sskilgun5=Int32.Parse(loadSet[37]);
				sdungeon=loadSet[38];
				sdungeonLabel.text=loadSet[38];
				spreDungeon=loadSet[39];
				sspot=loadSet[40];
				// Chained assignment stores the part in the field and shows the same text on its
				// label. The next five lines do the same for the other equipment slots.
				shatLabel.text=shat=loadSet[41];
				sclothLabel.text=scloth=loadSet[42];
				sgloveLabel.text=sglove=loadSet[43];
				sshoesLabel.text=sshoes=loadSet[44];
				spendantLabel.text=spendant=loadSet[45];
				sweaponLabel.text=sweapon=loadSet[46];
				shair=loadSet[47];
				smakeup=loadSet[48];
				statoo=loadSet[49];
				sskill1string=loadSet[50];
				sskill2string=loadSet[51];
				sskill3string=loadSet[52];
				// Pages are only held here and are not displayed. SetintFromServerData later
				// writes them to PlayerPrefs.
				spage0=loadSet[53];
				spage1=loadSet[54];
				spage2=loadSet[55];
				spage3=loadSet[56];
				spage4=loadSet[57];
				spage5=loadSet[58];
				spage6=loadSet[59];
				spage7=loadSet[60];
				spage8=loadSet[61];
				spage9=loadSet[62];
				spage10=loadSet[63];
				spage11=loadSet[64];
				spage12=loadSet[65];
				spage13=loadSet[66];
				spage14=loadSet[67];
				spage15=loadSet[68];
				spage16=loadSet[69];
				spage17=loadSet[70];
				spage18=loadSet[71];
				spage19=loadSet[72];
				spage20=loadSet[73];
				spage21=loadSet[74];
				spage22=loadSet[75];
				spage23=loadSet[76];
				spage24=loadSet[77];
				spage25=loadSet[78];
				spage26=loadSet[79];
				spage27=loadSet[80];
				spage28=loadSet[81];
				spage29=loadSet[82];
				spage30=loadSet[83];
				spage31=loadSet[84];
				spage32=loadSet[85];
				spage33=loadSet[86];
				spage34=loadSet[87];
				spage35=loadSet[88];
				spage36=loadSet[89];
				spage37=loadSet[90];
				spage38=loadSet[91];
				spage39=loadSet[92];
				spage40=loadSet[93];
				spage41=loadSet[94];
				spage42=loadSet[95];
				spage43=loadSet[96];
				spage44=loadSet[97];
				spage45=loadSet[98];
				spage46=loadSet[99];
				spage47=loadSet[100];
				spage48=loadSet[101];
				spage49=loadSet[102];
				spage50=loadSet[103];
				spage51=loadSet[104];
				spage52=loadSet[105];
				spage53=loadSet[106];
				spage54=loadSet[107];
				spage55=loadSet[108];
				spage56=loadSet[109];
				spage57=loadSet[110];
				spage58=loadSet[111];
				spage59=loadSet[112];
				spage60=loadSet[113];
				spage61=loadSet[114];
				spage62=loadSet[115];
				spage63=loadSet[116];
				spage64=loadSet[117];
				spage65=loadSet[118];
				spage66=loadSet[119];
				spage67=loadSet[120];
				spage68=loadSet[121];
				spage69=loadSet[122];
				spage70=loadSet[123];
				spage71=loadSet[124];
				spage72=loadSet[125];
				spage73=loadSet[126];
				spage74=loadSet[127];
				spage75=loadSet[128];
				spage76=loadSet[129];
				spage77=loadSet[130];
				spage78=loadSet[131];
				spage79=loadSet[132];
				spage80=loadSet[133];
				spage81=loadSet[134];
				spage82=loadSet[135];
				spage83=loadSet[136];
				spage84=loadSet[137];
				spage85=loadSet[138];
				spage86=loadSet[139];
				spage87=loadSet[140];
				spage88=loadSet[141];
				spage89=loadSet[142];
				spage90=loadSet[143];
				spage91=loadSet[144];
				spage92=loadSet[145];
				spage93=loadSet[146];
				spage94=loadSet[147];
				spage95=loadSet[148];
				spage96=loadSet[149];
				spage97=loadSet[150];
				spage98=loadSet[151];
				spage99=loadSet[152];
				// Credentials are remembered only after a full record arrives, so Start prefills
				// working ones next time.
				PlayerPrefs.SetString("id",idLabel.text);
				PlayerPrefs.SetString("pwd",pwdLabel.text);
				// Only the full-record branch releases the lock here. The two error branches leave
				// it held until their dialog's OK button.
				guiBool=false;
			}
		}else if(loadSet.Length==2){
			if(loadBool){
				connectNoid=true;
			}
		}else if(loadSet.Length==1){
			if(loadBool){
				connectNopwd=true;
			}
		}
		// Runs for every outcome, so the "connecting" box disappears even when the error dialogs
		// take over.
		loadBool=false;
		connectTextTrue=false;
	}
	/// <summary>
	/// Load-apply button entry. It repeats the credential check and also refuses when no server
	/// record has been shown yet.
	/// </summary>
	public void SetintFromServerData0(){
		if(guiBool){return;}
		guiBool=true;
		bool invalidInput=false;
		foreach(char c in idLabel.text) {
			if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z')||(c >= 44032 && c <= 55215)||(c >= '0' && c <= '9')){
			}else{
				invalidInput=true;
			}
		}
		foreach(char c in pwdLabel.text) {
			if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z')||(c >= 44032 && c <= 55215)||(c >= '0' && c <= '9')){
			}else{
				invalidInput=true;
			}
		}
		// The server level label still reading "---" counts as "nothing loaded", so the player
		// gets the "file does not exist" dialog instead of applying empty fields.
		if(idLabel.text==string.Empty || pwdLabel.text==string.Empty||slvLabel.text=="---"){
			invalidInput=true;
		}
		if(invalidInput){
			loadNoExist=true;
		}else{
			loadExist=true;
		}
	}
	/// <summary>
	/// Runs from the loadExist dialog's YES button. It overwrites the local state with the held
	/// server values under the same keys ServerFromPlayerData1 reads, so saving and then loading
	/// restores the same keys.
	/// </summary>
	public void SetintFromServerData(){
		PlayerPrefs.SetInt("story",sstory);
		PlayerPrefs.SetInt("count",scount);
		PlayerPrefs.SetInt("intForDoorOpen1",sintForDoorOpen1);
		PlayerPrefs.SetInt("intForDoorOpen2",sintForDoorOpen2);
		PlayerPrefs.SetInt("intForDoorOpen3",sintForDoorOpen3);
		PlayerPrefs.SetInt("intForDoorOpen4",sintForDoorOpen4);
		PlayerPrefs.SetInt("intForDoorOpen5",sintForDoorOpen5);
		PlayerPrefs.SetInt("intForDoorOpen6",sintForDoorOpen6);
		PlayerPrefs.SetInt("intForDoorOpen7",sintForDoorOpen7);
		PlayerPrefs.SetInt("intForDoorOpen8",sintForDoorOpen8);
		PlayerPrefs.SetInt("intForDoorOpen9",sintForDoorOpen9);
		PlayerPrefs.SetInt("lv",slv);
		PlayerPrefs.SetInt("xp",sxp);
		PlayerPrefs.SetInt("hpField",shpField);
		PlayerPrefs.SetInt("wipi",swipi);
		PlayerPrefs.SetInt("skillPoint",sskillPoint);
		PlayerPrefs.SetInt("str",sstr);
		PlayerPrefs.SetInt("acc",sacc);
		PlayerPrefs.SetInt("act",sact);
		PlayerPrefs.SetInt("vit",svit);
		PlayerPrefs.SetInt("skilswd1",sskilswd1);
		PlayerPrefs.SetInt("skilswd2",sskilswd2);
		PlayerPrefs.SetInt("skilswd3",sskilswd3);
		PlayerPrefs.SetInt("skilswd4",sskilswd4);
		PlayerPrefs.SetInt("skilstf1",sskilstf1);
		PlayerPrefs.SetInt("skilstf2",sskilstf2);
		PlayerPrefs.SetInt("skilstf3",sskilstf3);
		PlayerPrefs.SetInt("skilstf4",sskilstf4);
		PlayerPrefs.SetInt("skilham1",sskilham1);
		PlayerPrefs.SetInt("skilham2",sskilham2);
		PlayerPrefs.SetInt("skilham3",sskilham3);
		PlayerPrefs.SetInt("skilham4",sskilham4);
		PlayerPrefs.SetInt("skilgun1",sskilgun1);
		PlayerPrefs.SetInt("skilgun2",sskilgun2);
		PlayerPrefs.SetInt("skilgun3",sskilgun3);
		PlayerPrefs.SetInt("skilgun4",sskilgun4);
		PlayerPrefs.SetInt("skilswd5",sskilswd5);
		PlayerPrefs.SetInt("skilgun5",sskilgun5);
		PlayerPrefs.SetString("dungeon",sdungeon);
		PlayerPrefs.SetString("preDungeon",spreDungeon);
		PlayerPrefs.SetString("spot",sspot);
		PlayerPrefs.SetString("hat",shat);
		PlayerPrefs.SetString("cloth",scloth);
		PlayerPrefs.SetString("glove",sglove);
		PlayerPrefs.SetString("shoes",sshoes);
		PlayerPrefs.SetString("pendant",spendant);
		PlayerPrefs.SetString("weapon",sweapon);
		PlayerPrefs.SetString("hair",shair);
		PlayerPrefs.SetString("makeup",smakeup);
		PlayerPrefs.SetString("tatoo",statoo);
		PlayerPrefs.SetString("skill1string",sskill1string);
		PlayerPrefs.SetString("skill2string",sskill2string);
		PlayerPrefs.SetString("skill3string",sskill3string);
		PlayerPrefs.SetString("page0",spage0);
		PlayerPrefs.SetString("page1",spage1);
		PlayerPrefs.SetString("page2",spage2);
		PlayerPrefs.SetString("page3",spage3);
		PlayerPrefs.SetString("page4",spage4);
		PlayerPrefs.SetString("page5",spage5);
		PlayerPrefs.SetString("page6",spage6);
		PlayerPrefs.SetString("page7",spage7);
		PlayerPrefs.SetString("page8",spage8);
		PlayerPrefs.SetString("page9",spage9);
		PlayerPrefs.SetString("page10",spage10);
		PlayerPrefs.SetString("page11",spage11);
		PlayerPrefs.SetString("page12",spage12);
		PlayerPrefs.SetString("page13",spage13);
		PlayerPrefs.SetString("page14",spage14);
		PlayerPrefs.SetString("page15",spage15);
		PlayerPrefs.SetString("page16",spage16);
		PlayerPrefs.SetString("page17",spage17);
		PlayerPrefs.SetString("page18",spage18);
		PlayerPrefs.SetString("page19",spage19);
		PlayerPrefs.SetString("page20",spage20);
		PlayerPrefs.SetString("page21",spage21);
		PlayerPrefs.SetString("page22",spage22);
		PlayerPrefs.SetString("page23",spage23);
		PlayerPrefs.SetString("page24",spage24);
		PlayerPrefs.SetString("page25",spage25);
		PlayerPrefs.SetString("page26",spage26);
		PlayerPrefs.SetString("page27",spage27);
		PlayerPrefs.SetString("page28",spage28);
		PlayerPrefs.SetString("page29",spage29);
		PlayerPrefs.SetString("page30",spage30);
		PlayerPrefs.SetString("page31",spage31);
		PlayerPrefs.SetString("page32",spage32);
		PlayerPrefs.SetString("page33",spage33);
		PlayerPrefs.SetString("page34",spage34);
		PlayerPrefs.SetString("page35",spage35);
		PlayerPrefs.SetString("page36",spage36);
		PlayerPrefs.SetString("page37",spage37);
		PlayerPrefs.SetString("page38",spage38);
		PlayerPrefs.SetString("page39",spage39);
		PlayerPrefs.SetString("page40",spage40);
		PlayerPrefs.SetString("page41",spage41);
		PlayerPrefs.SetString("page42",spage42);
		PlayerPrefs.SetString("page43",spage43);
		PlayerPrefs.SetString("page44",spage44);
		PlayerPrefs.SetString("page45",spage45);
		PlayerPrefs.SetString("page46",spage46);
		PlayerPrefs.SetString("page47",spage47);
		PlayerPrefs.SetString("page48",spage48);
		PlayerPrefs.SetString("page49",spage49);
		PlayerPrefs.SetString("page50",spage50);
		PlayerPrefs.SetString("page51",spage51);
		PlayerPrefs.SetString("page52",spage52);
		PlayerPrefs.SetString("page53",spage53);
		PlayerPrefs.SetString("page54",spage54);
		PlayerPrefs.SetString("page55",spage55);
		PlayerPrefs.SetString("page56",spage56);
		PlayerPrefs.SetString("page57",spage57);
		PlayerPrefs.SetString("page58",spage58);
		PlayerPrefs.SetString("page59",spage59);
		PlayerPrefs.SetString("page60",spage60);
		PlayerPrefs.SetString("page61",spage61);
		PlayerPrefs.SetString("page62",spage62);
		PlayerPrefs.SetString("page63",spage63);
		PlayerPrefs.SetString("page64",spage64);
		PlayerPrefs.SetString("page65",spage65);
		PlayerPrefs.SetString("page66",spage66);
		PlayerPrefs.SetString("page67",spage67);
		PlayerPrefs.SetString("page68",spage68);
		PlayerPrefs.SetString("page69",spage69);
		PlayerPrefs.SetString("page70",spage70);
		PlayerPrefs.SetString("page71",spage71);
		PlayerPrefs.SetString("page72",spage72);
		PlayerPrefs.SetString("page73",spage73);
		PlayerPrefs.SetString("page74",spage74);
		PlayerPrefs.SetString("page75",spage75);
		PlayerPrefs.SetString("page76",spage76);
		PlayerPrefs.SetString("page77",spage77);
		PlayerPrefs.SetString("page78",spage78);
		PlayerPrefs.SetString("page79",spage79);
		PlayerPrefs.SetString("page80",spage80);
		PlayerPrefs.SetString("page81",spage81);
		PlayerPrefs.SetString("page82",spage82);
		PlayerPrefs.SetString("page83",spage83);
		PlayerPrefs.SetString("page84",spage84);
		PlayerPrefs.SetString("page85",spage85);
		PlayerPrefs.SetString("page86",spage86);
		PlayerPrefs.SetString("page87",spage87);
		PlayerPrefs.SetString("page88",spage88);
		PlayerPrefs.SetString("page89",spage89);
		PlayerPrefs.SetString("page90",spage90);
		PlayerPrefs.SetString("page91",spage91);
		PlayerPrefs.SetString("page92",spage92);
		PlayerPrefs.SetString("page93",spage93);
		PlayerPrefs.SetString("page94",spage94);
		PlayerPrefs.SetString("page95",spage95);
		PlayerPrefs.SetString("page96",spage96);
		PlayerPrefs.SetString("page97",spage97);
		PlayerPrefs.SetString("page98",spage98);
		PlayerPrefs.SetString("page99",spage99);
		// Refreshes the local labels so they now match the applied server state, then releases the
		// lock.
		PlayerDatafromGetint();
		guiBool=false;
	}
	/// <summary>
	/// Save button entry. It validates the same way as the load entry, but only raises the confirm
	/// dialog; nothing is sent until its YES button.
	/// </summary>
	public void ServerFromPlayerData0(){
		if(guiBool){return;}
		guiBool=true;
		bool invalidInput=false;
		foreach(char c in idLabel.text) {
			if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z')||(c >= 44032 && c <= 55215)||(c >= '0' && c <= '9')){
			}else{
				invalidInput=true;
			}
		}
		foreach(char c in pwdLabel.text) {
			if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z')||(c >= 44032 && c <= 55215)||(c >= '0' && c <= '9')){
			}else{
				invalidInput=true;
			}
		}
		if(idLabel.text==string.Empty || pwdLabel.text==string.Empty){
			invalidInput=true;
		}
		if(invalidInput){
			saveTextFalse=true;
		}else{
			saveTextTrue=true;
		}
	}
	/// <summary>
	/// Sends a save built entirely from PlayerPrefs. A key that was never set is sent as "0" or as
	/// an empty string, the PlayerPrefs defaults.
	/// </summary>
	public void ServerFromPlayerData1(){
		saveBool=true;
		WWWForm form = new WWWForm();
		form.AddField("select", "save");
		form.AddField("id", idLabel.text);
		form.AddField("pwd", pwdLabel.text);
		// Integers are sent as decimal text under the same names the load path stores them by.
		form.AddField("story", PlayerPrefs.GetInt("story").ToString());
		form.AddField("count", PlayerPrefs.GetInt("count").ToString());
		form.AddField("intForDoorOpen1", PlayerPrefs.GetInt("intForDoorOpen1").ToString());
		form.AddField("intForDoorOpen2", PlayerPrefs.GetInt("intForDoorOpen2").ToString());
		form.AddField("intForDoorOpen3", PlayerPrefs.GetInt("intForDoorOpen3").ToString());
		form.AddField("intForDoorOpen4", PlayerPrefs.GetInt("intForDoorOpen4").ToString());
		form.AddField("intForDoorOpen5", PlayerPrefs.GetInt("intForDoorOpen5").ToString());
		form.AddField("intForDoorOpen6", PlayerPrefs.GetInt("intForDoorOpen6").ToString());
		form.AddField("intForDoorOpen7", PlayerPrefs.GetInt("intForDoorOpen7").ToString());
		form.AddField("intForDoorOpen8", PlayerPrefs.GetInt("intForDoorOpen8").ToString());
		form.AddField("intForDoorOpen9", PlayerPrefs.GetInt("intForDoorOpen9").ToString());
		form.AddField("lv", PlayerPrefs.GetInt("lv").ToString());
		form.AddField("xp", PlayerPrefs.GetInt("xp").ToString());
		form.AddField("hpField", PlayerPrefs.GetInt("hpField").ToString());
		form.AddField("wipi", PlayerPrefs.GetInt("wipi").ToString());
		form.AddField("skillPoint", PlayerPrefs.GetInt("skillPoint").ToString());
		form.AddField("str", PlayerPrefs.GetInt("str").ToString());
		form.AddField("acc", PlayerPrefs.GetInt("acc").ToString());
		form.AddField("act", PlayerPrefs.GetInt("act").ToString());
		form.AddField("vit", PlayerPrefs.GetInt("vit").ToString());
		form.AddField("skilswd1", PlayerPrefs.GetInt("skilswd1").ToString());
		form.AddField("skilswd2", PlayerPrefs.GetInt("skilswd2").ToString());
		form.AddField("skilswd3", PlayerPrefs.GetInt("skilswd3").ToString());
		form.AddField("skilswd4", PlayerPrefs.GetInt("skilswd4").ToString());
		form.AddField("skilstf1", PlayerPrefs.GetInt("skilstf1").ToString());
		form.AddField("skilstf2", PlayerPrefs.GetInt("skilstf2").ToString());
		form.AddField("skilstf3", PlayerPrefs.GetInt("skilstf3").ToString());
		form.AddField("skilstf4", PlayerPrefs.GetInt("skilstf4").ToString());
		form.AddField("skilham1", PlayerPrefs.GetInt("skilham1").ToString());
		form.AddField("skilham2", PlayerPrefs.GetInt("skilham2").ToString());
		form.AddField("skilham3", PlayerPrefs.GetInt("skilham3").ToString());
		form.AddField("skilham4", PlayerPrefs.GetInt("skilham4").ToString());
		form.AddField("skilgun1", PlayerPrefs.GetInt("skilgun1").ToString());
		form.AddField("skilgun2", PlayerPrefs.GetInt("skilgun2").ToString());
		form.AddField("skilgun3", PlayerPrefs.GetInt("skilgun3").ToString());
		form.AddField("skilgun4", PlayerPrefs.GetInt("skilgun4").ToString());
		form.AddField("skilswd5", PlayerPrefs.GetInt("skilswd5").ToString());
		form.AddField("skilgun5", PlayerPrefs.GetInt("skilgun5").ToString());
		form.AddField("dungeon", PlayerPrefs.GetString("dungeon"));
		form.AddField("preDungeon", PlayerPrefs.GetString("preDungeon"));
		form.AddField("spot", PlayerPrefs.GetString("spot"));
		form.AddField("hat", PlayerPrefs.GetString("hat"));
		form.AddField("cloth", PlayerPrefs.GetString("cloth"));
		form.AddField("glove", PlayerPrefs.GetString("glove"));
		form.AddField("shoes", PlayerPrefs.GetString("shoes"));
		form.AddField("pendant", PlayerPrefs.GetString("pendant"));
		form.AddField("weapon", PlayerPrefs.GetString("weapon"));
		form.AddField("hair", PlayerPrefs.GetString("hair"));
		form.AddField("makeup", PlayerPrefs.GetString("makeup"));
		form.AddField("tatoo", PlayerPrefs.GetString("tatoo"));
		form.AddField("skill1string", PlayerPrefs.GetString("skill1string"));
		form.AddField("skill2string", PlayerPrefs.GetString("skill2string"));
		form.AddField("skill3string", PlayerPrefs.GetString("skill3string"));
		form.AddField("page0", PlayerPrefs.GetString("page0"));
		form.AddField("page1", PlayerPrefs.GetString("page1"));
		form.AddField("page2", PlayerPrefs.GetString("page2"));
		form.AddField("page3", PlayerPrefs.GetString("page3"));
		form.AddField("page4", PlayerPrefs.GetString("page4"));
		form.AddField("page5", PlayerPrefs.GetString("page5"));
		form.AddField("page6", PlayerPrefs.GetString("page6"));
		form.AddField("page7", PlayerPrefs.GetString("page7"));
		form.AddField("page8", PlayerPrefs.GetString("page8"));
		form.AddField("page9", PlayerPrefs.GetString("page9"));
		form.AddField("page10", PlayerPrefs.GetString("page10"));
		form.AddField("page11", PlayerPrefs.GetString("page11"));
		form.AddField("page12", PlayerPrefs.GetString("page12"));
		form.AddField("page13", PlayerPrefs.GetString("page13"));
		form.AddField("page14", PlayerPrefs.GetString("page14"));
		form.AddField("page15", PlayerPrefs.GetString("page15"));
		form.AddField("page16", PlayerPrefs.GetString("page16"));
		form.AddField("page17", PlayerPrefs.GetString("page17"));
		form.AddField("page18", PlayerPrefs.GetString("page18"));
		form.AddField("page19", PlayerPrefs.GetString("page19"));
		form.AddField("page20", PlayerPrefs.GetString("page20"));
		form.AddField("page21", PlayerPrefs.GetString("page21"));
		form.AddField("page22", PlayerPrefs.GetString("page22"));
		form.AddField("page23", PlayerPrefs.GetString("page23"));
		form.AddField("page24", PlayerPrefs.GetString("page24"));
		form.AddField("page25", PlayerPrefs.GetString("page25"));
		form.AddField("page26", PlayerPrefs.GetString("page26"));
		form.AddField("page27", PlayerPrefs.GetString("page27"));
		form.AddField("page28", PlayerPrefs.GetString("page28"));
		form.AddField("page29", PlayerPrefs.GetString("page29"));
		form.AddField("page30", PlayerPrefs.GetString("page30"));
		form.AddField("page31", PlayerPrefs.GetString("page31"));
		form.AddField("page32", PlayerPrefs.GetString("page32"));
		form.AddField("page33", PlayerPrefs.GetString("page33"));
		form.AddField("page34", PlayerPrefs.GetString("page34"));
		form.AddField("page35", PlayerPrefs.GetString("page35"));
		form.AddField("page36", PlayerPrefs.GetString("page36"));
		form.AddField("page37", PlayerPrefs.GetString("page37"));
		form.AddField("page38", PlayerPrefs.GetString("page38"));
		form.AddField("page39", PlayerPrefs.GetString("page39"));
		form.AddField("page40", PlayerPrefs.GetString("page40"));
		form.AddField("page41", PlayerPrefs.GetString("page41"));
		form.AddField("page42", PlayerPrefs.GetString("page42"));
		form.AddField("page43", PlayerPrefs.GetString("page43"));
		form.AddField("page44", PlayerPrefs.GetString("page44"));
		form.AddField("page45", PlayerPrefs.GetString("page45"));
		form.AddField("page46", PlayerPrefs.GetString("page46"));
		form.AddField("page47", PlayerPrefs.GetString("page47"));
		form.AddField("page48", PlayerPrefs.GetString("page48"));
		form.AddField("page49", PlayerPrefs.GetString("page49"));
		form.AddField("page50", PlayerPrefs.GetString("page50"));
		form.AddField("page51", PlayerPrefs.GetString("page51"));
		form.AddField("page52", PlayerPrefs.GetString("page52"));
		form.AddField("page53", PlayerPrefs.GetString("page53"));
		form.AddField("page54", PlayerPrefs.GetString("page54"));
		form.AddField("page55", PlayerPrefs.GetString("page55"));
		form.AddField("page56", PlayerPrefs.GetString("page56"));
		form.AddField("page57", PlayerPrefs.GetString("page57"));
		form.AddField("page58", PlayerPrefs.GetString("page58"));
		form.AddField("page59", PlayerPrefs.GetString("page59"));
		form.AddField("page60", PlayerPrefs.GetString("page60"));
		form.AddField("page61", PlayerPrefs.GetString("page61"));
		form.AddField("page62", PlayerPrefs.GetString("page62"));
		form.AddField("page63", PlayerPrefs.GetString("page63"));
		form.AddField("page64", PlayerPrefs.GetString("page64"));
		form.AddField("page65", PlayerPrefs.GetString("page65"));
		form.AddField("page66", PlayerPrefs.GetString("page66"));
		form.AddField("page67", PlayerPrefs.GetString("page67"));
		form.AddField("page68", PlayerPrefs.GetString("page68"));
		form.AddField("page69", PlayerPrefs.GetString("page69"));
		form.AddField("page70", PlayerPrefs.GetString("page70"));
		form.AddField("page71", PlayerPrefs.GetString("page71"));
		form.AddField("page72", PlayerPrefs.GetString("page72"));
		form.AddField("page73", PlayerPrefs.GetString("page73"));
		form.AddField("page74", PlayerPrefs.GetString("page74"));
		form.AddField("page75", PlayerPrefs.GetString("page75"));
		form.AddField("page76", PlayerPrefs.GetString("page76"));
		form.AddField("page77", PlayerPrefs.GetString("page77"));
		form.AddField("page78", PlayerPrefs.GetString("page78"));
		form.AddField("page79", PlayerPrefs.GetString("page79"));
		form.AddField("page80", PlayerPrefs.GetString("page80"));
		form.AddField("page81", PlayerPrefs.GetString("page81"));
		form.AddField("page82", PlayerPrefs.GetString("page82"));
		form.AddField("page83", PlayerPrefs.GetString("page83"));
		form.AddField("page84", PlayerPrefs.GetString("page84"));
		form.AddField("page85", PlayerPrefs.GetString("page85"));
		form.AddField("page86", PlayerPrefs.GetString("page86"));
		form.AddField("page87", PlayerPrefs.GetString("page87"));
		form.AddField("page88", PlayerPrefs.GetString("page88"));
		form.AddField("page89", PlayerPrefs.GetString("page89"));
		form.AddField("page90", PlayerPrefs.GetString("page90"));
		form.AddField("page91", PlayerPrefs.GetString("page91"));
		form.AddField("page92", PlayerPrefs.GetString("page92"));
		form.AddField("page93", PlayerPrefs.GetString("page93"));
		form.AddField("page94", PlayerPrefs.GetString("page94"));
		form.AddField("page95", PlayerPrefs.GetString("page95"));
		form.AddField("page96", PlayerPrefs.GetString("page96"));
		form.AddField("page97", PlayerPrefs.GetString("page97"));
		form.AddField("page98", PlayerPrefs.GetString("page98"));
		form.AddField("page99", PlayerPrefs.GetString("page99"));
		// Replaces any earlier request. saveBool, already set, lets Update route its reply to
		// ServerFromPlayerData2.
		www = new WWW(url, form);
		WaitWWW(www);
	}
	/// <summary>
	/// Handles a finished save by its exact reply text. "new" and "cover" both trigger a follow-up
	/// load, "pwderr" shows the password dialog, and any other text just releases the lock.
	/// </summary>
	public void ServerFromPlayerData2(){
		string reply = www.text;
		if(reply=="new"){
			// This sets loadBool again. Update then polls the new request on later frames, and the
			// server labels end up showing the stored record.
			ServerDatafromServer1();
			saveNew=true;
		}else if(reply=="cover"){
			ServerDatafromServer1();
			saveOverwrite=true;
		}else if(reply=="pwderr"){
			savePwdFalse=true;
		}else{
			guiBool=false;
		}
		saveBool=false;
	}
	/// <summary>
	/// Copies the level, experience, wipi, dungeon and equipment keys from PlayerPrefs onto the
	/// local labels; integer keys are shown as decimal text.
	/// </summary>
	private void PlayerDatafromGetint(){
		lvLabel.text=PlayerPrefs.GetInt("lv").ToString();
		xpLabel.text=PlayerPrefs.GetInt("xp").ToString();
		wipiLabel.text=PlayerPrefs.GetInt("wipi").ToString();
		dungeonLabel.text=PlayerPrefs.GetString("dungeon");
		hatLabel.text=PlayerPrefs.GetString("hat");
		clothLabel.text=PlayerPrefs.GetString("cloth");
		gloveLabel.text=PlayerPrefs.GetString("glove");
		shoesLabel.text=PlayerPrefs.GetString("shoes");
		pendantLabel.text=PlayerPrefs.GetString("pendant");
		weaponLabel.text=PlayerPrefs.GetString("weapon");
	}
	/// <summary>
	/// Leaves for the main menu scene; any request still in flight is not handled after that.
	/// </summary>
	public void Exit(){
		Application.LoadLevel("1mainMenu");
	}
	/// <summary>
	/// Polls the current request once per frame and dispatches its reply. A load is checked before
	/// a save, so only one reply is handled per frame.
	/// </summary>
	void Update () {
		if(loadBool){
			if(www.isDone) {
				ServerDatafromServer2();
				loadBool=false;
			}
		}else if(saveBool){
			if(www.isDone) {
				ServerFromPlayerData2();
				saveBool=false;
			}
		}
	}
	/// <summary>
	/// Draws the one active dialog. The skin and font are loaded from Resources on every call, and
	/// OnGUI can run several times per frame.
	/// </summary>
	void OnGUI () {
		GUI.skin = Resources.Load("skin/sleek_inventory_skin", typeof(GUISkin)) as GUISkin;
		GUI.skin.box.alignment=TextAnchor.MiddleLeft;
		GUI.color=Color.white;
		string typingErrorText,typingRuleText,connectingText,noIdText,wrongPwdText,saveStoredText,saveOverwriteText,saveAskText,saveNewText,saveDoneText,overwriteDoneText,savePwdErrorText,loadNoFileText,loadDeleteText,loadAskText;
		// The language only changes which strings and font are used; the dialog layout and button
		// captions stay the same.
		if(lang==1){
			GUI.skin.font = (Font)(Resources.Load("font/heum", typeof(Font)));
			typingErrorText=kor[0];
			typingRuleText=kor[1];
			connectingText=kor[2];
			noIdText=kor[3];
			wrongPwdText=kor[4];
			saveStoredText=kor[5];
			saveOverwriteText=kor[6];
			saveAskText=kor[7];
			saveNewText=kor[8];
			saveDoneText=kor[9];
			overwriteDoneText=kor[10];
			savePwdErrorText=kor[11];
			loadNoFileText=kor[12];
			loadDeleteText=kor[13];
			loadAskText=kor[14];
		}else{
			GUI.skin.font = (Font)(Resources.Load("font/shiftychica", typeof(Font)));
			typingErrorText="ID,PASSWORD TYPING ERROR.";
			typingRuleText="ENGLISH and NUMBER only , 12characters or less.";
			connectingText="CONNECTING...";
			noIdText="ID does not exist.";
			wrongPwdText="Password is not correct.";
			saveStoredText="ID,PASSWORD,DATAFILES are stored on the Server.";
			saveOverwriteText="An existing ID will be overwritten.";
			saveAskText="Save the current state on the Server?";
			saveNewText="NewID,PASSWORD is created on the Server.";
			saveDoneText="Current state has been stored on the Server.";
			overwriteDoneText="Overwriting is Completed.";
			savePwdErrorText="Password is not correct.";
			loadNoFileText="The file does not EXIST on the Server.";
			loadDeleteText="The current STATE of the player will be DELETED.";
			loadAskText="OVERWRITE current STATE with the server STATUS?";
		}
		// Each dialog box sits 20% in from the left and top and spans 60% of the screen. On
		// 1920x1080 that is a box at (384, 216) sized 1152x648, with the OK button at (768, 648)
		// sized 384x108.
		if(connectTextFalse){
			GUI.Box(new Rect(Screen.width*0.2f,Screen.height*0.2f,Screen.width*0.6f,Screen.height*0.6f),typingErrorText+"\n\n"+typingRuleText+"\n\n\n");
			if (GUI.Button(new Rect(Screen.width*0.4f, Screen.height*0.6f,Screen.width*0.2f, Screen.height*0.1f), "OK")){
				audio.PlayOneShot(click);
				guiBool=false;
				connectTextFalse=false;
			}
		}
		// Has no button. It is cleared by the load-reply handler once the request finishes.
		if(connectTextTrue){
			GUI.Box(new Rect(Screen.width*0.2f,Screen.height*0.2f,Screen.width*0.6f,Screen.height*0.6f),connectingText);
		}
		if(connectNoid){
			GUI.Box(new Rect(Screen.width*0.2f,Screen.height*0.2f,Screen.width*0.6f,Screen.height*0.6f),noIdText+"\n\n\n");
			if (GUI.Button(new Rect(Screen.width*0.4f, Screen.height*0.6f,Screen.width*0.2f, Screen.height*0.1f), "OK")){
				audio.PlayOneShot(click);
				guiBool=false;
				connectNoid=false;
			}
		}
		if(connectNopwd){
			GUI.Box(new Rect(Screen.width*0.2f,Screen.height*0.2f,Screen.width*0.6f,Screen.height*0.6f),wrongPwdText+"\n\n\n");
			if (GUI.Button(new Rect(Screen.width*0.4f, Screen.height*0.6f,Screen.width*0.2f, Screen.height*0.1f), "OK")){
				audio.PlayOneShot(click);
				guiBool=false;
				connectNopwd=false;
			}
		}
		if(saveTextFalse){
			GUI.Box(new Rect(Screen.width*0.2f,Screen.height*0.2f,Screen.width*0.6f,Screen.height*0.6f),typingErrorText+"\n\n"+typingRuleText+"\n\n\n");
			if (GUI.Button(new Rect(Screen.width*0.4f, Screen.height*0.6f,Screen.width*0.2f, Screen.height*0.1f), "OK")){
				audio.PlayOneShot(click);
				guiBool=false;
				saveTextFalse=false;
			}
		}
		// Confirm dialog. YES at 30% and NO at 50% of the width share one row.
		if(saveTextTrue){
			GUI.Box(new Rect(Screen.width*0.2f,Screen.height*0.2f,Screen.width*0.6f,Screen.height*0.6f),saveStoredText+"\n\n"+saveOverwriteText+"\n\n"+saveAskText+"\n\n\n");
			if (GUI.Button(new Rect(Screen.width*0.3f, Screen.height*0.6f,Screen.width*0.2f, Screen.height*0.1f), "YES")){
				audio.PlayOneShot(click);
				// The lock stays held through the save and is released later by a reply dialog's
				// OK button or an unrecognised reply.
				ServerFromPlayerData1();
				saveTextTrue=false;
			}
			if (GUI.Button(new Rect(Screen.width*0.5f, Screen.height*0.6f,Screen.width*0.2f, Screen.height*0.1f), "NO")){
				audio.PlayOneShot(click);
				guiBool=false;
				saveTextTrue=false;
			}
		}
		if(saveNew){
			GUI.Box(new Rect(Screen.width*0.2f,Screen.height*0.2f,Screen.width*0.6f,Screen.height*0.6f),saveNewText+"\n\n"+saveDoneText+"\n\n\n");
			if (GUI.Button(new Rect(Screen.width*0.4f, Screen.height*0.6f,Screen.width*0.2f, Screen.height*0.1f), "OK")){
				audio.PlayOneShot(click);
				guiBool=false;
				saveNew=false;
			}
		}
		if(saveOverwrite){
			GUI.Box(new Rect(Screen.width*0.2f,Screen.height*0.2f,Screen.width*0.6f,Screen.height*0.6f),overwriteDoneText+"\n\n\n");
			if (GUI.Button(new Rect(Screen.width*0.4f, Screen.height*0.6f,Screen.width*0.2f, Screen.height*0.1f), "OK")){
				audio.PlayOneShot(click);
				guiBool=false;
				saveOverwrite=false;
			}
		}
		if(savePwdFalse){
			GUI.Box(new Rect(Screen.width*0.2f,Screen.height*0.2f,Screen.width*0.6f,Screen.height*0.6f),savePwdErrorText+"\n\n\n");
			if (GUI.Button(new Rect(Screen.width*0.4f, Screen.height*0.6f,Screen.width*0.2f, Screen.height*0.1f), "OK")){
				audio.PlayOneShot(click);
				guiBool=false;
				savePwdFalse=false;
			}
		}
		if(loadNoExist){
			GUI.Box(new Rect(Screen.width*0.2f,Screen.height*0.2f,Screen.width*0.6f,Screen.height*0.6f),loadNoFileText+"\n\n\n");
			if (GUI.Button(new Rect(Screen.width*0.4f, Screen.height*0.6f,Screen.width*0.2f, Screen.height*0.1f), "OK")){
				audio.PlayOneShot(click);
				guiBool=false;
				loadNoExist=false;
			}
		}
		// Apply-load confirm dialog. YES copies the held server values into PlayerPrefs, and NO
		// only releases the lock.
		if(loadExist){
			GUI.Box(new Rect(Screen.width*0.2f,Screen.height*0.2f,Screen.width*0.6f,Screen.height*0.6f),loadDeleteText+"\n\n"+loadAskText+"\n\n");
			if (GUI.Button(new Rect(Screen.width*0.3f, Screen.height*0.6f,Screen.width*0.2f, Screen.height*0.1f), "YES")){
				audio.PlayOneShot(click);
				SetintFromServerData();
				loadExist=false;
			}
			if (GUI.Button(new Rect(Screen.width*0.5f, Screen.height*0.6f,Screen.width*0.2f, Screen.height*0.1f), "NO")){
				audio.PlayOneShot(click);
				guiBool=false;
				loadExist=false;
			}
		}
	}
}
