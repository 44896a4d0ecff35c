/*
 * Draws the whole interface on each OnGUI call: the quit overlay, the hearts, level, XP and buff
 * HUD, the tutorial talk bubbles with their pointer, and, while guiBtAction.gameStop is set, the
 * equipment panel, shop grids, item detail panels, confirm dialogs and inventory pages. Shared
 * state fields such as selectNpc, selectNpcItem, both confirm states, selectBagItem, initiate and
 * mouseTalk decide what appears, and most buttons only change that state so the next call draws
 * another panel. Nearly every action button requires both confirm states to be none, keeping one
 * dialog open at a time. Several early returns end the call.
 */
using UnityEngine;
using SleekInventorySystem;

public partial class SleekInventory : MonoBehaviour, IInventoryPageGenerator
{		
	/// <summary>
	/// Unity may call OnGUI several times per frame, for layout, repaint and each input event, so
	/// every section redraws from the shared state and repeats its checks on each call; a click
	/// handled in one call shows its new panel from the next call on.
	/// </summary>
	private void OnGUI()
	{
		// The skin is reloaded from Resources on every call and its styles are edited in place;
		// everything below draws with it.
		GUI.skin = (Resources.Load("skin/sleek_inventory_skin",typeof(GUISkin))as GUISkin);
		// textStyle refers to GUI.skin.label itself, not a copy, so the size set on it changes the
		// label style directly.
		GUIStyle textStyle = GUI.skin.label;		
		// Text size follows screen width: 1920 px gives 1920 * 0.019 = 36.48, truncated to 36, and
		// every listed style gets that size.
		int fontSize = (int)(Screen.width * 0.019f);
		// customStyles are addressed by index, so reordering the skin's style list changes which
		// styles are resized.
		GUI.skin.customStyles[11].fontSize = fontSize; 	// red
		GUI.skin.customStyles[9].fontSize = fontSize;		// talk
		GUI.skin.customStyles[5].fontSize = fontSize; 	// confirm
		GUI.skin.customStyles[4].fontSize = fontSize; 	// stats	
		GUI.skin.button.fontSize = fontSize;
		GUI.skin.box.fontSize = fontSize;
		textStyle.fontSize = fontSize;	
		// Box alignment lives on the shared skin and later sections switch it between left, centre
		// and right, so it is reset to centre at the start of each call.
		GUI.skin.box.alignment = TextAnchor.MiddleCenter;
		// GUI.color is reset too, because sections below leave it yellow or magenta.
		GUI.color = Color.white;
		
		// These strings are rebuilt each call by the language branch and stay empty when nothing
		// is selected; the detail panels compare the descriptions with string.Empty to skip the
		// description row.
		string npcItemName = string.Empty;
		string npcItemInform = string.Empty;
		string bagItemName = string.Empty;
		string bagItemInform = string.Empty;
		string difficultyName = string.Empty;
		// Read from the same key as in equipSum, so the header name and the base hp agree; a
		// missing key reads 0.
		int difficult = PlayerPrefs.GetInt("difficult");
		// lang 1 takes the kor fields, itemInformKor and the heum font; lang 2 the jpn fields and
		// itemInformJpn with the same font; any other value the eng fields, itemInformEng and the
		// shiftychica font. fullset picks the matching one of equipSum's three set names.
		if (lang == 1)
			{
				GUI.skin.font = (Font)Resources.Load("font/heum",typeof(Font));
				fullset = fullsetKor;
				// A selection string is used only when non-null, and then it must be a key of
				// item.
				if(selectNpcItemString != null)
				{
					npcItemName = item[selectNpcItemString].kor;
					npcItemInform = item[selectNpcItemString].korInform;
				}
				if(selectBagItemString != null)
				{
					bagItemName = item[selectBagItemString].kor;
					bagItemInform = item[selectBagItemString].korInform;
				}
				// ch, the suffix printed after the level, depends on the saved count: 10 to 19
				// picks entry 19, exactly 20 picks entry 20, anything else entry 18. The same
				// count also colours the level text in the HUD.
				if(PlayerPrefs.GetInt("count") >= 10 && PlayerPrefs.GetInt("count") < 20)
					{ch = itemInformKor[19];}
				else if(PlayerPrefs.GetInt("count") == 20)
					{ch = itemInformKor[20];}
				else {ch = itemInformKor[18];}
				// Korean difficulty names are entries 133, 134 and 135 for difficulty 0, 1 and
				// anything higher.
				if(difficult == 0) {difficultyName = itemInformKor[133];}
				else if(difficult == 1) {difficultyName = itemInformKor[134];}
				else {difficultyName = itemInformKor[135];}
			}
		else if (lang == 2)
			{
				GUI.skin.font = (Font)Resources.Load("font/heum",typeof(Font));
				// The Japanese branch mirrors the Korean one; only the arrays and item fields
				// differ.
				fullset = fullsetJpn;
				if(selectNpcItemString != null)
				{
					npcItemName = item[selectNpcItemString].jpn;
					npcItemInform = item[selectNpcItemString].jpnInform;
				}
				if(selectBagItemString != null)
				{
					bagItemName = item[selectBagItemString].jpn;
					bagItemInform = item[selectBagItemString].jpnInform;
				}
				if(PlayerPrefs.GetInt("count") >= 10 && PlayerPrefs.GetInt("count") < 20)
					{ch = itemInformJpn[19];}
				else if(PlayerPrefs.GetInt("count") == 20)
					{ch = itemInformJpn[20];}
				else {ch = itemInformJpn[18];}
				// The Japanese difficulty names use the same three entries.
				if(difficult == 0) {difficultyName = itemInformJpn[133];}
				else if(difficult == 1) {difficultyName = itemInformJpn[134];}
				else {difficultyName = itemInformJpn[135];}
			}
		else
			{
				// English switches to another font and uses literal difficulty names.
				GUI.skin.font = (Font)Resources.Load("font/shiftychica",typeof(Font));
				fullset = fullsetEng;
				if(selectNpcItemString != null)
				{
					npcItemName = item[selectNpcItemString].eng;
					npcItemInform = item[selectNpcItemString].engInform;
				}
				if(selectBagItemString != null)
				{
					bagItemName = item[selectBagItemString].eng;
					bagItemInform = item[selectBagItemString].engInform;
				}
				if(PlayerPrefs.GetInt("count") >= 10 && PlayerPrefs.GetInt("count") < 20)
					{ch = itemInformEng[19];}
				else if(PlayerPrefs.GetInt("count") == 20)
					{ch = itemInformEng[20];}
				else {ch = itemInformEng[18];}
				// Literals for difficulty 0, 1 and anything else.
				if(difficult == 0) {difficultyName = "Heaven";}
				else if(difficult == 1) {difficultyName = "Earth";}
				else {difficultyName = "Hell";}
			}
		
		//이하 게임화면 상단 오른쪽의 퀏버튼
		if(quit)
		{
				// The quit overlay fills the screen but does not end the call, so the HUD and any
				// open panels still draw after it in the same pass.
				GUI.Box(new Rect(0,1, Screen.width, Screen.height), "\n\n\n\n" + i131 + "\n\n\n\n");				
				// Yes plays the click and quits the application.
				if (GUI.Button(new Rect(Screen.width*0.2f, Screen.height*0.8f, Screen.width*0.3f, Screen.height*0.1f), i24)){ClickSound(); Application.Quit();}
				// No restores Time.timeScale to 1 and clears quit, hiding the overlay.
				if (GUI.Button(new Rect(Screen.width*0.5f, Screen.height*0.8f, Screen.width*0.3f, Screen.height*0.1f), i25)){ClickSound(); Time.timeScale = 1; quit = false;}				
		}
		GUI.skin.box.alignment = TextAnchor.MiddleLeft;		// wipi,hp바,xp,버프바 정렬기준
		// A fully transparent background makes the HUD boxes show only their text.
		GUI.backgroundColor = new Color(0,0,0,0);	
		// With menuInt below 2 the call ends here and neither HUD nor panels are drawn; the
		// indented lines after it are not inside a block, just the rest of the method.
		if (menuInt < 2) {return;} // -게임화면 왼쪽 상단에 표시되는 wipi,hp바,xp,버프바,레벨-
			// The wipi amount sits near the top centre with its icon 16 grid further left.
			GUI.Box(new Rect(Screen.width*0.5f-grid*34,grid*10,grid*200,grid*24),wipi.ToString());
			GUI.DrawTexture (new Rect(Screen.width*0.5f-grid*50, grid*15, grid*13,grid*13),wipiTexture); // wipi 해골모양 아이콘
			// Filled hearts for hpInField at two points per heart. The loop runs hpInField/2 + 1
			// times and only the last index can draw a half heart. Example: 7 gives indices 0 to
			// 3, three full hearts and a half at index 3; 8 gives 0 to 4, four full hearts and
			// nothing at index 4.
			for (int i = 0; i < (hpInField/2)+1; i++)
			{
				// Ten hearts per row, 27 grid apart, starting 4 grid from the left edge.
				float xx = (i%10) * grid*27 + grid*4;
				// i/10 is integer division giving the row, so index 13 is row 1, column 3; each
				// row sits 6 grid below the previous one.
				float yy = Mathf.Abs(i/10) * grid*6 + grid*4;
				if (i < hpInField/2)
		        {
		            GUI.DrawTexture(new Rect( xx, yy, grid*25, grid*25),heart);
		        }
	        		else if (hpInField%2 == 1){GUI.DrawTexture(new Rect( xx, yy, grid*25, grid*25),heartHalf);}		// hp게이지바
			}	
			// The set name from equipSum is centred in magenta and is empty when no set matches.
			GUI.color = Color.magenta;
			GUI.skin.box.alignment = TextAnchor.MiddleCenter;
			GUI.Box(new Rect(Screen.width*0.5f-grid*100,grid*30,grid*200,grid*24),fullset);
			GUI.skin.box.alignment = TextAnchor.MiddleLeft;
			GUI.color = Color.white;
			// Heart outlines for max hp at the same positions, drawn after the filled hearts. On
			// the last index, i = hp/2, one of the two branches below always runs, and both draw
			// the level, difficulty, XP and buff block, so that block appears exactly once, placed
			// under the last heart row through y.
			for (int i = 0; i < (hp/2)+1; i++) 					// hp바 게이지바 빈칸
			{
				float x = (i%10) * grid*27 + grid*4;
				float y = Mathf.Abs(i/10) * grid*6 + grid*4;
				// Indices below hp/2 are full outline cells.
				if (i < hp/2)
		        {
		            GUI.DrawTexture(new Rect( x, y, grid*25, grid*25),heartBase);
		        }
	        		else if (hp%2 == 1)
				{
					GUI.DrawTexture(new Rect( x, y, grid*25, grid*25),heartBaseHalf);
				// Level colour: yellow for count 10 to 19, magenta for 20, otherwise the white set
				// before the loop.
				if (PlayerPrefs.GetInt("count") >= 10 && PlayerPrefs.GetInt("count") < 20)
					{GUI.color = Color.yellow;}
				else if (PlayerPrefs.GetInt("count") == 20)
					{GUI.color = Color.magenta;}
				// The level text sits 40 grid below the last heart row, so it moves down when hp
				// needs a second row of hearts.
				GUI.Box(new Rect(0, y + grid * 40, grid * 250, grid * 30),"LV " + lv + ch);	// 레벨
				// Difficulty is right-aligned in the top-right fifth of the screen: white for 0,
				// yellow for 1, magenta otherwise.
				GUI.skin.box.alignment = TextAnchor.MiddleRight;
				if(difficult == 0) {GUI.color = Color.white;}
				else if(difficult == 1) {GUI.color = Color.yellow;}
				else {GUI.color = Color.magenta;}
				GUI.Box(new Rect(Screen.width*0.8f, Screen.height*0.01f, Screen.width*0.2f, Screen.height*0.05f),difficultyName+"  ");
				// Colour and alignment go back to white and left so the XP and buff boxes draw
				// normally.
				GUI.color = Color.white;
				GUI.skin.box.alignment = TextAnchor.MiddleLeft;
				// The XP bar is 72 grid wide at full, scaled by xp/nextXp: 50 of 200 gives 18
				// grid.
				GUI.DrawTexture (new Rect(grid * 2, y + grid * 60, grid * 72 * xp/nextXp, statsArea.height*0.03f),xpLine); 		// 경험치바
			// 버프바(좌)
				int buffBarOffset = 28;	// 버프 바 아이템 간격
				if(s4Time > 0)
				{		
					// The label names the tier's effect; the time field only chooses the tier and
					// the bar length.
					GUI.Box(new Rect(0,y + grid * (40 + buffBarOffset), grid * 150, grid * 22),"speed x2.2");
					// Bar length is 72 grid times the remaining time times 0.034, so about 29.4
					// units fill the full width: 15 left gives 72 * 15 * 0.034 = 36.72 grid.
					GUI.DrawTexture (new Rect(grid * 2, y + grid * (60 + buffBarOffset), grid * 72 * s4Time * 0.034f, statsArea.height*0.03f),particleLine);
					// Moving the offset here pushes the next group's bar one row down.
					buffBarOffset = buffBarOffset + 24;
				}
				else if(s3Time > 0)
				{		
					// A lower speed tier shows only while every higher tier is at zero or below.
					GUI.Box(new Rect(0,y + grid * (40 + buffBarOffset), grid * 150, grid * 22),"speed x1.9");
					GUI.DrawTexture (new Rect(grid * 2, y + grid * (60 + buffBarOffset), grid * 72 * s3Time * 0.034f, statsArea.height*0.03f),particleLine);
					buffBarOffset = buffBarOffset + 24;
				}
				else if(s2Time > 0)
				{		
					GUI.Box(new Rect(0,y + grid * (40 + buffBarOffset), grid * 150, grid * 22),"speed x1.7");
					GUI.DrawTexture (new Rect(grid * 2, y + grid * (60 + buffBarOffset), grid * 72 * s2Time * 0.034f, statsArea.height*0.03f),particleLine);
					buffBarOffset = buffBarOffset + 24;
				}
				else if(s1Time > 0)
				{		
					GUI.Box(new Rect(0,y + grid * (40 + buffBarOffset), grid * 150, grid * 22),"speed x1.5");
					GUI.DrawTexture (new Rect(grid * 2, y + grid * (60 + buffBarOffset), grid * 72 * s1Time * 0.034f, statsArea.height*0.03f),particleLine);
					buffBarOffset = buffBarOffset + 24;
				}
				// Attack tiers follow the same rule and sit below any speed bar.
				if(a4Time > 0)
				{		
					GUI.Box(new Rect(0,y + grid * (40 + buffBarOffset), grid * 150, grid * 22),"attack x2.2");
					GUI.DrawTexture (new Rect(grid * 2, y + grid * (60 + buffBarOffset), grid * 72 * a4Time * 0.034f, statsArea.height*0.03f),particleLine);
					buffBarOffset = buffBarOffset + 24;
				}
				else if(a3Time > 0)
				{		
					GUI.Box(new Rect(0,y + grid * (40 + buffBarOffset), grid * 150, grid * 22),"attack x1.9");
					GUI.DrawTexture (new Rect(grid * 2, y + grid * (60 + buffBarOffset), grid * 72 * a3Time * 0.034f, statsArea.height*0.03f),particleLine);
					buffBarOffset = buffBarOffset + 24;
				}
				else if(a2Time > 0)
				{		
					GUI.Box(new Rect(0,y + grid * (40 + buffBarOffset), grid * 150, grid * 22),"attack x1.7");
					GUI.DrawTexture (new Rect(grid * 2, y + grid * (60 + buffBarOffset), grid * 72 * a2Time * 0.034f, statsArea.height*0.03f),particleLine);
					buffBarOffset = buffBarOffset + 24;
				}
				else if(a1Time > 0)
				{		
					GUI.Box(new Rect(0,y + grid * (40 + buffBarOffset), grid * 150, grid * 22),"attack x1.5");
					GUI.DrawTexture (new Rect(grid * 2, y + grid * (60 + buffBarOffset), grid * 72 * a1Time * 0.034f, statsArea.height*0.03f),particleLine);
					buffBarOffset = buffBarOffset + 24;
				}
				// Critical tiers come after the speed and attack bars.
				if(c4Time > 0)
				{		
					GUI.Box(new Rect(0,y + grid * (40 + buffBarOffset), grid * 150, grid * 22),"critical+39%");
					GUI.DrawTexture (new Rect(grid * 2, y + grid * (60 + buffBarOffset), grid * 72 * c4Time * 0.034f, statsArea.height*0.03f),particleLine);
					buffBarOffset = buffBarOffset + 24;
				}
				else if(c3Time > 0)
				{		
					GUI.Box(new Rect(0,y + grid * (40 + buffBarOffset), grid * 150, grid * 22),"critical+30%");
					GUI.DrawTexture (new Rect(grid * 2, y + grid * (60 + buffBarOffset), grid * 72 * c3Time * 0.034f, statsArea.height*0.03f),particleLine);
					buffBarOffset = buffBarOffset + 24;
				}
				else if(c2Time > 0)
				{		
					GUI.Box(new Rect(0,y + grid * (40 + buffBarOffset), grid * 150, grid * 22),"critical+20%");
					GUI.DrawTexture (new Rect(grid * 2, y + grid * (60 + buffBarOffset), grid * 72 * c2Time * 0.034f, statsArea.height*0.03f),particleLine);
					buffBarOffset = buffBarOffset + 24;
				}
				else if(c1Time > 0)
				{		
					GUI.Box(new Rect(0,y + grid * (40 + buffBarOffset), grid * 150, grid * 22),"critical+10%");
					GUI.DrawTexture (new Rect(grid * 2, y + grid * (60 + buffBarOffset), grid * 72 * c1Time * 0.034f, statsArea.height*0.03f),particleLine);
					buffBarOffset = buffBarOffset + 24;
				}
				// Avoid tiers come last; with all four groups active this bar sits at offset 28 +
				// 3 * 24 = 100.
				if(h4Time > 0)
				{		
					GUI.Box(new Rect(0,y + grid * (40 + buffBarOffset), grid * 150, grid * 22),"avoid+39%");
					GUI.DrawTexture (new Rect(grid * 2, y + grid * (60 + buffBarOffset), grid * 72 * h4Time * 0.034f, statsArea.height*0.03f),particleLine);
					buffBarOffset = buffBarOffset + 24;
				}
				else if(h3Time > 0)
				{		
					GUI.Box(new Rect(0,y + grid * (40 + buffBarOffset), grid * 150, grid * 22),"avoid+30%");
					GUI.DrawTexture (new Rect(grid * 2, y + grid * (60 + buffBarOffset), grid * 72 * h3Time * 0.034f, statsArea.height*0.03f),particleLine);
					buffBarOffset = buffBarOffset + 24;
				}
				else if(h2Time > 0)
				{		
					GUI.Box(new Rect(0,y + grid * (40 + buffBarOffset), grid * 150, grid * 22),"avoid+20%");
					GUI.DrawTexture (new Rect(grid * 2, y + grid * (60 + buffBarOffset), grid * 72 * h2Time * 0.034f, statsArea.height*0.03f),particleLine);
					buffBarOffset = buffBarOffset + 24;
				}
				else if(h1Time > 0)
				{		
					GUI.Box(new Rect(0,y + grid * (40 + buffBarOffset), grid * 150, grid * 22),"avoid+10%");
					GUI.DrawTexture (new Rect(grid * 2, y + grid * (60 + buffBarOffset), grid * 72 * h1Time * 0.034f, statsArea.height*0.03f),particleLine);
					buffBarOffset = buffBarOffset + 24;
				}
			}
			else 	// hp바 넘어가는 부분
			{
				// Even hp: the last index draws no half outline. From here the block repeats the
				// odd branch line for line, so a change to one copy needs the same change in the
				// other.
				if (PlayerPrefs.GetInt("count") >= 10 && PlayerPrefs.GetInt("count") < 20)
					{GUI.color = Color.yellow;}
				else if (PlayerPrefs.GetInt("count") == 20)
					{GUI.color = Color.magenta;}
				// The same level box, again 40 grid below the last heart row.
				GUI.Box(new Rect(0, y + grid * 40, grid * 250, grid * 30),"LV " + lv + ch);	// 레벨
				GUI.skin.box.alignment = TextAnchor.MiddleRight;
				if(difficult == 0) {GUI.color = Color.white;}
				else if(difficult == 1) {GUI.color = Color.yellow;}
				else {GUI.color = Color.magenta;}
				// The same difficulty box and colours as in the odd branch.
				GUI.Box(new Rect(Screen.width*0.8f, Screen.height*0.01f, Screen.width*0.2f, Screen.height*0.05f),difficultyName+"  ");
				GUI.color = Color.white;
				GUI.skin.box.alignment = TextAnchor.MiddleLeft;
				// The same XP bar scaling.
				GUI.DrawTexture (new Rect(grid * 2, y + grid * 60, grid * 72 * xp/nextXp, statsArea.height*0.03f),xpLine); 		//  넘어가는 것 경험치바
			// 버프바(좌) //  넘어가는거
				int buffBarOffset = 28;	// 버프 바 아이템 간격
				// Speed group: only the highest active tier is drawn.
				if(s4Time > 0)
				{		
					GUI.Box(new Rect(0,y + grid * (40 + buffBarOffset), grid * 150, grid * 22),"speed x2.2");
					GUI.DrawTexture (new Rect(grid * 2, y + grid * (60 + buffBarOffset), grid * 72 * s4Time * 0.034f, statsArea.height*0.03f),particleLine);
					buffBarOffset = buffBarOffset + 24;
				}
				else if(s3Time > 0)
				{		
					GUI.Box(new Rect(0,y + grid * (40 + buffBarOffset), grid * 150, grid * 22),"speed x1.9");
					GUI.DrawTexture (new Rect(grid * 2, y + grid * (60 + buffBarOffset), grid * 72 * s3Time * 0.034f, statsArea.height*0.03f),particleLine);
					buffBarOffset = buffBarOffset + 24;
				}
				else if(s2Time > 0)
				{		
					GUI.Box(new Rect(0,y + grid * (40 + buffBarOffset), grid * 150, grid * 22),"speed x1.7");
					GUI.DrawTexture (new Rect(grid * 2, y + grid * (60 + buffBarOffset), grid * 72 * s2Time * 0.034f, statsArea.height*0.03f),particleLine);
					buffBarOffset = buffBarOffset + 24;
				}
				else if(s1Time > 0)
				{		
					GUI.Box(new Rect(0,y + grid * (40 + buffBarOffset), grid * 150, grid * 22),"speed x1.5");
					GUI.DrawTexture (new Rect(grid * 2, y + grid * (60 + buffBarOffset), grid * 72 * s1Time * 0.034f, statsArea.height*0.03f),particleLine);
					buffBarOffset = buffBarOffset + 24;
				}
				// Attack group, stacked under the speed bar when one was drawn.
				if(a4Time > 0)
				{		
					GUI.Box(new Rect(0,y + grid * (40 + buffBarOffset), grid * 150, grid * 22),"attack x2.2");
					GUI.DrawTexture (new Rect(grid * 2, y + grid * (60 + buffBarOffset), grid * 72 * a4Time * 0.034f, statsArea.height*0.03f),particleLine);
					buffBarOffset = buffBarOffset + 24;
				}
				else if(a3Time > 0)
				{		
					GUI.Box(new Rect(0,y + grid * (40 + buffBarOffset), grid * 150, grid * 22),"attack x1.9");
					GUI.DrawTexture (new Rect(grid * 2, y + grid * (60 + buffBarOffset), grid * 72 * a3Time * 0.034f, statsArea.height*0.03f),particleLine);
					buffBarOffset = buffBarOffset + 24;
				}
				else if(a2Time > 0)
				{		
					GUI.Box(new Rect(0,y + grid * (40 + buffBarOffset), grid * 150, grid * 22),"attack x1.7");
					GUI.DrawTexture (new Rect(grid * 2, y + grid * (60 + buffBarOffset), grid * 72 * a2Time * 0.034f, statsArea.height*0.03f),particleLine);
					buffBarOffset = buffBarOffset + 24;
				}
				else if(a1Time > 0)
				{		
					GUI.Box(new Rect(0,y + grid * (40 + buffBarOffset), grid * 150, grid * 22),"attack x1.5");
					GUI.DrawTexture (new Rect(grid * 2, y + grid * (60 + buffBarOffset), grid * 72 * a1Time * 0.034f, statsArea.height*0.03f),particleLine);
					buffBarOffset = buffBarOffset + 24;
				}
				// Critical group, same tier rule.
				if(c4Time > 0)
				{		
					GUI.Box(new Rect(0,y + grid * (40 + buffBarOffset), grid * 150, grid * 22),"critical+39%");
					GUI.DrawTexture (new Rect(grid * 2, y + grid * (60 + buffBarOffset), grid * 72 * c4Time * 0.034f, statsArea.height*0.03f),particleLine);
					buffBarOffset = buffBarOffset + 24;
				}
				else if(c3Time > 0)
				{		
					GUI.Box(new Rect(0,y + grid * (40 + buffBarOffset), grid * 150, grid * 22),"critical+30%");
					GUI.DrawTexture (new Rect(grid * 2, y + grid * (60 + buffBarOffset), grid * 72 * c3Time * 0.034f, statsArea.height*0.03f),particleLine);
					buffBarOffset = buffBarOffset + 24;
				}
				else if(c2Time > 0)
				{		
					GUI.Box(new Rect(0,y + grid * (40 + buffBarOffset), grid * 150, grid * 22),"critical+20%");
					GUI.DrawTexture (new Rect(grid * 2, y + grid * (60 + buffBarOffset), grid * 72 * c2Time * 0.034f, statsArea.height*0.03f),particleLine);
					buffBarOffset = buffBarOffset + 24;
				}
				else if(c1Time > 0)
				{		
					GUI.Box(new Rect(0,y + grid * (40 + buffBarOffset), grid * 150, grid * 22),"critical+10%");
					GUI.DrawTexture (new Rect(grid * 2, y + grid * (60 + buffBarOffset), grid * 72 * c1Time * 0.034f, statsArea.height*0.03f),particleLine);
					buffBarOffset = buffBarOffset + 24;
				}
				// Avoid group, the last one stacked.
				if(h4Time > 0)
				{		
					GUI.Box(new Rect(0,y + grid * (40 + buffBarOffset), grid * 150, grid * 22),"avoid+39%");
					GUI.DrawTexture (new Rect(grid * 2, y + grid * (60 + buffBarOffset), grid * 72 * h4Time * 0.034f, statsArea.height*0.03f),particleLine);
					buffBarOffset = buffBarOffset + 24;
				}
				else if(h3Time > 0)
				{		
					GUI.Box(new Rect(0,y + grid * (40 + buffBarOffset), grid * 150, grid * 22),"avoid+30%");
					GUI.DrawTexture (new Rect(grid * 2, y + grid * (60 + buffBarOffset), grid * 72 * h3Time * 0.034f, statsArea.height*0.03f),particleLine);
					buffBarOffset = buffBarOffset + 24;
				}
				else if(h2Time > 0)
				{		
					GUI.Box(new Rect(0,y + grid * (40 + buffBarOffset), grid * 150, grid * 22),"avoid+20%");
					GUI.DrawTexture (new Rect(grid * 2, y + grid * (60 + buffBarOffset), grid * 72 * h2Time * 0.034f, statsArea.height*0.03f),particleLine);
					buffBarOffset = buffBarOffset + 24;
				}
				else if(h1Time > 0)
				{		
					GUI.Box(new Rect(0,y + grid * (40 + buffBarOffset), grid * 150, grid * 22),"avoid+10%");
					GUI.DrawTexture (new Rect(grid * 2, y + grid * (60 + buffBarOffset), grid * 72 * h1Time * 0.034f, statsArea.height*0.03f),particleLine);
					buffBarOffset = buffBarOffset + 24;
				}
			}
		}
		// The rest runs only while camMinimap.miniBool is true and camStats.statsBool is false;
		// otherwise the call ends here.
		if (!camMinimap.miniBool){return;}
		if (camStats.statsBool){return;}								
		// Background back to opaque white for the panels below.
		GUI.backgroundColor = new Color(1,1,1,1);
		GUI.skin.box.alignment = TextAnchor.MiddleCenter;		// 인벤토리 글자창 부분
		GUI.skin.label.alignment = TextAnchor.UpperCenter;
		// Skill level-up popup, shown while any of the three flags is set: each flagged skill
		// contributes name and description in the current language, and unflagged ones stay empty,
		// leaving blank rows.
		if (skill1UpBool || skill2UpBool || skill3UpBool)
		{
			string skill1UpIn = string.Empty;
			string skill2UpIn = string.Empty;
			string skill3UpIn = string.Empty;
			if(lang == 1)
			{
				// Each flagged slot's skill string must be a key of item.
				if (skill1UpBool){skill1UpIn = item[skill1string].kor + " : " + item[skill1string].korInform;}
				if (skill2UpBool){skill2UpIn = item[skill2string].kor + " : " + item[skill2string].korInform;}
				if (skill3UpBool){skill3UpIn = item[skill3string].kor + " : " + item[skill3string].korInform;}
			}
			else if(lang == 2)
			{
				if (skill1UpBool){skill1UpIn = item[skill1string].jpn + " : " + item[skill1string].jpnInform;}
				if (skill2UpBool){skill2UpIn = item[skill2string].jpn + " : " + item[skill2string].jpnInform;}
				if (skill3UpBool){skill3UpIn = item[skill3string].jpn + " : " + item[skill3string].jpnInform;}
			}
			else
			{
				if (skill1UpBool){skill1UpIn = item[skill1string].eng + " : " + item[skill1string].engInform;}
				if (skill2UpBool){skill2UpIn = item[skill2string].eng + " : " + item[skill2string].engInform;}
				if (skill3UpBool){skill3UpIn = item[skill3string].eng + " : " + item[skill3string].engInform;}
			}
			GUI.backgroundColor = new Color(1,1,1,1);
			// Two boxes share one rect: this one draws the background with the i48 header, and its
			// trailing newlines leave room for the OK button.
			GUI.Box(new Rect(Screen.width*0.15f,Screen.height*0.3f,Screen.width*0.7f,Screen.height*0.4f),"\n\n" + i48 + "\n\n\n\n\n");					// 배경 표시창 + ok버튼
			GUI.color = Color.yellow;
			GUI.backgroundColor = Color.clear;
			// The second box has a clear background and yellow text; its leading newlines push the
			// skill rows below the header.
			GUI.Box(new Rect(Screen.width*0.15f,Screen.height*0.3f,Screen.width*0.7f,Screen.height*0.4f),"\n\n\n\n\n" + skill1UpIn + "\n" + skill2UpIn + "\n" + skill3UpIn + "\n\n\n");				// 표시내용
			GUI.color = Color.white;
			GUI.backgroundColor = new Color(1,1,1,1);
			// OK clears all three flags at once and restores Time.timeScale to 1.
			if(GUI.Button(new Rect(Screen.width*0.44f,Screen.height*0.625f,Screen.width*0.12f,Screen.height*0.06f),"OK"))
			{
				ClickSound();
				skill1UpBool = skill2UpBool = skill3UpBool = false;
				Time.timeScale = 1;
			}
		}
		
		// At initiate 1 a single button near the lower right starts the talk; it selects
		// talker.mouse and moves initiate to 2, which opens the section below.
		if (initiate == 1)
		{
			if (GUI.Button(new Rect(Screen.width - npcItemBtIconArea.width*1.7f, Screen.height - npcItemBtIconArea.height*1.7f, npcItemBtIconArea.width, npcItemBtIconArea.height), i42))
			{
				ClickSound();
				selectTalker = talker.mouse;
				initiate ++;
			}
		}
		// The talk section runs for every initiate from 2 on, but only while selectTalker is
		// talker.mouse.
		if (initiate >= 2)
		{
			if(selectTalker == talker.mouse)
			{	
				if (lang == 1)
				{
					// The bubble is centred on screenTalker: x minus 0.6 screen heights with a
					// width of 1.2 screen heights, raised 120 grid. Screen y is flipped because
					// WorldToScreenPoint counts from the bottom and GUI from the top, and the sine
					// term bobs it by up to 5 px. mouseKor is indexed by mouseTalk, which must
					// stay within that array.
					if(GUI.Button(new Rect(Camera.main.WorldToScreenPoint(screenTalker.position).x - Screen.height*0.6f, Screen.height - Camera.main.WorldToScreenPoint(screenTalker.position).y - 120*grid + Mathf.Sin(Time.time * 4)*5, Screen.height*1.2f, 55*grid), mouseKor[mouseTalk],"talk"))
					{	
						ClickSound();
						// Clicks by mouseTalk: 1, 4, 10 and 12 focus the hero's head and advance
						// both initiate and mouseTalk; 3, 7, 8, 14 and 20 focus the head and
						// advance mouseTalk only; 16 acts only while initiate is 10; 17, 18 and 23
						// to 30 ignore clicks; 19 spawns an enemy; 21 splits talker and pointer;
						// every other value focuses RABBIT_ Pelvis and advances mouseTalk.
						if(mouseTalk == 1 || mouseTalk == 4 || mouseTalk == 10 || mouseTalk == 12) {screenFinger = screenTalker = GameObject.Find("Player/Hero/Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 Head").transform; initiate ++; mouseTalk ++;}
						else if(mouseTalk == 3 || mouseTalk == 7 || mouseTalk == 8 || mouseTalk == 14 || mouseTalk == 20) {screenFinger = screenTalker = GameObject.Find("Player/Hero/Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 Head").transform; mouseTalk ++;}
						else if(mouseTalk == 16)
						{
							// At talk 16 a click turns initiate 10 into 11, which moves the
							// pointer to its second spot.
							if (initiate == 10) {initiate ++;}
						}
						else if(mouseTalk == 17) {}
						else if(mouseTalk == 18) // 튜토리얼2
						{
						}
						else if(mouseTalk == 19)
						{
							// A new enemy from Resources/enemy appears at a fixed world position
							// turned 180 degrees around Y, and the focus moves to RABBIT_ Pelvis.
							Instantiate(Resources.Load("enemy/EN_goblnHand"), new Vector3(34,0.01f,8.1f), Quaternion.Euler(new Vector3(0,180,0)));	// 초록용사 등장
							screenFinger = screenTalker = GameObject.Find("Player/Mouse/RABBIT_/RABBIT_ Pelvis").transform; mouseTalk ++;
						}
						else if(mouseTalk == 21)
						{
							screenTalker = GameObject.Find("Player/Mouse/RABBIT_/RABBIT_ Pelvis").transform;
							// Talker and pointer split here: the bubble stays on RABBIT_ Pelvis
							// while the finger targets Device/chest0.
							screenFinger = GameObject.Find("Device/chest0").transform; mouseTalk ++;
						}
						else if(mouseTalk > 22 && mouseTalk < 31) {}
						else {screenFinger = screenTalker = GameObject.Find("Player/Mouse/RABBIT_/RABBIT_ Pelvis").transform; mouseTalk ++;}
					}
				}
				else if (lang == 2)
				{
					// Japanese copy of the click handling, reading mouseJpn; the three language
					// copies must stay in step.
					if(GUI.Button(new Rect(Camera.main.WorldToScreenPoint(screenTalker.position).x - Screen.height*0.6f, Screen.height - Camera.main.WorldToScreenPoint(screenTalker.position).y - 120*grid + Mathf.Sin(Time.time * 4)*5, Screen.height*1.2f, 55*grid), mouseJpn[mouseTalk],"talk"))
					{	
						ClickSound();
						// As in the Korean branch, these four steps advance initiate as well.
						if(mouseTalk == 1 || mouseTalk == 4 || mouseTalk == 10 || mouseTalk == 12) {screenFinger = screenTalker = GameObject.Find("Player/Hero/Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 Head").transform; initiate ++; mouseTalk ++;}	
						else if(mouseTalk == 3 || mouseTalk == 7 || mouseTalk == 8 || mouseTalk == 14 || mouseTalk == 20) {screenFinger = screenTalker = GameObject.Find("Player/Hero/Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 Head").transform; mouseTalk ++;}
						else if(mouseTalk == 16)
						{
							if (initiate == 10) {initiate ++;}
						}
						else if(mouseTalk == 17) {}
						else if(mouseTalk == 18)
						{
						}
						else if(mouseTalk == 19)
						{
							// The same spawn position and rotation as the Korean branch.
							Instantiate(Resources.Load("enemy/EN_goblnHand"), new Vector3(34,0.01f,8.1f), Quaternion.Euler(new Vector3(0,180,0)));
							screenFinger = screenTalker = GameObject.Find("Player/Mouse/RABBIT_/RABBIT_ Pelvis").transform; mouseTalk ++;
						}
						else if(mouseTalk == 21)
						{
							screenTalker = GameObject.Find("Player/Mouse/RABBIT_/RABBIT_ Pelvis").transform;
							screenFinger = GameObject.Find("Device/chest0").transform; mouseTalk ++;
						}
						else if(mouseTalk > 22 && mouseTalk < 31) {}
						else {screenFinger = screenTalker = GameObject.Find("Player/Mouse/RABBIT_/RABBIT_ Pelvis").transform; mouseTalk ++;}
					}
				}
				else
				{
					// English copy, reading mouseEng.
					if(GUI.Button(new Rect(Camera.main.WorldToScreenPoint(screenTalker.position).x - Screen.height*0.6f, Screen.height - Camera.main.WorldToScreenPoint(screenTalker.position).y - 120*grid + Mathf.Sin(Time.time * 4)*5, Screen.height*1.2f, 55*grid), mouseEng[mouseTalk],"talk"))
					{	
						ClickSound();
						// Same four initiate-advancing steps.
						if(mouseTalk == 1 || mouseTalk == 4 || mouseTalk == 10 || mouseTalk == 12) {screenFinger = screenTalker = GameObject.Find("Player/Hero/Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 Head").transform;  initiate ++; mouseTalk ++;}
						else if(mouseTalk == 3 || mouseTalk == 7 || mouseTalk == 8 || mouseTalk == 14 || mouseTalk == 20) {screenFinger = screenTalker = GameObject.Find("Player/Hero/Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 Head").transform; mouseTalk ++;}
						else if(mouseTalk == 16)
						{
							if (initiate == 10) {initiate ++;}
						}
						else if(mouseTalk == 17) {}
						else if(mouseTalk == 18)
						{
						}
						else if(mouseTalk == 19)
						{
							Instantiate(Resources.Load("enemy/EN_goblnHand"), new Vector3(34,0.01f,8.1f), Quaternion.Euler(new Vector3(0,180,0)));
							screenFinger = screenTalker = GameObject.Find("Player/Mouse/RABBIT_/RABBIT_ Pelvis").transform; mouseTalk ++;
						}
						else if(mouseTalk == 21)
						{
							screenTalker = GameObject.Find("Player/Mouse/RABBIT_/RABBIT_ Pelvis").transform;
							screenFinger = GameObject.Find("Device/chest0").transform; mouseTalk ++;
						}
						else if(mouseTalk > 22 && mouseTalk < 31) {}
						else {screenFinger = screenTalker = GameObject.Find("Player/Mouse/RABBIT_/RABBIT_ Pelvis").transform; mouseTalk ++;}
					}
				}
				// Pointer by mouseTalk: below 3 it follows screenFinger, later steps use fixed
				// screen spots, world objects or conditions on initiate, and steps with no case
				// here draw no finger.
				if(mouseTalk < 3)
				{
					// The finger sits 170 grid above screenFinger's screen point and bobs 7 px on
					// a cosine.
					GUI.DrawTexture (new Rect(Camera.main.WorldToScreenPoint(screenFinger.position).x - 30*grid, Screen.height - Camera.main.WorldToScreenPoint(screenFinger.position).y - 170*grid + Mathf.Cos(Time.time * 4)*7, 45*grid, 45*grid), fingerTexture);
				}
				else if(mouseTalk == 16)
				{
					// At talk 16 the finger marks screenFinger while initiate is 10, and a fixed
					// spot 84 grid from the right edge once it is 11.
					if (initiate == 10)
					{	GUI.DrawTexture (new Rect(Camera.main.WorldToScreenPoint(screenFinger.position).x - 30*grid, Screen.height - Camera.main.WorldToScreenPoint(screenFinger.position).y - 170*grid + Mathf.Cos(Time.time * 4)*7, 45*grid, 45*grid), fingerTexture);
					}
					if(initiate == 11)
					{
						GUI.DrawTexture (new Rect(Screen.width - 84*grid, Screen.height - 340*grid + Mathf.Cos(Time.time * 4)*7, 45*grid, 45*grid), fingerTexture);
					}
				}
				else if(mouseTalk == 17)
				{
					// Here the cosine swings the finger sideways by up to 87 px at a fixed height.
					GUI.DrawTexture (new Rect(npcItemBtIconArea.x + 575*grid + Mathf.Cos(Time.time * 4)*87, Screen.height - npcItemBtIconArea.height*6.5f, 45*grid, 45*grid), fingerTexture);
				}
				else if(mouseTalk == 18) //튜토리얼
				{
					// A fixed spot 600 grid right of npcItemBtIconArea.x, bobbing vertically.
					GUI.DrawTexture (new Rect(npcItemBtIconArea.x + 600*grid, Screen.height - npcItemBtIconArea.height*3.9f + Mathf.Cos(Time.time * 4)*7, 45*grid, 45*grid), fingerTexture);
				}
				else if(mouseTalk == 22)
				{
					// 120 grid above screenFinger, lower than at the early steps.
					GUI.DrawTexture (new Rect(Camera.main.WorldToScreenPoint(screenFinger.position).x - 30*grid, Screen.height - Camera.main.WorldToScreenPoint(screenFinger.position).y - 120*grid + Mathf.Cos(Time.time * 4)*7, 45*grid, 45*grid), fingerTexture);
				}
				else if(mouseTalk == 23)
				{
					// At initiate 17 two fingers mark spots near both lower corners.
					if (initiate == 17) // 튜토리얼3
						{
							GUI.DrawTexture (new Rect(130*grid, Screen.height - 250*grid + Mathf.Cos(Time.time * 4)*7, 45*grid, 45*grid), fingerTexture);
							GUI.DrawTexture (new Rect(Screen.width - 130*grid, Screen.height - 250*grid + Mathf.Cos(Time.time * 4)*7, 45*grid, 45*grid), fingerTexture);
						}
					// Drawing this step moves initiate from 15 to 16 on the first call that sees
					// it, with no click needed.
					if(initiate == 15) {initiate ++;}
				}
				else if(mouseTalk == 25)
				{
					// The same lower-right spot as the second stage of talk 16.
					GUI.DrawTexture (new Rect(Screen.width - 84*grid, Screen.height - 340*grid + Mathf.Cos(Time.time * 4)*7, 45*grid, 45*grid), fingerTexture);
				}
				else if(mouseTalk == 26)
				{
					// Drawn only while initiate is 21; WeaponPutinHero moves initiate to 22 when a
					// weapon is equipped at that point.
					if (initiate == 21) // 튜토리얼3 돈받고 스킬
						{
							GUI.DrawTexture (new Rect(npcItemBtIconArea.x + 575*grid + Mathf.Cos(Time.time * 4)*87, Screen.height - npcItemBtIconArea.height*6.5f, 45*grid, 45*grid), fingerTexture);
						}
				}
				else if(mouseTalk == 27)
				{
					// Same spot as talk 18.
					GUI.DrawTexture (new Rect(npcItemBtIconArea.x + 600*grid, Screen.height - npcItemBtIconArea.height*3.9f + Mathf.Cos(Time.time * 4)*7, 45*grid, 45*grid), fingerTexture);
				}
				else if(mouseTalk == 28)
				{
					// Four fingers around the lower right; three of these spots reappear in the
					// skill-assign dialog.
					GUI.DrawTexture (new Rect(Screen.width - 135*grid, Screen.height - 200*grid + Mathf.Cos(Time.time * 4)*7, 45*grid, 45*grid), fingerTexture);
					GUI.DrawTexture (new Rect(Screen.width - 195*grid, Screen.height - 140*grid + Mathf.Cos(Time.time * 4)*7, 45*grid, 45*grid), fingerTexture);
					GUI.DrawTexture (new Rect(Screen.width - 75*grid, Screen.height - 260*grid + Mathf.Cos(Time.time * 4)*7, 45*grid, 45*grid), fingerTexture);
					GUI.DrawTexture (new Rect(Screen.width - 75*grid, Screen.height - 140*grid + Mathf.Cos(Time.time * 4)*7, 45*grid, 45*grid), fingerTexture);
				}
				else if(mouseTalk == 29)
				{
					// The lever collider is looked up by path twice per call, once for x and once
					// for y.
					GUI.DrawTexture (new Rect(Camera.main.WorldToScreenPoint(GameObject.Find("Device/Lever/Collider1a").transform.position).x - 30*grid, Screen.height - Camera.main.WorldToScreenPoint(GameObject.Find("Device/Lever/Collider1a").transform.position).y - 60*grid + Mathf.Cos(Time.time * 4)*7, 45*grid, 45*grid), fingerTexture);
				}
				else if(mouseTalk == 30)
				{
					// At talk 30, initiate 28 clears the talker and moves initiate to 29, so the
					// talk section stops drawing; before that the finger points at a fixed
					// lower-right spot.
					if(initiate == 28) {selectTalker = talker.none; initiate ++;}
					else {GUI.DrawTexture (new Rect(Screen.width - 284*grid, Screen.height - 150*grid + Mathf.Cos(Time.time * 4)*7, 45*grid, 45*grid), fingerTexture);}
				}
			}
		}
		// Everything below draws only while guiBtAction.gameStop is set.
		if (!guiBtAction.gameStop){return;}
		// Stats are recomputed on every call, so the panel always shows the current gear.
		equipSum(); // 인벤토리 창 열리기
		// GUI.enabled applies to every control drawn below.
		GUI.enabled = InventoryEnabled;
		// The inventory area is npcArea moved 692 grid right; every bag-side panel below uses the
		// same 692 offset.
		Rect npcInventoryArea = new Rect(npcArea.x + 692*grid, npcArea.y, npcArea.width, npcArea.height); // 버튼 2개 왼쪽으로 붙어서 다시 그림
		GUI.Box (new Rect(statsArea.x, statsArea.y*0.98f, statsArea.width, statsArea.height*1.04f), string.Empty, "stats");		// 장비창
		GUI.skin.label.alignment = TextAnchor.UpperLeft;		// hp,atk,def 글씨체 상단 좌측 정렬
		// Each equipment slot shows the worn item's icon; a click, accepted only while no confirm
		// is open, selects that name for the clickEquip panel. Slot x is statsArea.x times 1 +
		// 0.1175k, so spacing grows with the panel's x.
		if (GUI.Button(new Rect(statsArea.x*1f,statsArea.y*0.981f, 46*grid,46*grid), Resources.Load("textureItem/"+ weapon, typeof(Texture2D))as Texture2D)){if(selectBagItemConfirm == bagItemConfirm.none && selectNpcItemConfirm == npcItemConfirm.none){selectBagItemString = weapon; selectBagItem = bagItem.clickEquip; ClickSound();}} // 착용 장비란
		// Order across is weapon, hat, cloth, glove, shoes, hair, makeup, tatoo, pendant.
		if (GUI.Button(new Rect(statsArea.x*1.1175f,statsArea.y*0.981f, 46*grid,46*grid), Resources.Load("textureItem/"+ hat, typeof(Texture2D))as Texture2D)){if(selectBagItemConfirm == bagItemConfirm.none && selectNpcItemConfirm == npcItemConfirm.none){selectBagItemString = hat; selectBagItem = bagItem.clickEquip; ClickSound();}}	// 착용 장비란
			
		if (GUI.Button(new Rect(statsArea.x*1.235f,statsArea.y*0.981f, 46*grid,46*grid), Resources.Load("textureItem/"+ cloth, typeof(Texture2D))as Texture2D)){if(selectBagItemConfirm == bagItemConfirm.none && selectNpcItemConfirm == npcItemConfirm.none){selectBagItemString = cloth; selectBagItem = bagItem.clickEquip; ClickSound();}}
		if (GUI.Button(new Rect(statsArea.x*1.3525f,statsArea.y*0.981f, 46*grid,46*grid), Resources.Load("textureItem/"+ glove, typeof(Texture2D))as Texture2D)){if(selectBagItemConfirm == bagItemConfirm.none && selectNpcItemConfirm == npcItemConfirm.none){selectBagItemString = glove; selectBagItem = bagItem.clickEquip; ClickSound();}}
		if (GUI.Button(new Rect(statsArea.x*1.47f,statsArea.y*0.981f, 46*grid,46*grid), Resources.Load("textureItem/"+ shoes, typeof(Texture2D))as Texture2D)){if(selectBagItemConfirm == bagItemConfirm.none && selectNpcItemConfirm == npcItemConfirm.none){selectBagItemString = shoes; selectBagItem = bagItem.clickEquip; ClickSound();}}
		if (GUI.Button(new Rect(statsArea.x*1.5875f,statsArea.y*0.981f, 46*grid,46*grid), Resources.Load("textureItem/"+ hair, typeof(Texture2D))as Texture2D)){if(selectBagItemConfirm == bagItemConfirm.none && selectNpcItemConfirm == npcItemConfirm.none){selectBagItemString = hair; selectBagItem = bagItem.clickEquip; ClickSound();}}
		if (GUI.Button(new Rect(statsArea.x*1.705f,statsArea.y*0.981f, 46*grid,46*grid), Resources.Load("textureItem/"+ makeup, typeof(Texture2D))as Texture2D)){if(selectBagItemConfirm == bagItemConfirm.none && selectNpcItemConfirm == npcItemConfirm.none){selectBagItemString = makeup; selectBagItem = bagItem.clickEquip; ClickSound();}}
		if (GUI.Button(new Rect(statsArea.x*1.8225f,statsArea.y*0.981f, 46*grid,46*grid), Resources.Load("textureItem/"+ tatoo, typeof(Texture2D))as Texture2D)){if(selectBagItemConfirm == bagItemConfirm.none && selectNpcItemConfirm == npcItemConfirm.none){selectBagItemString = tatoo; selectBagItem = bagItem.clickEquip; ClickSound();}}
		if (GUI.Button(new Rect(statsArea.x*1.94f,statsArea.y*0.981f, 46*grid,46*grid), Resources.Load("textureItem/"+ pendant, typeof(Texture2D))as Texture2D)){if(selectBagItemConfirm == bagItemConfirm.none && selectNpcItemConfirm == npcItemConfirm.none){selectBagItemString = pendant; selectBagItem = bagItem.clickEquip; ClickSound();}}
		// Skill slots sit 50 grid above the panel; each opens its own clickSkill panel, which
		// later picks the matching unSkill confirm.
		if (GUI.Button(new Rect(statsArea.x*1f,statsArea.y - 50*grid, 40*grid,40*grid), Resources.Load("textureItem/"+ skill1string, typeof(Texture2D))as Texture2D)){if(selectBagItemConfirm == bagItemConfirm.none && selectNpcItemConfirm == npcItemConfirm.none){selectBagItemString = skill1string; selectBagItem = bagItem.clickSkill1; ClickSound();}}
		if (GUI.Button(new Rect(statsArea.x*1.1f,statsArea.y - 50*grid, 40*grid,40*grid), Resources.Load("textureItem/"+ skill2string, typeof(Texture2D))as Texture2D)){if(selectBagItemConfirm == bagItemConfirm.none && selectNpcItemConfirm == npcItemConfirm.none){selectBagItemString = skill2string; selectBagItem = bagItem.clickSkill2; ClickSound();}}
		if (GUI.Button(new Rect(statsArea.x*1.2f,statsArea.y - 50*grid, 40*grid,40*grid), Resources.Load("textureItem/"+ skill3string, typeof(Texture2D))as Texture2D)){if(selectBagItemConfirm == bagItemConfirm.none && selectNpcItemConfirm == npcItemConfirm.none){selectBagItemString = skill3string; selectBagItem = bagItem.clickSkill3; ClickSound();}}
			
		
		
						
		// Stat grid: rows start at 43 grid and step 19, with a step of 25 after the two damage
		// rows to separate them from the attribute rows.
		int y1 = 43;
		int x1 = 5;
		// The first column holds the labels i3, i8, i5, i6, i7 and i17, each followed by a colon.
		GUI.Label(new Rect(statsArea.x + grid * x1, statsArea.y +  grid * y1, statsArea.width * 0.3f, statsArea.height * 0.2f), i3 + ":");										// 스탯 칸 글씨 변경
		y1 = y1 + 19;
		GUI.Label(new Rect(statsArea.x + grid * x1, statsArea.y +  grid * y1, statsArea.width * 0.3f, statsArea.height * 0.2f), i8 + ":");
		y1 = y1 + 25;
		GUI.Label(new Rect(statsArea.x + grid * x1, statsArea.y +  grid * y1, statsArea.width * 0.3f, statsArea.height * 0.2f), i5 + ":");
		y1 = y1 + 19;
		GUI.Label(new Rect(statsArea.x + grid * x1, statsArea.y +  grid * y1, statsArea.width * 0.3f, statsArea.height * 0.2f), i6 + ":");
		y1 = y1 + 19;
		GUI.Label(new Rect(statsArea.x + grid * x1, statsArea.y +  grid * y1, statsArea.width * 0.3f, statsArea.height * 0.2f), i7 + ":");
		y1 = y1 + 19;
		GUI.Label(new Rect(statsArea.x + grid * x1, statsArea.y +  grid * y1, statsArea.width * 0.3f, statsArea.height * 0.2f), i17 + ":");
		// Values sit 95 grid further right, right-aligned.
		x1 = x1 + 95;
		y1 = 43;
		GUI.skin.label.alignment = TextAnchor.UpperRight;
		// The two damage ranges are shifted left by a tenth of the panel width; the attribute
		// values are not.
		GUI.Label(new Rect(statsArea.x + grid * x1 - statsArea.width * 0.1f, statsArea.y +  grid * y1, statsArea.width * 0.3f, statsArea.height * 0.2f), damMin + "~" + damMax);
		y1 = y1 + 19;
		GUI.Label(new Rect(statsArea.x + grid * x1 - statsArea.width * 0.1f, statsArea.y +  grid * y1, statsArea.width * 0.3f, statsArea.height * 0.2f), damMin2 + "~" + damMax2);
		y1 = y1 + 25;
		// Concatenating an empty string turns the int into text.
		GUI.Label(new Rect(statsArea.x + grid * x1, statsArea.y +  grid * y1, statsArea.width * 0.2f, statsArea.height * 0.2f), strength + "");
		y1 = y1 + 19;
		GUI.Label(new Rect(statsArea.x + grid * x1, statsArea.y +  grid * y1, statsArea.width * 0.2f, statsArea.height * 0.2f), accuracy + "");
		y1 = y1 + 19;
		GUI.Label(new Rect(statsArea.x + grid * x1, statsArea.y +  grid * y1, statsArea.width * 0.2f, statsArea.height * 0.2f), activity + "");
		y1 = y1 + 19;
		GUI.Label(new Rect(statsArea.x + grid * x1, statsArea.y +  grid * y1, statsArea.width * 0.2f, statsArea.height * 0.2f), vitality + "");
		// Second label column at 185 grid, its values again 95 further right.
		x1 = 185;
		y1 = 43;
		GUI.skin.label.alignment = TextAnchor.UpperLeft;
		GUI.Label(new Rect(statsArea.x + grid * x1, statsArea.y +  grid * y1, statsArea.width * 0.3f, statsArea.height * 0.2f), i11 + ":");
		y1 = y1 + 19;
		GUI.Label(new Rect(statsArea.x + grid * x1, statsArea.y +  grid * y1, statsArea.width * 0.3f, statsArea.height * 0.2f), i10 + ":");
		y1 = y1 + 25;
		GUI.Label(new Rect(statsArea.x + grid * x1, statsArea.y +  grid * y1, statsArea.width * 0.3f, statsArea.height * 0.2f), i22 + ":");	
		y1 = y1 + 19;
		GUI.Label(new Rect(statsArea.x + grid * x1, statsArea.y +  grid * y1, statsArea.width * 0.3f, statsArea.height * 0.2f), i23 + ":");	
		y1 = y1 + 19;
		GUI.Label(new Rect(statsArea.x + grid * x1, statsArea.y +  grid * y1, statsArea.width * 0.3f, statsArea.height * 0.2f), i9 + ":");	
		y1 = y1 + 19;
		GUI.Label(new Rect(statsArea.x + grid * x1, statsArea.y +  grid * y1, statsArea.width * 0.3f, statsArea.height * 0.2f), i12 + ":");	
		x1 = x1 + 95;
		y1 = 43;
		GUI.skin.label.alignment = TextAnchor.UpperRight;
		// defense and defense2 come straight from equipSum, set bonus included.
		GUI.Label(new Rect(statsArea.x + grid * x1, statsArea.y +  grid * y1, statsArea.width * 0.2f, statsArea.height * 0.2f), "" + defense);
		y1 = y1 + 19;
		GUI.Label(new Rect(statsArea.x + grid * x1, statsArea.y +  grid * y1, statsArea.width * 0.2f, statsArea.height * 0.2f), "" + defense2);
		y1 = y1 + 25;
		// Speeds, avoid and critical print with a percent sign; movSpeed and attSpeed already
		// include their base 100.
		GUI.Label(new Rect(statsArea.x + grid * x1, statsArea.y +  grid * y1, statsArea.width * 0.2f, statsArea.height * 0.2f), attSpeed + "%");
		y1 = y1 + 19;
		GUI.Label(new Rect(statsArea.x + grid * x1, statsArea.y +  grid * y1, statsArea.width * 0.2f, statsArea.height * 0.2f), movSpeed + "%");
		y1 = y1 + 19;
		GUI.Label(new Rect(statsArea.x + grid * x1, statsArea.y +  grid * y1, statsArea.width * 0.2f, statsArea.height * 0.2f), avoid + "%");
		y1 = y1 + 19;
		GUI.Label(new Rect(statsArea.x + grid * x1, statsArea.y +  grid * y1, statsArea.width * 0.2f, statsArea.height * 0.2f), critical + "%");		// 인벤토리 칸 스탯들 세로로 배치
			
		// The quest button, live only while no confirm is open.
		if(selectBagItemConfirm == bagItemConfirm.none && selectNpcItemConfirm == npcItemConfirm.none)
		{	// 퀘스트 창
			if (GUI.Button(new Rect(npcItemBtIconArea.x + 588*grid, Screen.height - npcItemBtIconArea.height*3.15f, npcItemBtIconArea.width, npcItemBtIconArea.height), i13))
			{
				ClickSound();
				// Before initiate 13 and at 21 the click only returns, ending this call; at 13 and
				// 22 it calls GameStop(false), advances the talk by one and refocuses the talker;
				// any other value calls GameStop(false) and clears selectNpc.
				if(initiate < 13) {return;}
				else if(initiate == 13) {GameStop(false); mouseTalk ++; screenFinger = screenTalker = GameObject.Find("Player/Hero/Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 Head").transform; initiate ++;}
				else if(initiate == 21) {return;}	// 튜토리얼3 돈받고 스킬!
				else if(initiate == 22) {GameStop(false); mouseTalk ++; screenFinger = screenTalker = GameObject.Find("Player/Mouse/RABBIT_/RABBIT_ Pelvis").transform; initiate ++;} 
				else {GameStop(false); selectNpc = npc.none;}
			}
		}
		// Shop grid for the selected NPC: five columns of 64 grid cells starting at (6, 48) grid,
		// so item 7 lands at column 2, row 1, i.e. (134, 112) grid. A click while no confirm is
		// open opens the buy panel for that name; every case repeats this loop over its own list.
		switch(selectNpc)
		{
			case npc.goblWizard: GUI.Box(npcArea, string.Empty);				// npc 인벤토리 창
				for(int i = 0; i < goblWizard.Count; i++)
				{
					float x = i%5 * grid*64 + grid *6;
					float y = Mathf.Abs(i/5) * grid*64 + grid*48;
					// The click sound plays even when an open confirm blocks the selection.
					if (GUI.Button(new Rect(x, y, grid*64, grid*64), Resources.Load("textureItem/"+ goblWizard[i], typeof(Texture2D))as Texture2D)){ClickSound(); if(selectBagItemConfirm == bagItemConfirm.none && selectNpcItemConfirm == npcItemConfirm.none){selectNpcItem = npcItem.buy; selectNpcItemString = goblWizard[i];}}
				}break;
			
			// Same grid over goblSkill's list.
			case npc.goblSkill: GUI.Box(npcArea, string.Empty);
				for(int i = 0; i < goblSkill.Count; i++)
				{
					float x = i%5 * grid*64 + grid *6;
					float y = Mathf.Abs(i/5) * grid*64 + grid*48;
					if (GUI.Button(new Rect(x, y, grid*64, grid*64), Resources.Load("textureItem/"+ goblSkill[i], typeof(Texture2D))as Texture2D)){ClickSound(); if(selectBagItemConfirm == bagItemConfirm.none && selectNpcItemConfirm == npcItemConfirm.none){selectNpcItem = npcItem.buy; selectNpcItemString = goblSkill[i];}}
				}break;
			// Same grid over goblSmith's list.
			case npc.goblSmith: GUI.Box(npcArea, string.Empty);
				for(int i = 0; i < goblSmith.Count; i++)
				{
					float x = i%5 * grid*64 + grid *6;
					float y = Mathf.Abs(i/5) * grid*64 + grid*48;
					if (GUI.Button(new Rect(x, y, grid*64, grid*64), Resources.Load("textureItem/"+ goblSmith[i], typeof(Texture2D))as Texture2D)){ClickSound(); if(selectBagItemConfirm == bagItemConfirm.none && selectNpcItemConfirm == npcItemConfirm.none){selectNpcItem = npcItem.buy; selectNpcItemString = goblSmith[i];}}
				}break;
			case npc.goblRevolver: GUI.Box(npcArea, string.Empty);
				for(int i = 0; i < goblRevolver.Count; i++)
				{
					float x = i%5 * grid*64 + grid *6;
					float y = Mathf.Abs(i/5) * grid*64 + grid*48;
					if (GUI.Button(new Rect(x, y, grid*64, grid*64), Resources.Load("textureItem/"+ goblRevolver[i], typeof(Texture2D))as Texture2D)){ClickSound(); if(selectBagItemConfirm == bagItemConfirm.none && selectNpcItemConfirm == npcItemConfirm.none){selectNpcItem = npcItem.buy; selectNpcItemString = goblRevolver[i];}}
				}break;
			
			// The grid has no row cap: a list of 12 draws three rows.
			case npc.karonWep: GUI.Box(npcArea, string.Empty);
				for(int i = 0; i < karonWep.Count; i++)
				{
					float x = i%5 * grid*64 + grid *6;
					float y = Mathf.Abs(i/5) * grid*64 + grid*48;
					if (GUI.Button(new Rect(x, y, grid*64, grid*64), Resources.Load("textureItem/"+ karonWep[i], typeof(Texture2D))as Texture2D)){ClickSound(); if(selectBagItemConfirm == bagItemConfirm.none && selectNpcItemConfirm == npcItemConfirm.none){selectNpcItem = npcItem.buy; selectNpcItemString = karonWep[i];}}
				}break;
			case npc.karonSkil: GUI.Box(npcArea, string.Empty);
				for(int i = 0; i < karonSkil.Count; i++)
				{
					float x = i%5 * grid*64 + grid *6;
					float y = Mathf.Abs(i/5) * grid*64 + grid*48;
					if (GUI.Button(new Rect(x, y, grid*64, grid*64), Resources.Load("textureItem/"+ karonSkil[i], typeof(Texture2D))as Texture2D)){ClickSound(); if(selectBagItemConfirm == bagItemConfirm.none && selectNpcItemConfirm == npcItemConfirm.none){selectNpcItem = npcItem.buy; selectNpcItemString = karonSkil[i];}}
				}break;
			case npc.karonMak: GUI.Box(npcArea, string.Empty);
				for(int i = 0; i < karonMak.Count; i++)
				{
					float x = i%5 * grid*64 + grid *6;
					float y = Mathf.Abs(i/5) * grid*64 + grid*48;
					if (GUI.Button(new Rect(x, y, grid*64, grid*64), Resources.Load("textureItem/"+ karonMak[i], typeof(Texture2D))as Texture2D)){ClickSound(); if(selectBagItemConfirm == bagItemConfirm.none && selectNpcItemConfirm == npcItemConfirm.none){selectNpcItem = npcItem.buy; selectNpcItemString = karonMak[i];}}
				}break;
			case npc.karonClo: GUI.Box(npcArea, string.Empty);
				for(int i = 0; i < karonClo.Count; i++)
				{
					float x = i%5 * grid*64 + grid *6;
					float y = Mathf.Abs(i/5) * grid*64 + grid*48;
					if (GUI.Button(new Rect(x, y, grid*64, grid*64), Resources.Load("textureItem/"+ karonClo[i], typeof(Texture2D))as Texture2D)){ClickSound(); if(selectBagItemConfirm == bagItemConfirm.none && selectNpcItemConfirm == npcItemConfirm.none){selectNpcItem = npcItem.buy; selectNpcItemString = karonClo[i];}}
				}break;
			case npc.karonCom: GUI.Box(npcArea, string.Empty);
				for(int i = 0; i < karonCom.Count; i++)
				{
					float x = i%5 * grid*64 + grid *6;
					float y = Mathf.Abs(i/5) * grid*64 + grid*48;
					if (GUI.Button(new Rect(x, y, grid*64, grid*64), Resources.Load("textureItem/"+ karonCom[i], typeof(Texture2D))as Texture2D)){ClickSound(); if(selectBagItemConfirm == bagItemConfirm.none && selectNpcItemConfirm == npcItemConfirm.none){selectNpcItem = npcItem.buy; selectNpcItemString = karonCom[i];}}
				}break;
			
			// Same grid over CristalWep's list.
			case npc.CristalWep: GUI.Box(npcArea, string.Empty);
				for(int i = 0; i < CristalWep.Count; i++)
				{
					float x = i%5 * grid*64 + grid *6;
					float y = Mathf.Abs(i/5) * grid*64 + grid*48;
					if (GUI.Button(new Rect(x, y, grid*64, grid*64), Resources.Load("textureItem/"+ CristalWep[i], typeof(Texture2D))as Texture2D)){ClickSound(); if(selectBagItemConfirm == bagItemConfirm.none && selectNpcItemConfirm == npcItemConfirm.none){selectNpcItem = npcItem.buy; selectNpcItemString = CristalWep[i];}}
				}break;
			case npc.CristalSkil: GUI.Box(npcArea, string.Empty);
				for(int i = 0; i < CristalSkil.Count; i++)
				{
					float x = i%5 * grid*64 + grid *6;
					float y = Mathf.Abs(i/5) * grid*64 + grid*48;
					if (GUI.Button(new Rect(x, y, grid*64, grid*64), Resources.Load("textureItem/"+ CristalSkil[i], typeof(Texture2D))as Texture2D)){ClickSound(); if(selectBagItemConfirm == bagItemConfirm.none && selectNpcItemConfirm == npcItemConfirm.none){selectNpcItem = npcItem.buy; selectNpcItemString = CristalSkil[i];}}
				}break;
			case npc.CristalMak: GUI.Box(npcArea, string.Empty);
				for(int i = 0; i < CristalMak.Count; i++)
				{
					float x = i%5 * grid*64 + grid *6;
					float y = Mathf.Abs(i/5) * grid*64 + grid*48;
					if (GUI.Button(new Rect(x, y, grid*64, grid*64), Resources.Load("textureItem/"+ CristalMak[i], typeof(Texture2D))as Texture2D)){ClickSound(); if(selectBagItemConfirm == bagItemConfirm.none && selectNpcItemConfirm == npcItemConfirm.none){selectNpcItem = npcItem.buy; selectNpcItemString = CristalMak[i];}}
				}break;
			case npc.CristalClo: GUI.Box(npcArea, string.Empty);
				for(int i = 0; i < CristalClo.Count; i++)
				{
					float x = i%5 * grid*64 + grid *6;
					float y = Mathf.Abs(i/5) * grid*64 + grid*48;
					if (GUI.Button(new Rect(x, y, grid*64, grid*64), Resources.Load("textureItem/"+ CristalClo[i], typeof(Texture2D))as Texture2D)){ClickSound(); if(selectBagItemConfirm == bagItemConfirm.none && selectNpcItemConfirm == npcItemConfirm.none){selectNpcItem = npcItem.buy; selectNpcItemString = CristalClo[i];}}
				}break;
			case npc.CristalCom: GUI.Box(npcArea, string.Empty);
				for(int i = 0; i < CristalCom.Count; i++)
				{
					float x = i%5 * grid*64 + grid *6;
					float y = Mathf.Abs(i/5) * grid*64 + grid*48;
					if (GUI.Button(new Rect(x, y, grid*64, grid*64), Resources.Load("textureItem/"+ CristalCom[i], typeof(Texture2D))as Texture2D)){ClickSound(); if(selectBagItemConfirm == bagItemConfirm.none && selectNpcItemConfirm == npcItemConfirm.none){selectNpcItem = npcItem.buy; selectNpcItemString = CristalCom[i];}}
				}break;
			
			// Same grid over holyWep's list.
			case npc.holyWep: GUI.Box(npcArea, string.Empty);
				for(int i = 0; i < holyWep.Count; i++)
				{
					float x = i%5 * grid*64 + grid *6;
					float y = Mathf.Abs(i/5) * grid*64 + grid*48;
					if (GUI.Button(new Rect(x, y, grid*64, grid*64), Resources.Load("textureItem/"+ holyWep[i], typeof(Texture2D))as Texture2D)){ClickSound(); if(selectBagItemConfirm == bagItemConfirm.none && selectNpcItemConfirm == npcItemConfirm.none){selectNpcItem = npcItem.buy; selectNpcItemString = holyWep[i];}}
				}break;
			case npc.holySkil: GUI.Box(npcArea, string.Empty);
				for(int i = 0; i < holySkil.Count; i++)
				{
					float x = i%5 * grid*64 + grid *6;
					float y = Mathf.Abs(i/5) * grid*64 + grid*48;
					if (GUI.Button(new Rect(x, y, grid*64, grid*64), Resources.Load("textureItem/"+ holySkil[i], typeof(Texture2D))as Texture2D)){ClickSound(); if(selectBagItemConfirm == bagItemConfirm.none && selectNpcItemConfirm == npcItemConfirm.none){selectNpcItem = npcItem.buy; selectNpcItemString = holySkil[i];}}
				}break;
			case npc.holyMak: GUI.Box(npcArea, string.Empty);
				for(int i = 0; i < holyMak.Count; i++)
				{
					float x = i%5 * grid*64 + grid *6;
					float y = Mathf.Abs(i/5) * grid*64 + grid*48;
					if (GUI.Button(new Rect(x, y, grid*64, grid*64), Resources.Load("textureItem/"+ holyMak[i], typeof(Texture2D))as Texture2D)){ClickSound(); if(selectBagItemConfirm == bagItemConfirm.none && selectNpcItemConfirm == npcItemConfirm.none){selectNpcItem = npcItem.buy; selectNpcItemString = holyMak[i];}}
				}break;
			case npc.holyClo: GUI.Box(npcArea, string.Empty);
				for(int i = 0; i < holyClo.Count; i++)
				{
					float x = i%5 * grid*64 + grid *6;
					float y = Mathf.Abs(i/5) * grid*64 + grid*48;
					if (GUI.Button(new Rect(x, y, grid*64, grid*64), Resources.Load("textureItem/"+ holyClo[i], typeof(Texture2D))as Texture2D)){ClickSound(); if(selectBagItemConfirm == bagItemConfirm.none && selectNpcItemConfirm == npcItemConfirm.none){selectNpcItem = npcItem.buy; selectNpcItemString = holyClo[i];}}
				}break;
			case npc.holyCom: GUI.Box(npcArea, string.Empty);
				for(int i = 0; i < holyCom.Count; i++)
				{
					float x = i%5 * grid*64 + grid *6;
					float y = Mathf.Abs(i/5) * grid*64 + grid*48;
					if (GUI.Button(new Rect(x, y, grid*64, grid*64), Resources.Load("textureItem/"+ holyCom[i], typeof(Texture2D))as Texture2D)){ClickSound(); if(selectBagItemConfirm == bagItemConfirm.none && selectNpcItemConfirm == npcItemConfirm.none){selectNpcItem = npcItem.buy; selectNpcItemString = holyCom[i];}}
				}break;
			default:break;
		}
		// Buy panel for selectNpcItemString; it stays open until another selection replaces it.
		switch(selectNpcItem)
		{
			case npcItem.buy:
				GUI.Box(npcItemArea, string.Empty);
				// The icon comes from Resources/textureItem under the item's name.
				GUI.Box(npcItemBtIconArea, Resources.Load("textureItem/"+ selectNpcItemString, typeof(Texture2D))as Texture2D);
				// The title always uses the English name and font; the font then switches to heum
				// for the rest, whatever the language.
				GUI.skin.font = (Font)Resources.Load("font/shiftychica",typeof(Font));
				GUI.Box(npcItemBtIconTitleArea, item[selectNpcItemString].eng);
				GUI.skin.font = (Font)Resources.Load("font/heum",typeof(Font));
				// The localized name prints under the English title.
				GUI.Label(new Rect(npcItemBtIconTitleArea.x, npcItemBtIconTitleArea.y + grid * 35, npcItemBtIconTitleArea.width, npcItemBtIconTitleArea.height), npcItemName);
				GUI.color = Color.yellow;
				// Price in yellow at full value; the bag panels show half.
				GUI.Label(new Rect(npcItemBtIconTitleArea.x, npcItemBtIconTitleArea.y + grid * 53, npcItemBtIconTitleArea.width, npcItemBtIconTitleArea.height), item[selectNpcItemString].price + i21);
				GUI.skin.label.alignment = TextAnchor.UpperLeft;
				GUI.color = Color.magenta;
				// Rows start 88 grid below the icon: the description takes 22 grid, each stat row
				// 18.
				int npcInfoY = 88;
				int npcInfoX = 0;
				int npcInfoLines = 0;
				// The description row appears only when the localized text is non-empty.
				if (npcItemInform != string.Empty)
				{
					GUI.Label(new Rect(npcItemBtIconArea.x, npcItemBtIconArea.y + grid * npcInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), npcItemInform);
					npcInfoY = npcInfoY + 22;
					npcInfoLines = npcInfoLines + 1;
				}
				if(item[selectNpcItemString].type == itemType.skill)
				{
					// Skill progress is read from PlayerPrefs under the first eight characters of
					// the name plus 'f', so skill names need at least eight characters. The row
					// shows the distance to the next cap: with skillXpCap1 at 100 and 40 stored it
					// prints -60.
					int playerSkil = PlayerPrefs.GetInt(selectNpcItemString.Substring(0,8) + "f");
					// Caps are tested in order; a stored value above skillXpCap3 prints no
					// progress row.
					if(playerSkil <= skillXpCap1)
					{
						GUI.Label(new Rect(npcItemBtIconArea.x, npcItemBtIconArea.y + grid * npcInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i41 + ": -" + (skillXpCap1 - playerSkil) +  "(" + item[selectNpcItemString].damMin2 + "% x" + item[selectNpcItemString].damMax2 + ")");
						npcInfoY = npcInfoY + 18;
						npcInfoLines = npcInfoLines + 1;
					} else if (playerSkil > skillXpCap1 && playerSkil <= skillXpCap2)
					{
						GUI.Label(new Rect(npcItemBtIconArea.x, npcItemBtIconArea.y + grid * npcInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i41 + ": -" + (skillXpCap2 - playerSkil)  +  "(" + item[selectNpcItemString].damMin2 + "% x" + item[selectNpcItemString].damMax2 + ")");
						npcInfoY = npcInfoY + 18;
						npcInfoLines = npcInfoLines + 1;
					} else if (playerSkil > skillXpCap2 && playerSkil <= skillXpCap3)
					{
						GUI.Label(new Rect(npcItemBtIconArea.x, npcItemBtIconArea.y + grid * npcInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i41 + ": -" + (skillXpCap3 - playerSkil)  +  "(" + item[selectNpcItemString].damMin2 + "% x" + item[selectNpcItemString].damMax2 + ")");
						npcInfoY = npcInfoY + 18;
						npcInfoLines = npcInfoLines + 1;
					}
					GUI.color = Color.white;
					// For skills, damMin is shown as a percentage multiplier rather than added
					// damage.
					if (item[selectNpcItemString].damMin != 0)
					{
						GUI.Label(new Rect(npcItemBtIconArea.x, npcItemBtIconArea.y + grid * npcInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i47 + " x" + item[selectNpcItemString].damMin + "%");
						npcInfoY = npcInfoY + 18;
						npcInfoLines = npcInfoLines + 1;
					}
				}
				GUI.color = Color.white;
				// Any item with damMax set prints first damage: a single number when min equals
				// max, otherwise min~max.
				if (item[selectNpcItemString].damMax != 0)
				{
					if (item[selectNpcItemString].damMax == item[selectNpcItemString].damMin)
					{
						GUI.Label(new Rect(npcItemBtIconArea.x, npcItemBtIconArea.y + grid * npcInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i3 + " +" + item[selectNpcItemString].damMin);
						npcInfoY = npcInfoY + 18;
						npcInfoLines = npcInfoLines + 1;
					} else {
						GUI.Label(new Rect(npcItemBtIconArea.x, npcItemBtIconArea.y + grid * npcInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i3 + " +" + item[selectNpcItemString].damMin + "~" + item[selectNpcItemString].damMax);
						npcInfoY = npcInfoY + 18;
						npcInfoLines = npcInfoLines + 1;
					}
				}
				// Skills skip this row because their damMin2 and damMax2 already appear in the
				// progress row.
				if (item[selectNpcItemString].damMax2 != 0 && item[selectNpcItemString].type != itemType.skill)
				{
					if (item[selectNpcItemString].damMax2 == item[selectNpcItemString].damMin2)
					{
						GUI.Label(new Rect(npcItemBtIconArea.x, npcItemBtIconArea.y + grid * npcInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i8 + " +" + item[selectNpcItemString].damMin2);
						npcInfoY = npcInfoY + 18;
						npcInfoLines = npcInfoLines + 1;
					} else {
						GUI.Label(new Rect(npcItemBtIconArea.x, npcItemBtIconArea.y + grid * npcInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i8 + " +" + item[selectNpcItemString].damMin2 + "~" + item[selectNpcItemString].damMax2);
						npcInfoY = npcInfoY + 18;
						npcInfoLines = npcInfoLines + 1;
					}
				}
				// The hp row never triggers the column switch.
				if(item[selectNpcItemString].hp != 0)
				{
				GUI.Label(new Rect(npcItemBtIconArea.x, npcItemBtIconArea.y + grid * npcInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i4 + " +" + item[selectNpcItemString].hp);
					npcInfoY = npcInfoY + 18;
					npcInfoLines = npcInfoLines + 1;
				}
				// From defense on, the block that draws the fifth row (npcInfoLines 4 before
				// incrementing) sends later rows to a second column 200 grid right, starting at
				// 106 grid; if the fifth row came from an earlier block, no switch happens.
				if(item[selectNpcItemString].defense != 0)
				{
					GUI.Label(new Rect(npcItemBtIconArea.x + npcInfoX*grid, npcItemBtIconArea.y + grid * npcInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i11 + " +" + item[selectNpcItemString].defense);
					npcInfoY = npcInfoY + 18;
					if(npcInfoLines == 4) {npcInfoX =200; npcInfoY = 106;}
					npcInfoLines = npcInfoLines + 1;
				}
				if(item[selectNpcItemString].defense2 != 0)
				{
					GUI.Label(new Rect(npcItemBtIconArea.x + npcInfoX*grid, npcItemBtIconArea.y + grid * npcInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i10 + " +" + item[selectNpcItemString].defense2);
					npcInfoY = npcInfoY + 18;
					if(npcInfoLines == 4) {npcInfoX =200; npcInfoY = 106;}
					npcInfoLines = npcInfoLines + 1;
				}
				if(item[selectNpcItemString].attSpeed != 0)
				{
					GUI.Label(new Rect(npcItemBtIconArea.x + npcInfoX*grid, npcItemBtIconArea.y + grid * npcInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i22 + " +" + item[selectNpcItemString].attSpeed);
					npcInfoY = npcInfoY + 18;
					if(npcInfoLines == 4) {npcInfoX =200; npcInfoY = 106;}
					npcInfoLines = npcInfoLines + 1;
				}
				if(item[selectNpcItemString].movSpeed != 0)
				{
					GUI.Label(new Rect(npcItemBtIconArea.x + npcInfoX*grid, npcItemBtIconArea.y + grid * npcInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i23 + " +" + item[selectNpcItemString].movSpeed);
					npcInfoY = npcInfoY + 18;
					if(npcInfoLines == 4) {npcInfoX =200; npcInfoY = 106;}
					npcInfoLines = npcInfoLines + 1;
				}
				if(item[selectNpcItemString].avoid != 0)
				{
					GUI.Label(new Rect(npcItemBtIconArea.x + npcInfoX*grid, npcItemBtIconArea.y + grid * npcInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i9 + " +" + item[selectNpcItemString].avoid);
					npcInfoY = npcInfoY + 18;
					if(npcInfoLines == 4) {npcInfoX =200; npcInfoY = 106;}
					npcInfoLines = npcInfoLines + 1;
				}
				if(item[selectNpcItemString].critical != 0)
				{
					GUI.Label(new Rect(npcItemBtIconArea.x + npcInfoX*grid, npcItemBtIconArea.y + grid * npcInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i12 + " +" + item[selectNpcItemString].critical);
					npcInfoY = npcInfoY + 18;
					if(npcInfoLines == 4) {npcInfoX =200; npcInfoY = 106;}
					npcInfoLines = npcInfoLines + 1;
				}
				// Alignment ends left for the buy button and the panels after it.
				GUI.skin.label.alignment = TextAnchor.UpperRight;
				GUI.skin.label.alignment = TextAnchor.UpperLeft;
				// Buy only moves selectNpcItemConfirm to buy; the purchase runs on Yes in the
				// switch below.
				if(selectBagItemConfirm == bagItemConfirm.none && selectNpcItemConfirm == npcItemConfirm.none)
				{
					if (GUI.Button(npcItemBtArea, i43))
					{
						selectNpcItemConfirm = npcItemConfirm.buy;
						ClickSound();
					}
				}break;
			default:break;
		}
		// Shop confirm dialogs, drawn over the panels above.
		switch (selectNpcItemConfirm)
		{
			case npcItemConfirm.buy:
				// The question is followed by the localized item name.
				GUI.Box(npcItemConfirmArea, i50 + "\n\n" + npcItemName);			// 사시겠습니까?
				if (GUI.Button(npcItemConfirmYesArea, i24))
				{
					ClickSound();
					// Yes calls BuyAndPutInFirstFreeInventorySlot while the state is still buy.
					BuyAndPutInFirstFreeInventorySlot();
				}
				if (GUI.Button(npcItemConfirmNoArea, i25))
				{
					// No closes the dialog; the buy panel stays open.
					selectNpcItemConfirm = npcItemConfirm.none;
					ClickSound();
				}
				break;
			// Message-only states: each shows its text and an OK placed at 1.1 times the Yes x,
			// which returns the state to none.
			case npcItemConfirm.buyNoSpace:
				GUI.Box(npcItemConfirmArea, i51);				// 인벤토리 칸이 없어서 못산다
				if (GUI.Button(new Rect (npcItemConfirmYesArea.x * 1.1f, npcItemConfirmYesArea.y, npcItemConfirmYesArea.width, npcItemConfirmYesArea.height), "OK"))
				{
					selectNpcItemConfirm = npcItemConfirm.none;
					ClickSound();
				}
				break;
			// Same message pattern for not enough wipi.
			case npcItemConfirm.buyNoWipi:
				GUI.Box(npcItemConfirmArea, i52);				// WIPI가 부족해서 못산다
				if (GUI.Button(new Rect (npcItemConfirmYesArea.x * 1.1f, npcItemConfirmYesArea.y, npcItemConfirmYesArea.width, npcItemConfirmYesArea.height), "OK"))
				{
					selectNpcItemConfirm = npcItemConfirm.none;
					ClickSound();
				}
				break;
			// Same message pattern for an already owned skill.
			case npcItemConfirm.buyHaveSkil:
				GUI.Box(npcItemConfirmArea, i49);				// 이미 가지고 있다
				if (GUI.Button(new Rect (npcItemConfirmYesArea.x * 1.1f, npcItemConfirmYesArea.y, npcItemConfirmYesArea.width, npcItemConfirmYesArea.height), "OK"))
				{
					selectNpcItemConfirm = npcItemConfirm.none;
					ClickSound();
				}
				break;
			case npcItemConfirm.buy2Addition:
					// upgradeTarget1 is created once, on the first call in this state, bound to
					// the box1 collider with ItemDroppOnBox1 as its drop handler.
					if(upgradeTarget1 == null) upgradeTarget1 = new ColliderDragTarget(GameObject.Find("Camera/box1").collider, new DraggableDroppedOnCustomTarget(ItemDroppOnBox1));
					// The two ingredient names come through the selected item's addition1 and
					// addition2, both of which must be keys of item.
					if(lang == 1)
					{GUI.Box(npcItemConfirmArea, "\n\n\n\n\n" + i39 + "\n\n"+ item[item[selectNpcItemString].addition1].kor + "\n+\n"+ item[item[selectNpcItemString].addition2].kor);	}			// p q 습득 2.4f, 1.7f
					else if(lang == 2)
					{GUI.Box(npcItemConfirmArea, "\n\n\n\n\n" + i39 + "\n\n"+ item[item[selectNpcItemString].addition1].jpn + "\n+\n"+ item[item[selectNpcItemString].addition2].jpn);	}			// p q 습득 2.4f, 1.7f
					else 
						{	GUI.Box(npcItemConfirmArea, "\n\n\n\n\n" + i39 + "\n\n"+ item[item[selectNpcItemString].addition1].eng + "\n+\n"+ item[item[selectNpcItemString].addition2].eng);	}
					// While this dialog is open the bag drop target is swapped from dragTarget1 to
					// upgradeTarget1 and the box1 collider is enabled; this repeats on every call,
					// and both exit buttons undo it.
					testInventory.AddCustomDragTarget(upgradeTarget1);
					GameObject.Find("Camera/box1").collider.enabled = true;
					testInventory.RemoveCustomDragTarget(dragTarget1);
					// 'empty' marks a box with nothing dropped; it shows i40, otherwise the
					// dropped item's icon.
					if (box1string == "empty")
					{
						GUI.Box(new Rect(npcItemConfirmArea.x * 1.23f, npcItemConfirmArea.y * 1.7f, 100*grid, 100*grid), i40);
					}else {
							GUI.Box(new Rect(npcItemConfirmArea.x * 1.23f, npcItemConfirmArea.y * 1.7f, 100*grid, 100*grid), Resources.Load("textureItem/"+ box1string, typeof(Texture2D))as Texture2D);
						}
					// The second box sits 0.31 times npcItemConfirmArea.x further right than the
					// first.
					if (box2string == "empty")
					{
						GUI.Box(new Rect(npcItemConfirmArea.x * 1.54f, npcItemConfirmArea.y * 1.7f, 100*grid, 100*grid), i40);
					} else {
							GUI.Box(new Rect(npcItemConfirmArea.x * 1.54f, npcItemConfirmArea.y * 1.7f, 100*grid, 100*grid), Resources.Load("textureItem/"+ box2string, typeof(Texture2D))as Texture2D);
						}
					// Yes requires both boxes filled; with one empty it only sets selectBagItem to
					// noPutin and the dialog stays open.
					if (GUI.Button(npcItemConfirmYesArea, i24))
					{
						if (box1string != "empty" && box2string != "empty")
							{
								// After combining, both boxes reset to 'empty' and the drag
								// targets and collider return to normal, the same cleanup the No
								// button does.
								AdditionAndPutInFirstFreeInventorySlot();
								LvUpSound();
								box1string = "empty";
								box2string = "empty";
								testInventory.AddCustomDragTarget(dragTarget1);
								testInventory.RemoveCustomDragTarget(upgradeTarget1);
								GameObject.Find("Camera/box1").collider.enabled = false;
								selectNpcItemConfirm = npcItemConfirm.none;
								
							}
						else {selectBagItem = bagItem.noPutin; ClickSound();}
					}
					// No calls NoAdditionAndPutInFirstFreeInventorySlot and then runs the same
					// cleanup.
					if (GUI.Button(npcItemConfirmNoArea, i25))
					{			NoAdditionAndPutInFirstFreeInventorySlot();
								wipi += item[selectNpcItemString].price;	// BuyAndEnoughWipi took the price when the dialog opened
								ClickSound();
								box1string = "empty";
								box2string = "empty";
								testInventory.AddCustomDragTarget(dragTarget1);
								testInventory.RemoveCustomDragTarget(upgradeTarget1);
								GameObject.Find("Camera/box1").collider.enabled = false;
								selectNpcItemConfirm = npcItemConfirm.none;
					}
					break;
			default:break;
		}
		// Bag-side detail panels, drawn 692 grid right of the shop panel.
		switch(selectBagItem)
		{
			// Panel for an item clicked in the bag; it offers selling with a shop open and
			// throwing away otherwise.
			case bagItem.click:	// 가방의 아이템 버튼					팔기 , 던지기
				GUI.Box(new Rect(npcItemArea.x + 692*grid, npcItemArea.y, npcItemArea.width, npcItemArea.height), string.Empty);
				GUI.Box(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y, npcItemBtIconArea.width, npcItemBtIconArea.height), Resources.Load("textureItem/"+ selectBagItemString, typeof(Texture2D))as Texture2D);
				GUI.skin.font = (Font)Resources.Load("font/shiftychica",typeof(Font));
				GUI.Box(new Rect(npcItemBtIconTitleArea.x + 692*grid, npcItemBtIconTitleArea.y, npcItemBtIconTitleArea.width, npcItemBtIconTitleArea.height), item[selectBagItemString].eng);
				GUI.skin.font = (Font)Resources.Load("font/heum",typeof(Font));
				GUI.skin.label.alignment = TextAnchor.UpperRight;
				GUI.Label(new Rect(npcItemBtIconTitleArea.x + 692*grid, npcItemBtIconTitleArea.y + grid * 35, npcItemBtIconTitleArea.width, npcItemBtIconTitleArea.height), bagItemName);
				GUI.color = Color.yellow;
				// Sale price is half the item price with integer division: 15 shows 7.
				GUI.Label(new Rect(npcItemBtIconTitleArea.x + 692*grid, npcItemBtIconTitleArea.y + grid * 53, npcItemBtIconTitleArea.width, npcItemBtIconTitleArea.height), (item[selectBagItemString].price/2) + i21);
				GUI.skin.label.alignment = TextAnchor.UpperLeft;	// 아이템 인포메이션 표시 부분 왼쪽 정렬!
				GUI.color = Color.magenta;
				// Same row layout rules as the buy panel.
				int bagInfoY = 88;
				int bagInfoX = 0;
				int bagInfoLines = 0;
				if (bagItemInform != string.Empty)
				{
					GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * bagInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), bagItemInform);
					bagInfoY = bagInfoY + 22;
					bagInfoLines = bagInfoLines + 1;
				}
				// The emptySkill placeholder gets no progress row.
				if(item[selectBagItemString].type == itemType.skill && item[selectBagItemString].itemName != "emptySkill")
				{
					// Same eight-character key rule as the buy panel.
					int playerSkil = PlayerPrefs.GetInt(selectBagItemString.Substring(0,8) + "f");
					if(playerSkil <= skillXpCap1)
					{
						GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * bagInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i41 + ": -" + (skillXpCap1 - playerSkil) +  "(" + item[selectBagItemString].damMin2 + "% x" + item[selectBagItemString].damMax2 + ")");
						bagInfoY = bagInfoY + 18;
						bagInfoLines = bagInfoLines + 1;
					} else if (playerSkil > skillXpCap1 && playerSkil <= skillXpCap2)
					{
						GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * bagInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i41 + ": -" + (skillXpCap2 - playerSkil)  +  "(" + item[selectBagItemString].damMin2 + "% x" + item[selectBagItemString].damMax2 + ")");
						bagInfoY = bagInfoY + 18;
						bagInfoLines = bagInfoLines + 1;
					} else if (playerSkil > skillXpCap2 && playerSkil <= skillXpCap3)
					{
						GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * bagInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i41 + ": -" + (skillXpCap3 - playerSkil)  +  "(" + item[selectBagItemString].damMin2 + "% x" + item[selectBagItemString].damMax2 + ")");
						bagInfoY = bagInfoY + 18;
						bagInfoLines = bagInfoLines + 1;
					}
					GUI.color = Color.white;
					if (item[selectBagItemString].damMin != 0)
					{
						GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * bagInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i47 + " x" + item[selectBagItemString].damMin + "%");
						bagInfoY = bagInfoY + 18;
						bagInfoLines = bagInfoLines + 1;
					}
				}
				GUI.color = Color.white;
				if (item[selectBagItemString].damMax != 0)
				{
					if (item[selectBagItemString].damMax == item[selectBagItemString].damMin)
					{
						GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * bagInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i3 + " +" + item[selectBagItemString].damMin);
						bagInfoY = bagInfoY + 18;
						bagInfoLines = bagInfoLines + 1;
					} else {
						GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * bagInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i3 + " +" + item[selectBagItemString].damMin + "~" + item[selectBagItemString].damMax);
						bagInfoY = bagInfoY + 18;
						bagInfoLines = bagInfoLines + 1;
					}
				}
				if (item[selectBagItemString].damMax2 != 0 && item[selectBagItemString].type != itemType.skill)
				{
					if (item[selectBagItemString].damMax2 == item[selectBagItemString].damMin2)
					{
						GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * bagInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i8 + " +" + item[selectBagItemString].damMin2);
						bagInfoY = bagInfoY + 18;
						bagInfoLines = bagInfoLines + 1;
					} else {
						GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * bagInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i8 + " +" + item[selectBagItemString].damMin2 + "~" + item[selectBagItemString].damMax2);
						bagInfoY = bagInfoY + 18;
						bagInfoLines = bagInfoLines + 1;
					}
				}
				if(item[selectBagItemString].hp != 0)
				{
				GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * bagInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i4 + " +" + item[selectBagItemString].hp);
					bagInfoY = bagInfoY + 18;
					bagInfoLines = bagInfoLines + 1;
				}
				if(item[selectBagItemString].defense != 0)
				{
					// Once the switch fires, the second column sits 692 + 200 grid from the icon
					// x.
					GUI.Label(new Rect(npcItemBtIconArea.x + (692+bagInfoX)*grid, npcItemBtIconArea.y + grid * bagInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i11 + " +" + item[selectBagItemString].defense);
					bagInfoY = bagInfoY + 18;
					if(bagInfoLines == 4) {bagInfoX =200; bagInfoY = 106;}
					bagInfoLines = bagInfoLines + 1;
				}
				if(item[selectBagItemString].defense2 != 0)
				{
					GUI.Label(new Rect(npcItemBtIconArea.x + (692+bagInfoX)*grid, npcItemBtIconArea.y + grid * bagInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i10 + " +" + item[selectBagItemString].defense2);
					bagInfoY = bagInfoY + 18;
					if(bagInfoLines == 4) {bagInfoX =200; bagInfoY = 106;}
					bagInfoLines = bagInfoLines + 1;
				}
				if(item[selectBagItemString].attSpeed != 0)
				{
					GUI.Label(new Rect(npcItemBtIconArea.x + (692+bagInfoX)*grid, npcItemBtIconArea.y + grid * bagInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i22 + " +" + item[selectBagItemString].attSpeed);
					bagInfoY = bagInfoY + 18;
					if(bagInfoLines == 4) {bagInfoX =200; bagInfoY = 106;}
					bagInfoLines = bagInfoLines + 1;
				}
				if(item[selectBagItemString].movSpeed != 0)
				{
					GUI.Label(new Rect(npcItemBtIconArea.x + (692+bagInfoX)*grid, npcItemBtIconArea.y + grid * bagInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i23 + " +" + item[selectBagItemString].movSpeed);
					bagInfoY = bagInfoY + 18;
					if(bagInfoLines == 4) {bagInfoX =200; bagInfoY = 106;}
					bagInfoLines = bagInfoLines + 1;
				}
				if(item[selectBagItemString].avoid != 0)
				{
					GUI.Label(new Rect(npcItemBtIconArea.x + (692+bagInfoX)*grid, npcItemBtIconArea.y + grid * bagInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i9 + " +" + item[selectBagItemString].avoid);
					bagInfoY = bagInfoY + 18;
					if(bagInfoLines == 4) {bagInfoX =200; bagInfoY = 106;}
					bagInfoLines = bagInfoLines + 1;
				}
				if(item[selectBagItemString].critical != 0)
				{
					GUI.Label(new Rect(npcItemBtIconArea.x + (692+bagInfoX)*grid, npcItemBtIconArea.y + grid * bagInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i12 + " +" + item[selectBagItemString].critical);
					bagInfoY = bagInfoY + 18;
					if(bagInfoLines == 4) {bagInfoX =200; bagInfoY = 106;}
					bagInfoLines = bagInfoLines + 1;
				}
				// Sell or throw appears only with no confirm open and initiate not 12 or 21; with
				// a shop open the button sells, otherwise it throws the item away.
				if(selectBagItemConfirm == bagItemConfirm.none && selectNpcItemConfirm == npcItemConfirm.none && initiate != 12 && initiate != 21)
				{
					if (selectNpc != npc.none) //		가방 아이템 팔기, 버리기
					{
						if (GUI.Button(new Rect(npcItemBtArea.x + 692*grid, npcItemBtArea.y, npcItemBtArea.width, npcItemBtArea.height), i44))
							{
								selectBagItemConfirm = bagItemConfirm.sell;
								ClickSound();
							}
					}
					else
					{	
						if (GUI.Button(new Rect(npcItemBtArea.x + 692*grid, npcItemBtArea.y, npcItemBtArea.width, npcItemBtArea.height), i45))
							{
								selectBagItemConfirm = bagItemConfirm.throwout;
								ClickSound();
							}
					}
				}break;
			// Panel for a worn item, opened from the equipment slots; same layout as the bag panel
			// but without a progress row.
			case bagItem.clickEquip:			// 착용 아이템 버튼		해제, 판매
				GUI.Box(new Rect(npcItemArea.x + 692*grid, npcItemArea.y, npcItemArea.width, npcItemArea.height), string.Empty);
				GUI.Box(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y, npcItemBtIconArea.width, npcItemBtIconArea.height), Resources.Load("textureItem/"+ selectBagItemString, typeof(Texture2D))as Texture2D);
				GUI.skin.font = (Font)Resources.Load("font/shiftychica",typeof(Font));
				GUI.Box(new Rect(npcItemBtIconTitleArea.x + 692*grid, npcItemBtIconTitleArea.y, npcItemBtIconTitleArea.width, npcItemBtIconTitleArea.height), item[selectBagItemString].eng);
				GUI.skin.font = (Font)Resources.Load("font/heum",typeof(Font));
				GUI.skin.label.alignment = TextAnchor.UpperRight;
				GUI.Label(new Rect(npcItemBtIconTitleArea.x + 692*grid, npcItemBtIconTitleArea.y + grid * 35, npcItemBtIconTitleArea.width, npcItemBtIconTitleArea.height), bagItemName);
				GUI.color = Color.yellow;
				GUI.Label(new Rect(npcItemBtIconTitleArea.x + 692*grid, npcItemBtIconTitleArea.y + grid * 53, npcItemBtIconTitleArea.width, npcItemBtIconTitleArea.height), (item[selectBagItemString].price/2) + i21);
				GUI.skin.label.alignment = TextAnchor.UpperLeft;			// 장비선택시 장비 몹 정보칸 왼쪽정렬!
				GUI.color = Color.magenta;
				int equipInfoY = 88;
				int equipInfoX = 0;
				int equipInfoLines = 0;
				if (bagItemInform != string.Empty)
				{
					GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * equipInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), bagItemInform);
					equipInfoY = equipInfoY + 22;
					equipInfoLines = equipInfoLines + 1;
				}
				GUI.color = Color.white;
				// Skills show only the multiplier row here.
				if(item[selectBagItemString].type == itemType.skill && item[selectBagItemString].damMin != 0)
				{
					GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * equipInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i47 + " x" + item[selectBagItemString].damMin + "%");
					equipInfoY = equipInfoY + 18;
					equipInfoLines = equipInfoLines + 1;
				}
				if (item[selectBagItemString].damMax != 0)
				{
					if (item[selectBagItemString].damMax == item[selectBagItemString].damMin)
					{
						GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * equipInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i3 + " +" + item[selectBagItemString].damMin);
						equipInfoY = equipInfoY + 18;
						equipInfoLines = equipInfoLines + 1;
					} else {
						GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * equipInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i3 + " +" + item[selectBagItemString].damMin + "~" + item[selectBagItemString].damMax);
						equipInfoY = equipInfoY + 18;
						equipInfoLines = equipInfoLines + 1;
					}
				}
				if (item[selectBagItemString].damMax2 != 0 && item[selectBagItemString].type != itemType.skill)
				{
					if (item[selectBagItemString].damMax2 == item[selectBagItemString].damMin2)
					{
						GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * equipInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i8 + " +" + item[selectBagItemString].damMin2);
						equipInfoY = equipInfoY + 18;
						equipInfoLines = equipInfoLines + 1;
					} else {
						GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * equipInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i8 + " +" + item[selectBagItemString].damMin2 + "~" + item[selectBagItemString].damMax2);
						equipInfoY = equipInfoY + 18;
						equipInfoLines = equipInfoLines + 1;
					}
				}
				if(item[selectBagItemString].hp != 0)
				{
				GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * equipInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i4 + " +" + item[selectBagItemString].hp);
					equipInfoY = equipInfoY + 18;
					equipInfoLines = equipInfoLines + 1;
				}
				if(item[selectBagItemString].defense != 0)
				{
					// Same second-column switch as the other panels.
					GUI.Label(new Rect(npcItemBtIconArea.x + (692+equipInfoX)*grid, npcItemBtIconArea.y + grid * equipInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i11 + " +" + item[selectBagItemString].defense);
					equipInfoY = equipInfoY + 18;
					if(equipInfoLines == 4) {equipInfoX =200; equipInfoY = 106;}
					equipInfoLines = equipInfoLines + 1;
				}
				if(item[selectBagItemString].defense2 != 0)
				{
					GUI.Label(new Rect(npcItemBtIconArea.x + (692+equipInfoX)*grid, npcItemBtIconArea.y + grid * equipInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i10 + " +" + item[selectBagItemString].defense2);
					equipInfoY = equipInfoY + 18;
					if(equipInfoLines == 4) {equipInfoX =200; equipInfoY = 106;}
					equipInfoLines = equipInfoLines + 1;
				}
				if(item[selectBagItemString].attSpeed != 0)
				{
					GUI.Label(new Rect(npcItemBtIconArea.x + (692+equipInfoX)*grid, npcItemBtIconArea.y + grid * equipInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i22 + " +" + item[selectBagItemString].attSpeed);
					equipInfoY = equipInfoY + 18;
					if(equipInfoLines == 4) {equipInfoX =200; equipInfoY = 106;}
					equipInfoLines = equipInfoLines + 1;
				}
				if(item[selectBagItemString].movSpeed != 0)
				{
					GUI.Label(new Rect(npcItemBtIconArea.x + (692+equipInfoX)*grid, npcItemBtIconArea.y + grid * equipInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i23 + " +" + item[selectBagItemString].movSpeed);
					equipInfoY = equipInfoY + 18;
					if(equipInfoLines == 4) {equipInfoX =200; equipInfoY = 106;}
					equipInfoLines = equipInfoLines + 1;
				}
				if(item[selectBagItemString].avoid != 0)
				{
					GUI.Label(new Rect(npcItemBtIconArea.x + (692+equipInfoX)*grid, npcItemBtIconArea.y + grid * equipInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i9 + " +" + item[selectBagItemString].avoid);
					equipInfoY = equipInfoY + 18;
					if(equipInfoLines == 4) {equipInfoX =200; equipInfoY = 106;}
					equipInfoLines = equipInfoLines + 1;
				}
				if(item[selectBagItemString].critical != 0)
				{
					GUI.Label(new Rect(npcItemBtIconArea.x + (692+equipInfoX)*grid, npcItemBtIconArea.y + grid * equipInfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i12 + " +" + item[selectBagItemString].critical);
					equipInfoY = equipInfoY + 18;
					if(equipInfoLines == 4) {equipInfoX =200; equipInfoY = 106;}
					equipInfoLines = equipInfoLines + 1;
				}
				// Unequip is hidden for placeholder names beginning with 'em' and while initiate
				// is 13, 21 or 22.
				if(selectBagItemConfirm == bagItemConfirm.none && selectNpcItemConfirm == npcItemConfirm.none && initiate != 13 && initiate != 21 && initiate != 22 && selectBagItemString.Substring(0,2) != "em")
				{
					if (GUI.Button(new Rect(npcItemBtArea.x + 692*grid, npcItemBtArea.y, npcItemBtArea.width, npcItemBtArea.height), i46))
					{
						selectBagItemConfirm = bagItemConfirm.unEquip;
						ClickSound();
					}
				}break;
			// Panel for skill slot A. These skill panels count only the y position, with no row
			// counter and no second column, so all rows stack down.
			case bagItem.clickSkill1:
				GUI.Box(new Rect(npcItemArea.x + 692*grid, npcItemArea.y, npcItemArea.width, npcItemArea.height), string.Empty);
				GUI.Box(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y, npcItemBtIconArea.width, npcItemBtIconArea.height), Resources.Load("textureItem/"+ selectBagItemString, typeof(Texture2D))as Texture2D);
				GUI.skin.font = (Font)Resources.Load("font/shiftychica",typeof(Font));
				GUI.Box(new Rect(npcItemBtIconTitleArea.x + 692*grid, npcItemBtIconTitleArea.y, npcItemBtIconTitleArea.width, npcItemBtIconTitleArea.height), item[selectBagItemString].eng);
				GUI.skin.font = (Font)Resources.Load("font/heum",typeof(Font));
				GUI.skin.label.alignment = TextAnchor.UpperRight;
				GUI.Label(new Rect(npcItemBtIconTitleArea.x + 692*grid, npcItemBtIconTitleArea.y + grid * 35, npcItemBtIconTitleArea.width, npcItemBtIconTitleArea.height), bagItemName);
				GUI.color = Color.yellow;
				GUI.Label(new Rect(npcItemBtIconTitleArea.x + 692*grid, npcItemBtIconTitleArea.y + grid * 53, npcItemBtIconTitleArea.width, npcItemBtIconTitleArea.height), (item[selectBagItemString].price/2) + i21);
				GUI.skin.label.alignment = TextAnchor.UpperLeft;			// 장비선택시 장비 몹 정보칸 왼쪽정렬!
				GUI.color = Color.magenta;
				int skill1InfoY = 88;
				if (bagItemInform != string.Empty)
				{
					GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill1InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), bagItemInform);
					skill1InfoY = skill1InfoY + 22;}
				// Progress row uses the same eight-character key and cap rule.
				if(item[selectBagItemString].type == itemType.skill && item[selectBagItemString].itemName != "emptySkill")
				{
					int playerSkil = PlayerPrefs.GetInt(selectBagItemString.Substring(0,8) + "f");
					if(playerSkil <= skillXpCap1)
					{
						GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill1InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i41 + ": -" + (skillXpCap1 - playerSkil) +  "(" + item[selectBagItemString].damMin2 + "% x" + item[selectBagItemString].damMax2 + ")");
						skill1InfoY = skill1InfoY + 18;
					} else if (playerSkil > skillXpCap1 && playerSkil <= skillXpCap2)
					{
						GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill1InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i41 + ": -" + (skillXpCap2 - playerSkil)  +  "(" + item[selectBagItemString].damMin2 + "% x" + item[selectBagItemString].damMax2 + ")");
						skill1InfoY = skill1InfoY + 18;
					} else if (playerSkil > skillXpCap2 && playerSkil <= skillXpCap3)
					{
						GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill1InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i41 + ": -" + (skillXpCap3 - playerSkil)  +  "(" + item[selectBagItemString].damMin2 + "% x" + item[selectBagItemString].damMax2 + ")");
						skill1InfoY = skill1InfoY + 18;
					}
					GUI.color = Color.white;
					if (item[selectBagItemString].damMin != 0)
					{
						GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill1InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i47 + " x" + item[selectBagItemString].damMin + "%");
						skill1InfoY = skill1InfoY + 18;
					}
				}
				GUI.color = Color.white;
				if (item[selectBagItemString].damMax != 0)
				{
					if (item[selectBagItemString].damMax == item[selectBagItemString].damMin)
					{
						GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill1InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i3 + " +" + item[selectBagItemString].damMin);
						skill1InfoY = skill1InfoY + 18;
					} else {
						GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill1InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i3 + " +" + item[selectBagItemString].damMin + "~" + item[selectBagItemString].damMax);
						skill1InfoY = skill1InfoY + 18;
					}
				}
				if (item[selectBagItemString].damMax2 != 0 && item[selectBagItemString].type != itemType.skill)
				{
					if (item[selectBagItemString].damMax2 == item[selectBagItemString].damMin2)
					{
						GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill1InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i8 + " +" + item[selectBagItemString].damMin2);
						skill1InfoY = skill1InfoY + 18;
					} else {
						GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill1InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i8 + " +" + item[selectBagItemString].damMin2 + "~" + item[selectBagItemString].damMax2);
						skill1InfoY = skill1InfoY + 18;
					}
				}
				if(item[selectBagItemString].hp != 0)
				{
				GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill1InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i4 + " +" + item[selectBagItemString].hp);
					skill1InfoY = skill1InfoY + 18;
				}
				if(item[selectBagItemString].defense != 0)
				{
					GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill1InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i11 + " +" + item[selectBagItemString].defense);
					skill1InfoY = skill1InfoY + 18;
				}
				if(item[selectBagItemString].defense2 != 0)
				{
					GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill1InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i10 + " +" + item[selectBagItemString].defense2);
					skill1InfoY = skill1InfoY + 18;
				}
				if(item[selectBagItemString].attSpeed != 0)
				{
					GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill1InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i22 + " +" + item[selectBagItemString].attSpeed);
					skill1InfoY = skill1InfoY + 18;
				}
				if(item[selectBagItemString].movSpeed != 0)
				{
					GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill1InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i23 + " +" + item[selectBagItemString].movSpeed);
					skill1InfoY = skill1InfoY + 18;
				}
				if(item[selectBagItemString].avoid != 0)
				{
					GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill1InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i9 + " +" + item[selectBagItemString].avoid);
					skill1InfoY = skill1InfoY + 18;
				}
				if(item[selectBagItemString].critical != 0)
				{
					GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill1InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i12 + " +" + item[selectBagItemString].critical);
					skill1InfoY = skill1InfoY + 18;
				}
				// The release button is hidden for names beginning with 'em', such as emptySkill.
				if(selectBagItemConfirm == bagItemConfirm.none && selectNpcItemConfirm == npcItemConfirm.none && selectBagItemString.Substring(0,2) != "em")
				{
					if (GUI.Button(new Rect(npcItemBtArea.x + 692*grid, npcItemBtArea.y, npcItemBtArea.width, npcItemBtArea.height), i46))		//해제
					{
						// unSkill1 tells the confirm to clear slot A.
						selectBagItemConfirm = bagItemConfirm.unSkill1;
						ClickSound();
					}
				}break;
			// Same panel for slot B; only the confirm state set by its button differs.
			case bagItem.clickSkill2:
				GUI.Box(new Rect(npcItemArea.x + 692*grid, npcItemArea.y, npcItemArea.width, npcItemArea.height), string.Empty);
				GUI.Box(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y, npcItemBtIconArea.width, npcItemBtIconArea.height), Resources.Load("textureItem/"+ selectBagItemString, typeof(Texture2D))as Texture2D);
				GUI.skin.font = (Font)Resources.Load("font/shiftychica",typeof(Font));
				GUI.Box(new Rect(npcItemBtIconTitleArea.x + 692*grid, npcItemBtIconTitleArea.y, npcItemBtIconTitleArea.width, npcItemBtIconTitleArea.height), item[selectBagItemString].eng);
				GUI.skin.font = (Font)Resources.Load("font/heum",typeof(Font));
				GUI.skin.label.alignment = TextAnchor.UpperRight;
				GUI.Label(new Rect(npcItemBtIconTitleArea.x + 692*grid, npcItemBtIconTitleArea.y + grid * 35, npcItemBtIconTitleArea.width, npcItemBtIconTitleArea.height), bagItemName);
				GUI.color = Color.yellow;
				GUI.Label(new Rect(npcItemBtIconTitleArea.x + 692*grid, npcItemBtIconTitleArea.y + grid * 53, npcItemBtIconTitleArea.width, npcItemBtIconTitleArea.height), (item[selectBagItemString].price/2) + i21);
				GUI.skin.label.alignment = TextAnchor.UpperLeft;			// 장비선택시 장비 몹 정보칸 왼쪽정렬!
				GUI.color = Color.magenta;
				int skill2InfoY = 88;
				if (bagItemInform != string.Empty)
				{
					GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill2InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), bagItemInform);
					skill2InfoY = skill2InfoY + 22;
				}
				if(item[selectBagItemString].type == itemType.skill && item[selectBagItemString].itemName != "emptySkill")
				{
					int playerSkil = PlayerPrefs.GetInt(selectBagItemString.Substring(0,8) + "f");
					if(playerSkil <= skillXpCap1)
					{
						GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill2InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i41 + ": -" + (skillXpCap1 - playerSkil) +  "(" + item[selectBagItemString].damMin2 + "% x" + item[selectBagItemString].damMax2 + ")");
						skill2InfoY = skill2InfoY + 18;
					} else if (playerSkil > skillXpCap1 && playerSkil <= skillXpCap2)
					{
						GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill2InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i41 + ": -" + (skillXpCap2 - playerSkil)  +  "(" + item[selectBagItemString].damMin2 + "% x" + item[selectBagItemString].damMax2 + ")");
						skill2InfoY = skill2InfoY + 18;
					} else if (playerSkil > skillXpCap2 && playerSkil <= skillXpCap3)
					{
						GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill2InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i41 + ": -" + (skillXpCap3 - playerSkil)  +  "(" + item[selectBagItemString].damMin2 + "% x" + item[selectBagItemString].damMax2 + ")");
						skill2InfoY = skill2InfoY + 18;
					}
					GUI.color = Color.white;
					if (item[selectBagItemString].damMin != 0)
					{
						GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill2InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i47 + " x" + item[selectBagItemString].damMin + "%");
						skill2InfoY = skill2InfoY + 18;
					}
				}
				GUI.color = Color.white;
				if (item[selectBagItemString].damMax != 0)
				{
					if (item[selectBagItemString].damMax == item[selectBagItemString].damMin)
					{
						GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill2InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i3 + " +" + item[selectBagItemString].damMin);
						skill2InfoY = skill2InfoY + 18;
					} else {
						GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill2InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i3 + " +" + item[selectBagItemString].damMin + "~" + item[selectBagItemString].damMax);
						skill2InfoY = skill2InfoY + 18;
					}
				}
				if (item[selectBagItemString].damMax2 != 0 && item[selectBagItemString].type != itemType.skill)
				{
					if (item[selectBagItemString].damMax2 == item[selectBagItemString].damMin2)
					{
						GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill2InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i8 + " +" + item[selectBagItemString].damMin2);
						skill2InfoY = skill2InfoY + 18;
					} else {
						GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill2InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i8 + " +" + item[selectBagItemString].damMin2 + "~" + item[selectBagItemString].damMax2);
						skill2InfoY = skill2InfoY + 18;
					}
				}
				if(item[selectBagItemString].hp != 0)
				{
				GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill2InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i4 + " +" + item[selectBagItemString].hp);
					skill2InfoY = skill2InfoY + 18;
				}
				if(item[selectBagItemString].defense != 0)
				{
					GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill2InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i11 + " +" + item[selectBagItemString].defense);
					skill2InfoY = skill2InfoY + 18;
				}
				if(item[selectBagItemString].defense2 != 0)
				{
					GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill2InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i10 + " +" + item[selectBagItemString].defense2);
					skill2InfoY = skill2InfoY + 18;
				}
				if(item[selectBagItemString].attSpeed != 0)
				{
					GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill2InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i22 + " +" + item[selectBagItemString].attSpeed);
					skill2InfoY = skill2InfoY + 18;
				}
				if(item[selectBagItemString].movSpeed != 0)
				{
					GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill2InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i23 + " +" + item[selectBagItemString].movSpeed);
					skill2InfoY = skill2InfoY + 18;
				}
				if(item[selectBagItemString].avoid != 0)
				{
					GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill2InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i9 + " +" + item[selectBagItemString].avoid);
					skill2InfoY = skill2InfoY + 18;
				}
				if(item[selectBagItemString].critical != 0)
				{
					GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill2InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i12 + " +" + item[selectBagItemString].critical);
					skill2InfoY = skill2InfoY + 18;
				}
				if(selectBagItemConfirm == bagItemConfirm.none && selectNpcItemConfirm == npcItemConfirm.none && selectBagItemString.Substring(0,2) != "em")
				{
					if (GUI.Button(new Rect(npcItemBtArea.x + 692*grid, npcItemBtArea.y, npcItemBtArea.width, npcItemBtArea.height), i46))
					{
						// unSkill2 targets slot B.
						selectBagItemConfirm = bagItemConfirm.unSkill2;
						ClickSound();
					}
				}break;
			// Same panel for slot C.
			case bagItem.clickSkill3:
				GUI.Box(new Rect(npcItemArea.x + 692*grid, npcItemArea.y, npcItemArea.width, npcItemArea.height), string.Empty);
				GUI.Box(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y, npcItemBtIconArea.width, npcItemBtIconArea.height), Resources.Load("textureItem/"+ selectBagItemString, typeof(Texture2D))as Texture2D);
				GUI.skin.font = (Font)Resources.Load("font/shiftychica",typeof(Font));
				GUI.Box(new Rect(npcItemBtIconTitleArea.x + 692*grid, npcItemBtIconTitleArea.y, npcItemBtIconTitleArea.width, npcItemBtIconTitleArea.height), item[selectBagItemString].eng);
				GUI.skin.font = (Font)Resources.Load("font/heum",typeof(Font));
				GUI.skin.label.alignment = TextAnchor.UpperRight;
				GUI.Label(new Rect(npcItemBtIconTitleArea.x + 692*grid, npcItemBtIconTitleArea.y + grid * 35, npcItemBtIconTitleArea.width, npcItemBtIconTitleArea.height), bagItemName);
				GUI.color = Color.yellow;
				GUI.Label(new Rect(npcItemBtIconTitleArea.x + 692*grid, npcItemBtIconTitleArea.y + grid * 53, npcItemBtIconTitleArea.width, npcItemBtIconTitleArea.height), (item[selectBagItemString].price/2) + i21);
				GUI.skin.label.alignment = TextAnchor.UpperLeft;			// 장비선택시 장비 몹 정보칸 왼쪽정렬!
				GUI.color = Color.magenta;
				int skill3InfoY = 88;
				if (bagItemInform != string.Empty)
				{
					GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill3InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), bagItemInform);
					skill3InfoY = skill3InfoY + 22;
				}
				if(item[selectBagItemString].type == itemType.skill && item[selectBagItemString].itemName != "emptySkill")
				{
					int playerSkil = PlayerPrefs.GetInt(selectBagItemString.Substring(0,8) + "f");
					if(playerSkil <= skillXpCap1)
					{
						GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill3InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i41 + ": -" + (skillXpCap1 - playerSkil) +  "(" + item[selectBagItemString].damMin2 + "% x" + item[selectBagItemString].damMax2 + ")");
						skill3InfoY = skill3InfoY + 18;
					} else if (playerSkil > skillXpCap1 && playerSkil <= skillXpCap2)
					{
						GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill3InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i41 + ": -" + (skillXpCap2 - playerSkil)  +  "(" + item[selectBagItemString].damMin2 + "% x" + item[selectBagItemString].damMax2 + ")");
						skill3InfoY = skill3InfoY + 18;
					} else if (playerSkil > skillXpCap2 && playerSkil <= skillXpCap3)
					{
						GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill3InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i41 + ": -" + (skillXpCap3 - playerSkil)  +  "(" + item[selectBagItemString].damMin2 + "% x" + item[selectBagItemString].damMax2 + ")");
						skill3InfoY = skill3InfoY + 18;
					}
					GUI.color = Color.white;
					if (item[selectBagItemString].damMin != 0)
					{
						GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill3InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i47 + " x" + item[selectBagItemString].damMin + "%");
						skill3InfoY = skill3InfoY + 18;
					}
				}
				GUI.color = Color.white;
				if (item[selectBagItemString].damMax != 0)
				{
					if (item[selectBagItemString].damMax == item[selectBagItemString].damMin)
					{
						GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill3InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i3 + " +" + item[selectBagItemString].damMin);
						skill3InfoY = skill3InfoY + 18;
					} else {
						GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill3InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i3 + " +" + item[selectBagItemString].damMin + "~" + item[selectBagItemString].damMax);
						skill3InfoY = skill3InfoY + 18;
					}
				}
				if (item[selectBagItemString].damMax2 != 0 && item[selectBagItemString].type != itemType.skill)
				{
					if (item[selectBagItemString].damMax2 == item[selectBagItemString].damMin2)
					{
						GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill3InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i8 + " +" + item[selectBagItemString].damMin2);
						skill3InfoY = skill3InfoY + 18;
					} else {
						GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill3InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i8 + " +" + item[selectBagItemString].damMin2 + "~" + item[selectBagItemString].damMax2);
						skill3InfoY = skill3InfoY + 18;
					}
				}
				if(item[selectBagItemString].hp != 0)
				{
				GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill3InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i4 + " +" + item[selectBagItemString].hp);
					skill3InfoY = skill3InfoY + 18;
				}
				if(item[selectBagItemString].defense != 0)
				{
					GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill3InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i11 + " +" + item[selectBagItemString].defense);
					skill3InfoY = skill3InfoY + 18;
				}
				if(item[selectBagItemString].defense2 != 0)
				{
					GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill3InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i10 + " +" + item[selectBagItemString].defense2);
					skill3InfoY = skill3InfoY + 18;
				}
				if(item[selectBagItemString].attSpeed != 0)
				{
					GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill3InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i22 + " +" + item[selectBagItemString].attSpeed);
					skill3InfoY = skill3InfoY + 18;
				}
				if(item[selectBagItemString].movSpeed != 0)
				{
					GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill3InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i23 + " +" + item[selectBagItemString].movSpeed);
					skill3InfoY = skill3InfoY + 18;
				}
				if(item[selectBagItemString].avoid != 0)
				{
					GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill3InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i9 + " +" + item[selectBagItemString].avoid);
					skill3InfoY = skill3InfoY + 18;
				}
				if(item[selectBagItemString].critical != 0)
				{
					GUI.Label(new Rect(npcItemBtIconArea.x + 692*grid, npcItemBtIconArea.y + grid * skill3InfoY, npcItemBtIconArea.width * 10, npcItemBtIconArea.height), i12 + " +" + item[selectBagItemString].critical);
					skill3InfoY = skill3InfoY + 18;
				}
				if(selectBagItemConfirm == bagItemConfirm.none && selectNpcItemConfirm == npcItemConfirm.none && selectBagItemString.Substring(0,2) != "em")
				{
					if (GUI.Button(new Rect(npcItemBtArea.x + 692*grid, npcItemBtArea.y, npcItemBtArea.width, npcItemBtArea.height), i46))
					{
						// unSkill3 targets slot C.
						selectBagItemConfirm = bagItemConfirm.unSkill3;
						ClickSound();
					}
				}break;
			default:break;
		}
	    // Bag confirm dialogs.
	    switch (selectBagItemConfirm)
		{
			case bagItemConfirm.sell:
				// Selling asks first; the price shown in the panel is what Yes pays.
				GUI.Box(npcItemConfirmArea, i53);							//판매하시겠습니까?
				if (GUI.Button(npcItemConfirmYesArea, i24))
				{
					GetCoinSound();
					// Pays half price with integer division.
					wipi = wipi + item[selectBagItemString].price/2;
					// The sold item is the one under slot ID touchSlotX * 10 + touchSlotY on the
					// active page, so x 3, y 2 gives 32; OnItemRemoved on its old drag target
					// takes it out of the grid.
					CurrentlyDraggedItem = Pages[ActivePage].GetDraggableItemBelowID(touchSlotX * 10 + touchSlotY);
					CurrentlyDraggedItem.OldDragTarget.OnItemRemoved(CurrentlyDraggedItem);
					// The name joins the current NPC's stock list, so it can be bought back there;
					// with selectNpc none nothing is added, but the sell button only appears with
					// a shop open.
					if (selectNpc == npc.goblWizard) {goblWizard.Add(selectBagItemString);}
					else if (selectNpc == npc.goblSkill) {goblSkill.Add(selectBagItemString);}
					else if (selectNpc == npc.goblSmith) {goblSmith.Add(selectBagItemString);}
					else if (selectNpc == npc.goblRevolver) {goblRevolver.Add(selectBagItemString);}
					else if (selectNpc == npc.karonWep) {karonWep.Add(selectBagItemString);}
					else if (selectNpc == npc.karonSkil) {karonSkil.Add(selectBagItemString);}
					else if (selectNpc == npc.karonMak) {karonMak.Add(selectBagItemString);}
					else if (selectNpc == npc.karonClo) {karonClo.Add(selectBagItemString);}
					else if (selectNpc == npc.karonCom) {karonCom.Add(selectBagItemString);}
					else if (selectNpc == npc.CristalWep) {CristalWep.Add(selectBagItemString);}
					else if (selectNpc == npc.CristalSkil) {CristalSkil.Add(selectBagItemString);}
					else if (selectNpc == npc.CristalMak) {CristalMak.Add(selectBagItemString);}
					else if (selectNpc == npc.CristalClo) {CristalClo.Add(selectBagItemString);}
					else if (selectNpc == npc.CristalCom) {CristalCom.Add(selectBagItemString);}
					else if (selectNpc == npc.holyWep) {holyWep.Add(selectBagItemString);}
					else if (selectNpc == npc.holySkil) {holySkil.Add(selectBagItemString);}
					else if (selectNpc == npc.holyMak) {holyMak.Add(selectBagItemString);}
					else if (selectNpc == npc.holyClo) {holyClo.Add(selectBagItemString);}
					else if (selectNpc == npc.holyCom) {holyCom.Add(selectBagItemString);}
					// Both states reset so the bag panel closes after the sale.
					selectBagItemConfirm = bagItemConfirm.none;
					selectBagItem = bagItem.none;
				}
				if (GUI.Button(npcItemConfirmNoArea, i25))
				{
					selectBagItemConfirm = bagItemConfirm.none;
					ClickSound();
				}break;
			// Throwing removes the item the same way as selling, without payment or stock change.
			case bagItemConfirm.throwout:
				GUI.Box(npcItemConfirmArea, i54);							// 아이템을 던지시겠습니까?
				if (GUI.Button(npcItemConfirmYesArea, i24))
				{
					GetItemSound();
					CurrentlyDraggedItem = Pages[ActivePage].GetDraggableItemBelowID(touchSlotX * 10 + touchSlotY);
					CurrentlyDraggedItem.OldDragTarget.OnItemRemoved(CurrentlyDraggedItem);
					selectBagItemConfirm = bagItemConfirm.none;
					selectBagItem = bagItem.none;
				}
				if (GUI.Button(npcItemConfirmNoArea, i25))
				{			ClickSound();
					selectBagItemConfirm = bagItemConfirm.none;}break;
			// Assigns the selected skill to A, B or C.
			case bagItemConfirm.skill:
				GUI.Box(npcItemConfirmArea, "\n\n\n\n\n\n" + i55);
				// These three fingers match three of the four spots at talk step 28.
				GUI.DrawTexture (new Rect(Screen.width - 135*grid, Screen.height - 200*grid + Mathf.Cos(Time.time * 4)*7, 45*grid, 45*grid), fingerTexture);
				GUI.DrawTexture (new Rect(Screen.width - 195*grid, Screen.height - 140*grid + Mathf.Cos(Time.time * 4)*7, 45*grid, 45*grid), fingerTexture);
				GUI.DrawTexture (new Rect(Screen.width - 75*grid, Screen.height - 260*grid + Mathf.Cos(Time.time * 4)*7, 45*grid, 45*grid), fingerTexture);
				// A, B and C sit at -50, +50 and +150 grid from the Yes x.
				if (GUI.Button(new Rect(npcItemConfirmYesArea.x - 50*grid, npcItemConfirmYesArea.y, npcItemConfirmYesArea.width, npcItemConfirmYesArea.height), "A"))
				{
					ClickSound();
					// An empty slot just takes the skill; an occupied one swaps, writing the old
					// skill's icon into the active page's first free slot when there is one.
					if(skill1string == "emptySkill")
					{
						skill1string = selectBagItemString;
						aButton.texture = Resources.Load("textureItem/"+ skill1string, typeof(Texture2D))as Texture2D;
						selectBagItemConfirm = bagItemConfirm.none;
						selectBagItem = bagItem.none;
					}
					else
					{
						string skillChange1 = skill1string;
						skill1string = selectBagItemString;
						aButton.texture = Resources.Load("textureItem/"+ skill1string, typeof(Texture2D))as Texture2D;
						selectBagItemConfirm = bagItemConfirm.none;
						selectBagItem = bagItem.none;
						// The swapped-out skill goes to whichever page is currently active.
						InventorySlot slot1 = (Pages[ActivePage].GetFirstFreeInventorySlot()as InventorySlot); // return objetct as inventoryslot
						if (slot1 != null)
						{(Pages[ActivePage]as ItemGridPage).SetSlotItem(slot1.SlotId.GridIdX, slot1.SlotId.GridIdY, new ImageAndNumberItem(Resources.Load("textureItem/"+ skillChange1, typeof(Texture2D))as Texture2D, string.Empty));}
					}
				}
				// B follows the same empty-or-swap rule with skill2string and bButton.
				if (GUI.Button(new Rect(npcItemConfirmYesArea.x + 50*grid, npcItemConfirmYesArea.y, npcItemConfirmYesArea.width, npcItemConfirmYesArea.height), "B"))
				{
					ClickSound();
					if(skill2string == "emptySkill")
					{
						skill2string = selectBagItemString;
						bButton.texture = Resources.Load("textureItem/"+ skill2string, typeof(Texture2D))as Texture2D;
						selectBagItemConfirm = bagItemConfirm.none;
						selectBagItem = bagItem.none;
					}
					else
					{
						string skillChange2 = skill2string;
						skill2string = selectBagItemString;
						bButton.texture = Resources.Load("textureItem/"+ skill2string, typeof(Texture2D))as Texture2D;
						selectBagItemConfirm = bagItemConfirm.none;
						selectBagItem = bagItem.none;
						InventorySlot slot2 = (Pages[ActivePage].GetFirstFreeInventorySlot()as InventorySlot); // return objetct as inventoryslot
						if (slot2 != null)
						{(Pages[ActivePage]as ItemGridPage).SetSlotItem(slot2.SlotId.GridIdX, slot2.SlotId.GridIdY, new ImageAndNumberItem(Resources.Load("textureItem/"+ skillChange2, typeof(Texture2D))as Texture2D, string.Empty));}
					}
				}
				// C follows the same rule with skill3string and cButton.
				if (GUI.Button(new Rect(npcItemConfirmYesArea.x + 150*grid, npcItemConfirmYesArea.y, npcItemConfirmYesArea.width, npcItemConfirmYesArea.height), "C"))
				{
					ClickSound();
					if(skill3string == "emptySkill")
					{
						skill3string = selectBagItemString;
						cButton.texture = Resources.Load("textureItem/"+ skill3string, typeof(Texture2D))as Texture2D;
						selectBagItemConfirm = bagItemConfirm.none;
						selectBagItem = bagItem.none;
					}
					else
					{
						string skillChange3 = skill3string;
						skill3string = selectBagItemString;
						cButton.texture = Resources.Load("textureItem/"+ skill3string, typeof(Texture2D))as Texture2D;
						selectBagItemConfirm = bagItemConfirm.none;
						selectBagItem = bagItem.none;
						InventorySlot slot3 = (Pages[ActivePage].GetFirstFreeInventorySlot()as InventorySlot); // return objetct as inventoryslot
						if (slot3 != null)
						{(Pages[ActivePage]as ItemGridPage).SetSlotItem(slot3.SlotId.GridIdX, slot3.SlotId.GridIdY, new ImageAndNumberItem(Resources.Load("textureItem/"+ skillChange3, typeof(Texture2D))as Texture2D, string.Empty));}
					}
				}break;
			// Unequip confirm for a worn item.
			case bagItemConfirm.unEquip:
				GUI.Box(npcItemConfirmArea, i56);							// 아이템을 해제하시겠습니까?
				if (GUI.Button(npcItemConfirmYesArea, i24))
				{
					// The item type picks the page it returns to: 0 for cloth, glove, hat and
					// shoes, 1 weapon, 2 skill, 3 pendant, hair, makeup and tatoo; setting
					// ActivePage also switches the visible tab.
					if(item[selectBagItemString].type == itemType.cloth){ActivePage = 0;}
					else if(item[selectBagItemString].type == itemType.glove){ActivePage = 0;}
					else if(item[selectBagItemString].type == itemType.hat){ActivePage = 0;}
					else if(item[selectBagItemString].type == itemType.shoes){ActivePage = 0;}
					else if(item[selectBagItemString].type == itemType.weapon){ActivePage = 1;}
					else if(item[selectBagItemString].type == itemType.skill){ActivePage = 2;}
					else if(item[selectBagItemString].type == itemType.pendant){ActivePage = 3;}
					else if(item[selectBagItemString].type == itemType.hair){ActivePage = 3;}
					else if(item[selectBagItemString].type == itemType.makeup){ActivePage = 3;}
					else if(item[selectBagItemString].type == itemType.tatoo){ActivePage = 3;}
					// The first free slot on that page receives the item.
					InventorySlot slot = (Pages[ActivePage].GetFirstFreeInventorySlot()as InventorySlot); // return objetct as inventoryslot
					ClickSound();
					// Only with a free slot is anything removed from the hero.
					if (slot != null)
					{
						(Pages[ActivePage]as ItemGridPage).SetSlotItem(slot.SlotId.GridIdX, slot.SlotId.GridIdY, new ImageAndNumberItem(Resources.Load("textureItem/"+ selectBagItemString, typeof(Texture2D))as Texture2D, string.Empty));
						if(item[selectBagItemString].type == itemType.hat)
						{
							// Worn meshes are found by item name, as in the equip methods.
							Destroy(GameObject.Find(hat).gameObject);
							hat = "emptyHat";
						}
						else if(item[selectBagItemString].type == itemType.cloth)
						{
							Destroy(GameObject.Find(cloth).gameObject);
							cloth = "emptyCloth";
							// Body items reset their material slot to textureHr/empty: 0 cloth, 2
							// glove, 3 shoes, 4 makeup, 1 tatoo, the same slots the equip methods
							// write.
							textureBody.renderer.materials[0].mainTexture = Resources.Load("textureHr/"+ "empty", typeof(Texture2D))as Texture2D;
						}
						else if(item[selectBagItemString].type == itemType.glove)
						{
							Destroy(GameObject.Find(glove).gameObject);
							glove = "emptyGlove";
							textureBody.renderer.materials[2].mainTexture = Resources.Load("textureHr/"+ "empty", typeof(Texture2D))as Texture2D;
						}
						else if(item[selectBagItemString].type == itemType.shoes)
						{
							Destroy(GameObject.Find(shoes).gameObject);
							shoes = "emptyShoes";
							textureBody.renderer.materials[3].mainTexture = Resources.Load("textureHr/"+ "empty", typeof(Texture2D))as Texture2D;
						}
						else if(item[selectBagItemString].type == itemType.hair)
						{
							Destroy(GameObject.Find(hair).gameObject);
							hair = "emptyHair";
							// Hair is rebuilt at once with emptyHair, which HairPutinStart loads
							// without an empty check.
							HairPutinStart(hair);
						}
						else if(item[selectBagItemString].type == itemType.makeup)
						{
							// Makeup and tatoo have no mesh, so only the name and texture reset.
							makeup = "emptyMakeup";
							textureBody.renderer.materials[4].mainTexture = Resources.Load("textureHr/"+ "empty", typeof(Texture2D))as Texture2D;
						}
						else if(item[selectBagItemString].type == itemType.tatoo)
						{
							tatoo = "emptyTatoo";
							textureBody.renderer.materials[1].mainTexture = Resources.Load("textureHr/"+ "empty", typeof(Texture2D))as Texture2D;
						}
						else if(item[selectBagItemString].type == itemType.pendant)
						{
							// Pendant and weapon only lose their mesh; no texture is involved.
							Destroy(GameObject.Find(pendant).gameObject);
							pendant = "emptyPendant";
						}
						else if(item[selectBagItemString].type == itemType.weapon)
						{
							Destroy(GameObject.Find(weapon).gameObject);
							weapon = "emptyWeapon";
						}
						// Both states reset, closing the panel.
						selectBagItemConfirm = bagItemConfirm.none;
						selectBagItem = bagItem.none;
					}
					else
					{
						selectBagItemConfirm = bagItemConfirm.none;
						// With no free slot nothing changes and the shop's no-space message is
						// shown instead.
						selectNpcItemConfirm = npcItemConfirm.buyNoSpace;
					}
				}
				if (GUI.Button(npcItemConfirmNoArea, i25))
				{
					ClickSound();
					selectBagItemConfirm = bagItemConfirm.none;
				}break;
			// Returns slot A's skill to a free slot (page 2 for skills) and resets the slot and
			// aButton.
			case bagItemConfirm.unSkill1:
				GUI.Box(npcItemConfirmArea, i57);							// 아이템을 해제하시겠습니까?
				if (GUI.Button(npcItemConfirmYesArea, i24))
				{
					if(item[selectBagItemString].type == itemType.cloth){ActivePage = 0;}
					else if(item[selectBagItemString].type == itemType.glove){ActivePage = 0;}
					else if(item[selectBagItemString].type == itemType.hat){ActivePage = 0;}
					else if(item[selectBagItemString].type == itemType.shoes){ActivePage = 0;}
					else if(item[selectBagItemString].type == itemType.weapon){ActivePage = 1;}
					else if(item[selectBagItemString].type == itemType.skill){ActivePage = 2;}
					else if(item[selectBagItemString].type == itemType.pendant){ActivePage = 3;}
					else if(item[selectBagItemString].type == itemType.hair){ActivePage = 3;}
					else if(item[selectBagItemString].type == itemType.makeup){ActivePage = 3;}
					else if(item[selectBagItemString].type == itemType.tatoo){ActivePage = 3;}
					InventorySlot slot = (Pages[ActivePage].GetFirstFreeInventorySlot()as InventorySlot); // return objetct as inventoryslot
					ClickSound();
					if (slot != null)
					{
						(Pages[ActivePage]as ItemGridPage).SetSlotItem(slot.SlotId.GridIdX, slot.SlotId.GridIdY, new ImageAndNumberItem(Resources.Load("textureItem/"+ selectBagItemString, typeof(Texture2D))as Texture2D, string.Empty));
						// The slot string and aButton texture both go back to emptySkill.
						skill1string = "emptySkill";
						selectBagItemConfirm = bagItemConfirm.none;
						selectBagItem = bagItem.none;
						aButton.texture = Resources.Load("textureItem/"+ "emptySkill", typeof(Texture2D))as Texture2D;
					}
					else
					{
						selectBagItemConfirm = bagItemConfirm.none;
						// No free slot: slot A keeps its skill and the no-space message shows.
						selectNpcItemConfirm = npcItemConfirm.buyNoSpace;
					}
				}
				if (GUI.Button(npcItemConfirmNoArea, i25))
				{
					ClickSound();
					selectBagItemConfirm = bagItemConfirm.none;
				}break;
			// Same release for slot B and bButton.
			case bagItemConfirm.unSkill2:
				GUI.Box(npcItemConfirmArea, i57);							// 아이템을 해제하시겠습니까?
				if (GUI.Button(npcItemConfirmYesArea, i24))
				{
					if(item[selectBagItemString].type == itemType.cloth){ActivePage = 0;}
					else if(item[selectBagItemString].type == itemType.glove){ActivePage = 0;}
					else if(item[selectBagItemString].type == itemType.hat){ActivePage = 0;}
					else if(item[selectBagItemString].type == itemType.shoes){ActivePage = 0;}
					else if(item[selectBagItemString].type == itemType.weapon){ActivePage = 1;}
					else if(item[selectBagItemString].type == itemType.skill){ActivePage = 2;}
					else if(item[selectBagItemString].type == itemType.pendant){ActivePage = 3;}
					else if(item[selectBagItemString].type == itemType.hair){ActivePage = 3;}
					else if(item[selectBagItemString].type == itemType.makeup){ActivePage = 3;}
					else if(item[selectBagItemString].type == itemType.tatoo){ActivePage = 3;}
					InventorySlot slot = (Pages[ActivePage].GetFirstFreeInventorySlot()as InventorySlot); // return objetct as inventoryslot
					ClickSound();
					if (slot != null)
					{
						(Pages[ActivePage]as ItemGridPage).SetSlotItem(slot.SlotId.GridIdX, slot.SlotId.GridIdY, new ImageAndNumberItem(Resources.Load("textureItem/"+ selectBagItemString, typeof(Texture2D))as Texture2D, string.Empty));
						skill2string = "emptySkill";
						selectBagItemConfirm = bagItemConfirm.none;
						selectBagItem = bagItem.none;
						bButton.texture = Resources.Load("textureItem/"+ "emptySkill", typeof(Texture2D))as Texture2D;
					}
					else
					{
						selectBagItemConfirm = bagItemConfirm.none;
						selectNpcItemConfirm = npcItemConfirm.buyNoSpace;
					}
				}
				if (GUI.Button(npcItemConfirmNoArea, i25))
				{
					ClickSound();
					selectBagItemConfirm = bagItemConfirm.none;
				}break;
			// Same release for slot C and cButton.
			case bagItemConfirm.unSkill3:
				GUI.Box(npcItemConfirmArea, i57);							// 아이템을 해제하시겠습니까?
				if (GUI.Button(npcItemConfirmYesArea, i24))
				{
					if(item[selectBagItemString].type == itemType.cloth){ActivePage = 0;}
					else if(item[selectBagItemString].type == itemType.glove){ActivePage = 0;}
					else if(item[selectBagItemString].type == itemType.hat){ActivePage = 0;}
					else if(item[selectBagItemString].type == itemType.shoes){ActivePage = 0;}
					else if(item[selectBagItemString].type == itemType.weapon){ActivePage = 1;}
					else if(item[selectBagItemString].type == itemType.skill){ActivePage = 2;}
					else if(item[selectBagItemString].type == itemType.pendant){ActivePage = 3;}
					else if(item[selectBagItemString].type == itemType.hair){ActivePage = 3;}
					else if(item[selectBagItemString].type == itemType.makeup){ActivePage = 3;}
					else if(item[selectBagItemString].type == itemType.tatoo){ActivePage = 3;}
					InventorySlot slot = (Pages[ActivePage].GetFirstFreeInventorySlot()as InventorySlot); // return objetct as inventoryslot
					ClickSound();
					if (slot != null)
					{
						(Pages[ActivePage]as ItemGridPage).SetSlotItem(slot.SlotId.GridIdX, slot.SlotId.GridIdY, new ImageAndNumberItem(Resources.Load("textureItem/"+ selectBagItemString, typeof(Texture2D))as Texture2D, string.Empty));
						skill3string = "emptySkill";
						selectBagItemConfirm = bagItemConfirm.none;
						selectBagItem = bagItem.none;
						cButton.texture = Resources.Load("textureItem/"+ "emptySkill", typeof(Texture2D))as Texture2D;
					}
					else
					{
						selectBagItemConfirm = bagItemConfirm.none;
						selectNpcItemConfirm = npcItemConfirm.buyNoSpace;
					}
				}
				if (GUI.Button(npcItemConfirmNoArea, i25))
				{
					ClickSound();
					selectBagItemConfirm = bagItemConfirm.none;
				}break;
			default:break;
		}
		// Inventory background in the shifted area.
		GUI.Box(npcInventoryArea, string.Empty);
		// Pages may be null, and then only the drag targets and dragged item draw.
		if (Pages != null)
		{
				for(int i = 0; i < Pages.Count; i++)
				{
					if (i == ActivePage)
					{
						// Only the active page's grid is drawn, inset by the four page indents.
						Rect position = new Rect(npcInventoryArea.x + pageIndentLeft, npcInventoryArea.y + pageIndentTop, npcInventoryArea.width - pageIndentLeft - pageIndentRight, npcInventoryArea.height - pageIndentTop - pageIndentBottom);
						Pages[i].OnGUI(position);
					}
					if (Pages.Count > 1)
					{
						// Tabs share the width minus both indents, capped at tabButtonMaxWidth:
						// 600 wide, indent 20 and 4 pages give 140 each.
						float tabButtonWidth = (npcInventoryArea.width - (tabButtonIndent * 2)) / Pages.Count;
						if (tabButtonWidth > tabButtonMaxWidth) tabButtonWidth = tabButtonMaxWidth;
						// Tabs sit directly above the area, tabButtonHeight tall.
						Rect position = new Rect(npcInventoryArea.x + tabButtonIndent + (i * tabButtonWidth), npcInventoryArea.y - tabButtonHeight, tabButtonWidth, tabButtonHeight);
						// Tabs are passed false while any confirm dialog is open.
						if(selectBagItemConfirm == bagItemConfirm.none && selectNpcItemConfirm == npcItemConfirm.none)
						{Pages[i].OnGUITabButton(position, true);}
						else {Pages[i].OnGUITabButton(position, false);}
					}
				}
		}
		// Each custom drag target draws against the inventory area.
		foreach (CustomDragTarget customDragTarget in CustomDragTargets)
		{
				customDragTarget.OnGUI(npcInventoryArea);
		}
		// The dragged item is drawn last so it lies above everything, centred on the pointer;
		// Input.mousePosition counts y from the bottom, hence Screen.height minus y.
		if (CurrentlyDraggedItem != null)
		{
				// The size is the one from the item's previous draw.
				float draggableWidth = CurrentlyDraggedItem.GetLastDrawingSize().x;
				float draggableHeight = CurrentlyDraggedItem.GetLastDrawingSize().y;
				Rect position = new Rect(Input.mousePosition.x - draggableWidth / 2, Screen.height - Input.mousePosition.y - draggableHeight / 2, draggableWidth, draggableHeight);
				CurrentlyDraggedItem.OnGUI(position, true);
		}
	}
}
