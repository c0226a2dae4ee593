using UnityEngine;
using Xunit;

public class TileTests : SceneTest
{
	[Fact]
	public void A_Bala_scores_the_tile_which_goes_five_seconds_later_and_lowers_the_tiles()
	{
		ControlScripts control = Control(2);
		TileCollide tile = Tile(typeof(TileCollide));
		Engine.Frame(0.1f);
		tile.num_rnd = 20;

		Engine.Collide(Make("Bala"), tile.gameObject);

		Assert.Equal(169, ControlScripts.puntos);
		Run(4.5f);
		Assert.True(tile);
		Run(0.6f);
		Assert.False(tile);
		Assert.Equal(1, control.tiles);
	}
}
