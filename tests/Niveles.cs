/*
 * Tests of a level scene through GameController and the trigger scripts: the clock and score
 * texts, dying and restarting, winning, the move to the next level, triggers that answer only the
 * ball, achievement reports and Spawn2's waves. Every test starts in Nivel5 and drives time with
 * wait, at 30 frames a second.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Niveles : Escena
{
	/// <summary>
	/// The base constructor has loaded scene 0; this moves to scene 5, Nivel5.
	/// </summary>
	public Niveles() => Haz("load 5");

	[Fact]
	public void ElTiempoSeMuestraEnMinutosYSegundosYSeParaCongelado()
	{
		// 125.7 s is 3771 frames; the text shows whole minutes and seconds, 02:05, dropping the
		// 0.7.
		Haz("wait 125.7");
		Assert.Equal("02:05", Texto("TextoTiempo"));
		Assert.Equal("02:05", Texto("TextoTiempoSombra"));
		// Winning sets timeScale to 0, as the winning test checks, so three more seconds add
		// nothing to the clock.
		Haz("send GameController GameWin", "wait 3");
		Assert.Equal("02:05", Texto("TextoTiempo"));
	}

	[Fact]
	public void AddScoreSumaYAddScoreFinalReemplaza()
	{
		Haz("send GameController AddScore 3", "send GameController AddScore 4");
		Assert.Equal("Score: 7", Texto("TextoScore"));
		Haz("send GameController AddScoreFinal 2");
		Assert.Equal("Score: 2", Texto("TextoScore"));
		Assert.Equal("Score: 2", Texto("TextoScoreSombra"));
	}

	[Fact]
	public void AlMorirElNivelEmpiezaDeNuevo()
	{
		Haz("send GameController AddScore 5");
		// 132 frames; the reload is expected within the next 0.2 s, that is, between 4.4 and 4.6 s
		// after death.
		var dicho = Haz("send GameController GameOver", "wait 4.4");
		Assert.Contains("Sound: Muerte plays", dicho);
		Assert.False(De<AudioSource>("Musica").enabled);
		Assert.True(De<GUITexture>("ImagenDeMorir").enabled);
		Assert.Contains("Scene 5 Nivel5 loaded", Haz("wait 0.2"));
		Assert.Equal("Score: 0", Texto("TextoScore"));
		Assert.False(De<GUITexture>("ImagenDeMorir").enabled);
		Assert.True(De<AudioSource>("Musica").enabled);
	}

	[Fact]
	public void AlGanarSeCongelaHastaMenuORestart()
	{
		Haz("send GameController AddScore 4");
		// Exactly one of the three win clips is expected to play.
		Assert.Single(Regex.Matches(Haz("send GameController GameWin"), "Sound: WinSound[23]? plays"));
		Assert.True(De<AudioSource>("Pelota").mute);
		Assert.Equal("4", Texto("TextoConPuntosFin"));
		Assert.True(De<Canvas>("MenuDeFinal").enabled);
		Assert.Equal(0, Time.timeScale);
		// Restart is expected to reload the same level and put timeScale back to 1.
		Assert.Contains("Scene 5 Nivel5 loaded", Haz("send GameController Restart", "wait 0.1"));
		Assert.Equal(1, Time.timeScale);
		Haz("send GameController GameWin");
		Assert.Contains("Scene 0 Menu loaded", Haz("send GameController Menu", "wait 0.1"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void CambioDeNivelEnseñaElCartelDelMundoDosSegundos()
	{
		// Leaving level 5 shows CartelTerror, and the next level is expected between 1.9 and 2.1 s
		// later.
		Haz("send GameController GameWin", "send GameController cambiodenivel");
		Assert.NotNull(GameObject.Find("CartelTerror"));
		Haz("wait 1.9");
		Assert.Equal(5, Application.loadedLevel);
		Haz("wait 0.2");
		Assert.Equal(6, Application.loadedLevel);
		// From level 6 no such wait is expected: one frame is enough to reach level 7.
		Haz("send GameController cambiodenivel", "wait 0.04");
		Assert.Equal(7, Application.loadedLevel);
	}

	[Fact]
	public void LosDisparadoresSoloRespondenALaPelota()
	{
		// A template Malo collider isn't tagged Player. Templates are out of the scene, so it is
		// reached through Spawn2.Malos, and SendMessage is called directly because enter always
		// passes the ball's collider.
		var malo = De<Spawn2>("Spawn2").Malos[0].GetComponent<Collider>();
		foreach (var disparador in new[] { "HacerAlgo", "Idolo", "LogroIdolo" })
			GameObject.Find(disparador).SendMessage("OnTriggerEnter", malo);
		Assert.False(De<ExplotarDinamita>("dinamita").HasTenioQueHacerAlgo);
		Assert.NotNull(GameObject.Find("ObjetoAQuitar"));
		Assert.False(De<LogroIdolo>("LogroIdolo").IdoloCogido);

		// enter passes the ball's Collider, tagged Player.
		var dicho = Haz("enter HacerAlgo", "enter Idolo", "enter LogroIdolo");
		Assert.True(De<ExplotarDinamita>("dinamita").HasTenioQueHacerAlgo);
		Assert.Null(GameObject.Find("ObjetoAQuitar"));
		Assert.True(De<Animation>("Base").isPlaying);
		Assert.Contains("Sound: Sonido plays", dicho);
		Assert.True(De<CosasQueDanPorCulo>("RocaPersecutora").MataAlJugador);
		Assert.True(De<LogroIdolo>("LogroIdolo").IdoloCogido);
	}

	[Fact]
	public void LosLogrosSoloSeReportanConLaSesionIniciadaYElBotonSinApretar()
	{
		Assert.DoesNotContain("achievement", Haz("enter LogroTablaSecretaNivel7Jung", "enter LogroFuerte"));
		// Back to the menu to sign in (No, then SingIn), then on to level 7.
		Haz("load 0", "click 2", "click 1", "load 7");
		Assert.Contains("achievement ACHIEVEMENT_ID_PLACEHOLDER_2 progress 100", Haz("enter LogroTablaSecretaNivel7Jung"));
		Assert.Contains("achievement ACHIEVEMENT_ID_PLACEHOLDER_1 progress 100", Haz("enter LogroFuerte"));
		// With the button pressed, LogroFuerte is expected to report nothing.
		De<ApretarBoton>("Boton").BotoncicoActivado = true;
		Assert.DoesNotContain("achievement", Haz("enter LogroFuerte"));
	}

	[Fact]
	public void Spawn2EsperaParaEmpezarYSacaOleadas()
	{
		var spawn = GameObject.Find("Spawn2").transform;
		// Expected from EsperaParaEmpezar 1, EsperaParaSalir 0.5 and EsperaOleada 2: no enemy by
		// 0.9 s, one by 1.1 s, two by 1.6 s, still two at 3.9 s and a third by 4.1 s.
		Haz("wait 0.9");
		Assert.Equal(0, spawn.childCount);
		Haz("wait 0.2");
		Assert.Equal(1, spawn.childCount);
		var malo = (GameObject.Find("Malo1(Clone)") ?? GameObject.Find("Malo2(Clone)")).transform;
		// Each enemy is parented to the spawner and placed at its x of 10.
		Assert.Equal(spawn, malo.parent);
		Assert.Equal(10, malo.position.x);
		Haz("wait 0.5");
		Assert.Equal(2, spawn.childCount);
		Haz("wait 2.3");
		Assert.Equal(2, spawn.childCount);
		Haz("wait 0.2");
		Assert.Equal(3, spawn.childCount);
	}
}
