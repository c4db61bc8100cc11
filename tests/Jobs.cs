/*
 * Drives the host example's levels through Program.Run, the way typed lines do, and then checks
 * the engine's state. Each test starts with Level, which sets up a fresh prefab pool (numbering
 * from 1) and loads a level. Load clears only the level, routines and pending answers. Other
 * statics, such as Time.time, PhotonNetwork.connected and AudioListener.volume, carry over between
 * tests, so tests must not run in parallel. Each frame lasts 0.05 s, and a server answer arrives
 * one frame after its request.
 */
using System.Linq;
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
using Xunit;

// The engine's state is static, as Unity's is.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each job from the host example's levels and prefabs, driven by typed commands as a player would.
/// </summary>
public class Jobs
{
	static void Level(string name, params string[] lines)
	{
		Application.quit = false;
		Program.Setup();
		Engine.Load(name);
		foreach (string line in lines)
		{
			Program.Run(line);
		}
	}

	/// <summary>
	/// Single throws unless exactly one object has the name. Unlike GameObject.Find, it also finds
	/// inactive objects.
	/// </summary>
	static GameObject Obj(string name)
	{
		return Engine.level.Single(o => o.name == name);
	}

	static bool Shown(string name)
	{
		return Obj(name).GetComponent<Renderer>().enabled;
	}

	[Fact]
	public void SourisMakesTheCursorVisible()
	{
		Level("menu");
		// Set false before the frame, so the assertion sees what the menu's scripts do within that
		// frame.
		Cursor.visible = false;
		Program.Run("wait 0.05");
		Assert.True(Cursor.visible);
	}

	[Fact]
	public void QuitButton()
	{
		Level("menu", "mouse quitter");
		Assert.True(Application.quit);
	}

	[Fact]
	public void LevelButtonLoadsItsLevelAndNoUnlistedOne()
	{
		Level("menu", "mouse boutonmelee");
		Assert.Equal("melee", Application.loadedLevelName);
		Level("menu");
		// An empty name is not a registered level, and Application.LoadLevel only loads registered
		// names, so the menu must stay.
		GameObject.Find("boutonequipes").GetComponent<mousw>().chouchou = "";
		Program.Run("mouse boutonequipes");
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void TeamLobby()
	{
		// One frame in, only the waiting text is drawn. Two more frames let the server answers
		// arrive before the team buttons appear.
		Level("equipes", "wait 0.05");
		Assert.Equal(new[] { "Attendez ..." }, GUI.texts);
		Program.Run("wait 0.1");
		Assert.Equal(new[] { "Choisissez votre équipe", "Rouge", "Bleu" }, GUI.texts);
		Program.Run("click Rouge");
		Program.Run("wait 0.05");
		Assert.Empty(GUI.texts);
		// Exactly one object has a view, and the fresh pool's counter names it with 1.
		Assert.Equal("fpsjourouge1", Engine.level.Single(o => o.GetComponent<PhotonView>() != null).name);
		Assert.True(Obj("fpsjourouge1").GetComponent<PhotonView>().isMine);
		Assert.Equal(Obj("apparitionrouge").transform.position, Obj("fpsjourouge1").transform.position);
		// Level sets up a new pool, so the blue player is again number 1.
		Level("equipes", "wait 0.15", "click Bleu");
		Assert.Equal(Obj("apparitionbleu").transform.position, Obj("fpsjoubleu1").transform.position);
	}

	[Fact]
	public void FreeForAllLobby()
	{
		Level("melee", "wait 0.15");
		Assert.True(Obj("fpsjou1").GetComponent<PhotonView>().isMine);
		Assert.Equal(Obj("apparition").transform.position, Obj("fpsjou1").transform.position);
	}

	/// <summary>
	/// Camera, listener, flare layer, character controller and first-person controller enabled
	/// flags, then gravity.
	/// </summary>
	static bool[] Controls(GameObject player)
	{
		return new[] { player.GetComponent<Camera>().enabled, player.GetComponent<AudioListener>().enabled, player.GetComponent<FlareLayer>().enabled,
			player.GetComponent<CharacterController>().enabled, player.GetComponent<FirstPersonController>().enabled, player.GetComponent<Rigidbody>().useGravity };
	}

	[Fact]
	public void OwnedPlayerAloneHasTheControls()
	{
		// A remote copy, made before any connection, has its controls off and gravity on. The
		// owned player spawned later is number 2, with the reverse pattern.
		Level("melee", "remote fpsjou");
		Assert.Equal(new[] { false, false, false, false, false, true }, Controls(Obj("fpsjou1")));
		Assert.True(Obj("camattent").activeSelf);
		Program.Run("wait 0.15");
		Assert.Equal(new[] { true, true, true, true, true, false }, Controls(Obj("fpsjou2")));
		Assert.False(Obj("camattent").activeSelf);
	}

	[Fact]
	public void Firing()
	{
		Level("melee", "wait 0.15", "mousedown 0");
		connectplayertirs tirs = Obj("fpsjou1").GetComponent<connectplayertirs>();
		Assert.True(tirs.tir.activeSelf);
		Assert.Equal(1, tirs.audio.plays);
		Assert.Equal(1, tirs.coups);
		Assert.Equal(90, tirs.serial.transform.eulerAngles.x);
		Program.Run("wait 1");
		Assert.InRange(tirs.coups, 5, 6);
		Program.Run("mouseup 0");
		Assert.False(tirs.tir.activeSelf);
		Assert.Equal(0, tirs.serial.transform.eulerAngles.x);
		Program.Run("mousedown 1");
		Assert.True(tirs.pos2.activeSelf && !tirs.pos1.activeSelf);
		// The non-owned copy is expected to fire while its serial part is turned to x 90, and to
		// stop at 0.
		Program.Run("remote fpsjou");
		Program.Run("turn fpsjou2.serial 90 90 90");
		Program.Run("wait 0.5");
		connectplayertirs copie = Obj("fpsjou2").GetComponent<connectplayertirs>();
		Assert.True(copie.tir.activeSelf && copie.coups > 0);
		Program.Run("turn fpsjou2.serial 0 0 0");
		Assert.False(copie.tir.activeSelf);
	}

	/// <summary>
	/// The active arm parts of a player, comma-joined; empty when none is active.
	/// </summary>
	static string Weapon(string player)
	{
		return string.Join(",", Engine.level.Where(o => o.name.StartsWith(player + ".arm") && o.activeSelf).Select(o => o.name));
	}

	[Fact]
	public void WeaponSwitch()
	{
		// Alpha2 selects arm3, Keypad3 arm4 and Alpha0 arm1; on a copy, serial1 at x 90 selects
		// arm2.
		Level("melee", "wait 0.15", "key Alpha2");
		Assert.Equal("fpsjou1.arm3", Weapon("fpsjou1"));
		Program.Run("key Keypad3");
		Assert.Equal("fpsjou1.arm4", Weapon("fpsjou1"));
		Program.Run("key Alpha0");
		Assert.Equal("fpsjou1.arm1", Weapon("fpsjou1"));
		Program.Run("remote fpsjou");
		Program.Run("turn fpsjou2.serial1 90 90 90");
		Assert.Equal("fpsjou2.arm2", Weapon("fpsjou2"));
	}

	/// <summary>
	/// The level name is read after the trigger's frame, since LoadLevel takes effect at the end of
	/// that frame.
	/// </summary>
	static string Hit(string level, string spawn, string player, string hitBy)
	{
		Level(level, "wait 0.15", spawn, "enter " + player + " " + hitBy);
		return Application.loadedLevelName;
	}

	[Fact]
	public void PlayerHitLeavesOnlyOnTheOtherTeamsHit()
	{
		// A hit from the own team keeps the level and hides body and head. A hit from the other
		// team goes to "menud" and disconnects, and a non-owned copy is not affected. "wait 0"
		// runs no frame and only fills the spawn argument.
		Assert.Equal("equipes", Hit("equipes", "click Rouge", "fpsjourouge1", "toucherouge"));
		Assert.False(Shown("fpsjourouge1.corps") || Shown("fpsjourouge1.tete"));
		Assert.Equal("menud", Hit("equipes", "click Rouge", "fpsjourouge1", "touchebleu"));
		Assert.False(PhotonNetwork.connected);
		Assert.Equal("equipes", Hit("equipes", "remote fpsjourouge", "fpsjourouge1", "touchebleu"));
		Assert.True(Shown("fpsjourouge1.corps") && Shown("fpsjourouge1.tete"));
		Assert.Equal("menud", Hit("equipes", "click Bleu", "fpsjoubleu1", "toucherouge"));
		Assert.Equal("menud", Hit("melee", "wait 0", "fpsjou1", "toucheallyouyou"));
		Assert.False(PhotonNetwork.connected);
		Assert.Equal("menud", Hit("melee", "wait 0", "fpsjou1", "touche"));
	}

	[Fact]
	public void BaseCaptureAfterTwoSeconds()
	{
		// 1.8 s after the trigger the level is unchanged; 0.3 s more passes the two-second mark.
		// The blue base works even without a connection.
		Level("equipes", "wait 0.15", "enter base toucherouge", "wait 1.8");
		Assert.Equal("equipes", Application.loadedLevelName);
		Program.Run("wait 0.3");
		Assert.Equal("bravorouge", Application.loadedLevelName);
		Assert.False(PhotonNetwork.connected);
		Level("equipes", "enter basebleu touchebleu", "wait 2.1");
		Assert.Equal("bravobleu", Application.loadedLevelName);
	}

	[Fact]
	public void InMatchKeys()
	{
		// "m" toggles the volume to 0 and back to 1, leaving it at 1 for later tests.
		Level("equipes", "wait 0.15", "key m");
		Assert.Equal(0f, AudioListener.volume);
		Program.Run("key m");
		Assert.Equal(1f, AudioListener.volume);
		Program.Run("key escape");
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.False(PhotonNetwork.connected);
	}

	[Fact]
	public void TimedEffect()
	{
		// 98 frames after loading the flame is still active; 4 frames later, at 5.1 s, it is off.
		Level("equipes", "wait 4.9");
		Assert.True(Obj("flamme").activeSelf);
		Program.Run("wait 0.2");
		Assert.False(Obj("flamme").activeSelf);
	}

	[Fact]
	public void HiddenMarker()
	{
		// The non-owned copy fpsjou1 keeps its marker shown, while the owned fpsjou2 hides its
		// own.
		Level("melee", "remote fpsjou", "wait 0.15");
		Assert.False(Shown("fpsjou2.marqueur"));
		Assert.True(Shown("fpsjou1.marqueur"));
	}
}
