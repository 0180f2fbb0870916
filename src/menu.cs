/*
 * A Unity main menu that takes the player through a series of screens before loading a course
 * scene. The screens are the title with its help and quit views, then name entry, then a tabbed
 * setup for character, outfit colours, course, weather and club kit. A set of bool fields holds
 * where the player is: first, second and isname pick the top-level screen, and ischar, isdress,
 * iscourse, isweather and iskit pick the tab inside the second screen. Start restores choices from
 * PlayerPrefs; the public button handlers and Update change the flags, and OnGUI redraws the
 * immediate-mode GUI from them on every call. Choices go to PlayerPrefs and to static fields on
 * controller and banda, and the llevel coroutine ends the flow by loading the chosen scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class menu : MonoBehaviour {
    /// <summary>
    /// Update activates this root only on the second screen's character and dress tabs, and it
    /// places children 0 and 1 there on every frame. On the dress tab, OnGUI then hides whichever
    /// child is not the chosen character.
    /// </summary>
    public GameObject characters; //characters
    public GameObject background;
    /// <summary>
    /// Update shows bg1 on the first screen and bg3 on the second screen and the name screen.
    /// </summary>
    public Sprite bg1, bg3;

	/// <summary>
	/// Each On/Off pair below mirrors a PlayerPrefs value, and the code keeps exactly one object of
	/// each pair active. A value of 0 shows the On object and 1 shows the Off object, for the
	/// "sound", "music" and "hint" keys alike.
	/// </summary>
	public GameObject soundOn;
	public GameObject soundOff;

	public GameObject musicOn;
	public GameObject musicOff;

	public GameObject hintOn;
	public GameObject hintOff;

    /// <summary>
    /// Play and the Escape key hide this panel when leaving the title screen. The name screen's
    /// back button and Escape show it again.
    /// </summary>
    public GameObject menuPanel;
    public GameObject enterYourNamePanel;
    /// <summary>
    /// Holds whether HideBanner was the last message sent. Update then sends HideBanner or
    /// ShowBanner only when the characters object changes its active state, not on every frame.
    /// </summary>
    bool hsbanner;

    // how it was originally
    float native_width = 1280;
    /// <summary>
    /// OnGUI lays out every Rect in this 1280x800 space and scales it to the real screen. For
    /// example, on 1920x1200 both ratios are 1.5.
    /// </summary>
    float native_height = 800;

    // main bools
    bool isplay = true, ischar = false, isdress = false, iscourse = false,
        isweather = false, iskit = false, isquit = false, first = true, second = false, isname = false, ishelp;

    //help screen
    float mpos;

    /// <summary>
    /// title is drawn on the title screen and on the loading screen; ccash is the backdrop behind
    /// the cash amount on the course and kit tabs.
    /// </summary>
    public Texture patti,title, loading, ccash;
    public GUIStyle parhole_style;

    public Texture quit_bg, quitText;

    /// <summary>
    /// Changing mainTexture on these materials changes every renderer that shares them. The dress
    /// tab uses the zanani set when the "banda" pref is 0 and the banda set otherwise.
    /// </summary>
    public Material banda_topi, banda_shirt, banda_pant, banda_juti, zanani_topi, zanani_shirt, zanani_pant, zanani_juti;

    public Texture eyn;
    public GUIStyle yes, no, tbox,play,mgames,help,sound_on,sound_off,music_off,music_on,share,share_no,
        i,ls,play_play,next_next,bag1,bag2,bag3,sunny,cloudy,rainy;

    /// <summary>
    /// Vertical offset of the 2923-pixel-tall help image, clamped to -2123..0 in Update. The limit
    /// is 2923 - 800 = 2123, so at the bottom end the image's lower edge meets the bottom of the
    /// 800-high layout.
    /// </summary>
    float vslide;
    /// <summary>
    /// sel_character_index is set to 0 or 1. The arrows in OnGUI keep sel_course_index and
    /// sel_kit_index within 0..2 by hiding the back arrow at 0 and the forward arrow at 2.
    /// </summary>
    int sel_character_index, sel_dress_index, sel_course_index, sel_weather_index, sel_kit_index, banda_mat;
    public Texture sel_character_tex, sel_dress_tex, sel_course_tex, sel_weather_tex, sel_kit_tex, taala, selected_text, click_item, tick, help_bg;
   
    // lod level name according to the index
    string lod_name;
    /// <summary>
    /// price styles the unlock and buy captions under the lock image. pine_vally, oakmont and
    /// cypress style the three course carousel pages.
    /// </summary>
    public GUIStyle price, sel_character, sel_dress, sel_course, sel_weather, sel_kit, next, back, forward, bakward, 
    pine_vally, oakmont, cypress;
    public AudioClip bg_music, click_sound, aud_select_char, aud_select_dress, aud_select_course, aud_select_weather, aud_select_bag, 
                        aud_select_name;

    public Texture cyc_side,cyc_patti;
    public GUIStyle cyc_green,cyc_grey,cyc_red,cyc_blue,cyc_yellow,cyc_black;

    /// <summary>
    /// Full-screen backdrop that OnGUI draws while lbool is set.
    /// </summary>
    public Texture loding;

    /// <summary>
    /// llevel sets this. From then on OnGUI takes only its first branch, drawing the loading screen
    /// with no buttons, so no further GUI clicks are handled.
    /// </summary>
    bool lbool;

    /// <summary>
    /// Six colour variants for each clothing part. The dress tab assigns them to the materials
    /// above; caps, shirts and pants share one texture set between both characters, while shoes
    /// have a separate set for each.
    /// </summary>
    public Texture topi_sabaz, topi_grey, topi_laal, topi_neeli, topi_peeli, topi_kaali;
    public Texture shirt_sabaz, shirt_grey, shirt_laal, shirt_neeli, shirt_peeli, shirt_kaali;
    public Texture pent_sabaz, pent_grey, pent_laal, pent_neeli, pent_peeli, pent_kaali;
    public Texture banda_juti_sabaz, banda_juti_grey, banda_juti_laal, banda_juti_neeli, banda_juti_peeli, banda_juti_kaali;
    public Texture zanani_juti_sabaz, zanani_juti_grey, zanani_juti_laal, zanani_juti_neeli, zanani_juti_peeli, zanani_juti_kaali;

    /// <summary>
    /// Missing "music" and "sound" keys read as 0, so a first launch starts with music and sound
    /// on. Only hint values 0 and 1 are handled; any other stored value leaves both hint objects as
    /// the scene set them.
    /// </summary>
    public void Start () {
		if (PlayerPrefs.GetInt ("hint", 0) == 0) {
			hintOn.SetActive (true);
			hintOff.SetActive (false);
		} else if (PlayerPrefs.GetInt ("hint", 0) == 1) {
			hintOn.SetActive (false);
			hintOff.SetActive (true);
		}

        if ( PlayerPrefs.GetInt("music")  == 0 ) {
			musicOff.SetActive (false);
			musicOn.SetActive (true);
		} else {
			musicOff.SetActive (true);
			musicOn.SetActive (false);
		}

		if (PlayerPrefs.GetInt("sound")  == 0 ) {
			soundOn.SetActive (true);
			soundOff.SetActive (false);
		} else {
			soundOn.SetActive (false);
			soundOff.SetActive (true);
		}

        // Resets "fplay" on every menu load; the Play button in OnGUI writes "hop" as 2 only while
        // "fplay" is still 0.
        PlayerPrefs.SetInt("fplay", 0);
        // timeScale carries over between scene loads. WaitForSeconds in llevel runs on scaled
        // time, so a timeScale of 0 here would stall it.
        Time.timeScale = 1;

        controller.banda_set = PlayerPrefs.GetInt("banda");
        banda_mat = PlayerPrefs.GetInt("banda_mat");
        // lod_name is the scene name that llevel loads, and it defaults to "par3" when no course
        // is saved. The course tab compares it with the carousel index to decide whether to draw
        // the selected label.
        lod_name = PlayerPrefs.GetString("course", "par3");
        
        // Maps the saved "c"/"w" pair back to banda.weather_num, using the same pairs the weather
        // buttons write: (5,2) gives 1, (5,1) gives 0 and (3,1) gives 2. Any other pair, including
        // the (0,0) default when nothing is saved, leaves weather_num unchanged.
        if (PlayerPrefs.GetInt("c", 0) == 5 && PlayerPrefs.GetInt("w", 0) == 2)
            banda.weather_num = 1;
        else if (PlayerPrefs.GetInt("c", 0) == 5 && PlayerPrefs.GetInt("w", 0) == 1)
            banda.weather_num = 0;
        else if (PlayerPrefs.GetInt("c", 0) == 3 && PlayerPrefs.GetInt("w", 0) == 1)
            banda.weather_num = 2;

        // "stik" holds the kit index from the kit tab and defaults to the free first kit, 0.
        banda.danda_set = PlayerPrefs.GetInt("stik", 0);

        // SendMessage with no options requires a receiver, so Unity logs an error if no script on
        // this GameObject has telterel_screen.
        gameObject.SendMessage("telterel_screen");

        // Forces the title screen on every load. ishelp is not reset here; it starts false only as
        // a field default.
        isplay = true;
        ischar = false;
        isdress = false;
        iscourse = false;
        isweather = false;
        iskit = false;
        isquit = false;
        first = true;
        second = false;
        isname = false;

        // The name screen's TextField edits this string in place, so a saved name shows up already
        // filled in.
        controller.naam = PlayerPrefs.GetString("name", string.Empty);

		if (PlayerPrefs.GetInt ("music") == 0) {
			GetComponent <AudioSource>().loop = true;
			GetComponent <AudioSource>().clip = bg_music;
			GetComponent <AudioSource>().Play ();
		}


    }

    /// <summary>
    /// Does the per-frame work that does not need GUI events: banner visibility, help-screen drag
    /// scrolling, the background sprite, placement of the 3D characters, and the Escape key as a
    /// back button.
    /// </summary>
    public void Update() {
        if ( characters.activeInHierarchy && !hsbanner ) {
            hsbanner = true;
            gameObject.SendMessage("HideBanner");
        } else if ( !characters.activeInHierarchy && hsbanner ) {
            hsbanner = false;
            gameObject.SendMessage("ShowBanner");
        }

        // mpos is recorded only at the press, not on each frame of the drag. While the button is
        // held, vslide therefore moves every frame by a tenth of the distance from the press
        // point. Holding the pointer 100 pixels above where it was pressed lowers vslide by 10 per
        // frame, scrolling the help image upward.
        if ( ishelp ) {
            if (Input.GetMouseButtonDown(0))
                mpos = Input.mousePosition.y;

            if ( Input.GetMouseButton(0)) {
                vslide = vslide - (Input.mousePosition.y - mpos)/10;
                vslide = Mathf.Clamp(vslide, -2123, 0);
            }
        }

        // When neither branch matches, the sprite is left as it was.
        if (first) background.GetComponent<SpriteRenderer>().sprite = bg1;
        else if (second || isname) background.GetComponent<SpriteRenderer>().sprite = bg3;
       

        // On the dress tab both children sit at local x -1900, on the same spot, and OnGUI hides
        // the one not chosen. On the character tab they sit 30 units apart, at -1915 and -1885,
        // and both are activated so the two can be compared side by side.
        if ( (isdress || ischar) && second ) {
            characters.SetActive(true);
                if (isdress) {
					characters.transform.position = new Vector3 (1885, characters.transform.position.y, characters.transform.position.z);

					characters.transform.GetChild (0).gameObject.transform.localPosition = new Vector3 (-1900, characters.transform.GetChild (0).gameObject.transform.localPosition.y, characters.transform.GetChild (0).gameObject.transform.localPosition.z);
					characters.transform.GetChild (1).gameObject.transform.localPosition = new Vector3 (-1900, characters.transform.GetChild (1).gameObject.transform.localPosition.y, characters.transform.GetChild (1).gameObject.transform.localPosition.z);

                } else {
					characters.transform.position = new Vector3 (1900, characters.transform.position.y, characters.transform.position.z);
					characters.transform.GetChild (0).gameObject.transform.localPosition = new Vector3 (-1915, characters.transform.GetChild (0).gameObject.transform.localPosition.y, characters.transform.GetChild (0).gameObject.transform.localPosition.z);
					characters.transform.GetChild (1).gameObject.transform.localPosition = new Vector3 (-1885, characters.transform.GetChild (1).gameObject.transform.localPosition.y, characters.transform.GetChild (1).gameObject.transform.localPosition.z);
					characters.transform.GetChild (0).gameObject.SetActive (true);
					characters.transform.GetChild (1).gameObject.SetActive (true);
                }
            } else
            characters.SetActive(false);
        
   
        // Escape acts as a back key. On the title screen it closes help or the quit dialog, or
        // else opens the quit dialog and sends an ad message. From the second screen it goes back
        // to name entry, and from name entry it returns to the title and its panel.
        if (Input.GetKeyDown(KeyCode.Escape)) {			

			if (PlayerPrefs.GetInt("sound")  == 0 ) {
				GetComponent <AudioSource>().PlayOneShot(click_sound);
			}

            if (first) {
                if (ishelp) {
                    isplay = true;
                    ishelp = false;
                    isquit = false;
                } else if (isquit) {
                    isquit = false;
                    isplay = true;
                    ishelp = false;
				} else {
					isquit = true;
					isplay = false;
					ishelp = false;
					gameObject.SendMessage("applovinAd");
				}
            } else if (second) {
				menuPanel.SetActive(false);
				second = false;
                isname = true;
				first = false;     
                isplay = false;
            } else if (isname) {
				menuPanel.SetActive(true);
                isname = false;
                second = false;
                first = true;
                isplay = true;
            }
        }
    }

    /// <summary>
    /// Launches the chosen course. The scene name is stored under "levels" before the load. The
    /// one-second wait lets OnGUI show the loading screen, since lbool is already set.
    /// </summary>
    public IEnumerator llevel () {
        lbool = true;

        gameObject.SendMessage("HideBanner");
        PlayerPrefs.SetString("levels", lod_name);
        yield return new WaitForSeconds(1);

        Application.LoadLevel(lod_name);
	}

    /// <summary>
    /// Loads "par3" directly, without changing lod_name, "course" or "levels".
    /// </summary>
    public void aaho() {
        gameObject.SendMessage("HideBanner");

        Application.LoadLevel("par3");
    }

	/// <summary>
	/// Unity can call this several times per frame, once per GUI event, and GUI.Button returns true
	/// only during the event that completes a click. Everything is therefore redrawn from the flags
	/// on each call, and the first matching branch among lbool, first, second and isname decides
	/// the screen.
	/// </summary>
	public void OnGUI () {
        float ratio_x = Screen.width / native_width;
        float ratio_y = Screen.height / native_height;
        // Scales x and y separately, so on a screen whose aspect ratio differs from 16:10 the
        // layout is stretched. For example, 1920x1080 gives 1.5 horizontally and 1.35 vertically.
        GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (ratio_x, ratio_y, 1));

        if (lbool) {
            GUI.DrawTexture(new Rect(0, 0, 1280, 800), loding);
            GUI.DrawTexture(new Rect(136f, 236f, 1008f, 327f), title);
            GUI.DrawTexture(new Rect(800, 700, 400, 50), loading);
        } else if (first) {
            // On the plain title screen only the title texture is drawn here; nothing else on the
            // title screen is drawn by this method.
            if (isplay) {
                GUI.DrawTexture(new Rect(136f, 236f, 1008f, 327f), title);
            } else {
                if (ishelp) {
                    // Drawn at the offset that Update's drag scrolling maintains.
                    GUI.DrawTexture(new Rect(0, vslide, 1280, 2923), help_bg);
                } else {
                    if (isquit) {
                        GUI.DrawTexture(new Rect(190, 168, 900, 465), quit_bg);
                        GUI.DrawTexture(new Rect(410, 248, 450, 75), quitText);

                        // Application.Quit has no effect in the editor, so in the editor a click
                        // only sends the message.
                        if (GUI.Button(new Rect(442, 420, 178, 104), string.Empty, yes)) {
                            Camera.main.gameObject.SendMessage("telterel_button", "Quit_YES");
                            Application.Quit();
                        }

                        // Closing the dialog sets isplay, which brings back the title texture.
                        if (GUI.Button(new Rect(660, 420, 178, 104), string.Empty, no)) {
                            if (PlayerPrefs.GetInt("sound")  == 0 ) {
                                GetComponent <AudioSource>().PlayOneShot(click_sound);
                            }

                            Camera.main.gameObject.SendMessage("telterel_button", "Quit_NO");

                            isquit = false;
                            isplay = true;
                        }

                    }
                }// if ishelp
            } // if isplay
        } 		/// first ends
		else 		
		if (second) {
				// Goes back to name entry; menuPanel stays hidden because the name screen does not
				// use it.
				if (GUI.Button(new Rect(10, 0, 226, 80), string.Empty, back) ) {
					if (PlayerPrefs.GetInt("sound")  == 0 ) {
				        GetComponent <AudioSource>().PlayOneShot(click_sound);
				    }

					first = false;
					second = false;
                    isname = true;
				}

            // "first_play" is set to 1 by the name screen's Next button. With it set, the
            // top-right button is Play and launches at once; without it, the button is Next and
            // walks through the tabs in order.
            if (PlayerPrefs.GetInt("first_play", 0) == 1) {
                if (GUI.Button(new Rect(1050, 0, 226, 80), string.Empty, play_play)) {
                    gameObject.SendMessage("admobHeyzapp");


                    Camera.main.gameObject.SendMessage("telterel_button", "Next");
                    // "hop" becomes 2 while "fplay" is 0, which Start sets on every menu load, and
                    // 0 otherwise.
                    if (PlayerPrefs.GetInt("fplay") == 0)
                        PlayerPrefs.SetInt("hop", 2);
                    else
                        PlayerPrefs.SetInt("hop", 0);


                    StartCoroutine(llevel());
                }
            } else {
                // Steps from character to dress, course, weather and then kit. A click on the kit
                // tab writes "hop" as 2 and starts llevel instead of moving on, and the sound
                // played is the one for the tab being entered.
                if (GUI.Button(new Rect(1050, 0, 226, 80), string.Empty, next_next)) {
                    if (PlayerPrefs.GetInt("sound")  == 0 ) {
				        if (ischar)
                            GetComponent<AudioSource>().PlayOneShot(aud_select_dress);
                        else if (isdress)
                            GetComponent<AudioSource>().PlayOneShot(aud_select_course);
                        else if (iscourse)
                            GetComponent<AudioSource>().PlayOneShot(aud_select_weather);
                        else if (isweather)
                            GetComponent<AudioSource>().PlayOneShot(aud_select_bag);
				    }

                    if (ischar) {
						ischar = false;
                        isdress = true;
                        iscourse = false;
                        isweather = false;
                        iskit = false;
					} else if (isdress) {
						ischar = false;
                        isdress = false;
                        iscourse = true;
                        isweather = false;
                        iskit = false;
					} else if (iscourse) {
						ischar = false;
                        isdress = false;
                        iscourse = false;
                        isweather = true;
                        iskit = false;
                    } else if (isweather) {
						ischar = false;
                        isdress = false;
                        iscourse = false;
                        isweather = false;
                        iskit = true;
                    } else if (iskit) {
                        PlayerPrefs.SetInt("hop", 2);
                        StartCoroutine(llevel());
                }

                }
            }


            // GUI.Button comes first in each tab condition so the button is drawn on every call.
            // The && only decides whether a click counts, which needs the tab to be inactive and
            // "first_play" to be 1; with the order reversed the button would vanish whenever the
            // check failed.
            if (GUI.Button(new Rect(0, 700, 282, 106), string.Empty, sel_character) && !ischar && PlayerPrefs.GetInt("first_play", 0) == 1) {
                if (PlayerPrefs.GetInt("sound") == 0)
                    GetComponent<AudioSource>().PlayOneShot(aud_select_char);
                ischar = true;
				isdress = false;
                iscourse = false;
                isweather = false;
                iskit = false;

                Camera.main.gameObject.SendMessage("telterel_button", "Select Character");
            }

            if (GUI.Button(new Rect(282, 700, 260, 106), string.Empty, sel_dress) && !isdress && PlayerPrefs.GetInt("first_play", 0) == 1) {
                if (PlayerPrefs.GetInt("sound") == 0)
                    GetComponent<AudioSource>().PlayOneShot(aud_select_dress);
                ischar = false;
                isdress = true;
                iscourse = false;
                isweather = false;
                iskit = false;

                Camera.main.gameObject.SendMessage("telterel_button", "Customise ur Character");
            }

            if (GUI.Button(new Rect(542, 700, 259, 106), string.Empty, sel_course) && !iscourse && PlayerPrefs.GetInt("first_play", 0) == 1) {
                if (PlayerPrefs.GetInt("sound") == 0)
                    GetComponent<AudioSource>().PlayOneShot(aud_select_course);
                ischar = false;
                isdress = false;
                iscourse = true;
                isweather = false;
                iskit = false;

                Camera.main.gameObject.SendMessage("telterel_button", "Select Course");
            }

            if (GUI.Button(new Rect(801, 700, 259, 106), string.Empty, sel_weather) && !isweather && PlayerPrefs.GetInt("first_play", 0) == 1) {
                if (PlayerPrefs.GetInt("sound") == 0)
                    GetComponent<AudioSource>().PlayOneShot(aud_select_weather);
                ischar = false;
                isdress = false;
                iscourse = false;
                isweather = true;
                iskit = false;

                Camera.main.gameObject.SendMessage("telterel_button", "Select Weather");
            }

            if (GUI.Button(new Rect(1060, 700, 221, 106), string.Empty, sel_kit) && !iskit && PlayerPrefs.GetInt("first_play", 0) == 1) {
                if (PlayerPrefs.GetInt("sound") == 0)
                    GetComponent<AudioSource>().PlayOneShot(aud_select_bag);
               ischar = false;
              isdress = false;
                iscourse = false;
                isweather = false;
                iskit = true;

                Camera.main.gameObject.SendMessage("telterel_button", "Select Gear");
            }

            // The tick marks the saved character, 0 on the left and 1 on the right. It reads
            // PlayerPrefs, so it moves in the same call as a click.
            if (ischar) {
                GUI.DrawTexture(new Rect(0, 700, 282, 106), sel_character_tex);
                if (PlayerPrefs.GetInt("banda") == 0 )
                    GUI.DrawTexture(new Rect(290, 130, 128, 128), tick);
                else if (PlayerPrefs.GetInt("banda") == 1)
                    GUI.DrawTexture(new Rect(890, 130, 128, 128), tick);


                // Each large button covers one character model. A click stores the index both in
                // controller.banda_set and in the "banda" pref.
                if (GUI.Button(new Rect(340, 170, 200, 570), string.Empty, ls)) {
                    sel_character_index = 0;

                    if (PlayerPrefs.GetInt("sound") == 0)
                        GetComponent<AudioSource>().PlayOneShot(click_sound);

					controller.banda_set = sel_character_index;
					PlayerPrefs.SetInt("banda", sel_character_index);
                }

                if (GUI.Button(new Rect(740, 170, 200, 570), string.Empty, ls)) {
                    sel_character_index = 1;
                    if (PlayerPrefs.GetInt("sound") == 0)
                        GetComponent<AudioSource>().PlayOneShot(click_sound);
                         controller.banda_set = sel_character_index;
                    PlayerPrefs.SetInt("banda", sel_character_index);
                }
            }


            else if (isdress) {

				// Shows only the chosen character. Update activates both children only on the
				// character tab, so this is where the other one is hidden.
				if (PlayerPrefs.GetInt("banda") == 0) {
					characters.transform.GetChild (0).gameObject.SetActive (true);
					characters.transform.GetChild (1).gameObject.SetActive (false);
				} else if (PlayerPrefs.GetInt("banda") == 1) {
					characters.transform.GetChild (0).gameObject.SetActive (false);
					characters.transform.GetChild (1).gameObject.SetActive (true);
				}

                GUI.DrawTexture(new Rect(282, 700, 260, 106), sel_dress_tex);

                // Right-aligned by placing it at 1280 minus its own width.
                GUI.DrawTexture(new Rect(1280 - cyc_side.width, 100, cyc_side.width, cyc_side.height), cyc_side);

                // One backing strip for each clothing row, each 90 pixels wider than its texture.
                GUI.DrawTexture(new Rect(609, 150, cyc_patti.width + 90, cyc_patti.height), cyc_patti);
                GUI.DrawTexture(new Rect(609, 285, cyc_patti.width + 90, cyc_patti.height), cyc_patti);
                GUI.DrawTexture(new Rect(609, 425, cyc_patti.width + 90, cyc_patti.height), cyc_patti);
                GUI.DrawTexture(new Rect(609, 560, cyc_patti.width + 90, cyc_patti.height), cyc_patti);

                // Colour grid: rows at y 158, 293, 433 and 568 are cap, shirt, pants and shoes;
                // columns from x 630 to 1030 in steps of 80 are black, green, grey, red, blue and
                // yellow. A "banda" value of 0 dresses the zanani materials and any other value
                // the banda ones.
                if (GUI.Button(new Rect(630, 158, 70, 70), string.Empty, cyc_black)) {
                    if (PlayerPrefs.GetInt("banda") == 0 )
                        zanani_topi.mainTexture = topi_kaali;
                    else
                        banda_topi.mainTexture = topi_kaali;
                }

                if (GUI.Button(new Rect(710, 158, 70, 70), string.Empty, cyc_green)) {
					if (PlayerPrefs.GetInt("banda") == 0 )
						zanani_topi.mainTexture = topi_sabaz;
					else
						banda_topi.mainTexture = topi_sabaz;
                }

                if (GUI.Button(new Rect(790, 158, 70, 70), string.Empty, cyc_grey)) {
					if (PlayerPrefs.GetInt("banda") == 0 )
						zanani_topi.mainTexture = topi_grey;
					else
						banda_topi.mainTexture = topi_grey;
                }

                if (GUI.Button(new Rect(870, 158, 70, 70), string.Empty, cyc_red)) {
					if (PlayerPrefs.GetInt("banda") == 0 )
						zanani_topi.mainTexture = topi_laal;
					else
						banda_topi.mainTexture = topi_laal;
                }

                if (GUI.Button(new Rect(950, 158, 70, 70), string.Empty, cyc_blue)) {
					if (PlayerPrefs.GetInt("banda") == 0 )
						zanani_topi.mainTexture = topi_neeli;
					else
						banda_topi.mainTexture = topi_neeli;
                }

                if (GUI.Button(new Rect(1030, 158, 70, 70), string.Empty, cyc_yellow)) {
					if (PlayerPrefs.GetInt("banda") == 0 )
						zanani_topi.mainTexture = topi_peeli;
					else
						banda_topi.mainTexture = topi_peeli;
                }


                // Shirt row, same column order as the caps.
                if (GUI.Button(new Rect(630, 293, 70, 70), string.Empty, cyc_black)) {

					if (PlayerPrefs.GetInt("banda") == 0 )
						zanani_shirt.mainTexture = shirt_kaali;
					else
						banda_shirt.mainTexture = shirt_kaali;
                }

                if (GUI.Button(new Rect(710, 293, 70, 70), string.Empty, cyc_green)) {
					if (PlayerPrefs.GetInt("banda") == 0 )
						zanani_shirt.mainTexture = shirt_sabaz;
					else
						banda_shirt.mainTexture = shirt_sabaz;
                }

                if (GUI.Button(new Rect(790, 293, 70, 70), string.Empty, cyc_grey)) {
					if (PlayerPrefs.GetInt("banda") == 0 )
						zanani_shirt.mainTexture = shirt_grey;
					else
						banda_shirt.mainTexture = shirt_grey;
                }

                if (GUI.Button(new Rect(870, 293, 70, 70), string.Empty, cyc_red)) {
					if (PlayerPrefs.GetInt("banda") == 0 )
						zanani_shirt.mainTexture = shirt_laal;
					else
						banda_shirt.mainTexture = shirt_laal;
                }

                if (GUI.Button(new Rect(950, 293, 70, 70), string.Empty, cyc_blue)) {
					if (PlayerPrefs.GetInt("banda") == 0 )
						zanani_shirt.mainTexture = shirt_neeli;
					else
						banda_shirt.mainTexture = shirt_neeli;
                }

                if (GUI.Button(new Rect(1030, 293, 70, 70), string.Empty, cyc_yellow)) {
					if (PlayerPrefs.GetInt("banda") == 0 )
						zanani_shirt.mainTexture = shirt_peeli;
					else
						banda_shirt.mainTexture = shirt_peeli;
                }


                // Pants row; the textures are the pent set.
                if (GUI.Button(new Rect(630, 433, 70, 70), string.Empty, cyc_black)) {

					if (PlayerPrefs.GetInt("banda") == 0 )
						zanani_pant.mainTexture = pent_kaali;
					else
						banda_pant.mainTexture = pent_kaali;

                }

                if (GUI.Button(new Rect(710, 433, 70, 70), string.Empty, cyc_green)) {
					if (PlayerPrefs.GetInt("banda") == 0 )
						zanani_pant.mainTexture = pent_sabaz;
					else
						banda_pant.mainTexture = pent_sabaz;
                }

                if (GUI.Button(new Rect(790, 433, 70, 70), string.Empty, cyc_grey)) {
					if (PlayerPrefs.GetInt("banda") == 0 )
						zanani_pant.mainTexture = pent_grey;
					else
						banda_pant.mainTexture = pent_grey;
                }

                if (GUI.Button(new Rect(870, 433, 70, 70), string.Empty, cyc_red)) {
					if (PlayerPrefs.GetInt("banda") == 0 )
						zanani_pant.mainTexture = pent_laal;
					else
						banda_pant.mainTexture = pent_laal;
                }

                if (GUI.Button(new Rect(950, 433, 70, 70), string.Empty, cyc_blue)) {
					if (PlayerPrefs.GetInt("banda") == 0 )
						zanani_pant.mainTexture = pent_neeli;
					else
						banda_pant.mainTexture = pent_neeli;
                }

                if (GUI.Button(new Rect(1030, 433, 70, 70), string.Empty, cyc_yellow)) {
					if (PlayerPrefs.GetInt("banda") == 0 )
						zanani_pant.mainTexture = pent_peeli;
					else
						banda_pant.mainTexture = pent_peeli;
                }


                // Shoe row. Unlike the other rows, each character has its own shoe texture set.
                if (GUI.Button(new Rect(630, 568, 70, 70), string.Empty, cyc_black)) {

					if (PlayerPrefs.GetInt("banda") == 0 )
						zanani_juti.mainTexture = zanani_juti_kaali;
					else
						banda_juti.mainTexture = banda_juti_kaali;
                }

                if (GUI.Button(new Rect(710, 568, 70, 70), string.Empty, cyc_green)) {
					if (PlayerPrefs.GetInt("banda") == 0 )
						zanani_juti.mainTexture = zanani_juti_sabaz;
					else
						banda_juti.mainTexture = banda_juti_sabaz;
                }

                if (GUI.Button(new Rect(790, 568, 70, 70), string.Empty, cyc_grey)) {
					if (PlayerPrefs.GetInt("banda") == 0 )
						zanani_juti.mainTexture = zanani_juti_grey;
					else
						banda_juti.mainTexture = banda_juti_grey;
                }

                if (GUI.Button(new Rect(870, 568, 70, 70), string.Empty, cyc_red)) {
					if (PlayerPrefs.GetInt("banda") == 0 )
						zanani_juti.mainTexture = zanani_juti_laal;
					else
						banda_juti.mainTexture = banda_juti_laal;
                }

                if (GUI.Button(new Rect(950, 568, 70, 70), string.Empty, cyc_blue)) {
					if (PlayerPrefs.GetInt("banda") == 0 )
						zanani_juti.mainTexture = zanani_juti_neeli;
					else
						banda_juti.mainTexture = banda_juti_neeli;
                }

                if (GUI.Button(new Rect(1030, 568, 70, 70), string.Empty, cyc_yellow)) {
					if (PlayerPrefs.GetInt("banda") == 0 )
						zanani_juti.mainTexture = zanani_juti_peeli;
					else
						banda_juti.mainTexture = banda_juti_peeli;
                }
            } else if (iscourse) {
                GUI.DrawTexture(new Rect(542, 700, 259, 106), sel_course_tex);

                
                // Cash reads 0 when the "cash" key is missing.
                GUI.DrawTexture(new Rect(0, 150, ccash.width, ccash.height), ccash);
                GUI.Label(new Rect(70, 191, 400, 60), PlayerPrefs.GetInt("cash").ToString()+"$", parhole_style);



                // Carousel pages 0, 1 and 2 map to scenes "par3", "par4" and "par5". Page 0 is
                // free. Pages 1 and 2 select at once when their unlock flag is 1; otherwise, with
                // at least 25000 cash, they take the cost, set the flag and select. With less cash
                // the click does nothing; for example, 30000 cash becomes 5000 after an unlock.
                if (sel_course_index == 0) {
                    if (GUI.Button(new Rect(277, 168, 726, 464), string.Empty, pine_vally)) {
                        if (PlayerPrefs.GetInt("sound")  == 0 ) {
				            GetComponent <AudioSource>().PlayOneShot(click_sound);
				        }

                        lod_name = "par3";
                        PlayerPrefs.SetString("course", lod_name);

                        Camera.main.gameObject.SendMessage("telterel_button", "Pine_Valley");
                    }
                } else if (sel_course_index == 1) {
                    if (GUI.Button(new Rect(277, 168, 726, 464), string.Empty, oakmont)) {
                        if (PlayerPrefs.GetInt("oakmont", 0) == 1) {
                            if (PlayerPrefs.GetInt("sound")  == 0 ) {
				                GetComponent <AudioSource>().PlayOneShot(click_sound);
				            }

                            lod_name = "par4";
                            PlayerPrefs.SetString("course", lod_name);

                            Camera.main.gameObject.SendMessage("telterel_button", "Oakmont");
						} else if (PlayerPrefs.GetInt("cash") >= 25000) {
                            PlayerPrefs.SetInt("oakmont", 1);
							PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash")- 25000);

                            if (PlayerPrefs.GetInt("sound")  == 0 ) {
				                GetComponent <AudioSource>().PlayOneShot(click_sound);
				            }

                            lod_name = "par4";
                            PlayerPrefs.SetString("course", lod_name);

                            Camera.main.gameObject.SendMessage("telterel_button", "Oakmont");
                        }
                    }

                    // The lock image and captions are drawn after the button, so they appear on
                    // top of the course picture until it is bought.
                    if ( PlayerPrefs.GetInt("oakmont", 0) == 0 ) {

                        GUI.DrawTexture(new Rect(640 - (taala.width / 2), 400 - (taala.height / 2), taala.width, taala.height), taala);

                        GUI.Label(new Rect(384, 550, 512, 50), "Click to UNLOCK this Golf Course", price);
						GUI.Label(new Rect(384, 590, 512, 50), "25000$", price);
                    }
                    
                } else if (sel_course_index == 2) {
                    if (GUI.Button(new Rect(277, 168, 726, 464), string.Empty, cypress)) {
                        if (PlayerPrefs.GetInt("cypress", 0) == 1) {
                             if (PlayerPrefs.GetInt("sound")  == 0 ) {
				                GetComponent <AudioSource>().PlayOneShot(click_sound);
				            }

                            lod_name = "par5";
                            PlayerPrefs.SetString("course", lod_name);

                            Camera.main.gameObject.SendMessage("telterel_button", "Cypress");
                        } else if (PlayerPrefs.GetInt("cash") >= 25000) {
                            PlayerPrefs.SetInt("cypress", 1);
							PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash")- 25000);

                            if (PlayerPrefs.GetInt("sound")  == 0 ) {
				                GetComponent <AudioSource>().PlayOneShot(click_sound);
				            }

                            lod_name = "par5";
                            PlayerPrefs.SetString("course", lod_name);

                            Camera.main.gameObject.SendMessage("telterel_button", "Cypress");
                        }
                    }

                    // Same lock overlay and price as the Oakmont page, keyed on "cypress".
                    if ( PlayerPrefs.GetInt("cypress", 0) == 0 ) {
                        GUI.DrawTexture(new Rect(640 - (taala.width / 2), 400 - (taala.height / 2), taala.width, taala.height), taala);

                        GUI.Label(new Rect(384, 550, 512, 50), "Click to UNLOCK this Golf Course", price);
						GUI.Label(new Rect(384, 590, 512, 50), "25000$", price);
                    }
                }

                // Hiding the back arrow at 0 and the forward arrow at 2 keeps the index within
                // 0..2 with no clamping.
                if (sel_course_index != 0 && GUI.Button(new Rect(100, 334, 132, 144), string.Empty, bakward)) {
                    if (PlayerPrefs.GetInt("sound")  == 0 ) {
				        GetComponent <AudioSource>().PlayOneShot(click_sound);
				    }

                    sel_course_index--;
                }

                if (sel_course_index != 2 && GUI.Button(new Rect(1036, 334, 132, 144), string.Empty, forward)) {
                    if (PlayerPrefs.GetInt("sound")  == 0 ) {
				        GetComponent <AudioSource>().PlayOneShot(click_sound);
				    }

                    sel_course_index++;
                }

                // The selected label appears only when the page on show is the saved course; for
                // example, page 1 with lod_name "par4". Any other page shows the prompt to click
                // it.
                if ((lod_name.Equals("par5") && sel_course_index == 2) || (lod_name.Equals("par4") && sel_course_index == 1) || (lod_name.Equals("par3") && sel_course_index == 0))
                    GUI.DrawTexture(new Rect(474, 540, 332, 83), selected_text);
                else
                    GUI.DrawTexture(new Rect(760, 120, 500, 42), click_item);

            } else if (isweather) {

                GUI.DrawTexture(new Rect(801, 700, 259, 106), sel_weather_tex);

                // Each weather button writes the "c"/"w" pair that Start maps back to weather_num:
                // sunny is (3,1) giving 2, cloudy is (5,1) giving 0, and rainy is (5,2) giving 1.
                if (GUI.Button(new Rect(216, 245, 256, 310), string.Empty, sunny)) {
                    if (PlayerPrefs.GetInt("sound")  == 0 ) {
				        GetComponent <AudioSource>().PlayOneShot(click_sound);
				    }

                    PlayerPrefs.SetInt("c", 3);
                    PlayerPrefs.SetInt("w", 1);
                    banda.weather_num = 2;

                    Camera.main.gameObject.SendMessage("telterel_button", "Sunny Weather");
                }

                if (GUI.Button(new Rect(512, 245, 256, 310), string.Empty, cloudy)) {
                    if (PlayerPrefs.GetInt("sound")  == 0 ) {
				        GetComponent <AudioSource>().PlayOneShot(click_sound);
				    }

                    banda.weather_num = 0;
                    PlayerPrefs.SetInt("c", 5);
                    PlayerPrefs.SetInt("w", 1);

                    Camera.main.gameObject.SendMessage("telterel_button", "Cloudy Weather");
                }

                if (GUI.Button(new Rect(808, 245, 256, 310), string.Empty, rainy)) {
                    if (PlayerPrefs.GetInt("sound")  == 0 ) {
				        GetComponent <AudioSource>().PlayOneShot(click_sound);
				    }

                    PlayerPrefs.SetInt("c", 5);
                    PlayerPrefs.SetInt("w", 2);
                    banda.weather_num = 1;

                    Camera.main.gameObject.SendMessage("telterel_button", "Rainy Weather");
                }

                // The tick follows the saved pair, not weather_num. With no pair saved, no tick is
                // drawn.
                if (PlayerPrefs.GetInt("c", 0) == 5 && PlayerPrefs.GetInt("w", 0) == 2) {
                    GUI.DrawTexture(new Rect(770, 200, 128, 128), tick);
                } else if (PlayerPrefs.GetInt("c", 0) == 5 && PlayerPrefs.GetInt("w", 0) ==  1) {
                    GUI.DrawTexture(new Rect(474, 200, 128, 128), tick);
                } else if (PlayerPrefs.GetInt("c", 0) == 3 && PlayerPrefs.GetInt("w", 0) == 1) {
                    GUI.DrawTexture(new Rect(178, 200, 128, 128), tick);
                }

            } else if (iskit) {

                GUI.DrawTexture(new Rect(1060, 700, 221, 106), sel_kit_tex);

				GUI.DrawTexture(new Rect(0, 150, ccash.width, ccash.height), ccash);
				GUI.Label(new Rect(70, 191, 400, 60), PlayerPrefs.GetInt("cash").ToString()+"$", parhole_style);

                // Same bounded arrows as the course carousel, over kit pages 0..2.
                if (sel_kit_index != 0 && GUI.Button(new Rect(100, 334, 132, 144), string.Empty, bakward)) {
                    if (PlayerPrefs.GetInt("sound")  == 0 ) {
				        GetComponent <AudioSource>().PlayOneShot(click_sound);
				    }

                    sel_kit_index--;
                }

                if (sel_kit_index != 2 && GUI.Button(new Rect(1036, 334, 132, 144), string.Empty, forward)) {
                    if (PlayerPrefs.GetInt("sound")  == 0 ) {
				        GetComponent <AudioSource>().PlayOneShot(click_sound);
				    }

                    sel_kit_index++;
                }

                if (sel_kit_index == 0) {
                    // Kit 0 is free. Clicking sets banda.danda_set and stores the page index under
                    // "stik".
                    if (GUI.Button(new Rect(478, 178, 324, 444), string.Empty, bag1)) {
                        if (PlayerPrefs.GetInt("sound")  == 0 ) {
				            GetComponent <AudioSource>().PlayOneShot(click_sound);
				        }

                        banda.danda_set = 0;
                        PlayerPrefs.SetInt("stik", sel_kit_index);
                        Camera.main.gameObject.SendMessage("telterel_button", "1st KIT");
                    }
                } else if (sel_kit_index == 1) {
                    // Kit 1 costs 25000 and kit 2 costs 50000; once paid, the "soti2" or "soti3"
                    // flag makes later clicks free. With too little cash the click does nothing;
                    // for example, 60000 cash becomes 10000 after buying kit 2.
                    if (GUI.Button(new Rect(478, 178, 324, 444), string.Empty, bag2)) {
						if (PlayerPrefs.GetInt("soti2") == 0) {
							if (PlayerPrefs.GetInt("cash") >= 25000) {
								PlayerPrefs.SetInt ("soti2", 1);
								PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") - 25000);

								if (PlayerPrefs.GetInt("sound")  == 0 ) {
							        GetComponent <AudioSource>().PlayOneShot(click_sound);
							    }

							    banda.danda_set = 1;
							    PlayerPrefs.SetInt("stik", sel_kit_index);
							    Camera.main.gameObject.SendMessage("telterel_button", "2nd KIT");
							}
						} else {
							if (PlayerPrefs.GetInt("sound")  == 0 ) {
						        GetComponent <AudioSource>().PlayOneShot(click_sound);
						    }

						    banda.danda_set = 1;
						    PlayerPrefs.SetInt("stik", sel_kit_index);
						    Camera.main.gameObject.SendMessage("telterel_button", "2nd KIT");
						}
                    }

                    if ( PlayerPrefs.GetInt("soti2", 0) == 0 ) {
                        // The group clips drawing to its 512x260 rect, so the 300-high lock image
                        // is cut off 40 pixels short at the bottom.
                        GUI.BeginGroup(new Rect(384, 270, 512, 260));

						GUI.DrawTexture(new Rect(0, 0, 512, 300), taala);

						GUI.EndGroup();

						GUI.Label(new Rect(384, 610, 512, 50), "Click to BUY this Club Set", price);
						GUI.Label(new Rect(384, 650, 512, 50), "25000$", price);
                    }
                    
                } else if (sel_kit_index == 2) {
                    if (GUI.Button(new Rect(478, 178, 324, 444), string.Empty, bag3)) {
						if (PlayerPrefs.GetInt("soti3") == 0) {
							if (PlayerPrefs.GetInt("cash") >= 50000) {
								PlayerPrefs.SetInt ("soti3", 1);
								PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") - 50000);

								if (PlayerPrefs.GetInt("sound")  == 0 ) {
							        GetComponent <AudioSource>().PlayOneShot(click_sound);
							    }

							    banda.danda_set = 2;
							    PlayerPrefs.SetInt("stik", sel_kit_index);
							    Camera.main.gameObject.SendMessage("telterel_button", "3rd KIT");
							}
						} else {
							if (PlayerPrefs.GetInt("sound")  == 0 ) {
						        GetComponent <AudioSource>().PlayOneShot(click_sound);
						    }

						    banda.danda_set = 2;
						    PlayerPrefs.SetInt("stik", sel_kit_index);
						    Camera.main.gameObject.SendMessage("telterel_button", "3rd KIT");
						}
                    }

                    if ( PlayerPrefs.GetInt("soti3", 0) == 0 ) {
						GUI.BeginGroup(new Rect(384, 270, 512, 260));

						GUI.DrawTexture(new Rect(0, 0, 512, 300), taala);

						GUI.EndGroup();

						GUI.Label(new Rect(384, 610, 512, 50), "Click to BUY this Club Set", price);
						GUI.Label(new Rect(384, 650, 512, 50), "50000$", price);
                    }
                }

                // Compares the live danda_set with the page on show to choose between the selected
                // label and the click prompt.
                if ( banda.danda_set == sel_kit_index )
                    GUI.DrawTexture(new Rect(843, 150, 332, 83), selected_text);
                else
                    GUI.DrawTexture(new Rect(760, 150, 500, 42), click_item);
            }
        } 		// second
        else if (isname) {

            // Goes back to the title screen and shows its panel again.
            if (GUI.Button(new Rect(10, 0, 226, 80), "", back)) {
                if (PlayerPrefs.GetInt("sound")  == 0 ) {
                    GetComponent <AudioSource>().PlayOneShot(click_sound);
				}

                menuPanel.SetActive(true);
                first = true;
                isplay = true;
                second = false;
                isname = false;
            }

			// Centred horizontally by offsetting half its width from the 640 midpoint.
			GUI.DrawTexture(new Rect(640 - (eyn.width / 2), 200, eyn.width, eyn.height), eyn);
			// TextField returns the edited text on each call, and assigning it back is what keeps
			// the typing.
			controller.naam = GUI.TextField(new Rect(272, 360, 736, 80), controller.naam, tbox);

		    // Next is drawn only once the name has at least 3 characters. Names longer than 9 are
		    // cut before saving; for example, "abcdefghij" is stored as "abcdefghi".
		    if ( controller.naam.Length > 2 && GUI.Button(new Rect(1050, 0, 226, 80), "", next) ) {
                if (controller.naam.Length > 9)
                    controller.naam = controller.naam.Substring(0, 9);

                PlayerPrefs.SetString("name", controller.naam);

                Camera.main.gameObject.SendMessage("telterel_button", "Next");

                // Setting this unlocks the tab buttons on the second screen and turns its
                // top-right button into Play.
                PlayerPrefs.SetInt("first_play", 1);

                banda.hole = 0;

				if (PlayerPrefs.GetInt("sound")  == 0 ) {
                    GetComponent <AudioSource>().PlayOneShot(aud_select_char);
				}

                first = false;
				second = true;
                isname = false;
			}
        }
    }


    /// <summary>
    /// Leaves the title for name entry with the character tab preset. The click and name sounds are
    /// both one-shots, so they can overlap.
    /// </summary>
    public void Play() {
		menuPanel.SetActive (false);
        
        if (PlayerPrefs.GetInt("sound")  == 0 ) {
	        GetComponent <AudioSource>().PlayOneShot(click_sound);
	    }

        Camera.main.gameObject.SendMessage("telterel_button", "play");

        isplay = false;
        ischar = true;
        isdress = false;
        iscourse = false;
        isweather = false;
        iskit = false;
        isquit = false;
        first = false;
        second = false;
        isname = true;


        if (PlayerPrefs.GetInt("sound")  == 0 ) {
	        GetComponent <AudioSource>().PlayOneShot(aud_select_name);
	    }
    }

	/// <summary>
	/// Opens a store page through Application.OpenURL; MGames below does the same.
	/// </summary>
	public void MoreGames() {
        if (PlayerPrefs.GetInt("sound")  == 0 ) {
	        GetComponent <AudioSource>().PlayOneShot(click_sound);
	    }

        Camera.main.gameObject.SendMessage("telterel_button", "More Games");
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample+Studio");
	}

	public void RateUs() {
        if (PlayerPrefs.GetInt("sound")  == 0 ) {
	        GetComponent <AudioSource>().PlayOneShot(click_sound);
	    }

		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.app");
	}

	/// <summary>
	/// A "music" value of 0 means on. Turning it back on sets the clip and loop again each time,
	/// since Start assigns them only when music was on at launch.
	/// </summary>
	public void MusicOnOf() {


		if (PlayerPrefs.GetInt("music") == 0) {

            if (PlayerPrefs.GetInt("sound")  == 0 ) {
	            GetComponent <AudioSource>().PlayOneShot(click_sound);
	        }

			PlayerPrefs.SetInt ("music", 1);
			musicOff.SetActive (true);
			musicOn.SetActive (false);
			GetComponent <AudioSource>().Stop ();

		} else {

            if (PlayerPrefs.GetInt("sound")  == 0 ) {
	            GetComponent <AudioSource>().PlayOneShot(click_sound);
	        }

			PlayerPrefs.SetInt ("music", 0);
			GetComponent<AudioSource>().loop = true;
			GetComponent<AudioSource>().clip = bg_music;
			GetComponent<AudioSource>().Play();

			musicOff.SetActive (false);
			musicOn.SetActive (true);
		}
		
	}

	/// <summary>
	/// A "sound" value of 0 means on, and every click sound in the menu checks it.
	/// </summary>
	public void SoundOnOf() {
		if (PlayerPrefs.GetInt("sound") == 0) {
			PlayerPrefs.SetInt ("sound", 1);
			soundOn.SetActive (false);
			soundOff.SetActive (true);
		} else {
            if (PlayerPrefs.GetInt("sound")  == 0 ) {
			    GetComponent <AudioSource>().PlayOneShot(click_sound);
			}
            
			PlayerPrefs.SetInt ("sound", 0);
			soundOn.SetActive (true);
			soundOff.SetActive (false);
		}
	}

	public void MGames() {
        if (PlayerPrefs.GetInt("sound")  == 0 ) {
	        GetComponent <AudioSource>().PlayOneShot(click_sound);
	    }

        Camera.main.gameObject.SendMessage("telterel_button", "More Games");
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample+Studio");
	}

	/// <summary>
	/// first stays true, so OnGUI draws the scrollable help image in place of the title, and Update
	/// handles the dragging. Escape leaves help.
	/// </summary>
	public void HelpButton () {
        if (PlayerPrefs.GetInt("sound")  == 0 ) {
	        GetComponent <AudioSource>().PlayOneShot(click_sound);
	    }

        Camera.main.gameObject.SendMessage("telterel_button", "help");

        PlayerPrefs.SetInt("hop", 0);
        ishelp = true;
        isplay = false;

        
	}

	/// <summary>
	/// A "hint" value of 0 means on; this handler flips it, updates the pair of objects and reports
	/// the new state.
	/// </summary>
	public void HintOnOf() {
		if (PlayerPrefs.GetInt ("hint", 0) == 0) {
            if (PlayerPrefs.GetInt("sound")  == 0 ) {
				GetComponent <AudioSource>().PlayOneShot(click_sound);
			}

            Camera.main.gameObject.SendMessage("telterel_button", "Hint_OFF");
            PlayerPrefs.SetInt ("hint", 1);
			hintOn.SetActive (false);
			hintOff.SetActive (true);
		} else if (PlayerPrefs.GetInt ("hint") == 1) {
            if (PlayerPrefs.GetInt("sound")  == 0 ) {
				GetComponent <AudioSource>().PlayOneShot(click_sound);
			}

            Camera.main.gameObject.SendMessage("telterel_button", "Hint_ON");
			PlayerPrefs.SetInt ("hint", 0);
			hintOn.SetActive (true);
			hintOff.SetActive (false);
		}
	}
}
