// Does the engine's part for one playing level: builds the scene from the game's real classes,
// plays it frame by frame, clicks to fire and delivers each shot's contact with the next tile.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

const int Tiles = 8;
Application.loadedLevel = 1;

// The level's control, fade and sounds.
ControlScripts control = new GameObject("CONTROL").AddComponent<ControlScripts>();
control.tiles = Tiles;
GameObject negro = new GameObject("NEGRO");
negro.AddComponent<Secuencias_JUEGO>();
negro.AddComponent<Renderer>();
new GameObject("CONJUNTO_BOTONES");
foreach (string sonido in new[] { "SonidoLadrilloRoto", "SonidoAreaClear", "SonidoExplosion2", "SonidoExplode", "SonidoBalaImpacto", "SonidoGolpe" })
	new GameObject(sonido).AddComponent<AudioSource>();

// Camera, pointer, HUD buttons and score.
GameObject camara = new GameObject("Main Camera") { tag = "MainCamera" };
camara.AddComponent<Camera>();
camara.transform.position = new Vector3(0, 20, 0);
new GameObject("Puntero2").AddComponent<Picking>();
float x = -6;
foreach (string boton in new[] { "BOTONLASER", "BOTONMISIL", "BOTONBOT" })
{
	GameObject b = new GameObject(boton);
	b.AddComponent<Collider>();
	GameObject var = new GameObject("VAR");
	var.AddComponent<TextMesh>();
	var.transform.parent = b.transform;
	b.transform.position = new Vector3(x += 2, 0, -5);
}
new GameObject("BOTONEXIT").AddComponent<Collider>().transform.position = new Vector3(6, 0, -5);
TextMesh puntos = new GameObject("pUNTOS").AddComponent<TextMesh>();
puntos.gameObject.AddComponent<pUNTOS>();

// The ship, its shot and its shield.
GameObject cube = new GameObject("Cube");
cube.AddComponent<Collider>();
GameObject bala = Engine.Prefab("Bala", cube);
bala.AddComponent<BulletScript>();
bala.AddComponent<Rigidbody>();
GameObject nave = new GameObject("Nave");
nave.transform.position = new Vector3(0, 0, -3);
nave.AddComponent<Disparos>().target = bala;
nave.AddComponent<DamageJugador>();
nave.AddComponent<Collision_Coche>();
nave.AddComponent<Rigidbody>();
nave.AddComponent<Collider>();
new GameObject("ESCUDO").AddComponent<Collider>().transform.position = new Vector3(0, 0, -2);

// A row of tiles with their score texts and drops.
GameObject texto = Engine.Prefab("Texto");
texto.AddComponent<TextMesh>().text = "+100";
texto.AddComponent<Renderer>();
GameObject item = Engine.Prefab("ITEM");
List<TileCollide> tiles = new List<TileCollide>();
for (int i = 0; i < Tiles; i++)
{
	GameObject g = new GameObject("Ladrillo");
	g.transform.position = new Vector3(i - 3.5f, 0, 3);
	g.AddComponent<Rigidbody>();
	g.AddComponent<Renderer>();
	g.AddComponent<Collider>();
	TileCollide tile = g.AddComponent<TileCollide>();
	tile.target = tile.target2 = texto;
	tile.target3 = tile.target4 = tile.target7 = tile.target8 = item;
	tiles.Add(tile);
}

// Play: a click away from the buttons every half second, each shot meeting the next tile standing.
Engine.Pointer(0, 0);
for (int frame = 0; frame < 3000 && Engine.SceneAsked == null; frame++)
{
	bool click = frame % 25 == 0;
	if (click) Engine.Click(0);
	string shown = puntos.text;
	Engine.Frame(0.02f);
	if (puntos.text != shown) Console.WriteLine("pUNTOS: " + puntos.text);
	TileCollide next = tiles.FirstOrDefault(t => t && t.moveable == 0);
	if (click && next) Engine.Collide(GameObject.Find("Bala"), next.gameObject);
}
Console.WriteLine("tiles left: " + control.tiles);
Console.WriteLine(string.Join(" ", Engine.Labels));
Console.WriteLine("scene asked for: " + Engine.SceneAsked);
