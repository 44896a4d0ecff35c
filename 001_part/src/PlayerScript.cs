/*
 * Runs the local hero. Start records the spawn point, gives the object a random "Player" name, and
 * opens or joins a network session using the Engine object's MPEngine settings. It then loads
 * saved stats. After that, FixedUpdate sends a position update about once a second and moves the
 * hero while alive. OnGUI draws the spell column on the right sixth of the screen, the health and
 * experience bars and a toggled character panel, and it starts the spell coroutines. Died and
 * CantMove gate movement, damage, healing and casting: GetHit sets them on death and Respawn
 * clears them five seconds later. Experience feeds LevelUp, and stats are written to and read from
 * PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using System;
using Boo.Lang.Runtime;

[Serializable]
public class PlayerScript : MonoBehaviour
{
    public GameObject RpcTarget;
    private String playerID;

    /// <summary>
    /// Time before which UpdateTransform sends no further transform RPC, which limits sends to one
    /// every 0.05 seconds.
    /// </summary>
    private float nextTransform;
    /// <summary>
    /// Set to 1 at the end of Start on every network branch, single player included; it gates
    /// CheckMP and UpdateTransform.
    /// </summary>
    private int IsMultiplayer;
    /// <summary>
    /// Stored as an int, so the next check lands on a whole second: at Time.time 3.7 it becomes
    /// (int)4.7 = 4, and the next update follows 0.3 seconds later.
    /// </summary>
    private int nextCheckMP;

    /// <summary>
    /// Captured in Start and used by Respawn as the return position.
    /// </summary>
    private Vector3 SpawnPoint;
    public float HP;
    public float MaxHP;
    /// <summary>
    /// Used as a 0/1 flag; 1 blocks movement, damage, healing, casting and a pending level-up.
    /// </summary>
    public float Died;
    public float Level;
    public float Experience;
    /// <summary>
    /// Experience needed for the next level. GetExp recomputes it from Level before LevelUp raises
    /// Level.
    /// </summary>
    public float NextLevel;

    private GameObject moveTarget;
    /// <summary>
    /// Set to 1 on death so that MovePlayer returns at once until Respawn clears it.
    /// </summary>
    private int CantMove;

    public int TouchScreenOrMouse; //0 - Touch, 1 - Mouse
    /// <summary>
    /// Each of these holds the time when its spell becomes usable again. Until Time.time passes it,
    /// OnGUI draws an hourglass instead of the button.
    /// </summary>
    private float nextFireball;
    private float nextLightning;
    private float nextHeal;
    public Texture2D hourglass;

    public GUISkin Spell_Fireball_GUI;
    public GUISkin Spell_Lightning_GUI;
    public GUISkin Spell_Heal_GUI;
    public GUISkin Avatar_GUI;
    public GUISkin MainTheme;
    public GUISkin MainThemeShadow;
    public Texture2D SpellBG;
    public Texture2D Health;
    public Texture2D ExpBar;

    /// <summary>
    /// Flipped between 0 and 1 by the avatar button; 1 shows the stats panel.
    /// </summary>
    private int CharacterMenu;
    public Texture2D CharMenuBG;

    public virtual void FixedUpdate()
    {
        // IsMultiplayer is still 0 before Start finishes, so no position RPC goes out before the
        // network call has been made.
        if (((IsMultiplayer == 1) && (!(nextCheckMP >= Time.time)))) {
            nextCheckMP = (int)(Time.time + 1);
            CheckMP();
        }
        if (Died == 0) {
            MovePlayer();
        }
    }
    public virtual void Start()
    {
        // Read before any movement, so Respawn returns the hero to where it was placed in the
        // scene.
        SpawnPoint = gameObject.transform.position;
        moveTarget = GameObject.Find("MoveTarget");

        Screen.orientation = ScreenOrientation.LandscapeLeft;

        // Set unique player ID
        playerID = RuntimeServices.op_Addition("Player", UnityEngine.Random.Range(-65536, 65536));
        // This ID travels in every RPC this class sends, so peers can tell which player a message
        // concerns.
        gameObject.name = playerID;
        NetworkHelper.PlayerID = playerID;

        // Create multiplayer server/Client
        if ((GameObject.Find("Engine").GetComponent(typeof(MPEngine)) as MPEngine).IsMultiplayer == 0) {
            Network.InitializeServer(1, 24041, false);
        }
        else if ((GameObject.Find("Engine").GetComponent(typeof(MPEngine)) as MPEngine).IsClient == 0) {
            Network.InitializeServer(8, 24041, false);
        }
        else {
            Network.Connect((GameObject.Find("Engine").GetComponent(typeof(MPEngine)) as MPEngine).IP, 24041);
        }
        IsMultiplayer = 1;

        // Load player data
        if ((!(PlayerPrefs.GetFloat("CharLevel") <= 0))) {
            LoadPlayer();
        }
    }
    public virtual void OnServerInitialized()
    {
    }
    public virtual void OnGUI()
    {
        // Spells background
        GUI.DrawTexture(new Rect(Screen.width - Screen.width / 6, 0, Screen.width / 6, Screen.height), SpellBG, ScaleMode.StretchToFill, true);
        GUI.skin = Spell_Fireball_GUI;
        // A button exists only while the hero is alive and off cooldown, so clicks on the
        // hourglass do nothing. Power scales with Level: at level 4 a fireball gets 4, lightning
        // 12 and heal 8, with cooldowns of 2, 4 and 4 seconds.
        if (((Died == 0) && (!(nextFireball >= Time.time)))) {
            if (GUI.Button(new Rect(Screen.width - Screen.width / 6, 0, Screen.width / 6, Screen.height / 4), string.Empty)) {
                // The cooldown is set before the coroutine starts, so the button is replaced by
                // the hourglass from the next GUI pass.
                nextFireball = Time.time + 2;
                StartCoroutine_Auto(Cast_Spell("Fireball", Level));
            }
        }
        else {
            GUI.DrawTexture(new Rect(Screen.width - Screen.width / 6, 0, Screen.width / 6, Screen.height / 4), hourglass, ScaleMode.StretchToFill, true);
        }
        GUI.skin = Spell_Lightning_GUI;
        if (((Died == 0) && (!(nextLightning >= Time.time)))) {
            if (GUI.Button(new Rect(Screen.width - Screen.width / 6, Screen.height / 4, Screen.width / 6, Screen.height / 4), string.Empty)) {
                nextLightning = Time.time + 4;
                StartCoroutine_Auto(Cast_Spell("Lightningball", Level * 3));
            }
        }
        else {
            GUI.DrawTexture(new Rect(Screen.width - Screen.width / 6, Screen.height / 4, Screen.width / 6, Screen.height / 4), hourglass, ScaleMode.StretchToFill, true);
        }
        GUI.skin = Spell_Heal_GUI;
        if (((Died == 0) && (!(nextHeal >= Time.time)))) {
            if (GUI.Button(new Rect(Screen.width - Screen.width / 6, Screen.height / 2 - 1, Screen.width / 6, Screen.height / 4), string.Empty)) {
                nextHeal = Time.time + 4;
                StartCoroutine_Auto(Cast_Spell("Heal", Level * 2));
            }
        }
        else {
            GUI.DrawTexture(new Rect(Screen.width - Screen.width / 6, Screen.height / 2 - 1, Screen.width / 6, Screen.height / 4), hourglass, ScaleMode.StretchToFill, true);
        }
        GUI.skin = Avatar_GUI;
        if (GUI.Button(new Rect(Screen.width - Screen.width / 6, Screen.height - Screen.height / 4, Screen.width / 6, Screen.height / 4), string.Empty)) {
            if (CharacterMenu == 0) {
                CharacterMenu = 1;
            }
            else {
                CharacterMenu = 0;
            }
        }
        // Bar height is proportional to HP. On a 600-pixel screen with HP 30 of 40, healthBarHeight is 450,
        // so the bar starts 150 pixels from the top.
        float healthBarHeight = (((Screen.height * HP)) / MaxHP);
        GUI.DrawTexture(new Rect(Screen.width - Screen.width / 6, Screen.height - healthBarHeight, Screen.width / 72, Screen.height), Health, ScaleMode.StretchToFill, true);
        // Width is proportional to progress: on an 800-pixel screen with Experience 15 of 60, the
        // bar is 200 pixels wide.
        float expBarWidth = (((Screen.width * Experience)) / NextLevel);
        GUI.DrawTexture(new Rect(0, Screen.height - Screen.width / 36, expBarWidth, Screen.height / 36), ExpBar, ScaleMode.StretchToFill, true);

        if (CharacterMenu == 1) {
            GUI.DrawTexture(new Rect(0, 0, Screen.width - Screen.width / 6, Screen.height), CharMenuBG, ScaleMode.StretchToFill, true);
            GUI.skin = MainThemeShadow;
            // Each label is drawn twice: first with the shadow skin one pixel down and right, then
            // with the main skin on top.
            GUI.Label(new Rect((Screen.width / 2.05f) + 1, (Screen.height / 10) + 1, 150, 50), "Health");
            GUI.skin = MainTheme;
            GUI.Label(new Rect(Screen.width / 2.05f, Screen.height / 10, 150, 50), "Health");
            GUI.skin = MainThemeShadow;
            GUI.Label(new Rect(Screen.width / 1.47f + 1, Screen.height / 10 + 1, 150, 50), RuntimeServices.op_Addition(RuntimeServices.op_Addition(HP, "/"), MaxHP));
            GUI.skin = MainTheme;
            GUI.Label(new Rect(Screen.width / 1.47f, Screen.height / 10, 150, 50), RuntimeServices.op_Addition(RuntimeServices.op_Addition(HP, "/"), MaxHP));
            GUI.skin = MainThemeShadow;
            GUI.Label(new Rect((Screen.width / 2.05f) + 1, (Screen.height / 6.6f) + 1, 150, 50), "Level");
            GUI.skin = MainTheme;
            GUI.Label(new Rect(Screen.width / 2.05f, Screen.height / 6.6f, 150, 50), "Level");
            GUI.skin = MainThemeShadow;
            GUI.Label(new Rect((Screen.width / 1.47f) + 1, (Screen.height / 6.6f) + 1, 150, 50), Level.ToString());
            GUI.skin = MainTheme;
            GUI.Label(new Rect(Screen.width / 1.47f, Screen.height / 6.6f, 150, 50), Level.ToString());
            GUI.skin = MainThemeShadow;
            GUI.Label(new Rect((Screen.width / 2.05f) + 1, (Screen.height / 4.85f) + 1, 200, 50), "Experience");
            GUI.skin = MainTheme;
            GUI.Label(new Rect(Screen.width / 2.05f, Screen.height / 4.85f, 200, 50), "Experience");
            GUI.skin = MainThemeShadow;
            GUI.Label(new Rect((Screen.width / 1.47f) + 1, (Screen.height / 4.85f) + 1, 200, 50), RuntimeServices.op_Addition(RuntimeServices.op_Addition(Experience, "/"), NextLevel));
            GUI.skin = MainTheme;
            GUI.Label(new Rect(Screen.width / 1.47f, Screen.height / 4.85f, 200, 50), RuntimeServices.op_Addition(RuntimeServices.op_Addition(Experience, "/"), NextLevel));
            // Disconnects, destroys the Engine object whose MPEngine settings Start read, and
            // loads the main menu scene.
            if (GUI.Button(new Rect(Screen.width / 2.15f, Screen.height / 3, Screen.width / 3, Screen.height / 12), "Return to Menu")) {
                Network.Disconnect();
                UnityEngine.Object.Destroy(GameObject.Find("Engine"));
                Application.LoadLevel("MainMenu");
            }
        }
    }
    public virtual void UpdateTransform()
    {
        // Nothing is sent, and the timer is not advanced, unless a client or server session is
        // running.
        if (!(nextTransform >= Time.time)) {
            if (UnityEngine.Network.isClient || UnityEngine.Network.isServer) {
                nextTransform = Time.time + 0.05f;
                RpcTarget.networkView.RPC("SendPlayerTransform", RPCMode.Others, playerID, transform.position, transform.rotation);
            }
        }
    }
    /// <summary>
    /// Uses RPCMode.All, so the local hero's animation is also played through the PlayAnim handler
    /// on RpcTarget rather than directly.
    /// </summary>
    public virtual void AnimationPlay(string animName) => RpcTarget.networkView.RPC("PlayAnim", RPCMode.All, playerID, animName, transform.position);
    /// <summary>
    /// Casts a ray of at most 7 units from half a unit above the hero toward the MoveTarget object.
    /// It returns true when nothing is hit or when the first hit is the hero's own collider.
    /// </summary>
    public virtual bool MoveCanSee()
    {
        RaycastHit hit;
        hit = new RaycastHit();
        Vector3 toTarget = (moveTarget.transform.position - transform.position);
        bool canSee;
        if (!(Physics.Raycast((transform.position + new Vector3(0, 0.5f, 0)), toTarget + new Vector3(0, 0, 0), out hit, 7)))
            canSee = true;
        else
            canSee = !(gameObject != hit.collider.gameObject);
        return canSee;
    }
    /// <summary>
    /// Allows the move when the terrain under MoveTarget is at most one unit higher than under the
    /// hero. With ground at 3, a target at 3.8 gives 2.8 &lt;= 3 and passes, while 4.5 gives 3.5
    /// and blocks.
    /// </summary>
    public virtual bool CheckTerrain()
    {
        Vector3 targetPosition = GameObject.Find("MoveTarget").transform.position;
        Vector3 heroPosition = transform.position;
        bool withinStep;
        if (!((Terrain.activeTerrain.SampleHeight(targetPosition) - 1) <= Terrain.activeTerrain.SampleHeight(heroPosition)))
            withinStep = false;
        else
            withinStep = true;
        return withinStep;
    }
    public virtual void MovePlayer()
    {
        // The two checks below are compared against this true value, so movement needs both to
        // pass.
        bool expected = true;
        if (CantMove == 1) {
            return;
        }
        String PlayerState = null;
        if (TouchScreenOrMouse == 0) {
            if (Input.touchCount > 0) {
                Touch[] Touches = Input.touches;
                for (int i = 0, j = Touches.Length; i < j; i++)
                {
                    Touch touch;
                    touch = Touches[i];
                    // A touch on the spell column stops movement for this frame and shows idle. It
                    // returns before the walk/run animation step below.
                    if (!((touch.position.x < (Screen.width - Screen.width / 6)))) {
                        if ((!animation.IsPlaying("idle"))) {
                            AnimationPlay("idle");
                        }
                        return;
                    }
                    // The hit point of the camera ray on a horizontal plane through the hero
                    // becomes the ground target.
                    Plane playerPlane = new Plane(Vector3.up, transform.position);
                    Ray ray = GameObject.Find("Main Camera").camera.ScreenPointToRay(touch.position);
                    var hitdist = 0F;

                    if (playerPlane.Raycast(ray, out hitdist)) {
                        // Both points have y set to 0, so the hero only turns about the vertical
                        // axis.
                        Vector3 targetPoint = new Vector3(ray.GetPoint(hitdist).x, 0, ray.GetPoint(hitdist).z);
                        transform.rotation = Quaternion.LookRotation(targetPoint - new Vector3(transform.position.x, 0, transform.position.z));
                        float MoveSpeed;
                        // Targets closer than 9 units walk at 5 units per second, farther ones run
                        // at 12. With a 0.02-second fixed step, a walk moves 0.1 units per call.
                        if (!((Vector3.Distance(targetPoint, transform.position) >= 9))) {
                            PlayerState = "walk";
                            MoveSpeed = 5;
                        }
                        else {
                            PlayerState = "run";
                            MoveSpeed = 12;
                        }
                        if (((MoveCanSee() == expected) && (CheckTerrain() == expected))) {
                            transform.Translate((Vector3.forward * Time.deltaTime) * MoveSpeed);
                        }
                        if (IsMultiplayer == 1) {
                            UpdateTransform();
                        }
                        // The loop ends after the first touch whose ray met the plane, unless that
                        // touch lies within 40 pixels of the right edge.
                        if (!((touch.position.x > (Screen.width - 40)))) {
                            break;
                        }
                    }
                }
                if ((!animation.IsPlaying(PlayerState) && !animation.IsPlaying("spellcast"))) {
                    AnimationPlay(PlayerState);
                }
            }
            else if (((!animation.IsPlaying("idle") && !animation.IsPlaying("spellcast")))) {
                AnimationPlay("idle");
            }
        }
        else if (Input.GetKey("mouse 1")) {
            if ((!((Input.mousePosition.x < (Screen.width - Screen.width / 6))))) {
                if ((!animation.IsPlaying("idle"))) {
                    AnimationPlay("idle");
                }
            }
            else {
                Plane playerPlane = new Plane(Vector3.up, transform.position);
                Ray ray = GameObject.Find("Main Camera").camera.ScreenPointToRay(Input.mousePosition);
                var hitdist = 0F;
                if ((playerPlane.Raycast(ray, out hitdist))) {
                    Vector3 targetPoint = new Vector3(ray.GetPoint(hitdist).x, 0, ray.GetPoint(hitdist).z);
                    transform.rotation = Quaternion.LookRotation((targetPoint - new Vector3(transform.position.x, 0, transform.position.z)));
                    float MoveSpeed;
                    if ((!((Vector3.Distance(targetPoint, transform.position) >= 9)))) {
                        PlayerState = "walk";
                        MoveSpeed = 5;
                    }
                    else {
                        PlayerState = "run";
                        MoveSpeed = 12;
                    }
                    if (((MoveCanSee() == expected) && (CheckTerrain() == expected))) {
                        transform.Translate(Vector3.forward * Time.deltaTime * MoveSpeed);
                    }
                    if ((IsMultiplayer == 1)) {
                        UpdateTransform();
                    }
                }
                if ((!animation.IsPlaying(PlayerState) && !animation.IsPlaying("spellcast"))) {
                    AnimationPlay(PlayerState);
                }
            }
        }
        else if ((!(animation.IsPlaying("idle") || animation.IsPlaying("spellcast")))) {
            AnimationPlay("idle");
        }
    }
    /// <summary>
    /// Ignored while dead. CheckHealth only caps the top, so a negative HitPoint heals up to MaxHP,
    /// and the floating number appears only for positive damage. For example, HP 12 hit by 15 drops
    /// to -3, which triggers death, the die animation and the respawn timer.
    /// </summary>
    public virtual void GetHit(float HitPoint)
    {
        if ((Died == 1)) {
            return;
        }
        HP = (HP - HitPoint);
        CheckHealth();
        if ((!(HitPoint <= 0))) {
            NetworkHelper.CreatePoint(RuntimeServices.op_Addition("-", HitPoint), transform.position);
        }
        NetworkHelper.CreateParticle("blood", (transform.position + (Vector3.up * 2)));
        if ((((HP <= 0) && (Died == 0)))) {
            Died = 1;
            AnimationPlay("die");
            CantMove = 1;
            StartCoroutine_Auto(Respawn());
        }
    }
    /// <summary>
    /// The amount is capped by CheckHealth, but the floating text shows the full amount: HP 18 of
    /// 20 healed by 8 ends at 20 and still shows "+8".
    /// </summary>
    public virtual void GetHeal(float Point)
    {
        if ((Died == 1)) {
            return;
        }
        HP = (HP + Point);
        CheckHealth();
        NetworkHelper.CreatePoint(RuntimeServices.op_Addition(RuntimeServices.op_Addition("+", Point), " Heal!"), transform.position);
    }
    /// <summary>
    /// After five seconds, restores full health and movement and moves the hero back to SpawnPoint.
    /// </summary>
    public virtual IEnumerator Respawn()
    {
        yield return new WaitForSeconds(5);
        AnimationPlay("idle");
        CantMove = 0;
        HP = MaxHP;
        Died = 0;
        transform.position = SpawnPoint;
        NetworkHelper.CreateParticle("resurrect", SpawnPoint);
    }
    /// <summary>
    /// The spell is created at the MoveTarget object's position with the hero's facing. Died is
    /// checked again after the one-second cast, so a death during it keeps its die animation.
    /// </summary>
    public virtual IEnumerator Cast_Spell(string SpellName, float level)
    {
        if ((Died == 1)) {
            yield break;
        }
        NetworkHelper.CreateSpell(SpellName, level, GameObject.Find("MoveTarget").transform.position, transform.rotation);
        AnimationPlay("spellcast");
        yield return new WaitForSeconds(1);
        if ((Died == 0)) {
            AnimationPlay("idle");
        }
    }
    public virtual void CheckHealth()
    {
        // Only the upper bound is enforced; HP may go below zero.
        if ((!(HP <= MaxHP))) {
            HP = MaxHP;
        }
    }
    /// <summary>
    /// At most one level is gained per call, and leftover experience can still exceed the new
    /// NextLevel. At level 3 with 50 of 60, gaining 20 leaves 10 and sets NextLevel to 27 + 20 =
    /// 47. Level becomes 4 a second later, unless the hero has died by then.
    /// </summary>
    public virtual void GetExp(float Exp)
    {
        Experience = (Experience + Exp);
        if ((!(Experience < NextLevel))) {
            Experience = (Experience - NextLevel);
            NextLevel = (((Level * Level) * Level) + 20);
            StartCoroutine_Auto(LevelUp());
        }
        else {
            SavePlayer();
        }
    }
    public virtual IEnumerator LevelUp()
    {
        yield return new WaitForSeconds(1);
        if ((Died == 1)) {
            yield break;
        }
        Level = Level + 1;
        // At level 4, HP and MaxHP become 16 + 10 = 26.
        HP = ((Level * Level) + 10);
        MaxHP = HP;
        NetworkHelper.PlaySound("levelup", transform.position);
        NetworkHelper.CreatePoint("LEVEL UP!", transform.position);
        NetworkHelper.CreateParticle("levelup", transform.position);
        SavePlayer();
    }
    /// <summary>
    /// HP itself is never stored, so a loaded hero always starts at full health.
    /// </summary>
    public virtual void LoadPlayer()
    {
        MaxHP = PlayerPrefs.GetFloat("CharMaxHP");
        HP = MaxHP;
        Experience = PlayerPrefs.GetFloat("CharExperience");
        NextLevel = PlayerPrefs.GetFloat("CharNextLevel");
        Level = PlayerPrefs.GetFloat("CharLevel");
    }
    /// <summary>
    /// Writes the four keys LoadPlayer reads. Start checks CharLevel to decide whether a save
    /// exists.
    /// </summary>
    public virtual void SavePlayer()
    {
        PlayerPrefs.SetFloat("CharMaxHP", MaxHP);
        PlayerPrefs.SetFloat("CharExperience", Experience);
        PlayerPrefs.SetFloat("CharNextLevel", NextLevel);
        PlayerPrefs.SetFloat("CharLevel", Level);
    }
    /// <summary>
    /// Sends only the position and ID to the other peers; rotation goes through UpdateTransform.
    /// </summary>
    public virtual void CheckMP() => RpcTarget.networkView.RPC("MPUpdate", RPCMode.Others, playerID, transform.position);
    public virtual void Main()
    {
    }
}
