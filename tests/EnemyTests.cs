/*
 * Plays enemy and player ship scripts through Engine and checks what they do: when the two enemy
 * AIs fire, how the boss waits, follows waypoints, takes damage by shot name and pays out at hp 0,
 * how tagged shots wear hp down until a ship bursts, and how crashes and borders hurt and push the
 * ship. Each test drives time with Engine.Frame or Run and delivers contacts with Engine.Collide,
 * TriggerStay and TriggerExit.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class EnemyTests : SceneTest
{
	[Theory]
	[InlineData(typeof(InteligenciaA1))]
	[InlineData(typeof(InteligenciaA2))]
	public void Enemies_fire_only_inside_the_screen_box_and_in_the_first_second_of_each_3(Type type)
	{
		foreach (float x in new[] { 0f, 8f })
		{
			GameObject enemigo = Make("A" + x, type, typeof(Rigidbody));
			enemigo.transform.position = new Vector3(x, 0, 0);
			enemigo.GetComponent<Rigidbody>().mass = 1000;
			// Each enemy has its own shot prefab, so the clone counts tell the two apart; x 0 lies
			// inside the firing box and x 8 outside it.
			Wire(enemigo.GetComponent(type), Prefab("Disparo" + x));
		}
		// The clock reaches 1.2 s, past the first firing second. It then reaches 2.8 s, still
		// before the window at 3 s, so no shot is added. Last it reaches 4.8 s, inside that
		// window, so more shots appear.
		Run(1.2f);
		int burst = Count("Disparo0(Clone)");
		Assert.True(burst > 0);
		Run(1.6f);
		Assert.Equal(burst, Count("Disparo0(Clone)"));
		Run(2);
		Assert.True(Count("Disparo0(Clone)") > burst);
		Assert.Equal(0, Count("Disparo8(Clone)"));
	}

	[Fact]
	public void The_boss_waits_for_activar_then_follows_the_waypoints_fires_takes_each_shots_damage_and_pays_1000_at_0()
	{
		ControlScripts control = Control(1);
		control.naves = 1;
		for (int i = 1; i <= 10; i++) Make("wp_" + i).transform.position = new Vector3(i, 0, 5);
		GameObject jefe = Make("NaveAI", typeof(InteligenciaNUEVA1));
		jefe.transform.position = new Vector3(0, 0, 5);
		InteligenciaNUEVA1 ia = Wire(jefe.GetComponent<InteligenciaNUEVA1>(), Texto());
		Run(3);
		Engine.Collide(Make("Bala"), jefe);
		// Without activar, three seconds and a Bala hit leave the boss at hp 100, still at x 0,
		// with no BalaEnemy fired.
		Assert.Equal((100, 0f, 0), (ia.hp, jefe.transform.position.x, Count("BalaEnemy")));

		ia.activar = 1;
		HashSet<int> waypoints = new HashSet<int>();
		for (int i = 0; i < 50; i++)
		{
			Engine.Frame(0.1f);
			waypoints.Add(ia.waypoint_ir);
		}
		Assert.Equal(11, waypoints.Count);
		Assert.True(jefe.transform.position.x > 0);
		Assert.InRange(Count("BalaEnemy"), 4, 6);

		foreach (var (shot, damage) in new[] { ("Bala", 25), ("Bala2", 25), ("Bala3", 70), ("Bala4", 40), ("Explode2", 50), ("Barrera", 0) })
		{
			// hp goes back to 100 each time, so each row checks one damage alone: Bala3 leaves 30.
			ia.hp = 100;
			Engine.Collide(Make(shot), jefe);
			Assert.Equal(100 - damage, ia.hp);
		}
		Engine.Frame(0.1f);
		Assert.Equal(1, Count("Barrera"));
		Assert.Equal(0, Count("Bala4"));
		Assert.True(Played("SonidoExplosion2") && Played("SonidoDamage"));

		AssertLivesAbove0AndGoesAt0(ia);
		Assert.Equal(1069, ControlScripts.puntos);
		Assert.Equal("CLEAR \n+1000", LastText());
		Assert.Equal(0, control.naves);
		Assert.True(Played("SonidoExplosion"));
	}

	[Theory]
	[InlineData(typeof(DamageA1), "BalaBuena", 30, 39)]
	[InlineData(typeof(DamageJugador), "BalaMala", 1, 4)]
	public void A_shot_of_the_right_tag_takes_its_damage_and_at_0_hp_the_ship_bursts(Type type, string tag, int min, int max)
	{
		GameObject nave = Make("Nave", type, typeof(Collider));
		dynamic damage = Wire(nave.GetComponent(type), Prefab("Chispa"));
		GameObject bala = Make("Bala", typeof(Collider)), otra = Make("Otra", typeof(Collider));
		bala.tag = tag;
		Engine.TriggerStay(nave, bala);
		Engine.TriggerStay(nave, otra);
		// The range is 100 - max to 100 - min: DamageA1 loses 30 to 39 and DamageJugador 1 to 4,
		// while the untagged Otra counts for nothing.
		Assert.InRange((int)damage.hp, 100 - max, 100 - min);
		Assert.True(Played("SonidoBalaImpacto"));
		Assert.Equal(1, Count("Chispa(Clone)"));
		Engine.Frame(0.1f);
		Assert.False(bala);
		Assert.True(otra);

		AssertLivesAbove0AndGoesAt0(damage);
		Assert.Equal(16, Count("Chispa(Clone)"));
		Assert.True(Played("SonidoExplode"));
	}

	// hp 1 still lives; at 0 the ship goes within the next frame.
	static void AssertLivesAbove0AndGoesAt0(dynamic ship)
	{
		ship.hp = 1;
		Engine.Frame(0.1f);
		// The cast makes Object's implicit bool, false once destroyed, the value that Assert.True
		// receives.
		Assert.True((Component)ship);
		ship.hp = 0;
		Engine.Frame(0.1f);
		Assert.False((Component)ship);
	}

	[Fact]
	public void The_player_label_shows_its_hp()
	{
		Make("Nave", typeof(DamageJugador)).GetComponent<DamageJugador>().hp = 42;
		Engine.Frame(0.1f);
		Assert.Equal(new[] { "HP: 42" }, Engine.Labels);
	}

	[Theory]
	[InlineData(typeof(Collision_Coche), 5)]
	[InlineData(typeof(CollisionNaveIA), 0)]
	public void A_crash_hits_once_per_tenth_of_a_second_and_a_border_pushes_the_ship_back_with_drag_16(Type type, int damage)
	{
		GameObject nave = Make("Nave", typeof(Rigidbody), typeof(DamageJugador), type);
		Wire(nave.GetComponent(type), Prefab("Chispa"));
		GameObject roca = Make("Roca");
		Engine.Collide(nave, roca);
		Engine.Collide(nave, roca);
		// Two contacts at the same moment hit once: Collision_Coche takes 5 hp (100 to 95) and
		// CollisionNaveIA takes none. After a 0.1 s frame another hit takes 95 to 90.
		Assert.Equal(100 - damage, nave.GetComponent<DamageJugador>().hp);
		Assert.Equal(1, Count("Chispa(Clone)"));
		Assert.Equal(damage > 0, Played("SonidoGolpe"));
		Engine.Frame(0.1f);
		Engine.Collide(nave, roca);
		Assert.Equal(100 - 2 * damage, nave.GetComponent<DamageJugador>().hp);

		Rigidbody body = nave.GetComponent<Rigidbody>();
		foreach (var (borde, x, z) in new[] { ("UP", 0, 1), ("DOWN", 0, -1), ("LEFT", 1, 0), ("RIGHT", -1, 0) })
		{
			GameObject b = Make(borde, typeof(Collider));
			Engine.TriggerStay(nave, b);
			Run(1);
			Vector3 before = nave.transform.position;
			Engine.TriggerStay(nave, b);
			// No frame runs across TriggerStay, so the move measured is a direct change of
			// position, and the table gives its signs.
			Vector3 moved = nave.transform.position - before;
			Assert.Equal((x, z), (Math.Sign(moved.x), Math.Sign(moved.z)));
			Assert.Equal(16, body.drag);
			Engine.TriggerExit(nave, b);
			Assert.Equal(0, body.drag);
		}
	}
}
