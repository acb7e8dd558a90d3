// The start: plays the Unity engine's part. It builds the Menu and level scenes, loads scene 0 and
// runs frames, and passes on the commands typed on its input (see README.md).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// One frame's length, 1/30 s; the wait command turns seconds into frames at the same rate of
	/// 30 per second.
	/// </summary>
	const float Fotograma = 1 / 30f;

	/// <summary>
	/// Registers the scenes in build order, so index 0 is Menu and index N (1 to 30) is NivelN,
	/// which makes "load 5" build Nivel5. It runs before Main or any test calls Comando.
	/// </summary>
	static Program()
	{
		Engine.AddScene("Menu", EscenaMenu);
		for (int nivel = 1; nivel <= 30; nivel++)
			Engine.AddScene("Nivel" + nivel, EscenaNivel);
	}

	public static void Main()
	{
		// Starts in scene 0, as a built game starts in its first scene.
		Comando("load 0");
		string linea;
		// Runs commands until the input ends; each one is handled in full, frames included, before
		// the next line is read.
		while ((linea = Console.ReadLine()) != null)
			Comando(linea);
	}

	public static void Comando(string linea)
	{
		// A blank or all-space line splits into nothing, so FirstOrDefault gives null and the null
		// case ignores it.
		var a = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (a.FirstOrDefault())
			{
				case null:
					break;
				case "wait":
					// Rounds seconds to whole frames: wait 0.04 gives round(1.2) = 1 frame and
					// wait 4.4 gives 132. Each frame adds its length times Time.timeScale to the
					// engine's clock, so while timeScale is 0 the clock stays put.
					for (int i = (int)Math.Round(Numero(a[1]) * 30); i > 0; i--)
						Engine.Frame(Fotograma);
					break;
				case "click":
					// Set before the frame so that the frame's extra OnGUI pass makes the Nth
					// button drawn, counted from 1, return true; the frame then resets click to 0.
					GUI.click = int.Parse(a[1]);
					Engine.Frame(Fotograma);
					break;
				case "drag":
					// Presses button 0 and runs one frame without moving, then moves in four equal
					// steps with a frame after each: drag -100 40 moves x by -25 and y by 10 four
					// times. The pointer is never reset, so successive drags add up.
					Input.heldButton = 0;
					Engine.Frame(Fotograma);
					for (int i = 0; i < 4; i++)
					{
						Input.mousePosition.x += Numero(a[1]) / 4;
						Input.mousePosition.y += Numero(a[2]) / 4;
						Engine.Frame(Fotograma);
					}
					// Releases the button; -1 matches no button number.
					Input.heldButton = -1;
					Engine.Frame(Fotograma);
					break;
				case "enter":
					// Sends OnTriggerEnter with the Collider of the first active Player-tagged
					// object, as if the ball had entered the named object's trigger.
					Objeto(a[1]).SendMessage("OnTriggerEnter", GameObject.FindWithTag("Player").GetComponent<Collider>());
					break;
				case "send":
					// An optional fourth word is passed as an int; otherwise the message is sent
					// with null.
					Objeto(a[1]).SendMessage(a[2], a.Length > 3 ? int.Parse(a[3]) : null);
					break;
				case "load":
					// A number loads by build index, anything else by scene name; either way the
					// scene is only marked as pending.
					if (int.TryParse(a[1], out int escena))
						Application.LoadLevel(escena);
					else
						Application.LoadLevel(a[1]);
					// Builds the pending scene at once, so its objects exist and their Start calls
					// run in the frame that follows.
					Engine.Load();
					Engine.Frame(Fotograma);
					break;
				// Lists the public instance fields declared by each script's own class, inherited
				// ones left out, formatted by Valor.
				case "show" when a.Length > 1:
					foreach (var script in Objeto(a[1]).GetComponents<MonoBehaviour>())
						foreach (var campo in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
							Console.WriteLine(script.GetType().Name + "." + campo.Name + " = " + Valor(campo.GetValue(script)));
					break;
				case "show":
					Console.WriteLine("Scene " + Application.loadedLevel + " " + Application.loadedLevelName + ", timeScale " + Time.timeScale + ", AudioListener.pause " + AudioListener.pause);
					// Only active objects are listed; Muestra gives null for components it doesn't
					// describe and those are dropped, so an object with none would end in a space,
					// which TrimEnd removes.
					foreach (var objeto in Engine.Objects.Where(o => o.activeSelf))
						Console.WriteLine(("  " + objeto.name + " " + string.Join(", ", objeto.GetComponents<Component>().Select(Muestra).Where(m => m != null))).TrimEnd());
					int boton = 0;
					// Buttons get numbers in drawing order, the same numbers that click counts,
					// taken from the last frame's controls.
					foreach (var control in GUI.controls)
						Console.WriteLine((control.StartsWith("Button") ? "  [" + ++boton + "] " : "      ") + control);
					break;
				default:
					Console.WriteLine("Error: unknown command: " + linea);
					break;
			}
		}
		catch (Exception e)
		{
			// Methods called through reflection wrap their exceptions in
			// TargetInvocationException, so the inner message is printed; a missing argument word
			// shows up here as an index error.
			Console.WriteLine("Error: " + (e.InnerException ?? e).Message);
		}
	}

	/// <summary>
	/// Invariant culture, so 0.5 parses with a dot whatever the machine's locale.
	/// </summary>
	static float Numero(string texto) => float.Parse(texto, CultureInfo.InvariantCulture);

	/// <summary>
	/// Only active objects can be found; the exception is printed by Comando as an error.
	/// </summary>
	static GameObject Objeto(string nombre) => GameObject.Find(nombre) ?? throw new ArgumentException("no active object is named " + nombre);

	/// <summary>
	/// Arrays are shown element by element, recursively: an int[] holding 0, 1, 0 prints as [0, 1,
	/// 0]; null prints as null.
	/// </summary>
	static string Valor(object valor) => valor is Array lista ? "[" + string.Join(", ", lista.Cast<object>().Select(Valor)) + "]" : valor?.ToString() ?? "null";

	static string Muestra(Component c) => c switch
	{
		Text t => "Text \"" + t.text + "\"",
		Toggle t => "Toggle " + (t.isOn ? "on" : "off"),
		AudioSource s => "AudioSource " + (s.enabled ? "on" : "off") + (s.mute ? " muted" : ""),
		Animation m => "Animation " + (m.isPlaying ? "playing" : "stopped"),
		Canvas or GUITexture => c.GetType().Name + (((Behaviour)c).enabled ? " shown" : " hidden"),
		_ => null
	};

	/// <summary>
	/// The new GameObject adds itself to the scene's object list, and adding a script component
	/// runs its Awake at once.
	/// </summary>
	static T Con<T>(string nombre) where T : Component, new() => new GameObject(nombre).AddComponent<T>();

	/// <summary>
	/// Created and then switched off, so GameObject.Find can't see it until the game activates it.
	/// </summary>
	static GameObject Inactivo(string nombre)
	{
		var objeto = new GameObject(nombre);
		objeto.SetActive(false);
		return objeto;
	}

	/// <summary>
	/// Removed from the scene list, so it gets no Start or Update and Find can't reach it; it
	/// serves only as a template to copy, and its Collider lets tests hand a non-Player collider to
	/// triggers.
	/// </summary>
	static GameObject Prefab(string nombre)
	{
		var objeto = Con<Collider>(nombre).gameObject;
		Engine.Objects.Remove(objeto);
		return objeto;
	}

	/// <summary>Scene 0: the values that the Menu scene holds in Unity's Inspector. The skins stay null, Unity's default skin.</summary>
	static void EscenaMenu()
	{
		var menu = Con<Menu>("Menu");
		menu.gameObject.AddComponent<CambioFondos>();
		menu.GUIDrag = new GUIDrag();
		menu.Nivelesterminaos = new int[30];
		menu.Nieblicas = new[] { new GameObject("Niebla1"), new GameObject("Niebla2") };
		menu.botonScore = new Menu.BotonScore { anchoBotonScore = 10, altoBotonScore = 6, posicionXBotonScore = 1.5f, posicionYBotonScore = 3.5f };
		menu.menuprincipal = Con<Canvas>("menuprincipal");
		menu.ELtogle = Con<Toggle>("ELtogle");
		menu.ELtogleaut = Con<Toggle>("ELtogleaut");
		menu.clickSound = new AudioClip("clickSound");
	}

	/// <summary>Scenes 1 to 30: what GameController finds by name and tag, and one object for each trigger script.</summary>
	static void EscenaNivel()
	{
		Con<Text>("TextoConPuntosFin");
		var menuDeFinal = Con<Canvas>("MenuDeFinal");
		menuDeFinal.gameObject.tag = "MenuDeFinal";
		// The end menu starts hidden; winning shows it.
		menuDeFinal.enabled = false;
		foreach (var nombre in new[] { "TextoTiempo", "TextoTiempoSombra", "TextoScore", "TextoScoreSombra" })
			Con<Text>(nombre);
		// The ball: tagged Player and given a Collider, which the enter command passes to
		// triggers; its AudioSource is what a win mutes.
		var pelota = Con<AudioSource>("Pelota").gameObject;
		pelota.tag = "Player";
		pelota.AddComponent<Collider>();
		Con<AudioSource>("Musica").gameObject.tag = "Musicas";

		var juego = Con<GameController>("GameController");
		juego.Muerte = new AudioClip("Muerte");
		juego.WinSound = new AudioClip("WinSound");
		juego.WinSound2 = new AudioClip("WinSound2");
		juego.WinSound3 = new AudioClip("WinSound3");
		juego.ImagenDeMorir = Con<GUITexture>("ImagenDeMorir");
		// Hidden until the player dies.
		juego.ImagenDeMorir.enabled = false;
		// The four world signs start inactive, so Find sees each one only once the game shows it.
		juego.CartelTerror = Inactivo("CartelTerror");
		juego.CartelJungla = Inactivo("CartelJungla");
		juego.CartelEgipto = Inactivo("CartelEgipto");
		juego.CartelsWestern = Inactivo("CartelsWestern");

		Con<HacerAlgo>("HacerAlgo");
		Con<ExplotarDinamita>("dinamita");
		var idolo = Con<Idolo>("Idolo");
		idolo.ObjetoAQuitar = new GameObject("ObjetoAQuitar");
		idolo.Base = Con<Animation>("Base").gameObject;
		idolo.Sonido = new AudioClip("Sonido");
		Con<CosasQueDanPorCulo>("RocaPersecutora");
		// LogroFuerte's Boton is the object holding the ApretarBoton flag; while that flag is set,
		// the achievement is not reported.
		Con<LogroFuerte>("LogroFuerte").Boton = Con<ApretarBoton>("Boton").gameObject;
		Con<LogroIdolo>("LogroIdolo");
		Con<LogroTablaSecretaNivel7Jung>("LogroTablaSecretaNivel7Jung");
		var spawn = Con<Spawn2>("Spawn2");
		// Copies made by Spawn2 are placed at this position; the tests check x = 10.
		spawn.transform.position = new Vector3(10, 0, 0);
		// Both templates are kept out of the scene; see Prefab.
		spawn.Malos = new[] { Prefab("Malo1"), Prefab("Malo2") };
		spawn.CuantosMalos = 2;
		spawn.EsperaParaEmpezar = 1;
		spawn.EsperaParaSalir = 0.5f;
		spawn.EsperaOleada = 2;
	}
}
