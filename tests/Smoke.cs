using UnityEngine;
using Xunit;

public class Smoke : SceneTest {
	[Fact]
	public void M3_Calliberation () {
		MainMenuController menu = Make<MainMenuController>();
		menu.Calliberation();
		Assert.Equal(1, PlayerPrefs.GetInt("manualcalib"));
		Assert.Same(menu.S_off, menu.calliberationButton.image.sprite);
	}
}
