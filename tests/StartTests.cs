/*
 * Checks a first start: the language chooser appears, and picking English saves GEO 1 and loads
 * the game in English.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void FirstStartShowsTheChooserAndTheFlagLoadsTheGameInThatLanguage()
	{
		Play.Start();
		Assert.Contains("buttons: BANDERA_ES BANDERA_EN", Play.Do("show"));
		Play.Do("tap BANDERA_EN", "wait 0.1");
		// 0.1 seconds after the tap the game scene is not loaded yet.
		Assert.Null(GameObject.Find("CLIC_BIEN"));
		Play.Do("wait 2");
		Assert.Equal(1, PlayerPrefs.GetInt("GEO"));
		var screen = Play.Do("show");
		Assert.True(screen.Contains("reto: Sign 50 contracts"), Play.Log);
		Play.NoException();
	}
}
