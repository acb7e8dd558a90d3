/*
 * Drives the main menu scene. Start restores saved settings from PlayerPrefs: the scroll offset,
 * sound on or off, the first-launch flag, Google Play automatic sign-in and per-level progress. It
 * also picks a quality level on first launch, activates the Play Games platform and turns fog
 * objects on or off by quality. Update passes the scroll offset through GUIDrag and saves it every
 * frame. OnGUI first draws a first-launch question about automatic sign-in, then, while menuactivo
 * is true, draws the sign-in or sign-out, leaderboard and achievements buttons. DisableLogin and
 * EnableLogin let other code flip menuactivo.
 */
using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;


public class Menu : MonoBehaviour
{
    
    /////////////////Nieblas///////////////
    public GameObject[] Nieblicas;
    ////////////////Cactus///////////////////////
    public Texture BotonVerde;
    /////////////////Boton para los cactus////////////////
    public bool[] BOTON;
    //Guidragtime//

    public GUIDrag GUIDrag;
    public Vector2 scrollPosition0 = Vector2.zero;
    //Menu////
    public Canvas menuprincipal;
    public GUITexture Fondo;
    public GUITexture Fondo1;
    public GUITexture Fondo3;
    public GameObject CartelsWestern;
    public GameObject CartelTerror;
    public GameObject CartelJungla;
    public GameObject CartelEgipto;
    public Texture Fondo2;
    public GUISkin SkinConBarrica;
    //Skins////
    public GUISkin Guiskin;
    public GUISkin skin2;
    public GUISkin logrosskin;
    public GUISkin marcadoresskin;
    public GUISkin BotonesVerdes;
    public GUISkin BotonesAzules;
    public GUISkin SkinSinBotones;
    public GUISkin Googleskin;
    public GUISkin Facebookskin;
    //Sonido del click///
    public AudioClip clickSound;
    bool toggleTxt2;
    public Texture[] TexturaGUIBut;
    public int fontSyze;
    public float LargoDelScroll;
    public float AnchoDelScroll;
    public float LargoDelScroll2;
    public float AnchoDelScroll2;
    public float posicionXScrollinterno;
    public float posicionYScrollinterno;
    /// <summary>
    /// These nested serializable groups let the Inspector edit each button's size and position as
    /// one block. botonScore's values are used as divisors of the screen size in OnGUI.
    /// </summary>
    [System.Serializable]
    public class BotonesNiveles
    {
        public float[] BPAnchoBoton;
        public float[] BPAltoBoton;
        public float BTAnchoBoton;
        public float BTAltoBoton;
    }
    public BotonesNiveles botonesNiveles;
    [System.Serializable]
    public class BotonBack
    {
        public float anchoBotonBack;
        public float altoBotonBack;
        public float posicionXBotonBack;
        public float posicionYBotonBack;
    }

    public BotonBack botonBack;

    [System.Serializable]
    public class BotonCheck
    {
        public float AnchoDelCheck;
        public float AltoDelCheck;
        public float PosicionXDelCheck;
        public float PosicionYDelCheck;
    }
    public BotonCheck botoncheck;
    [System.Serializable]
    public class Botonnivel1
    {
        public float anchoBotonnivel1;
        public float altoBotonnivel1;
        public float posicionXBotonnivel1;
        public float posicionYBotonnivel1;
    }
    public Botonnivel1 botonnivel1;
    [System.Serializable]
    public class Barricasdescroll
    {
        public float anchoBotonBarricasdescroll;
        public float altoBotonBarricasdescroll;
        public float posicionXBotonBarricasdescroll;
        public float posicionYBotonBarricasdescroll;
    }
    public Barricasdescroll botonbarricasdescroll;
    [System.Serializable]
    public class Barricasdescroll2
    {
        public float anchoBotonBarricasdescroll2;
        public float altoBotonBarricasdescroll2;
        public float posicionXBotonBarricasdescroll2;
        public float posicionYBotonBarricasdescroll2;
    }
    public Barricasdescroll2 botonbarricasdescroll2;
    [System.Serializable]
    public class BotonScore
    {
        public float anchoBotonScore;
        public float altoBotonScore;
        public float posicionXBotonScore;
        public float posicionYBotonScore;
    }
    public BotonScore botonScore;
    [System.Serializable]
    public class Boton1
    {
        public float anchoBoton1;
        public float altoBoton1;
        public float posicionXBoton1;
        public float posicionYBoton1;
    }
    public Boton1 boton1;
    [System.Serializable]
    public class Boton2
    {
        public float anchoBoton2;
        public float altoBoton2;
        public float posicionXBoton2;
        public float posicionYBoton2;
    }
    public Boton2 boton2;
    [System.Serializable]
    public class BotonQuit
    {
        public float anchoBotonQuit;
        public float altoBotonQuit;
        public float posicionXBotonQuit;
        public float posicionYBotonQuit;
    }
    public BotonQuit botonQuit;
    //ancho
    public float ancho;
    //largo
    public float alto;
    //posicion X
    public float posicionX;
    //posicion Y
    public float posicionY;

    //Scroll///
    private bool toggleTxt = true;
    // Seleccion del grid
    public Vector2 scrollPosition = Vector2.zero;
    public int selGridInt = 255;
    public string[] selStrings = new string[] { "Grid 1", "Grid 2", "Grid 3", "Grid 4" };
    public string[] selStrings2 = new string[] { "Grid 1", "Grid 2", "Grid 3", "Grid 4" };

    //Variables para encontrar los diamantes//
    public int[] Nivelesterminaos;
    /// <summary>
    /// Starts at 1 so the first slot reads the key SavedLevel1. Start increments it once per array
    /// slot.
    /// </summary>
    private int NumeroDeNivel = 1;
    private int PrimeraVez;
    private string[] names;
    //variables flags
    public int[] Puntuacioncica;
    private int qualityLevel;
    private bool Cargadeniveles = false;
    private bool Opciones = false;
    private bool Grafisoptions = false;
    private bool Hiscor = false;
    private bool menuactivo = true;
    /// <summary>
    /// Installed memory in megabytes, read in Start to choose the first-launch quality level.
    /// </summary>
    public int systemmemory;
    /// <summary>
    /// Stays 0 until the first-launch question is answered, then becomes 1 both here and in
    /// PlayerPrefs under PrimeraVezArrancao.
    /// </summary>
    private int PrimeraVezArrancado;
    /// <summary>
    /// A value of 1 means Start attempts sign-in without waiting for a button press.
    /// </summary>
    private int GoogleActivado;
    /// <summary>
    /// 0 means sound on, and any other value pauses the AudioListener.
    /// </summary>
    private int Sonidoonoff;
    private float Scroll;   

    //SONIDO/////
    public Toggle ELtogle;
    public Toggle ELtogleaut;
    //Cambio de fondos
    private CambioFondos cambiofondos;
    public GUIStyle textStyle = new GUIStyle();
    /// <summary>
    /// Caption of the Google button. The authentication callbacks overwrite it with the outcome.
    /// </summary>
    string mStatusText = "SingIn";





    ////////////////////////////////////////////////////
    //  FUNCIONES
    ////////////////////////////////////////////////////

    void Awake()
    {
        qualityLevel = QualitySettings.GetQualityLevel();
        names = QualitySettings.names;
    }
       

    void Start()
    {
        //Scroll
        Scroll = PlayerPrefs.GetFloat("Scroll");
        // GetFloat returns 0 for a missing key, so the first launch starts with a scroll offset of
        // 0.
        scrollPosition0.x = Scroll;
        //Sonido
        
        Sonidoonoff = PlayerPrefs.GetInt("Sonido");
        PrimeraVezArrancado = PlayerPrefs.GetInt("PrimeraVezArrancao");
        // A missing Sonido key also reads as 0, so sound starts enabled, and the toggle is set to
        // match the restored state.
        if (Sonidoonoff == 0)
        {
            AudioListener.pause = false;
            toggleTxt = true;
            ELtogle.GetComponent<Toggle>().isOn = true;
        }
        else
        {
            AudioListener.pause = true;
            toggleTxt = false;
            ELtogle.GetComponent<Toggle>().isOn = false;
        }
        /// calidad del juego
        systemmemory = SystemInfo.systemMemorySize;
        // Runs only until the first-launch question has been answered, so a quality the player
        // chose later is not overwritten on each start.
        if (PrimeraVezArrancado == 0)
        {
            // For example, a 512 MB device gets level 0 and a 1024 MB device gets level 5. Only
            // the higher branch saves Graficas.
            if (systemmemory <= 512)
            {
                QualitySettings.SetQualityLevel(0, true);
                
                qualityLevel = QualitySettings.GetQualityLevel();
                
            }
            else
            {
            QualitySettings.SetQualityLevel(5, true);
            PlayerPrefs.SetInt("Graficas", 5);
            }
            
        }
        GoogleActivado = PlayerPrefs.GetInt("GooglePlay");
        Debug.Log("el auto login es: " + GoogleActivado);
        GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;
        // Activate makes Play Games the active Social platform. The sign-out cast in OnGUI depends
        // on this, and it runs before any Social call in this class.
        GooglePlayGames.PlayGamesPlatform.Activate();
        if (GoogleActivado == 1)
        {
            
            Debug.Log("autologin esta");
            ELtogleaut.isOn = true;
            if (!Social.localUser.authenticated)
            {
                mStatusText = "Authenticating...";
                // Authentication finishes asynchronously, and the callback replaces the caption
                // with the result.
                Social.localUser.Authenticate((bool success) =>
                {
                    mStatusText = success ? "SingOut" : "Failed. Retry?";
                });
            }
        }
        else
        {
            ELtogleaut.isOn = false;
            Debug.Log("autologin no esta");
        }
        /// calidad del juego
            for (int i = 0; i < Nivelesterminaos.Length; i++)
                {
                // Slot i reads SavedLevel(i+1). With three slots the keys are SavedLevel1,
                // SavedLevel2 and SavedLevel3, and missing keys read as 0.
                Nivelesterminaos[i] = PlayerPrefs.GetInt("SavedLevel" + NumeroDeNivel);
                NumeroDeNivel++;
                }
                qualityLevel = QualitySettings.GetQualityLevel();
                names = QualitySettings.names;
                // Fog objects are off at quality 0 or 1, which includes the level chosen for
                // low-memory devices, and on at any higher level.
                if (qualityLevel == 0 || qualityLevel == 1)
                {
                for (int i = 0; i < Nieblicas.Length; i++)
                    {
                    Nieblicas[i].SetActive(false);
                    }
                }
                else
                {
                for (int i = 0; i < Nieblicas.Length; i++)
                    {
                    Nieblicas[i].SetActive(true);
                    }
                }
        cambiofondos = GetComponent<CambioFondos>();
    }

    void Update()
    {

        // GUIDrag.Update takes the current offset and returns the new one. Its x is saved every
        // frame so Start can restore it the next time the scene loads.
        scrollPosition0 = GUIDrag.Update(scrollPosition0, 0);
        PlayerPrefs.SetFloat("Scroll", scrollPosition0.x);
    }

    /// <summary>
    /// Immediate-mode GUI: called at least once per frame and again for input events, so each
    /// button is drawn and tested for clicks in the same call.
    /// </summary>
    void OnGUI()
    {
        GUI.skin = Guiskin;
        // Font sizes scale with screen width by integer division. At 1280 pixels, BTX gets 64,
        // BTX2 42 and BTX3 36.
        GUIStyle BTX = new GUIStyle(GUI.skin.button)
        {
            fontSize = Screen.width / 20
        };
        GUIStyle BTX2 = new GUIStyle(GUI.skin.button)
        {
            fontSize = Screen.width / 30
        };
        GUIStyle BTX3 = new GUIStyle(GUI.skin.button)
        {
            fontSize = Screen.width / 35
        };
        // Setting GUI.skin here selects which skin a style is copied from. The last skin set stays
        // active for whatever is drawn next.
        GUI.skin = SkinSinBotones;
        GUIStyle BTX4 = new GUIStyle(GUI.skin.button)
        {
            fontSize = Screen.width / 38
           
        };
        GUI.skin = BotonesVerdes;
        GUIStyle BTX5 = new GUIStyle(GUI.skin.button)
        {
            fontSize = Screen.width / 38

        };
        GUI.skin = BotonesAzules;
        GUIStyle BTX6 = new GUIStyle(GUI.skin.button)
        {
            fontSize = Screen.width / 38

        };
           //Opciones
        if (PrimeraVezArrancado ==0)
        {
            // While the question is open, the canvas menu is hidden and menuactivo is forced off
            // on every call, so the main-menu buttons below are skipped.
            menuprincipal.enabled = false;
            GUI.skin = skin2;
        GUIStyle EXXX = new GUIStyle(GUI.skin.label);
        GUIStyle BTX7 = new GUIStyle(GUI.skin.button)
        {
            fontSize = Screen.width / 15

        };
        EXXX.fontSize = Screen.width / 15;
        GUIStyle EXXX3 = new GUIStyle(GUI.skin.label)
        {
            fontSize = Screen.width / 20

        };
        menuactivo = false;
        // All rectangles are fractions of the screen size, so the dialog keeps its layout at any
        // resolution.
        GUI.Box(new Rect(Screen.width * 0.05f, Screen.height / 30f, Screen.width * 0.90f, Screen.height * 0.90f), "Question:");
        GUI.Label(new Rect(Screen.width * 0.09f, Screen.height / 5f, Screen.width * 0.8f, Screen.height * 0.9f), "Do you want to enable automatic startup on google play? ", EXXX);
        GUI.Label(new Rect(Screen.width * 0.09f, Screen.height / 1.8f, Screen.width * 0.8f, Screen.height * 0.9f), "(For Achievements and High Scores)", EXXX3);
        // Yes stores GooglePlay as 1, so later launches sign in from Start. It also stores
        // PrimeraVezArrancao so the question does not return, and starts signing in now.
        if (GUI.Button(new Rect(Screen.width*0.2f, Screen.height / 1.4f, Screen.width*0.2f, Screen.height*0.17f), "Yes",BTX7))
            {
            PlayerPrefs.SetInt("GooglePlay", 1);
            PlayerPrefs.SetInt("PrimeraVezArrancao", 1);
            toggleTxt2 = true;
            PrimeraVezArrancado = 1;
                if (!Social.localUser.authenticated)
                {
                    mStatusText = "Authenticating...";
                    Social.localUser.Authenticate((bool success) =>
                    {
                        mStatusText = success ? "SingOut" : "Failed. Retry?";
                    });
                }
            menuactivo = true;
            menuprincipal.enabled = true;
            }
        // No stores GooglePlay as 0, so Start skips sign-in, but it still marks the question as
        // answered.
        if (GUI.Button(new Rect(Screen.width*0.6f, Screen.height / 1.4f, Screen.width*0.2f, Screen.height*0.17f), "No",BTX7))
            {
            PlayerPrefs.SetInt("GooglePlay", 0);
            toggleTxt2 = false;
            PlayerPrefs.SetInt("PrimeraVezArrancao", 1);
            PrimeraVezArrancado = 1;
            menuactivo = true;
            menuprincipal.enabled = true;
            }
        }
        // Keeps the screen from dimming while the menu is shown. It is set again on every call.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        //Menu Principal
        if (menuactivo == true)
        {
        GUI.skin = Googleskin;
        GUIStyle BTX8 = new GUIStyle(GUI.skin.button)
        {
        fontSize = Screen.width / 40

        };
        GUIStyle BTX7 = new GUIStyle(GUI.skin.button)
        {
            fontSize = Screen.width / 35

        };
        // Negative bottom padding sized by screen height. At 720 pixels, 720 / -21 truncates to
        // -34.
        BTX8.padding.bottom = Screen.height / -21;
        // The && short-circuits, so this button is neither drawn nor clickable once signed in. The
        // same rectangle then holds the sign-out button below.
        if (!Social.localUser.authenticated && GUI.Button(new Rect(Screen.width * 0.42f, (Screen.height / 4), Screen.width * 0.11f, Screen.height * 0.17f), mStatusText,BTX8))
        {
            AudioSource.PlayClipAtPoint(clickSound, transform.position);
            mStatusText = "Authenticating...";
            Social.localUser.Authenticate((bool success) =>
            {
                mStatusText = success ? "SingOut" : "Failed. Retry?";
            });
        }
        if (Social.localUser.authenticated)
        {
            if (GUI.Button(new Rect(Screen.width * 0.42f, (Screen.height / 4), Screen.width * 0.11f, Screen.height * 0.17f), mStatusText,BTX8))
            {
                // Resets the caption and signs out. The cast works because Activate in Start made
                // Play Games the active platform.
                mStatusText = "SingIn";
                ((PlayGamesPlatform)Social.Active).SignOut();

            }

            ///////////////Score Global/////////
            GUI.skin = marcadoresskin;

            // Each value divides a screen dimension. For example, posicionXBotonScore 2 on a
            // 1280-wide screen puts the left edge at 640.
            if (GUI.Button(new Rect(Screen.width / botonScore.posicionXBotonScore, Screen.height / botonScore.posicionYBotonScore, Screen.width / botonScore.anchoBotonScore, Screen.height / botonScore.altoBotonScore), string.Empty))
            {
                AudioSource.PlayClipAtPoint(clickSound, transform.position);
                Social.ShowLeaderboardUI();

            }

            ////////////////Logros Globales////////////
            GUI.skin = logrosskin;
            // The achievements button borrows its height from botonScore.altoBotonScore, so both
            // buttons change height together.
            if (GUI.Button(new Rect(Screen.width *0.7f, Screen.height / 3.5f, Screen.width / 10f, Screen.height / botonScore.altoBotonScore), string.Empty))
            {
                AudioSource.PlayClipAtPoint(clickSound, transform.position);
                Social.ShowAchievementsUI();

            }
        }
    }
    }


    /// <summary>
    /// Hides the OnGUI main-menu buttons without touching the canvas. While the first-launch
    /// question is open, OnGUI sets menuactivo itself, which overrides this call and EnableLogin.
    /// </summary>
    public void DisableLogin()
    {
        menuactivo = false;
    }


    public void EnableLogin()
    {
        menuactivo = true;
    }
}
