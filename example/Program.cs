// The start: builds the title scene, runs its frames, taps once to leave the logo, then taps each
// button named on the command line, and prints the settings and what was saved.
using System;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Global.titleEvent = 0;
		TitleScene.Build();
		Host.Step(30);
		Host.Tap(new Vector2(Screen.width / 2, Screen.height / 2));
		Host.Step(30);
		foreach (string button in args) {
			TitleScene.Tap(button);
			Host.Step(60);
		}
		Console.WriteLine("controlMethod " + Global.controlMethod);
		Console.WriteLine("SensValue " + Global.SensValue);
		Console.WriteLine("volumeValue " + Global.volumeValue);
		Console.WriteLine("charNumber " + Global.charNumber);
		Console.WriteLine("coin " + Global.coin);
		foreach (string key in new[] { "ControlMethod", "Sensitivity", "CharNum", "IsTutorial", "coin" })
			Console.WriteLine("PlayerPrefs " + key + " " + PlayerPrefs.GetInt(key));
		Console.WriteLine("PlayerPrefs Volume " + PlayerPrefs.GetFloat("Volume"));
		if (Application.loadedLevel >= 0 || Application.loadedLevelName != null)
			Console.WriteLine("level loaded " + (Application.loadedLevelName ?? Application.loadedLevel.ToString()));
		foreach (Exception e in Host.errors) Console.WriteLine("error " + e.Message);
	}
}
