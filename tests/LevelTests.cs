/*
 * Checks what ControlScripts, Secuencias_JUEGO and the HUD scripts do over a level: clearing with
 * AreaClear and a fade to the next level, waking bosses, the fade-in and a reload, the score and
 * life bars, and Time_Script's countdown and pass mark for each level.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
	static Secuencias_JUEGO Negro => GameObject.Find("NEGRO").GetComponent<Secuencias_JUEGO>();

	[Fact]
	public void No_tiles_and_no_ENEMIGO_play_AreaClear_once_and_fade_to_the_next_level()
	{
		Control(0);
		Application.loadedLevel = 3;
		Engine.Frame(0.1f);
		Assert.True(Played("SonidoAreaClear"));
		Assert.Equal(2, Negro.estado);

		Sound("SonidoAreaClear").isPlaying = false;
		Run(0.5f);
		// Once stopped, AreaClear is not played again, and level 3 asks for "4" between 0.5 and
		// 1.5 s later.
		Assert.False(Played("SonidoAreaClear"));
		Assert.Null(Engine.SceneAsked);
		Run(1);
		Assert.Equal("4", Engine.SceneAsked);
	}

	[Fact]
	public void With_an_ENEMIGO_no_tiles_wake_the_bosses_and_no_ships_with_Nave_alive_clear_the_level()
	{
		InteligenciaNUEVA1[] jefes = new[] { "NaveAI", "NaveAI2" }.Select(n => Make(n, typeof(InteligenciaNUEVA1)).GetComponent<InteligenciaNUEVA1>()).ToArray();
		Make("wp_1");
		Make("ENEMIGO");
		ControlScripts control = Control(0);
		control.naves = 2;
		Engine.Frame(0.1f);
		Assert.All(jefes, j => Assert.Equal(1, j.activar));
		Assert.True(Played("SonidoIncomingEnemy"));

		Sound("SonidoIncomingEnemy").isPlaying = false;
		control.naves = 0;
		Engine.Frame(0.1f);
		// Zero ships without a Nave do not clear the level, so estado stays 0.
		Assert.False(Played("SonidoIncomingEnemy"));
		Assert.False(Played("SonidoAreaClear"));
		Assert.Equal(0, Negro.estado);

		Make("Nave");
		Engine.Frame(0.1f);
		Assert.True(Played("SonidoAreaClear"));
		Assert.Equal(2, Negro.estado);
	}

	[Fact]
	public void The_fade_in_clears_NEGRO_and_estado_5_reloads_the_level_with_weapon_1()
	{
		Control(1);
		Application.loadedLevel = 7;
		Disparos.weapon = 3;
		Run(2.2f);
		Assert.Equal(1, Negro.estado);
		// After 2.2 s the fade-in is done: estado is 1 and NEGRO's alpha is at -1 or below.
		Assert.True(GameObject.Find("NEGRO").GetComponent<Renderer>().material.color.a <= -1);

		Negro.estado = 5;
		Run(2.5f);
		// estado 5 reloads level 7 between 2.5 and 3.2 s later and sets weapon back from 3 to 1.
		Assert.Null(Engine.SceneAsked);
		Run(0.7f);
		Assert.Equal("7", Engine.SceneAsked);
		Assert.Equal(1, Disparos.weapon);
	}

	[Fact]
	public void The_HUD_shows_the_score_less_69_and_sizes_the_life_bars_by_hp()
	{
		ControlScripts.puntos = 169;
		Make("pUNTOS", typeof(TextMesh), typeof(pUNTOS));
		GameObject nave = Make("Nave", typeof(DamageJugador)), jefe = Make("NaveAI", typeof(InteligenciaNUEVA1));
		nave.GetComponent<DamageJugador>().hp = 10;
		GameObject vida = Make("VIDA", typeof(VIDASCRIPT)), vidaJefe = Make("VIDA", typeof(VIDASCRIPT));
		vida.transform.parent = nave.transform;
		vidaJefe.transform.parent = jefe.transform;
		Engine.Frame(0.1f);
		// A score of 169 shows as 100; hp 10 gives a bar of 2.2, and the boss's 100 gives 20.2.
		Assert.Equal("100", Text("pUNTOS"));
		Assert.Equal(2.2f, vida.transform.localScale.x, 3);
		Assert.Equal(20.2f, vidaJefe.transform.localScale.x, 3);
	}

	[Theory]
	[InlineData(5, 30069)]
	[InlineData(10, 60069)]
	[InlineData(15, 80069)]
	[InlineData(20, 100069)]
	public void Time_Script_counts_3_seconds_down_then_shows_the_buttons_only_above_the_threshold(int level, int highestFailing)
	{
		// Each level runs at its highest failing score and at one point above, from a fresh scene:
		// 30069 fails level 5 and 30070 passes.
		foreach (int puntos in new[] { highestFailing, highestFailing + 1 })
		{
			Reset();
			Application.loadedLevel = level;
			ControlScripts.puntos = puntos;
			Make("RELOJ", typeof(TextMesh), typeof(Time_Script));
			Make("INDICADOR", typeof(TextMesh));
			GameObject botones = Make("CONJUNTO_BOTONES"), botones2 = Make("CONJUNTO_BOTONES2");
			botones.transform.position = botones2.transform.position = new Vector3(2342, 0, 0);
			Engine.Frame(0.1f);
			Assert.Equal("3", Text("RELOJ"));
			Run(1.5f);
			Assert.Equal("1", Text("RELOJ"));
			Assert.Equal(2342, botones.transform.position.x);

			Run(1.7f);
			bool passes = puntos > highestFailing;
			// At 3.3 s a pass moves CONJUNTO_BOTONES to x 0 and a fail moves CONJUNTO_BOTONES2
			// there; the SORRY YOU NEED text shows only on a fail.
			Assert.Equal(passes ? 0 : 2342, botones.transform.position.x);
			Assert.Equal(passes ? 2342 : 0, botones2.transform.position.x);
			Assert.Equal(passes, !Text("INDICADOR").StartsWith("SORRY YOU NEED"));
			Assert.Equal(34234, GameObject.Find("RELOJ").transform.position.x);
		}
	}
}
