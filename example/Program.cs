// The host example: it does the Unity player's part. It builds the levels and the player prefabs in
// code, runs frames on the engine stand-in and turns typed lines into the player's input.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

public class Program : IPunPrefabPool
{
	const float frame = 0.05f;
	/// <summary>
	/// Counts every copy this pool builds, whatever the prefab, so names stay unique: a first
	/// "fpsjou" copy is "fpsjou1" and a following "fpsjourouge" copy is "fpsjourouge2". Setup makes
	/// a new pool, so numbering restarts at 1 after each Setup.
	/// </summary>
	int copies;

	/// <summary>
	/// Setup must come first, since Load calls the builder registered under the name. Only
	/// FormatException, from a non-number in "turn" or "wait", is caught and reported; the loop
	/// ends on quit or at end of input.
	/// </summary>
	public static void Main()
	{
		Setup();
		Engine.Load("menu");
		string line;
		while (!Application.quit && (line = Console.ReadLine()) != null)
		{
			try
			{
				Run(line);
			}
			catch (FormatException)
			{
				Console.WriteLine("not a number: " + line);
			}
		}
	}

	/// <summary>
	/// Registers the levels and the prefab pool.
	/// </summary>
	public static void Setup()
	{
		// Load clears the level before calling a builder, so each builder fills an empty level.
		foreach (string menu in new[] { "menu", "menud", "bravorouge", "bravobleu" })
		{
			Application.levels[menu] = Menu;
		}
		Application.levels["equipes"] = Equipes;
		Application.levels["melee"] = Melee;
		PhotonNetwork.PrefabPool = new Program();
	}

	static void Menu()
	{
		new GameObject("souris").AddComponent<souris>();
		new GameObject("boutonequipes").AddComponent<mousw>().chouchou = "equipes";
		new GameObject("boutonmelee").AddComponent<mousw>().chouchou = "melee";
		new GameObject("quitter").AddComponent<mousquit>();
	}

	static void Equipes()
	{
		GameObject reseau = new GameObject("reseau");
		connectnet net = reseau.AddComponent<connectnet>();
		// The two spawn points have different x values, so a test can tell which one a player was
		// placed on.
		net.spawnpoint = Place("apparitionrouge", -20);
		net.spawnpoint2 = Place("apparitionbleu", 20);
		reseau.AddComponent<menuyou>();
		new GameObject("camattent");
		new GameObject("base").AddComponent<toucherbase>();
		new GameObject("basebleu").AddComponent<toucherbasebleu>();
		new GameObject("explosion").AddComponent<explosion1>().chi = new GameObject("flamme");
	}

	static void Melee()
	{
		GameObject reseau = new GameObject("reseau");
		reseau.AddComponent<connectnet2>().spawnpoint = Place("apparition", 0);
		reseau.AddComponent<menuyou>();
		new GameObject("camattent");
	}

	/// <summary>
	/// A bare object used only for its transform position, with y and z at zero.
	/// </summary>
	static Transform Place(string name, float x)
	{
		Transform place = new GameObject(name).transform;
		place.position = new Vector3(x, 0, 0);
		return place;
	}

	/// <summary>
	/// Builds a player prefab, named by its prefab and a number, its parts by that name, a dot and theirs.
	/// </summary>
	public GameObject Instantiate(string prefabId, Vector3 position, Quaternion rotation)
	{
		// Pre-increment, so numbering starts at 1.
		string name = prefabId + ++copies;
		GameObject player = new GameObject(name);
		player.transform.position = position;
		player.transform.rotation = rotation;
		// One view is shared by every script below through nView. isMine stays false here; only
		// PhotonNetwork.Instantiate sets it, so a "remote" copy stays non-owned.
		PhotonView view = player.AddComponent<PhotonView>();
		connectplayernet net = player.AddComponent<connectplayernet>();
		net.you = player.AddComponent<Camera>();
		net.you1 = player.AddComponent<AudioListener>();
		net.you2 = player.AddComponent<FlareLayer>();
		net.you3 = player.AddComponent<CharacterController>();
		net.you5 = player.AddComponent<Rigidbody>();
		player.AddComponent<FirstPersonController>();
		connectplayertirs tirs = player.AddComponent<connectplayertirs>();
		// Parts are separate level objects named "player.part", so Destroy can find them by prefix
		// and typed commands can address them, as in "turn fpsjou2.serial 90 0 0".
		tirs.tir = new GameObject(name + ".tir");
		tirs.audio = player.AddComponent<AudioSource>();
		tirs.pos1 = new GameObject(name + ".pos1");
		tirs.pos2 = new GameObject(name + ".pos2");
		tirs.serial = new GameObject(name + ".serial");
		tirs.nView = view;
		inventairearmes armes = player.AddComponent<inventairearmes>();
		armes.arm1 = new GameObject(name + ".arm1");
		armes.arm2 = new GameObject(name + ".arm2");
		armes.arm3 = new GameObject(name + ".arm3");
		armes.arm4 = new GameObject(name + ".arm4");
		armes.serial1 = new GameObject(name + ".serial1");
		armes.serial2 = new GameObject(name + ".serial2");
		armes.nView = view;
		netfes fes = player.AddComponent<netfes>();
		fes.meshyou = new GameObject(name + ".marqueur").AddComponent<MeshRenderer>();
		fes.nView = view;
		// "fpsjourouge" gets only the red touch script and "fpsjoubleu" only the blue one; any
		// other id gets both connectplayertouchallyouyou and connectplayertouch.
		Component[] touches = prefabId == "fpsjourouge" ? new Component[] { player.AddComponent<connectplayertouchrouge>() }
			: prefabId == "fpsjoubleu" ? new Component[] { player.AddComponent<connectplayertouchbleu>() }
			: new Component[] { player.AddComponent<connectplayertouchallyouyou>(), player.AddComponent<connectplayertouch>() };
		SkinnedMeshRenderer corps = new GameObject(name + ".corps").AddComponent<SkinnedMeshRenderer>();
		MeshRenderer tete = new GameObject(name + ".tete").AddComponent<MeshRenderer>();
		// The fields are bound at run time, so every touch type listed above must declare nView,
		// meshyou and meshyou2. All of them share the same body and head renderers.
		foreach (dynamic touch in touches)
		{
			touch.nView = view;
			touch.meshyou = corps;
			touch.meshyou2 = tete;
		}
		return player;
	}

	public void Destroy(GameObject gameObject)
	{
		// The dot in the prefix keeps "fpsjou1" from also removing "fpsjou10" and its parts.
		Engine.level.RemoveAll(o => o == gameObject || o.name.StartsWith(gameObject.name + "."));
	}

	/// <summary>
	/// Runs one typed command, then one frame unless the command says otherwise.
	/// </summary>
	public static void Run(string line)
	{
		// Empty words are dropped, so repeated spaces don't matter. An empty line has no first
		// word and goes to the default case. The target is looked up among active objects only.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string rest = string.Join(" ", words.Skip(1));
		GameObject target = words.Length > 1 ? GameObject.Find(words[1]) : null;
		switch (words.FirstOrDefault())
		{
			case "key":
				// Down and up in one command: the key counts as pressed for exactly the next
				// frame, and EndFrame then releases it.
				Input.Down(rest);
				Input.Up(rest);
				break;
			case "mousedown":
				// "mousedown 0" holds "mouse0" until a later "mouseup 0".
				Input.Down("mouse" + rest);
				break;
			case "mouseup":
				Input.Up("mouse" + rest);
				break;
			case "click":
				// Matched against button texts during the next frame's OnGUI, then cleared at the
				// end of that frame.
				GUI.clicked = rest;
				break;
			// When a guard fails, control falls to the default case, so nothing runs and no frame
			// passes.
			case "mouse" when target != null:
				target.SendMessage("OnMouseDown");
				target.SendMessage("OnMouseUp");
				break;
			case "enter" when target != null && words.Length == 3:
				// The collider sits on a new object named by the third word, and that object stays
				// in the level.
				target.SendMessage("OnTriggerEnter", new GameObject(words[2]).AddComponent<Collider>());
				break;
			case "remote" when words.Length == 2:
				// Bypasses PhotonNetwork.Instantiate, so the copy is not owned and stands for
				// another player's copy at the origin.
				PhotonNetwork.PrefabPool.Instantiate(rest, new Vector3(), new Quaternion());
				break;
			case "turn" when target != null && words.Length == 5:
				target.transform.eulerAngles = new Vector3(float.Parse(words[2]), float.Parse(words[3]), float.Parse(words[4]));
				break;
			case "wait" when words.Length == 2:
				// Seconds are rounded to whole frames, e.g. 0.15 / 0.05 gives 3 frames and 0.02
				// gives 0. Waiting stops early on quit and runs no extra frame afterwards.
				for (int i = (int)Math.Round(float.Parse(rest) / frame); i > 0 && !Application.quit; i--)
				{
					Engine.Frame(frame);
				}
				return;
			case "show":
				Show(rest);
				return;
			default:
				Console.WriteLine("unknown command or object: " + line);
				return;
		}
		// Commands that don't return get one frame, so their effect is seen at once.
		Engine.Frame(frame);
	}

	static void Show(string prefix)
	{
		if (prefix == "")
		{
			// GUI.texts holds what the last frame's OnGUI drew.
			Console.WriteLine("level " + Application.loadedLevelName + ", connected " + PhotonNetwork.connected + ", volume " + AudioListener.volume
				+ ", cursor visible " + Cursor.visible + ", GUI: " + string.Join(" | ", GUI.texts));
			return;
		}
		// Matches by prefix, so "fpsjou1" lists the player and all its parts. Only public instance
		// fields are printed, not properties.
		foreach (GameObject o in Engine.level.Where(o => o.name.StartsWith(prefix)))
		{
			Console.WriteLine(o.name + (o.activeSelf ? "" : " (inactive)"));
			foreach (Component c in o.GetComponents<Component>())
			{
				Console.WriteLine("  " + c.GetType().Name + string.Concat(c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => " " + f.Name + "=" + Text(f.GetValue(c)))));
			}
		}
	}

	static string Text(object value)
	{
		GameObject o = value as GameObject;
		Component c = value as Component;
		// Objects and components print as their object's name; anything else is
		// string-concatenated, so null prints as empty.
		return o != null ? o.name : c != null ? c.gameObject.name : "" + value;
	}
}
