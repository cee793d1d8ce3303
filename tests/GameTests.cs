/*
 * Runs the game from its first scene with commands in the host's syntax. It checks saving and
 * restarting, signing by tap, passive income, the HUD line, menu navigation with the back key,
 * challenges, music and effects, the character editor and a long mixed session. Expected values
 * are read back through PlayerPrefs, the static fields of varS and input_adapter, the show output
 * and the log.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The save, signing, passive income, the HUD, the menu, challenges, sound and the character editor, run from the start through the scenes that host/ builds.</summary>
public class GameTests
{
	[Fact]
	public void ANewSaveIsMadeSavedEverySecondAndResumedAtTheNextStart()
	{
		// A temporary PlayerPrefs file is used so that a second start can read the values back.
		var prefs = Play.TempPrefs();
		Play.English(prefs);
		Assert.Equal(5, PlayerPrefs.GetInt("ENCHUFE"));
		Assert.Equal(1, PlayerPrefs.GetInt("Sonido"));
		Assert.Equal(1, PlayerPrefs.GetInt("SFX"));
		Assert.All(Enumerable.Range(1, 20), i => Assert.Equal(0, PlayerPrefs.GetInt("MEDALLA_" + i)));
		// Two taps at 1.05 each are in the saved SCORE 1.5 s later: 2 × 1.05 = 2.1.
		Play.Do("tap boton_aviso_logro", "tap CLIC_BIEN", "tap CLIC_BIEN", "wait 1.5");
		Assert.Equal(2.1f, PlayerPrefs.GetFloat("SCORE"), 3);
		PlayerPrefs.SetInt("TICKET", 3);
		PlayerPrefs.SetInt("NIVEL_PRIMARY", 2);
		PlayerPrefs.SetInt("NIVEL_INVEST_1", 1);
		PlayerPrefs.SetInt("ITEMS_02", 3);
		// Engine.Close is what writes PlayerPrefs to the file, including the values set just
		// above; the next start reads them from there.
		Play.Do("quit");
		Engine.Close();

		Play.Start("Loading", prefs);
		Play.Do("wait 0.5");
		// The file can go once the game has run: PlayerPrefs keeps its values in memory after the
		// first read.
		File.Delete(prefs);
		Assert.Equal(2.1f, (float)varS.SCORE, 3);
		Assert.Equal(5, varS.ENCHUFE);
		Assert.Equal(3, varS.TICKET);
		Assert.Equal(2, varS.NIVEL_PRIMARY);
		// NIVEL_INVEST_1 at level 1 gives passive income of 6 per second.
		Assert.Equal(6f, input_adapter.valor_pass);
		// ITEMS_02 = 3 shows as the sprite 03_02 under objeto_02.
		Assert.Contains("[03_02]", Play.Show("objeto_02"));
		// 48 is 50 minus the two saved signatures.
		Assert.Contains("reto: Sign 48 contracts", Play.Do("show"));
		Play.NoException();
	}

	[Fact]
	public void ATapSignsAContractWorthThePenAndFastTapsMakeThePlayerSign()
	{
		Play.English();
		Play.Do("tap boton_aviso_logro");
		for (int i = 0; i < 10; i++) Play.Do("tap CLIC_BIEN");
		Assert.Equal(10 * 1.05f, (float)varS.SCORE, 3);
		Assert.Equal(10, PlayerPrefs.GetInt("STATS_00"));
		Assert.Equal(40, PlayerPrefs.GetInt("P_LOGROS"));
		Assert.NotNull(GameObject.Find("moneda(Clone)"));
		Play.Do("wait 1");
		Assert.Equal(2, varS.STATE);
		Assert.Contains("[audio] sfx firma_", Play.Log);
		Play.NoException();
	}

	[Fact]
	public void InvestmentsPayEverySecondWithACoinAndTheBestSecondIsKept()
	{
		var prefs = Play.TempPrefs();
		Play.English(prefs);
		PlayerPrefs.SetInt("NIVEL_INVEST_2", 1);
		Play.Do("quit");
		Engine.Close();
		Play.Start("Loading", prefs);
		File.Delete(prefs);
		Play.Do("wait 2.5");
		// NIVEL_INVEST_2 at level 1 pays 6 × 9.2 = 55.2 per second; 2.5 s hold two full payments,
		// 110.4, and 55.2 is kept as the best second.
		Assert.Equal(6f * 9.2f, input_adapter.valor_pass, 3);
		Assert.Equal(6f * 9.2f * 2, (float)varS.SCORE, 2);
		Assert.Equal(6f * 9.2f, PlayerPrefs.GetFloat("STATS_04"), 3);
		Assert.Contains("texto: +55.20", Play.Show("moneda(Clone) 2"));
		Play.NoException();
	}

	[Fact]
	public void TheHudShowsScorePerSecondGemsTicketsBonusAndPlayTime()
	{
		Play.English();
		PlayerPrefs.SetInt("ITEMS_12", 2);
		BD.changebonus(true);
		Play.Do("tap boton_aviso_logro", "tap CLIC_BIEN", "wait 2");
		var hud = Play.Do("show").Split('\n')[0];
		// The HUD line is compared character for character, double space included.
		Assert.Equal("HUD: 1.15  | 0.00/second | 5 | 0 | +10% | 00:00:03 | 00:00:03", hud);
	}

	[Fact]
	public void TheMenuOpensWithItsAdviceAndTheBackKeyLeavesEachLevelThenAsksToQuit()
	{
		Play.English();
		Play.Do("tap boton_aviso_logro", "tap Button_menu", "wait 1");
		Assert.True(input_adapter.mostrar_menu);
		Assert.Equal(0f, GameObject.Find("MENU").transform.position.x);
		Assert.Contains("texto_61: ADVICE", Play.Do("show"));
		// "tap INVEST 3" reads as NAME INVEST with N = 3: it taps the third active object named
		// INVEST, in creation order.
		Play.Do("tap boton_aviso_consejo", "tap Button_Invest", "wait 1", "tap INVEST 3", "wait 1");
		Assert.Equal(3, input_adapter.in_invest);
		// Each back key leaves one level: the investment, then the menu section, then the menu
		// itself, which slides back to x = 7. One more key asks to quit, and only aviso3_ok sets
		// Engine.Quit.
		Play.Do("key escape");
		Assert.Equal(0, input_adapter.in_invest);
		Play.Do("key escape");
		Assert.Equal(0, input_adapter.in_menu);
		Play.Do("key escape", "wait 1");
		Assert.False(input_adapter.mostrar_menu);
		Assert.Equal(7f, GameObject.Find("MENU").transform.position.x);
		Play.Do("key escape", "wait 0.5", "tap aviso3_no", "wait 0.5");
		Assert.False(Engine.Quit);
		Play.Do("key escape", "wait 0.5", "tap aviso3_ok");
		Assert.True(Engine.Quit);
		Play.NoException();
	}

	[Fact]
	public void TheFirstChallengeIsFiftySignaturesItsRewardThenTheNextChallenge()
	{
		Play.English();
		Assert.Contains("texto_27: WELCOME!", Play.Do("show"));
		for (int i = 0; i < 50; i++) Play.Do("tap CLIC_BIEN");
		var coin = Particulas.efecto;
		Assert.Equal(3, coin.nivel);
		var left = 0f;
		// Frames are stepped one by one, at most 150 (5 s), while the coin's smallest x is
		// tracked. Because left starts at 0, the one-decimal assertion means the coin never went
		// below -0.05.
		for (int i = 0; i < 150 && coin.gameObject != null; i++)
		{
			left = System.Math.Min(left, coin.transform.position.x);
			Engine.Frame();
		}
		Assert.Equal(0f, left, 1);
		Assert.Equal(2, PlayerPrefs.GetInt("LOGROS"));
		// More than 50 × 1.05 = 52.5: the challenge reward came on top of the signatures.
		Assert.True(varS.SCORE > 50 * 1.05f);
		var screen = Play.Do("show");
		Assert.Contains("texto_77: NEW CHALLENGE", screen);
		Assert.Contains("reto: Do 3 investments", screen);
		Play.Do("tap boton_aviso_logro", "wait 0.5");
		screen = Play.Do("show");
		Assert.DoesNotContain("NEW CHALLENGE", screen);
		Assert.DoesNotContain("WELCOME", screen);
		Play.NoException();
	}

	[Fact]
	public void MusicFollowsTheGameAndStopsWhenOffAndEffectsPlayOnlyWhenOn()
	{
		Play.English();
		Play.Do("tap boton_aviso_logro", "wait 3");
		Assert.Contains("[audio] sound plays musica_juego_2 volume 0.3 from 0.0 s", Play.Log);
		Play.Do("tap Button_menu", "wait 1");
		Assert.Contains("[audio] sound plays musica_menu volume 0.6", Play.Log);
		Play.Do("tap boton_aviso_consejo", "tap Button_salir_menu", "wait 1");
		// Back in the game the music resumes from 2.0 s, not from 0.0, so its position survives
		// the menu.
		Assert.Contains("[audio] sound plays musica_juego_2 volume 0.3 from 2.0 s", Play.Log);
		PlayerPrefs.SetInt("Sonido", 0);
		PlayerPrefs.SetInt("SFX", 0);
		// With Sonido and SFX at 0, the music stops within a second and three taps log no audio
		// line.
		Play.Do("wait 1");
		Assert.False(GameObject.Find("sound").GetComponent<AudioSource>().isPlaying);
		var before = Play.Log.Length;
		Play.Do("tap CLIC_BIEN", "tap CLIC_BIEN", "tap CLIC_BIEN", "wait 1");
		Assert.DoesNotContain("[audio]", Play.Log.Substring(before));
	}

	[Fact]
	public void TheCharacterEditorCyclesEachPartAndShowsTheName()
	{
		Play.Start("Player_edit");
		// The expected order of the logged part lines below follows these seven taps one for one.
		Play.Do("tap PL_S_M", "tap PL_P_D", "tap PL_P_I", "tap PL_P_I", "tap PL_C_B", "tap PL_T_A", "tap GUARDAR");
		var parts = Play.Log.Split('\n').Where(l => l.StartsWith("MI_") || l.StartsWith("P_") || l.StartsWith("T_") || l.StartsWith("GUARDAR"));
		Assert.Equal(new[] { "MI_S_2", "P_2_0", "P_1_0", "P_0_0", "T_2_4", "T_2_1", "GUARDAR" }, parts);
		Assert.Contains("HUD: PEDRO", Play.Do("show"));
	}

	[Fact]
	public void FiveMinutesOfPlayBringEnvelopesBriefcasesAndPlugsWithNoException()
	{
		Play.English(seed: 7);
		Play.Do("tap boton_aviso_logro");
		// second counts 5 per pass, but a pass lasts 3 s plus 2 s for each object tapped, so the
		// session covers at least 180 s of game time.
		for (int second = 0; second < 300; second += 5)
		{
			foreach (var name in new[] { "sobre(Clone)", "maletin(Clone)", "Serpiente(Clone)", "button_ok" })
				if (GameObject.Find(name) != null) Play.Do("tap " + name, "wait 2");
			Play.Do("wait 3");
		}
		// Each event kind must have come more than once: over three envelopes, and over one
		// briefcase and one plug.
		Assert.True(PlayerPrefs.GetInt("STATS_01") > 3);
		Assert.True(PlayerPrefs.GetInt("STATS_02") > 1);
		Assert.True(PlayerPrefs.GetInt("STATS_03") > 1);
		Play.NoException();
	}
}
