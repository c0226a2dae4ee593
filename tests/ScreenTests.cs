/*
 * Builds the menu, between-level, info and high-score screens, plus a few effect scripts, from the
 * SceneTest helpers. Each test drives frames, the pointer and clicks through Engine, then checks
 * the scene asked for, quit requests, the PlayerPrefs slots and the game's statics. Every test
 * starts from a cleared scene because the base constructor calls Reset.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreenTests : SceneTest
{
	/// <summary>
	/// The buttons sit in a row in the order given, so Pick can reach each one by name. The statics
	/// are moved off Reset's values (69 points, 3 of each weapon, weapon 1) so that a later restore
	/// can be seen.
	/// </summary>
	static void Screen(Type picking)
	{
		Buttons("BOTONCONTINUE", "BOTONGOTOMENU", "BOTONBACK", "BOTONEXIT", "BOTONRESET");
		Make("Puntero", picking);
		Make("MUSICA");
		ControlScripts.puntos = 5000;
		Disparos.misiles = Disparos.lasers = Disparos.bots = 0;
		Disparos.weapon = 2;
	}

	/// <summary>
	/// Going to the menu must ask for scene "0", put the points and the three weapon counts back to
	/// Reset's values, and remove MUSICA.
	/// </summary>
	static void AssertBackToMenu()
	{
		Assert.Equal("0", Engine.SceneAsked);
		Assert.Equal(new[] { 69, 3, 3, 3 }, new[] { ControlScripts.puntos, Disparos.misiles, Disparos.lasers, Disparos.bots });
		Assert.False(GameObject.Find("MUSICA"));
	}

	[Fact]
	public void Between_levels_continue_back_menu_reset_and_exit()
	{
		Screen(typeof(Picking_Publi));
		// With level 6 loaded, continue is expected to ask for scene "7" and back for scene "3".
		Application.loadedLevel = 6;
		Pick("BOTONCONTINUE");
		Assert.Equal("7", Engine.SceneAsked);
		Pick("BOTONBACK");
		Assert.Equal("3", Engine.SceneAsked);
		Pick("BOTONGOTOMENU");
		AssertBackToMenu();
		Assert.Equal(1, Disparos.weapon);

		// All eight save slots are filled first so the reset can be seen zeroing each one.
		for (int i = 1; i <= 8; i++) PlayerPrefs.SetInt("save" + i, 100);
		Pick("BOTONRESET");
		Assert.All(Enumerable.Range(1, 8), i => Assert.Equal(0, PlayerPrefs.GetInt("save" + i)));
		// QuitAsked is checked false here so that the exit pick alone is shown to quit.
		Assert.False(Engine.QuitAsked);
		Pick("BOTONEXIT");
		Assert.True(Engine.QuitAsked);
	}

	[Fact]
	public void On_the_info_screen_menu_resets_and_three_seconds_on_exit_quit()
	{
		Screen(typeof(Picking_info));
		// Leaving the button for one frame restarts the hold. A second 2.5 s hover does not quit,
		// but 3.5 s does.
		Point("BOTONEXIT");
		Run(2.5f);
		Point("BOTONCONTINUE");
		Engine.Frame(0.1f);
		Point("BOTONEXIT");
		Run(2.5f);
		Assert.False(Engine.QuitAsked);
		Run(1);
		Assert.True(Engine.QuitAsked);

		Pick("BOTONGOTOMENU");
		AssertBackToMenu();
	}

	static void Tabla()
	{
		for (int i = 1; i <= 8; i++) Make("POS" + i, typeof(TextMesh));
	}

	[Fact]
	public void A_score_goes_with_the_username_into_the_first_empty_slot_and_Z_empties_the_slots()
	{
		Tabla();
		// Slot 1 already holds luis with 900, so ana's 500 goes into slot 2, the first slot with
		// no score. POS3 stays empty, and each line is name----score.
		PlayerPrefs.SetInt("save1", 900);
		PlayerPrefs.SetString("name1", "luis");
		Menus.username = "ana";
		ControlScripts.puntos = 500;
		Make("TABLA", typeof(HIGHSCORES_SCRIPT));
		Engine.Frame(0.1f);
		Assert.Equal(new[] { "luis----900", "ana----500", "" }, new[] { Text("POS1"), Text("POS2"), Text("POS3") });
		Assert.Equal((500, "ana"), (PlayerPrefs.GetInt("save2"), PlayerPrefs.GetString("name2")));

		// Pressing z zeroes all eight save slots.
		Engine.Press("z");
		Engine.Frame(0.1f);
		Assert.All(Enumerable.Range(1, 8), i => Assert.Equal(0, PlayerPrefs.GetInt("save" + i)));
	}

	[Fact]
	public void The_slots_fill_in_order_and_a_full_table_stores_nothing()
	{
		Tabla();
		// The scores 100 to 900 fill slots 1 to 8 in order. The ninth finds no empty slot and
		// stores nothing. The name stays "none" from Reset.
		for (int n = 1; n <= 9; n++)
		{
			ControlScripts.puntos = 100 * n;
			Make("TABLA", typeof(HIGHSCORES_SCRIPT));
			Engine.Frame(0.1f);
		}
		Assert.Equal(Enumerable.Range(1, 8).Select(n => 100 * n), Enumerable.Range(1, 8).Select(i => PlayerPrefs.GetInt("save" + i)));
		Assert.Equal("none----800", Text("POS8"));
	}

	[Fact]
	public void Sparks_and_explosions_fade_and_go_isexplode2_stays_on_the_ground_and_Rotate_turns_about_x()
	{
		GameObject chispa = Make("Chispa", typeof(Renderer), typeof(chispas_script));
		GameObject explosion = Make("Explosion", typeof(Renderer), typeof(explosionscript));
		GameObject bomba = Make("Bomba", typeof(isexplode2));
		GameObject rueda = Make("Rueda", typeof(Rotate));
		bomba.transform.position = new Vector3(1, 3, 1);
		// After 0.5 s the explosion alpha is 0.5 and the spark alpha is 0.7. The explosion lasts
		// between 1.0 and 1.2 s, and the sparks between 5.0 and 5.2 s. isexplode2 renames the bomb
		// and sets y to 0, keeping x and z.
		Run(0.5f);
		Assert.Equal(0.5f, explosion.GetComponent<Renderer>().material.color.a, 3);
		Assert.Equal(0.7f, chispa.GetComponent<Renderer>().material.color.a, 3);
		Assert.Equal("Explode2", bomba.name);
		Assert.Equal(new Vector3(1, 0, 1), bomba.transform.position);
		Run(0.5f);
		Assert.True(explosion);
		Run(0.2f);
		Assert.False(explosion);
		Run(3.8f);
		Assert.True(chispa);
		Run(0.2f);
		Assert.False(chispa);
		// In 5.2 s in all, Rotate has turned 5.2 degrees about x and none about y.
		Assert.Equal(5.2f, rueda.transform.eulerAngles.x, 2);
		Assert.Equal(0, rueda.transform.eulerAngles.y, 2);
	}
}
