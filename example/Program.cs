// The start: plays the host's part for the app's start. The native app sends messgae(the URL of a
// bundle file) to Test_wx in scene "1111"; the bundle downloads and "dakaiyanjie" loads; then the
// quit button (appquit_wx) is clicked, which goes back to "1111" and to the iOS app.
using System;
using System.IO;
using UnityEngine;

class Program
{
	static void Main()
	{
		string bundle = Path.Combine(Path.GetTempPath(), "dakaiyanjie.unity3d");
		File.WriteAllBytes(bundle, new byte[3 * WWW.ChunkSize + 100]);
		string url = new Uri(bundle).AbsoluteUri;

		Console.WriteLine("Scene 1111: Test_wx with its progress bar, and the quit button");
		GameObject loader = new GameObject("Test_wx");
		Test_wx test = loader.AddComponent<Test_wx>();
		test.progressBar = new GameObject("ProgressBar").AddComponent<UISlider>();
		GameObject quit = new GameObject("QuitButton");
		quit.AddComponent<appquit_wx>();
		Host.Frame(0.02f);

		Console.WriteLine("Native app: messgae(" + url + ")");
		loader.SendMessage("messgae", url);
		float shown = 0;
		while (Application.loadedLevelName != "dakaiyanjie")
		{
			Host.Frame(0.02f);
			if (test.progressBar.value != shown)
				Console.WriteLine("Download progress: " + (shown = test.progressBar.value));
		}

		Console.WriteLine("Click on the quit button");
		quit.SendMessage("OnClick");
		Console.WriteLine(Application.hasQuit ? "The player has quit" : "The player is still running");
	}
}
