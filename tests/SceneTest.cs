// Test helpers: scene pieces built from the game's real classes on the engine stand-in.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
	static readonly string[] Sonidos = { "SonidoLadrilloRoto", "SonidoAreaClear", "SonidoExplosion2", "SonidoExplode", "SonidoBalaImpacto", "SonidoGolpe", "SonidoIncomingEnemy", "SonidoDamage", "SonidoExplosion" };

	protected SceneTest() => Reset();

	// A cleared scene with the level's sounds, and the game's statics at their first values.
	protected static void Reset()
	{
		Engine.Clear();
		ControlScripts.puntos = 69;
		Disparos.misiles = Disparos.lasers = Disparos.bots = 3;
		Disparos.weapon = 1;
		Picking2.invertir = 1;
		Menus.username = "none";
		foreach (string sonido in Sonidos) Make(sonido, typeof(AudioSource));
	}

	protected static GameObject Make(string name, params Type[] components) => With(new GameObject(name), components);

	protected static GameObject Prefab(string name, params Type[] components) => With(Engine.Prefab(name), components);

	static GameObject With(GameObject g, Type[] components)
	{
		foreach (Type type in components)
			typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(g, null);
		return g;
	}

	// Points every GameObject field of a script (target, target2, ...) at the prefab.
	protected static T Wire<T>(T script, GameObject prefab)
	{
		foreach (var field in script.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject)))
			field.SetValue(script, prefab);
		return script;
	}

	// A score text as the tiles and the boss instantiate it.
	protected static GameObject Texto()
	{
		GameObject texto = Prefab("Texto", typeof(TextMesh), typeof(Renderer));
		texto.GetComponent<TextMesh>().text = "prefab";
		return texto;
	}

	// CONTROL with its tiles, the fade NEGRO and the buttons it moves away.
	protected static ControlScripts Control(int tiles)
	{
		Make("NEGRO", typeof(Secuencias_JUEGO), typeof(Renderer));
		Make("CONJUNTO_BOTONES");
		ControlScripts control = Make("CONTROL", typeof(ControlScripts)).GetComponent<ControlScripts>();
		control.tiles = tiles;
		return control;
	}

	// A tile of the given class, with its rigidbody, renderer, collider and score-text prefabs.
	protected static dynamic Tile(Type type, float x = 0)
	{
		GameObject g = Make("Ladrillo", type, typeof(Rigidbody), typeof(Renderer), typeof(Collider));
		g.transform.position = new Vector3(x, 0, 5);
		return Wire(g.GetComponent(type), Texto());
	}

	// A tile that has had its Start, with the roll given, hit by an object of that name.
	protected static Component Hit(Type type, int roll, string shot)
	{
		dynamic tile = Tile(type);
		Engine.Frame(0.1f);
		tile.num_rnd = roll;
		Engine.Collide(Make(shot), tile.gameObject);
		return tile;
	}

	// The text of the last score text instantiated.
	protected static string LastText() => Engine.Scene.Last(g => g.name == "Texto(Clone)").GetComponent<TextMesh>().text;

	// The pointer over an object, as the screen maps it (x and z).
	protected static void Point(string name)
	{
		Vector3 position = GameObject.Find(name).transform.position;
		Engine.Pointer(position.x, position.z);
	}

	protected static void Pick(string name)
	{
		Point(name);
		Engine.Click(0);
		Engine.Frame(0.1f);
	}

	// The camera above and, in a row, the buttons that the pointer picks.
	protected static void Buttons(params string[] names)
	{
		GameObject camara = Make("Main Camera", typeof(Camera));
		camara.tag = "MainCamera";
		camara.transform.position = new Vector3(0, 20, 0);
		for (int i = 0; i < names.Length; i++)
			Make(names[i], typeof(Collider)).transform.position = new Vector3(10 * (i + 1), 0, 0);
	}

	protected static void Run(float seconds, float deltaTime = 0.1f)
	{
		for (int i = 0; i < Math.Round(seconds / deltaTime); i++) Engine.Frame(deltaTime);
	}

	protected static int Count(string name) => Engine.Scene.Count(g => g.name == name);

	protected static AudioSource Sound(string sonido) => GameObject.Find(sonido).GetComponent<AudioSource>();

	protected static bool Played(string sonido) => Sound(sonido).isPlaying;

	protected static string Text(string name) => GameObject.Find(name).GetComponent<TextMesh>().text;
}
