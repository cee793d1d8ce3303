/*
 * Drives the game through commands in the host's syntax, from a seeded English start, and checks
 * each random event by what it leaves behind: PlayerPrefs counters, the static fields of varS and
 * input_adapter, the text of event objects and the log lines. Each test brings up its event, taps
 * its buttons and advances game time, then ends with Play.NoException.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Envelopes and their cards, briefcases and ads, plugs, the final event. The seeds pick
/// what an envelope holds: 1 coins, 2 a contract card, 4 an investment card, 5 a fine, 7 an audit.</summary>
public class EventTests
{
	/// <summary>
	/// The envelope is tapped after a 15 s wait, and 4 s more let it open; STATS_01 at 1 confirms
	/// that exactly one envelope was opened before the test looks at its card.
	/// </summary>
	static void OpenEnvelope(int seed)
	{
		Play.English(seed: seed);
		Play.Do("tap boton_aviso_logro", "wait 15", "tap sobre(Clone)", "wait 4");
		Assert.Equal(1, PlayerPrefs.GetInt("STATS_01"));
	}

	static void WaitFor(string name, int seconds)
	{
		// Each pass advances 0.5 s, which is 15 frames at Engine.Step, so seconds * 2 passes give
		// the object up to that many seconds of game time; WaitFor(name, 15) gives up after 30
		// passes.
		for (int i = 0; i < seconds * 2 && GameObject.Find(name) == null; i++) Play.Do("wait 0.5");
		Assert.NotNull(GameObject.Find(name));
	}

	/// <summary>
	/// Read again at each use, to follow the running multiplier and its countdown.
	/// </summary>
	static string Title { get { return GameObject.Find("GO_TEXT_Evento").GetComponent<TextMesh>().text; } }

	[Fact]
	public void AnEnvelopeCanBurstIntoCoinsAndTheNextOneComes()
	{
		OpenEnvelope(1);
		// Seed 1 gives coins, so no card object exists and the score has grown without any tap.
		Assert.Null(GameObject.Find("carta(Clone)"));
		Assert.True(varS.SCORE > 0);
		WaitFor("sobre(Clone)", 15);
		Play.NoException();
	}

	[Fact]
	public void AContractCardMultipliesTheSignatureForItsSecondsThenTheNextEnvelopeComes()
	{
		OpenEnvelope(2);
		var card = Play.Show("carta(Clone)");
		Assert.Contains("valor_x: X10", card);
		Assert.Contains("valor_s: 30 second", card);
		Play.Do("tap button_ok", "tap CLIC_BIEN");
		// One signature at X10: 1.05 per tap × 10 = 10.5.
		Assert.Equal(10.5f, (float)varS.SCORE, 3);
		Assert.Equal("SIGNATURES X10  0:30", Title);
		Play.Do("wait 10");
		Assert.Equal("SIGNATURES X10  0:20", Title);
		// Thirty-one seconds after the card its 30 s are over: the title is empty and the next tap
		// adds only 1.05.
		Play.Do("wait 21", "tap CLIC_BIEN");
		Assert.Equal("", Title);
		Assert.Equal(10.5f + 1.05f, (float)varS.SCORE, 3);
		WaitFor("sobre(Clone)", 15);
		Play.NoException();
	}

	[Fact]
	public void TwoGemsDoubleAContractCardAndWithoutThemNothingHappens()
	{
		OpenEnvelope(2);
		varS.ENCHUFE = 1;
		int at = Play.Log.Length;
		// With one gem the doubling is refused: an error sound is logged after the tap and the
		// card stays open.
		Play.Do("tap button_no", "wait 0.5");
		Assert.Contains("sfx error", Play.Log.Substring(at));
		Assert.NotNull(GameObject.Find("carta(Clone)"));
		varS.ENCHUFE = 5;
		// With five gems, two are spent (5 → 3) and one tap signs at X20: 1.05 × 20 = 21.
		Play.Do("tap button_no", "tap CLIC_BIEN");
		Assert.Equal(3, varS.ENCHUFE);
		Assert.Equal(21f, (float)varS.SCORE, 3);
		Assert.StartsWith("SIGNATURES X20", Title);
		Play.NoException();
	}

	[Fact]
	public void AnInvestmentCardMultipliesThePassiveIncome()
	{
		OpenEnvelope(4);
		PlayerPrefs.SetInt("NIVEL_INVEST_1", 1);
		BD.changebonus(true);
		Assert.Contains("valor_x: X10", Play.Show("carta(Clone)"));
		Play.Do("tap button_ok");
		double before = varS.SCORE;
		Play.Do("wait 2");
		// NIVEL_INVEST_1 at level 1 yields 6 per second, so X10 gives 60 per second and 120 over
		// the 2 s.
		Assert.Equal(2 * 60.0, varS.SCORE - before, 1);
		Assert.StartsWith("INVESTMENTS X10", Title);
		Play.Do("tap Button_menu", "wait 0.5", "tap Button_Ajustes", "wait 1", "tap Button_Ajustes_idiom", "wait 0.5", "tap BANDERA_EN", "wait 1");
		bool dealt = false;
		// Opens up to ten more envelopes until a multiplier card is dealt; a card whose value
		// starts with a minus is dismissed with button_ok before the next envelope.
		for (int i = 0; i < 10 && !dealt; i++)
		{
			WaitFor("sobre(Clone)", 15);
			Play.Do("tap sobre(Clone)", "wait 4");
			var card = Play.Show("carta(Clone)");
			dealt = card.Contains("valor_x: X") || card.Contains("valor_x: 1/");
			if (card.Contains("valor_x: -")) Play.Do("tap button_ok", "wait 4");
		}
		Assert.True(dealt);
		Play.NoException();
	}

	[Fact]
	public void AFineIsPaidFromTheScore()
	{
		OpenEnvelope(5);
		varS.SCORE = 1000;
		Assert.Contains("valor_x: -73.50", Play.Show("carta(Clone)"));
		Play.Do("tap button_ok", "wait 4");
		// The fine card shows 73.50, which is 35 × 2.1, and the score drops by that amount to
		// 926.5; its sound is logged exactly once.
		Assert.Equal(1000 - 35 * 2.1, varS.SCORE, 1);
		Assert.Contains("texto_resta: -73.50", Play.Show("particulas_out"));
		Assert.Single(Play.Log.Split('\n'), l => l.StartsWith("[audio] sfx multa"));
		WaitFor("sobre(Clone)", 15);
		Play.NoException();
	}

	[Fact]
	public void AnAuditIsEvadedIntoABanner()
	{
		OpenEnvelope(7);
		Play.Do("tap button_no", "wait 1.5");
		Assert.Null(GameObject.Find("carta(Clone)"));
		Assert.True(Mio_admob.banner);
		Assert.Equal("44", GameObject.Find("time_banner").GetComponent<TextMesh>().text);
		// The expected Button_menu height once the banner is up is -4.4 + 0.9 = -3.5.
		Assert.Equal(-4.4f + 0.9f, GameObject.Find("Button_menu").transform.position.y, 3);
		Play.NoException();
	}

	[Fact]
	public void ABriefcaseDealsAnAdCardWhoseOkGivesTwoGemsAndWhoseNoClosesIt()
	{
		Play.English(seed: 3);
		Play.Do("tap boton_aviso_logro");
		WaitFor("maletin(Clone)", 45);
		Play.Do("tap maletin(Clone)", "wait 3");
		Assert.Equal(1, PlayerPrefs.GetInt("STATS_02"));
		Assert.Contains("valor_m_x: OK", Play.Show("carta(Clone)"));
		// Tapping button_no on this card adds 1 to VIEW_ADS and takes the gems from 5 to 7; a
		// second card closed with button_ok leaves them at 7.
		Play.Do("tap button_no", "wait 5");
		Assert.Equal(1, PlayerPrefs.GetInt("VIEW_ADS"));
		Assert.Equal(7, varS.ENCHUFE);
		WaitFor("maletin(Clone)", 45);
		Play.Do("tap maletin(Clone)", "wait 3", "tap button_ok", "wait 1");
		Assert.Null(GameObject.Find("carta(Clone)"));
		Assert.Equal(7, varS.ENCHUFE);
		WaitFor("maletin(Clone)", 45);
		Play.NoException();
	}

	[Fact]
	public void ACaughtPlugFliesInAsAGemAndAnUncaughtOneLeaves()
	{
		Play.English(seed: 3);
		Play.Do("tap boton_aviso_logro");
		WaitFor("Serpiente(Clone)", 50);
		Play.Do("wait 1.5", "tap Serpiente(Clone)", "wait 3");
		Assert.Equal(1, PlayerPrefs.GetInt("STATS_03"));
		// A caught plug adds one gem, 5 → 6.
		Assert.Equal(6, varS.ENCHUFE);
		Assert.Null(GameObject.Find("Serpiente(Clone)"));
		WaitFor("Serpiente(Clone)", 50);
		// The second plug is left alone: 12 s later it is gone and STATS_03 has not grown.
		Play.Do("wait 12");
		Assert.Null(GameObject.Find("Serpiente(Clone)"));
		Assert.Equal(1, PlayerPrefs.GetInt("STATS_03"));
		Play.NoException();
	}

	[Fact]
	public void TheFinalEventCountsDownAThousandSignaturesThenResetsWithABonusAndANewGreeting()
	{
		Play.Resume(("SCORE", 1e24f), ("TIMER", 5000));
		Play.Do("wait 1");
		Assert.Contains("texto_34: FINAL EVENT", Play.Do("show"));
		Play.Do("tap boton_evento_final", "wait 0.5");
		Assert.StartsWith("HUD: 1000", Play.Do("show"));
		Play.Do("tap CLIC_BIEN");
		Assert.Equal(999, input_adapter.contador_final);
		// One tap leaves 999, and the camera size becomes 2 + 999 × 3 / 1000 = 4.997.
		Assert.Equal(2 + 999 * 3 / 1000f, Camera.main.orthographicSize, 3);
		Assert.Contains("[audio] sirena plays sirena", Play.Log);
		// A thousand taps, more than the 999 still needed; each tap is one frame, so they add
		// about 33 s of game time.
		for (int i = 0; i < 1000; i++) Play.Do("tap CLIC_BIEN");
		Play.Do("wait 0.5");
		Assert.Contains("tiempo: 01:23:21", Play.Show("aviso_fin(Clone)"));
		Assert.Equal(1, PlayerPrefs.GetInt("FINAL"));
		// ACABA 3750 is shown after the reset as 01:02:30, that is 3600 + 120 + 30 seconds.
		Assert.Equal(3750, PlayerPrefs.GetInt("ACABA"));
		Play.Do("tap boton_final_ok", "wait 1");
		Assert.Equal(10, varS.BONUS);
		Assert.Equal(0, varS.SCORE);
		Assert.Equal(0, varS.WINNER);
		var screen = Play.Do("show");
		Assert.Contains("texto_44: ¿DISAPPOINTING?", screen);
		Assert.Contains("acaba: 01:02:30", screen);
		// The challenge count starts again at 50, where GameTests sees 48 after two saved
		// signatures.
		Assert.Contains("reto: Sign 50 contracts", screen);
		Play.NoException();
	}
}
