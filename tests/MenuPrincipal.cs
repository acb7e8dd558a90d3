/*
 * Tests of the Menu scene: the first-run question about automatic Google Play startup, saved
 * settings coming back on reload, quality chosen from memory, the sign-in button's states, drag
 * scrolling and hiding the login block. Each test acts through Haz with the example's commands,
 * then checks GUI.controls, components and PlayerPrefs. click N presses the Nth button drawn in
 * the last frame.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuPrincipal : Escena
{
	[Fact]
	public void LaPrimeraVezPreguntaYSiIniciaSesion()
	{
		Assert.Contains("Label Do you want to enable automatic startup on google play? ", GUI.controls);
		Assert.Equal(new[] { "Button Yes", "Button No" }, Botones);
		Assert.False(De<Canvas>("menuprincipal").enabled);
		// Button 1 is Yes.
		Haz("click 1");
		Assert.Equal(1, PlayerPrefs.GetInt("GooglePlay"));
		Assert.Equal(1, PlayerPrefs.GetInt("PrimeraVezArrancao"));
		Assert.Equal("Button SingOut", Botones[0]);
		Assert.True(De<Canvas>("menuprincipal").enabled);
	}

	[Fact]
	public void LaPrimeraVezNoEnseñaElMenuSinIniciarSesion()
	{
		// Button 2 is No.
		Haz("click 2");
		Assert.Equal(0, PlayerPrefs.GetInt("GooglePlay"));
		Assert.Equal(1, PlayerPrefs.GetInt("PrimeraVezArrancao"));
		Assert.Equal(new[] { "Button SingIn" }, Botones);
		Assert.True(De<Canvas>("menuprincipal").enabled);
	}

	[Fact]
	public void LosAjustesGuardadosVuelvenAlArrancar()
	{
		Assert.False(AudioListener.pause);
		Assert.True(De<Toggle>("ELtogle").isOn);
		// Values a previous run would have saved; the reload of scene 0 below reads them.
		PlayerPrefs.SetInt("PrimeraVezArrancao", 1);
		PlayerPrefs.SetInt("Sonido", 1);
		PlayerPrefs.SetInt("SavedLevel2", 1);
		PlayerPrefs.SetInt("GooglePlay", 1);
		Haz("load 0");
		Assert.True(AudioListener.pause);
		Assert.False(De<Toggle>("ELtogle").isOn);
		// SavedLevel2 is expected at index 1 of the 30-entry array.
		Assert.Equal(new[] { 0, 1, 0 }, De<Menu>("Menu").Nivelesterminaos.Take(3));
		Assert.True(De<Toggle>("ELtogleaut").isOn);
		Assert.True(Social.localUser.authenticated);
	}

	[Fact]
	public void LaPrimeraVezLaCalidadSigueLaMemoria()
	{
		Assert.Equal(5, QualitySettings.GetQualityLevel());
		Assert.NotNull(GameObject.Find("Niebla1"));
		int memoria = SystemInfo.systemMemorySize;
		SystemInfo.systemMemorySize = 512;
		// Cleared so that the reload counts as a first run again; memory is restored before the
		// asserts, so a failure can't leak the small value into later tests.
		PlayerPrefs.DeleteAll();
		Haz("load 0");
		SystemInfo.systemMemorySize = memoria;
		Assert.Equal(0, QualitySettings.GetQualityLevel());
		Assert.Null(GameObject.Find("Niebla1"));
	}

	[Fact]
	public void ElBotonIniciaYCierraSesion()
	{
		// No first, then SingIn, which has become button 1.
		Haz("click 2", "click 1");
		Assert.True(Social.localUser.authenticated);
		Assert.Equal("Button SingOut", Botones[0]);
		Haz("click 1");
		Assert.False(Social.localUser.authenticated);
		Assert.Equal(new[] { "Button SingIn" }, Botones);
	}

	[Fact]
	public void SinServicioElBotonPideReintentar()
	{
		// Reset before asserting, because the environment is shared by every later test.
		Environment.SetEnvironmentVariable("PLAYGAMES_OFFLINE", "1");
		Haz("click 2", "click 1");
		Environment.SetEnvironmentVariable("PLAYGAMES_OFFLINE", null);
		Assert.False(Social.localUser.authenticated);
		Assert.Equal(new[] { "Button Failed. Retry?" }, Botones);
	}

	[Fact]
	public void MarcadoresYLogrosSoloConLaSesionIniciada()
	{
		Haz("click 2");
		Assert.Single(Botones);
		Haz("click 1");
		Assert.Equal(3, Botones.Length);
		Assert.Contains("leaderboard screen opens", Haz("click 2"));
		Assert.Contains("achievements screen opens", Haz("click 3"));
	}

	[Fact]
	public void ArrastrarMueveElScrollYSeRecuerda()
	{
		// The drag moves the pointer -100 on x and 40 on y; the content is expected to move
		// against it on x and with it on y.
		Haz("drag -100 40");
		Assert.Equal(100, De<Menu>("Menu").scrollPosition0.x);
		Assert.Equal(40, De<Menu>("Menu").scrollPosition0.y);
		Assert.Equal(100, PlayerPrefs.GetFloat("Scroll"));
		Haz("load 0");
		Assert.Equal(100, De<Menu>("Menu").scrollPosition0.x);
	}

	[Fact]
	public void DisableLoginEscondeElBloqueDelMenu()
	{
		// send runs no frame, so wait 0.04 runs one frame (round(1.2) = 1), which redraws the GUI
		// list that Botones reads.
		Haz("click 2", "click 1", "send Menu DisableLogin", "wait 0.04");
		Assert.Empty(Botones);
		Haz("send Menu EnableLogin", "wait 0.04");
		Assert.Equal(3, Botones.Length);
	}
}
