using System;
using System.IO;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-ins' state (scene, time, PlayerPrefs, sign-in) is shared.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from empty PlayerPrefs, signed out, and the game started: scene 0 loaded.</summary>
public abstract class Escena
{
	readonly StringWriter salida = new StringWriter();

	protected Escena()
	{
		PlayerPrefs.DeleteAll();
		PlayGamesPlatform.Activate().SignOut();
		Time.timeScale = 1;
		Console.SetOut(salida);
		Program.Comando("load 0");
	}

	/// <summary>Types the commands into the example; returns what they printed.</summary>
	protected string Haz(params string[] comandos)
	{
		salida.GetStringBuilder().Clear();
		foreach (var comando in comandos)
			Program.Comando(comando);
		return salida.ToString();
	}

	protected static T De<T>(string objeto) => GameObject.Find(objeto).GetComponent<T>();

	protected static string Texto(string objeto) => De<Text>(objeto).text;

	protected static string[] Botones => GUI.controls.Where(c => c.StartsWith("Button")).ToArray();
}
