/*
 * Drives the ship's Disparos through Picking clicks. It checks the HUD weapon counts, the invert
 * and exit buttons, and the speeds and lifetimes of player, enemy and drone shots. Armas wires
 * every GameObject field of Disparos to one Disparo prefab, so shots are counted by the names the
 * scripts give them. Shot builds a shot with its collider on a child Cube.
 */
using UnityEngine;
using Xunit;

public class WeaponTests : SceneTest
{
	// The ship with Disparos, the pointer Puntero2 and the HUD buttons, each with its VAR.
	static void Armas()
	{
		Buttons("BOTONLASER", "BOTONMISIL", "BOTONBOT", "BOTONEXIT", "BOTONINVERTIR");
		foreach (string boton in new[] { "BOTONLASER", "BOTONMISIL", "BOTONBOT" })
			Make("VAR", typeof(TextMesh)).transform.parent = GameObject.Find(boton).transform;
		Make("Puntero2", typeof(Picking));
		Wire(Make("Nave", typeof(Disparos)).GetComponent<Disparos>(), Prefab("Disparo"));
	}

	static string Var(string boton) => GameObject.Find(boton).transform.Find("VAR").GetComponent<TextMesh>().text;

	[Fact]
	public void A_click_away_from_the_buttons_fires_the_weapons_pattern_of_Bala()
	{
		Armas();
		// The pointer sits away from the button row, which runs from x 10 to 50 at z 0. Weapon 1
		// fires one Bala, weapon 2 two, weapon 3 three and weapon 4 none. A Bala starts at (0, 0,
		// 0.4).
		Engine.Pointer(0, 50);
		int fired = 0;
		foreach (var (weapon, shots) in new[] { (1, 1), (2, 2), (3, 3), (4, 0) })
		{
			Disparos.weapon = weapon;
			Engine.Click(0);
			Engine.Frame(0.1f);
			Assert.Equal(fired += shots, Count("Bala"));
		}
		Assert.Equal(new Vector3(0, 0, 0.4f), GameObject.Find("Bala").transform.position);
	}

	[Fact]
	public void The_weapon_buttons_spend_one_each_fire_no_Bala_and_nothing_at_zero_and_the_HUD_shows_what_is_left()
	{
		Armas();
		// One frame runs first so the HUD shows 3 before anything is spent.
		Engine.Frame(0.1f);
		Assert.Equal("3", Var("BOTONMISIL"));
		Pick("BOTONMISIL");
		Pick("BOTONLASER");
		Pick("BOTONBOT");
		// The second BOT pick neither adds a BOT nor spends one: one BOT exists and bots ends at
		// 2. No pick fires a Bala.
		Pick("BOTONBOT");
		Assert.Equal(new[] { 1, 1, 1, 1, 0 }, new[] { Count("Bala4"), Count("Bala2"), Count("Bala3"), Count("BOT"), Count("Bala") });
		Assert.Equal(new[] { 2, 2, 2 }, new[] { Disparos.misiles, Disparos.lasers, Disparos.bots });
		Assert.Equal(new[] { "2", "2", "2" }, new[] { Var("BOTONMISIL"), Var("BOTONLASER"), Var("BOTONBOT") });

		// At zero, a pick fires nothing and the count stays at 0.
		Disparos.misiles = Disparos.lasers = 0;
		Pick("BOTONMISIL");
		Pick("BOTONLASER");
		Assert.Equal(new[] { 1, 1, 0 }, new[] { Count("Bala4"), Count("Bala2"), Count("Bala") });
		Assert.Equal(0, Disparos.misiles);
	}

	[Fact]
	public void BOTONINVERTIR_flips_invertir_and_three_seconds_on_BOTONEXIT_quit()
	{
		Armas();
		Pick("BOTONINVERTIR");
		Assert.Equal(-1, Picking2.invertir);
		Pick("BOTONINVERTIR");
		Assert.Equal(1, Picking2.invertir);

		// After a 2.5 s hover, BOTONEXIT is at scale 1. Moving off it for a frame sets 0.5 and
		// restarts the hold, so only a second hover of 3.5 s quits.
		Point("BOTONEXIT");
		Run(2.5f);
		Assert.Equal(1, GameObject.Find("BOTONEXIT").transform.localScale.x);
		Point("BOTONLASER");
		Engine.Frame(0.1f);
		Assert.Equal(0.5f, GameObject.Find("BOTONEXIT").transform.localScale.x);
		Point("BOTONEXIT");
		Run(2.5f);
		Assert.False(Engine.QuitAsked);
		Run(1);
		Assert.True(Engine.QuitAsked);
	}

	// A shot as the prefabs hold it: the script, a rigidbody and a child "Cube" with the collider.
	static GameObject Shot<T>(string name) where T : Component, new()
	{
		GameObject shot = Make(name, typeof(T), typeof(Rigidbody));
		Make("Cube", typeof(Collider)).transform.parent = shot.transform;
		return shot;
	}

	[Fact]
	public void Player_shots_push_rename_ignore_the_ship_and_go_after_their_lifetime_or_with_the_ship()
	{
		GameObject nave = Make("Nave", typeof(Collider), typeof(Rigidbody), typeof(DamageJugador), typeof(Collision_Coche));
		Make("ESCUDO", typeof(Collider));
		Make("BOT", typeof(Collider));
		GameObject bala = Shot<BulletScript>("Bala"), laser = Shot<BulletScript2>("Laser"), balaBot = Shot<BulletBOTScript>("BalaBot");
		// After one 0.1 s frame, the Bala has velocity z 4 and position z 0.4. The BalaBot has 3 +
		// 52 × 0.1 = 8.2. The Laser is renamed Bala2 and sits at z 1.
		Engine.Frame(0.1f);
		Assert.Equal(4, bala.GetComponent<Rigidbody>().velocity.z, 3);
		Assert.Equal(0.4f, bala.transform.position.z, 3);
		Assert.Equal(3 + 52 * 0.1f, balaBot.GetComponent<Rigidbody>().velocity.z, 3);
		Assert.Equal("Bala2", laser.name);
		Assert.Equal(1, laser.transform.position.z, 3);
		// Touching the ship does no damage, so hp stays 100.
		foreach (GameObject shot in new[] { bala, laser, balaBot }) Engine.Collide(nave, shot);
		Assert.Equal(100, nave.GetComponent<DamageJugador>().hp);

		// By 0.3 s the laser is gone while the others remain. By 2.1 s all three are gone.
		Run(0.2f);
		Assert.False(laser);
		Assert.True(bala && balaBot);
		Run(1.8f);
		Assert.False(bala || balaBot);

		GameObject[] shots = { Shot<BulletScript>("Bala"), Shot<BulletScript2>("Laser"), Shot<BulletBOTScript>("BalaBot") };
		// One 0.01 s frame runs, then the ship is destroyed. Within two more 0.01 s frames all
		// three shots are gone.
		Engine.Frame(0.01f);
		Object.Destroy(nave);
		Run(0.02f, 0.01f);
		Assert.All(shots, s => Assert.False(s));
	}

	[Fact]
	public void Enemy_shots_fly_flat_towards_the_player_and_go_on_ESCUDO_with_no_ships_left_or_after_2_seconds()
	{
		ControlScripts control = Control(1);
		// With naves at 1, shots live on. After a frame a BalaEnemy is at y 1.15 with velocity z
		// -4.
		control.naves = 1;
		Make("NaveAI", typeof(Collider)).tag = "NaveAI";
		GameObject escudo = Make("ESCUDO");
		GameObject[] shots = { Shot<BulletEnemy>("BalaEnemy"), Shot<BulletEnemy>("BalaEnemy"), Shot<BulletEnemy>("BalaEnemy") };
		Engine.Frame(0.1f);
		Assert.Equal(1.15f, shots[0].transform.position.y, 3);
		Assert.Equal(-4, shots[0].GetComponent<Rigidbody>().velocity.z, 3);
		// NaveAI leaves its shot in place, while ESCUDO removes its shot within a frame. The first
		// shot goes by 2.1 s.
		Engine.Collide(GameObject.Find("NaveAI"), shots[0]);
		Engine.Collide(escudo, shots[1]);
		Engine.Frame(0.1f);
		Assert.True(shots[0]);
		Assert.False(shots[1]);
		Run(1.9f);
		Assert.False(shots[0]);

		GameObject ultima = Shot<BulletEnemy>("BalaEnemy");
		Engine.Frame(0.1f);
		// Setting naves to 0 removes a live shot within a frame.
		control.naves = 0;
		Engine.Frame(0.1f);
		Assert.False(ultima);
	}

	[Fact]
	public void The_drone_spins_fires_a_Bala_about_every_tenth_of_a_second_and_goes_after_2_seconds_leaving_debris()
	{
		Make("Nave", typeof(Collider));
		GameObject bot = Make("BOT", typeof(BotScript), typeof(Collider));
		Wire(bot.GetComponent<BotScript>(), Prefab("Chispa"));
		// Over fifty 0.02 s frames the drone fires 7 to 10 Bala and turns about 210 degrees in y.
		Run(1, 0.02f);
		Assert.InRange(Count("Bala"), 7, 10);
		Assert.InRange(bot.transform.eulerAngles.y, 209, 211);

		// A Bala4 hit plays the sound and makes 15 Chispa at once. The bot is still there at 0.9 s
		// and gone by 1.1 s, the Bala4 is removed, and 50 Chispa exist in all.
		Engine.Collide(Make("Bala4"), bot);
		Assert.True(Played("SonidoExplosion2"));
		Assert.Equal(15, Count("Chispa(Clone)"));
		Run(0.9f, 0.02f);
		Assert.True(bot);
		Run(0.2f, 0.02f);
		Assert.False(bot);
		Assert.Equal(0, Count("Bala4"));
		Assert.Equal(50, Count("Chispa(Clone)"));
	}
}
