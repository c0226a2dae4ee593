/*
 * Checks the level bricks TileCollide, TileCollideLAST and TileCollideWORLD2, along with the menu
 * and info tiles. It covers what each shot pays, the score text shown, the item dropped per roll,
 * when a tile goes and the tile count. Each tile runs its Start in one frame before num_rnd is
 * overwritten, so the test chooses the roll. Ladrillos feeds the three level brick classes into
 * the theories.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class TileTests : SceneTest
{
	public static IEnumerable<object[]> Ladrillos => new[] { new object[] { typeof(TileCollide) }, new object[] { typeof(TileCollideLAST) }, new object[] { typeof(TileCollideWORLD2) } };

	[Theory]
	[InlineData(typeof(TileCollide), 350)]
	[InlineData(typeof(TileCollideLAST), 200)]
	[InlineData(typeof(TileCollideWORLD2), 200)]
	public void A_Bala_pays_100_the_next_the_combo_bonus_and_each_tile_goes_five_seconds_later(Type type, int bonus)
	{
		ControlScripts control = Control(3);
		dynamic a = Tile(type), b = Tile(type, 2);
		Engine.Frame(0.1f);
		// The roll is set after the first frame so that it replaces the one Start chose. A roll of
		// 20 pays no roll bonus and drops no item.
		a.num_rnd = b.num_rnd = 20;

		// The first Bala gives 69 + 100 = 169 and sets contador_puntos to 1. This turns the second
		// hit into the combo bonus: +350 for TileCollide and +200 for the other two, shown with
		// "+BONUS".
		Engine.Collide(Make("Bala"), a.gameObject);
		Assert.Equal(169, ControlScripts.puntos);
		Assert.Equal("+100", LastText());
		Assert.Equal(1f, control.contador_puntos);
		Engine.Collide(Make("Bala"), b.gameObject);
		Assert.Equal(169 + bonus, ControlScripts.puntos);
		Assert.Equal("+" + bonus + "+BONUS", LastText());
		Assert.True(Played("SonidoLadrilloRoto"));

		// Hit tiles are still there at 4.6 s and both gone by 5.3 s, so tiles falls from 3 to 1.
		Run(4.5f);
		Assert.True((Component)a);
		Run(0.7f);
		Assert.False((Component)a);
		Assert.False((Component)b);
		Assert.Equal(1, control.tiles);
	}

	[Theory, MemberData(nameof(Ladrillos))]
	public void Rolls_1_5_6_7_9_pay_their_bonus_text_and_3_4_8_drop_an_item_beside_the_score(Type type)
	{
		ControlScripts control = Control(20);
		// contador_puntos is zeroed before each hit so no combo bonus mixes in. Roll 1 pays 500
		// and leaves the text as "prefab". Rolls 3, 4 and 8 pay 100 and drop ITEM1, ITEM4 and
		// ITEM5.
		foreach (var (roll, pays, shown) in new[] { (1, 500, "prefab"), (5, 1500, "MONSTER+1500"), (6, 1000, "AWESOME+1000"), (7, 2000, "ULTRA+2000"), (9, 5000, "TERRIBLE+5000"), (3, 100, "ITEM1"), (4, 100, "ITEM4"), (8, 100, "ITEM5") })
		{
			int before = ControlScripts.puntos;
			control.contador_puntos = 0;
			Hit(type, roll, "Bala");
			Assert.Equal(pays, ControlScripts.puntos - before);
			if (roll == 3 || roll == 4 || roll == 8) Assert.Equal(1, Count(shown));
			else Assert.Equal(shown, LastText());
		}
	}

	[Theory, MemberData(nameof(Ladrillos))]
	public void Bala2_pays_nothing_Bala3_a_flat_100_Bala4_and_Explode2_a_flat_180_and_roll_1_pays_500(Type type)
	{
		ControlScripts control = Control(20);
		// contador_puntos is 1, yet these shots pay only a flat amount. Bala2 pays nothing, even
		// on roll 1.
		control.contador_puntos = 1;
		foreach (var (shot, pays, roll1) in new[] { ("Bala2", 0, 0), ("Bala3", 100, 500), ("Bala4", 180, 500), ("Explode2", 180, 500) })
		{
			int before = ControlScripts.puntos;
			Hit(type, 20, shot);
			Assert.Equal(pays, ControlScripts.puntos - before);
			Hit(type, 1, shot);
			Assert.Equal(pays + roll1, ControlScripts.puntos - before);
			Hit(type, 3, shot);
		}
		// Four roll-3 hits leave three ITEM1. Bala4 is removed by its hit.
		Assert.Equal("+180", LastText());
		Assert.Equal(3, Count("ITEM1"));
		Assert.Equal(0, Count("Bala4"));
		Assert.True(Played("SonidoExplosion2"));
	}

	[Fact]
	public void TileCollideLAST_drops_no_ITEM4_while_NOESCUDO_exists()
	{
		Control(20);
		// With NOESCUDO present, no paying shot drops ITEM4.
		Make("NOESCUDO");
		foreach (string shot in new[] { "Bala", "Bala3", "Bala4", "Explode2" }) Hit(typeof(TileCollideLAST), 4, shot);
		Assert.Equal(0, Count("ITEM4"));
	}

	[Theory, MemberData(nameof(Ladrillos))]
	[InlineData(typeof(TileCollidemenu))]
	[InlineData(typeof(TileCollideINFO))]
	public void Barrera_Nave_and_ESCUDO_remove_a_tile_at_once(Type type)
	{
		ControlScripts control = Control(20);
		foreach (string other in new[] { "Barrera", "Nave", "ESCUDO" })
		{
			// Each contact removes the tile within a frame, pays nothing and takes one off tiles:
			// 20 - 3 = 17.
			Component tile = Hit(type, 20, other);
			Engine.Frame(0.1f);
			Assert.False(tile);
		}
		Assert.Equal(17, control.tiles);
		Assert.Equal(69, ControlScripts.puntos);
	}

	[Fact]
	public void A_Bala_on_the_menu_tile_fades_to_the_next_level_and_on_the_info_tile_to_info()
	{
		foreach (var (type, estado, scene) in new[] { (typeof(TileCollidemenu), 2, "1"), (typeof(TileCollideINFO), 77, "_info") })
		{
			// Reset is called on each pass because the loop builds two scenes in one test. The
			// scene is not yet asked for at 0.5 s but is asked for by 1.5 s. The Bala is removed
			// and CONJUNTO_BOTONES is moved to x 2342.
			Reset();
			Control(5);
			Secuencias_JUEGO negro = GameObject.Find("NEGRO").GetComponent<Secuencias_JUEGO>();
			Hit(type, 20, "Bala");
			Assert.Equal(estado, negro.estado);
			Run(0.5f);
			Assert.Null(Engine.SceneAsked);
			Assert.Equal(0, Count("Bala"));
			Run(1);
			Assert.Equal(scene, Engine.SceneAsked);
			Assert.Equal(2342, GameObject.Find("CONJUNTO_BOTONES").transform.position.x);
		}
	}
}
