// One test for each job of the scripts, hosted by the example's own Host as the game starts here.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's stand-in keeps its state in statics: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
	Host host;
	StringWriter output = new StringWriter();

	/// <summary>
	/// xUnit builds a new JobTests for each test, but Time, QualitySettings, PlayerPrefs and the
	/// scene are statics, so each test starts by putting them back. SetInt also rewrites
	/// PlayerPrefs.txt, so saved progress from an earlier test or run cannot leak in.
	/// </summary>
	public JobTests()
	{
		PlayerPrefs.SetInt("LevelSave", 0);
		Time.timeScale = 1;
		QualitySettings.currentLevel = QualityLevel.Simple;
		// Everything the scripts print, and each sound line from AudioSource.PlayOneShot, lands in
		// output, so tests can check it with Assert.Contains.
		Console.SetOut(output);
	}

	// Builds the scene as the example does, runs its first frame and gives back the script T.
	T Start<T>(int level, params string[] scripts) where T : MonoBehaviour
	{
		// With no names given, the scene holds one untagged object carrying the script T. A second
		// Start in the same test loads the level again, which destroys the earlier scene's
		// objects.
		host = new Host(level, scripts.Length > 0 ? scripts : new[] { typeof(T).Name });
		host.Frame();
		// Gives null when no script has T's name. Start<MonoBehaviour> is used only for its side
		// effects.
		return host.scripts.GetValueOrDefault(typeof(T).Name) as T;
	}

	void Run(params string[] lines)
	{
		// Unlike the example's loop, an exception from a handler is not caught and fails the test.
		// A frame of Update follows each line unless it loaded a level.
		foreach (var line in lines) host.Run(line);
	}

	/// <summary>
	/// Unloaded turns true only when LoadLevel ran after the host was built. Time.timeScale must be
	/// back at 1, so a paused game is not carried into the next level.
	/// </summary>
	void AssertLoaded(int level)
	{
		Assert.True(host.Unloaded);
		Assert.Equal(level, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void MenuPages()
	{
		var m = Start<MenuScript>(0);
		// Make creates every Canvas and Button field enabled, so each false here must have been
		// set by Start or the first Update.
		Assert.True(m.startMenu.enabled && m.startText.enabled && m.exitText.enabled && m.SettingsText.enabled);
		Assert.False(m.levelsMenu.enabled || m.LevelsMenu2.enabled || m.Options.enabled || m.quitMenu.enabled || m.Level1.enabled || m.BackButton.enabled);
		Run("MenuScript.StartLevel");
		Assert.True(m.levelsMenu.enabled && m.Level1.enabled && m.Level9.enabled && m.LevelsNext.enabled && m.BackButton.enabled);
		Assert.False(m.startMenu.enabled || m.startText.enabled || m.Level10.enabled);
		Run("MenuScript.LevelsNextPressed");
		Assert.True(m.LevelsMenu2.enabled && m.Level10.enabled && m.Level16.enabled && m.LevelsBack.enabled);
		Assert.False(m.levelsMenu.enabled || m.Level1.enabled || m.Level9.enabled);
		Run("MenuScript.LevelsBackPressed");
		Assert.True(m.levelsMenu.enabled && m.Level1.enabled && m.Level9.enabled);
		Assert.False(m.LevelsMenu2.enabled || m.Level10.enabled || m.Level16.enabled);
		Run("MenuScript.BackPress");
		Assert.True(m.startMenu.enabled && m.startText.enabled && m.exitText.enabled && m.SettingsText.enabled);
		Assert.False(m.levelsMenu.enabled || m.BackButton.enabled || m.Level1.enabled);
	}

	[Fact]
	public void LevelChoiceBySavedProgress()
	{
		PlayerPrefs.SetInt("LevelSave", 3);
		var m = Start<MenuScript>(0);
		Assert.True(m.Level2.interactable && m.Level3.interactable);
		Assert.False(m.Level4.interactable || m.Level9.interactable || m.Level16.interactable);
		// With progress 3 these clicks must do nothing: no level is loaded and nothing is written
		// to the console.
		Run("MenuScript.Level4Start", "MenuScript.Level16Start");
		Assert.False(host.Unloaded);
		Assert.Equal("", output.ToString());
		Run("MenuScript.Level3Start");
		AssertLoaded(3);

		// Progress 0 still allows level 1.
		PlayerPrefs.SetInt("LevelSave", 0);
		Start<MenuScript>(0);
		Run("MenuScript.Level1Start");
		AssertLoaded(1);
	}

	[Fact]
	public void SettingsAndQuality()
	{
		var m = Start<MenuScript>(0);
		Run("MenuScript.SettingsPress");
		Assert.True(m.Options.enabled && m.Low.enabled && m.Medium.enabled && m.High.enabled && m.ResetProgress.enabled && m.BackButton2.enabled);
		Assert.False(m.startMenu.enabled || m.SettingsText.enabled);
		Run("MenuScript.LowPress");
		// Each press sets a fixed level of the QualityLevel enum: Fastest, Good and Fantastic are
		// 0, 3 and 5.
		Assert.Equal(QualityLevel.Fastest, QualitySettings.currentLevel);
		Run("MenuScript.MediumPress");
		Assert.Equal(QualityLevel.Good, QualitySettings.currentLevel);
		Run("MenuScript.HighPress");
		Assert.Equal(QualityLevel.Fantastic, QualitySettings.currentLevel);
		Run("MenuScript.BackPress2");
		Assert.True(m.startMenu.enabled && m.startText.enabled && m.exitText.enabled && m.SettingsText.enabled);
		Assert.False(m.Options.enabled || m.Low.enabled);
	}

	[Fact]
	public void ResetProgress()
	{
		PlayerPrefs.SetInt("LevelSave", 16);
		var m = Start<MenuScript>(0);
		Assert.True(m.Level2.interactable && m.Level16.interactable);
		Run("MenuScript.ResetPress");
		// The old progress of 16 appears somewhere in the console output.
		Assert.Contains("16", output.ToString());
		Assert.Equal(0, PlayerPrefs.GetInt("LevelSave"));
		Assert.False(m.Level2.interactable || m.Level9.interactable || m.Level16.interactable);
	}

	[Fact]
	public void QuitDialog()
	{
		var m = Start<MenuScript>(0);
		Run("MenuScript.ExitPress");
		Assert.True(m.quitMenu.enabled);
		Assert.False(m.startMenu.enabled || m.startText.enabled || m.exitText.enabled);
		Run("MenuScript.NoPress");
		Assert.True(m.startMenu.enabled && m.startText.enabled && m.exitText.enabled && m.SettingsText.enabled);
		Assert.False(m.quitMenu.enabled);
		var quit = false;
		Action quitting = () => quit = true;
		// quitting is a static event, so the handler is removed again before asserting. Otherwise
		// it would still fire in later tests.
		Application.quitting += quitting;
		Run("MenuScript.ExitGame");
		Application.quitting -= quitting;
		Assert.True(quit);
	}

	// The pause menu of Pause and of HelpScript, whose fields have the same names; toPlay reaches it.
	void ThePauseMenu(string script, params string[] toPlay)
	{
		// dynamic is used because the two scripts share only field names, not a type.
		dynamic s = host.scripts[script];
		// Captured before the restart, since RestartPress must reload this same level.
		var level = Application.loadedLevel;
		Run(script + ".PausePress");
		Assert.True(s.PauseMenu.enabled && s.Continue.enabled && s.Restart.enabled && s.Exit.enabled);
		Assert.False(s.P.enabled || s.Controller.enabled);
		Assert.Equal(0, Time.timeScale);
		Run(script + ".ContinuePress");
		Assert.True(s.P.enabled && s.Controller.enabled);
		Assert.False(s.PauseMenu.enabled || s.Continue.enabled || s.Restart.enabled || s.Exit.enabled);
		Assert.Equal(1, Time.timeScale);
		Run(script + ".PausePress", script + ".RestartPress");
		AssertLoaded(level);
		// Unlike Start, this host gets no frame of its own; toPlay's lines each run one, and they
		// bring the script back to play before the pause.
		host = new Host(level, script);
		Run(toPlay);
		Run(script + ".PausePress", script + ".ExitPress");
		AssertLoaded(0);
	}

	[Fact]
	public void PauseMenu()
	{
		// Set to 0 beforehand, so the 1 asserted below shows the script itself sets the time scale
		// on start.
		Time.timeScale = 0;
		var p = Start<Pause>(4);
		Assert.True(p.P.enabled);
		Assert.False(p.PauseMenu.enabled || p.Continue.enabled || p.Restart.enabled || p.Exit.enabled);
		Assert.Equal(1, Time.timeScale);
		ThePauseMenu("Pause");
	}

	[Fact]
	public void HelpTour()
	{
		Time.timeScale = 0;
		var h = Start<HelpScript>(1);
		Assert.True(h.Help1.enabled && h.Next1.enabled);
		Assert.False(h.Help2.enabled || h.Next2.enabled || h.Controller.enabled || h.P.enabled || h.PauseMenu.enabled || h.Continue.enabled);
		Assert.Equal(1, Time.timeScale);
		Run("HelpScript.Next1Pressed");
		Assert.True(h.Help2.enabled && h.Next2.enabled);
		Assert.False(h.Help1.enabled || h.Next1.enabled);
		Run("HelpScript.Next2Pressed");
		Assert.True(h.Controller.enabled && h.P.enabled);
		Assert.False(h.Help2.enabled || h.Next2.enabled);
		ThePauseMenu("HelpScript", "HelpScript.Next1Pressed", "HelpScript.Next2Pressed");
	}

	[Fact]
	public void FinishLineSavesProgress()
	{
		var f = Start<Finish1>(4);
		Assert.False(f.Finish.enabled || f.NextLevel.enabled || f.Exit.enabled);
		// The value 5 goes through Convert.ChangeType into the int field. OnTriggerEnter with no
		// name gets a fresh untagged Collider from Make.
		Run("Finish1.UnlockLevel=5", "Finish1.OnTriggerEnter");
		Assert.Equal(5, PlayerPrefs.GetInt("LevelSave"));
		Assert.True(f.Finish.enabled && f.NextLevel.enabled && f.Exit.enabled);
		Assert.False(f.Controller.enabled);
		Assert.Equal(0, Time.timeScale);
		// Make names each AudioClip after its field, so the sound line reads "sound: FinishSound".
		Assert.Contains("FinishSound", output.ToString());
		Run("Finish1.NextLevelPressed");
		AssertLoaded(5);
		// Replaying an earlier level keeps the higher progress.
		PlayerPrefs.SetInt("LevelSave", 9);
		Start<Finish1>(4);
		Run("Finish1.UnlockLevel=5", "Finish1.OnTriggerEnter", "Finish1.ExitPressed");
		Assert.Equal(9, PlayerPrefs.GetInt("LevelSave"));
		AssertLoaded(0);
	}

	[Theory]
	[InlineData("FinishScript")]
	[InlineData("FinishScript1Level")]
	public void FinishLine(string script)
	{
		// The script type comes from the theory's name, so T is only MonoBehaviour and the
		// returned value is ignored.
		Start<MonoBehaviour>(2, script);
		dynamic f = host.scripts[script];
		Assert.False(f.Finish.enabled || f.NextLevel.enabled || f.Exit.enabled);
		Run(script + ".OnTriggerEnter");
		Assert.True(f.Finish.enabled && f.NextLevel.enabled && f.Exit.enabled);
		Assert.False(f.Controller.enabled);
		Run(script + ".NextLevelPressed");
		// Finishing level 2 leads to level 3.
		AssertLoaded(3);
		Start<MonoBehaviour>(2, script);
		Run(script + ".OnTriggerEnter", script + ".ExitPressed");
		AssertLoaded(0);
	}

	[Fact]
	public void LastLevelFinish()
	{
		PlayerPrefs.SetInt("LevelSave", 16);
		var l = Start<LastLevel>(16);
		Assert.False(l.Finish.enabled || l.Exit.enabled);
		Run("LastLevel.OnTriggerEnter");
		Assert.True(l.Finish.enabled && l.Exit.enabled);
		Assert.False(l.Controller.enabled);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("FinishSound", output.ToString());
		Assert.Equal(16, PlayerPrefs.GetInt("LevelSave"));
		Run("LastLevel.ExitPressed");
		AssertLoaded(0);
	}

	[Fact]
	public void KeysOpenTheDoor()
	{
		// KeyScript's object gets the Player tag and KeysDestroy's the KeyTag tag, and the trigger
		// is KeysDestroy's own Collider.
		var k = Start<KeyScript>(4, "KeyScript:Player", "KeysDestroy:KeyTag");
		Run("KeyScript.keys=2", "KeyScript.OnTriggerEnter KeysDestroy");
		Assert.Equal(1, k.keysup);
		// A trigger that is not a key counts nothing, though a key exists.
		Run("KeyScript.OnTriggerEnter");
		Assert.Equal(1, k.keysup);
		// The implicit bool of Object is true only while the object is neither null nor destroyed.
		Assert.True(k.Door && k.Text);
		// The second key reaches keys=2, which opens the door.
		Run("KeyScript.OnTriggerEnter KeysDestroy");
		Assert.Contains("KeySound", output.ToString());
		Assert.False(k.Door || k.Text);

		// With no KeyTag object left, nothing is counted.
		k = Start<KeyScript>(4, "KeyScript:Player", "KeysDestroy:KeyTag");
		// Me points at the key's own GameObject. Destroying it removes it from GameObject.scene,
		// so FindGameObjectWithTag no longer finds a KeyTag object.
		Run("KeysDestroy.Me=KeysDestroy", "KeysDestroy.OnTriggerEnter KeyScript", "KeyScript.OnTriggerEnter KeysDestroy");
		Assert.Equal(0, k.keysup);
	}

	[Fact]
	public void KeyIsPickedUp()
	{
		var d = Start<KeysDestroy>(4, "KeysDestroy:KeyTag");
		// The fresh Collider from Make is untagged, not Player, so the key must stay.
		Run("KeysDestroy.Me=KeysDestroy", "KeysDestroy.OnTriggerEnter");
		Assert.True(d.gameObject);
		d = Start<KeysDestroy>(4, "KeyScript:Player", "KeysDestroy:KeyTag");
		Run("KeysDestroy.Me=KeysDestroy", "KeysDestroy.OnTriggerEnter KeyScript");
		Assert.False(d.gameObject);
		// Picking up a key destroys one object but loads no level.
		Assert.False(host.Unloaded);
	}

	[Fact]
	public void RestartZone()
	{
		Start<LevelRestart>(7);
		// A restart zone reloads the level it is in, here 7.
		Run("LevelRestart.OnTriggerEnter");
		AssertLoaded(7);
	}
}
