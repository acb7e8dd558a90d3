/*
 * Runs one level's session: Update counts elapsed time and shows it as minutes and seconds, the
 * score methods redraw the score text, and GameOver, GameWin and cambiodenivel are called from
 * outside to end or leave the level. Start must run first, because it finds the text objects, the
 * player, the music object and the end menu by name or tag, and every later method dereferences
 * them. gameOver, gameWin and score are the shared state. GameOver sets gameOver, and Update then
 * schedules the scene reload. GameWin freezes time and shows the end menu, and Menu, Restart or
 * cambiodenivel then restore time and load another scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;    

public class GameController : PimpedMonoBehaviour
{
    //Los Carteles de Cada Nivel////////////////
    public GameObject CartelTerror;
    public GameObject CartelJungla;
    public GameObject CartelEgipto;
    public GameObject CartelsWestern;
    //Sonido de la Muerte////////////
    [Tooltip("Sonido de la muerte")]
    public AudioClip Muerte;
    //Sonido de Win//////////////////
    [Tooltip("Sonido del WIN")]
    public AudioClip WinSound;
    public AudioClip WinSound2;
    public AudioClip WinSound3;
    /// <summary>
    /// Holds the last win-sound pick, always 1, 2 or 3, set in GameWin.
    /// </summary>
    private int Randon;
    //Texto de la Muerte////////////
    [Tooltip("Imagen que se usara para cuando mueres, Es un GuiTexture de la escena")]
    public GUITexture ImagenDeMorir;
    //Texto del WIN///////////////
    [Tooltip("Texto que se usara para poner el Win, Es un GuiText")]
    public GameObject PuntuacionTexto;
    //Texto del Score/////////////
    [Tooltip("Texto que se usara para poner el Score, Es un GuiText")]
    private Text TextScore;
    private Text TextScoreSomb;
    private GameObject ObjetoTextScore;
    private GameObject ObjetoTextScoreSomb;
    //Variables del GameOver//////
    public bool gameOver;
    public bool gameWin;
    public int score;
    //Estilo de Winner Uragano////
    [Tooltip("El estilo que tendra el menu de pasar al siguiente nivel")]
    public GUISkin MyGuiSkin;
    //Tiempo/////////////////////
    public float Tiempo = 0.0f;
    //Texto del Tiempo///////////
    [Tooltip("Texto que se usara para poner el Tiempo, Es un Text")]
    private Text TimeText;
    private Text TimeTextSomb;
    private GameObject ObjetoTimeText;
    private GameObject ObjetoTimeTextSomb;
    //La Canmara del juego///////
    static Camera main;
    //Tiempo en entero
    public int tiempoenint;
    private GameObject menudelfinal;
    private GameObject Pelotica;
    private GameObject Musicas;
    /// <summary>
    /// The objects TextoTiempo, TextoTiempoSombra, TextoScore and TextoScoreSombra, and objects
    /// tagged Player, Musicas and MenuDeFinal, must exist in the scene. Otherwise the GetComponent
    /// calls below or later method calls fail on a null object.
    /// </summary>
    void Start()
    {
        //Encuentra los objetos
        PuntuacionTexto = GameObject.Find("TextoConPuntosFin");
        menudelfinal = GameObject.FindWithTag("MenuDeFinal");
        ObjetoTimeText = GameObject.Find("TextoTiempo");
        ObjetoTimeTextSomb = GameObject.Find("TextoTiempoSombra");
        ObjetoTextScore = GameObject.Find("TextoScore");
        ObjetoTextScoreSomb = GameObject.Find("TextoScoreSombra");

        // Each visible text has a shadow copy, and every update writes the same string to both.
        TimeText = ObjetoTimeText.GetComponent<Text>();
        TimeTextSomb = ObjetoTimeTextSomb.GetComponent<Text>();
        TextScore = ObjetoTextScore.GetComponent<Text>();
        TextScoreSomb = ObjetoTextScoreSomb.GetComponent<Text>();
        Pelotica = GameObject.FindWithTag("Player");
        Musicas = GameObject.FindWithTag("Musicas");
        //Cambia a false con todos
        gameOver = false;
        gameWin = false;
        score = 0;
        TimeText.text = string.Empty;

        UpdateScore();
    }


    void Update()
    {
        //Tiempo
        this.Tiempo += Time.deltaTime;
        tiempoenint = Mathf.FloorToInt(Tiempo);
        // The cast to int happens before the division. For Tiempo 125.7, minutes = 125 / 60 = 2
        // and seconds = floor(125.7 % 60) = 5, shown as 02:05.
        int minutes = (int)Tiempo / 60;
        int seconds = Mathf.FloorToInt(Tiempo % 60f);
        this.TimeText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
        this.TimeTextSomb.text = string.Format("{0:00}:{1:00}", minutes, seconds);
        // GameOver only sets the flag, and the delayed reload is started from here.
        if (gameOver)
        {
            StartCoroutine(Empezardenuevo());
        }
    }


    /// <summary>
    /// Waits 4.5 scaled seconds and then reloads the current scene. The new controller's Start
    /// clears gameOver and score again.
    /// </summary>
    IEnumerator Empezardenuevo()
    {
        yield return new WaitForSeconds(4.5F);
        Application.LoadLevel(Application.loadedLevel);
    }

    // para cuando se coja un diamante
    public void AddScore(int newScoreValue)
    {
        // Adds to the running total. For example, score 40 plus AddScore(5) gives 45.
        score += newScoreValue;
        UpdateScore();
    }
    // para cuando se llegue al final es lo que se usa para poner los diamantes cogidos
    public void AddScoreFinal(int newScoreValue)
    {
        // Replaces the total instead of adding. For example, score 40 followed by AddScoreFinal(3)
        // leaves 3.
        score = newScoreValue;
        UpdateScore();
    }
    // para pintar el score en el texto que es
    void UpdateScore()
    {
        // For score 12, both texts read "Score: 12".
        TextScore.text = "Score: " + score;
        TextScoreSomb.text = "Score: " + score;
    }

    /// <summary>
    /// Stops the music source, plays the death clip at the player's position, shows the death image
    /// and sets gameOver for Update to act on.
    /// </summary>
    public void GameOver()
    {


        Musicas.GetComponent<AudioSource>().enabled = false;
        AudioSource.PlayClipAtPoint(Muerte, Pelotica.transform.position);
        ImagenDeMorir.enabled = true;
        gameOver = true;
    }

    public void GameWin()
    {


        // The integer overload excludes the upper bound, so the pick is 1, 2 or 3 and exactly one
        // branch below runs.
        Randon = UnityEngine.Random.Range(1, 4);
        Debug.Log(Randon);
        Pelotica.GetComponent<AudioSource>().mute = true;
        if (Randon == 1)
        {
            Musicas.GetComponent<AudioSource>().enabled = false;
            AudioSource.PlayClipAtPoint(WinSound, Pelotica.transform.position);
        }
        if (Randon == 2)
        {
            Musicas.GetComponent<AudioSource>().enabled = false;
            AudioSource.PlayClipAtPoint(WinSound2, Pelotica.transform.position);
        }
        if (Randon == 3)
        {
            Musicas.GetComponent<AudioSource>().enabled = false;
            AudioSource.PlayClipAtPoint(WinSound3, Pelotica.transform.position);
        }
        // Concatenating with the empty string shows only the digits, for example "12".
        PuntuacionTexto.GetComponent<Text>().text = string.Empty + score;
        menudelfinal.GetComponent<Canvas>().enabled = true;
        // With timeScale at zero, Time.deltaTime is zero, so the timer in Update stops and scaled
        // waits stall. Menu, Restart and CambioDeNivel set it back to 1.
        Time.timeScale = 0.0f;
        gameWin = true;
    }
    ///////////////////Funcion para el Menu de Pasar////////////
    public void Menu()
    {
        Application.LoadLevel("Menu");
        Time.timeScale = 1.0f;
    }
    ///////////////////Funcion para el Menu de Repetir nivel////////////
    public void Restart()
    {
        Application.LoadLevel(Application.loadedLevel);
        Time.timeScale = 1.0f;
    }
    ///////La funcion principal que llama a las otras y activa los letreros de pasar nivel/////////////////
    public void cambiodenivel()
    {
        // Public entry point for leaving the level, since the coroutine below has to be started
        // with StartCoroutine.
        StartCoroutine(CambioDeNivel());
    }
    //////////////Funcion para pasar de nivel con los letreros de los mundos/////////////
    IEnumerator CambioDeNivel()
    {
        // Time is restored first because GameWin left it at zero, and the two-second
        // WaitForSeconds below would otherwise never finish.
        Time.timeScale = 1.0f;

        // Build indices 5, 10, 15, 20, 23, 26 and 29 show a world sign for two seconds before
        // loading the next scene, and every other index advances at once. For example, index 10
        // shows CartelJungla, waits, then loads 11.
        if (Application.loadedLevel == 5)
        {
            gameWin = false;
            CartelTerror.SetActive(true);
            yield return new WaitForSeconds(2f);
        }
        if (Application.loadedLevel == 10)
        {
            gameWin = false;
            CartelJungla.SetActive(true);
            yield return new WaitForSeconds(2f);
        }
        if (Application.loadedLevel == 15)
        {
            gameWin = false;
            CartelEgipto.SetActive(true);
            yield return new WaitForSeconds(2f);
        }
        if (Application.loadedLevel == 20)
        {
            gameWin = false;
            CartelsWestern.SetActive(true);
            yield return new WaitForSeconds(2f);
        }
        if (Application.loadedLevel == 23)
        {
            gameWin = false;
            CartelTerror.SetActive(true);
            yield return new WaitForSeconds(2f);
        }
        if (Application.loadedLevel == 26)
        {
            gameWin = false;
            CartelJungla.SetActive(true);
            yield return new WaitForSeconds(2f);
        }
        if (Application.loadedLevel == 29)
        {
            gameWin = false;
            CartelEgipto.SetActive(true);
            yield return new WaitForSeconds(2f);
        }
        gameWin = false;
        // Loads the next scene in build order.
        Application.LoadLevel(Application.loadedLevel + 1);
    }
}
