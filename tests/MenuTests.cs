/*
 * Drives the menu screens end to end through Play. Each test resumes a save seeded with chosen
 * PlayerPrefs values, sends tap, wait and key commands, and then checks three things: the saved
 * prefs, the static fields of varS and input_adapter, and the text that "show" returns for named
 * objects. A refused purchase is detected by an "sfx error" line in the log written after a
 * remembered log length. Each test ends with Play.NoException, which scans the whole log since the
 * start.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The menu's screens, from the start, on a save that the test makes.</summary>
public class MenuTests
{
	/// <summary>
	/// Takes the log from offset at, which is taken as Play.Log.Length just before the command,
	/// keeps only the lines containing "sfx error" and joins them. An empty result means the
	/// command logged no such error.
	/// </summary>
	static string ErrorsSince(int at) { return string.Concat(Play.Log.Substring(at).Split('\n').Where(l => l.Contains("sfx error"))); }

	[Fact]
	public void ThePenIsBoughtWhenTheScoreCoversItAndEveryFourthLevelUpgradesAnOfficeItem()
	{
		// At level 3 the next pen level costs 19.66 k, so a score of 150 cannot pay for it.
		Play.Resume(("SCORE", 150f), ("NIVEL_PRIMARY", 3));
		Play.Do("tap Button_menu", "wait 0.5", "tap Button_Boli", "wait 1");
		int at = Play.Log.Length;
		// This tap is refused: it logs an sfx error and leaves the level at 3.
		Play.Do("tap Button_Boli_NEXT");
		Assert.NotEmpty(ErrorsSince(at));
		Assert.Equal(3, varS.NIVEL_PRIMARY);
		Assert.Contains("coste: 19.66 k", Play.Show("Menu_Boli"));
		// The score is raised in memory only; the purchase below reads varS.SCORE.
		varS.SCORE = 20000;
		Play.Do("tap Button_Boli_NEXT", "wait 0.5");
		Assert.Equal(4, PlayerPrefs.GetInt("NIVEL_PRIMARY"));
		// The cost of the next level is 6000 × 1.81 × 1.81 = 19656.6, so 20000 leaves about 343.4.
		// A precision of 0 compares the rounded values.
		Assert.Equal(20000 - 6000 * 1.81f * 1.81f, (float)varS.SCORE, 0);
		var pen = Play.Show("Menu_Boli");
		Assert.Contains("nivel: 1.4", pen);
		Assert.Contains("valor: +27.31", pen);
		// Each level multiplies the cost by 1.81: 19656.6 × 1.81 ≈ 35578, shown as 35.58 k.
		Assert.Contains("coste: 35.58 k", pen);
		// Reaching level 4 opens a notice for the first office item. Tapping it sets ITEMS_01 to
		// 2, swaps the sprite of objeto_01 and destroys the notice.
		Assert.Contains("[02_01]", Play.Show("aviso_item(Clone)"));
		Play.Do("tap boton_aviso_item", "wait 0.5");
		Assert.Equal(2, PlayerPrefs.GetInt("ITEMS_01"));
		Assert.Contains("objeto_01: [02_01]", Play.Show("objeto_01"));
		Assert.Null(GameObject.Find("aviso_item(Clone)"));
		Play.NoException();
	}

	[Fact]
	public void ANoticeLeftOpenWhileThePenRisesUpgradesTheItemOfItsOwnLevel()
	{
		// The score is large enough that every tap buys a level. Going from 35 to 36 reaches a
		// multiple of four and opens the notice.
		Play.Resume(("SCORE", 1e20f), ("NIVEL_PRIMARY", 35));
		Play.Do("tap Button_menu", "wait 0.5", "tap Button_Boli", "wait 1", "tap Button_Boli_NEXT", "wait 0.5");
		// Here the notice covers Button_Boli_NEXT: two more levels are bought as its taps would buy them.
		Mejora_boli.clic((float)varS.SCORE);
		// The level is now 38, but the notice still belongs to level 36.
		Mejora_boli.clic((float)varS.SCORE);
		Play.Do("tap boton_aviso_item", "wait 1");
		Assert.Equal(38, varS.NIVEL_PRIMARY);
		// 36 / 4 = 9, so ITEMS_09 is upgraded and not an item derived from the current level 38.
		Assert.Equal(2, PlayerPrefs.GetInt("ITEMS_09"));
		Assert.False(PlayerPrefs.HasKey("ITEMS_00"));
		Play.NoException();
	}

	[Fact]
	public void AnInvestmentIsBoughtWhenTheScoreCoversItAndRaisesThePassiveIncome()
	{
		// 100 cannot pay for INVEST 2 but covers INVEST 1 at its level-0 cost of 50.
		Play.Resume(("SCORE", 100f));
		Play.Do("tap Button_menu", "wait 0.5", "tap Button_Invest", "wait 1", "tap INVEST 2", "wait 1");
		int at = Play.Log.Length;
		Play.Do("tap Button_invest_comprar");
		Assert.NotEmpty(ErrorsSince(at));
		// After the refused purchase the cell still shows level 0.
		Assert.Contains("nivel: Level:0", Play.Show("INVEST 2"));
		Play.Do("tap Button_salir_menu", "wait 1", "tap INVEST 1", "wait 1", "tap Button_invest_comprar", "wait 1");
		Assert.Equal(1, PlayerPrefs.GetInt("NIVEL_INVEST_1"));
		var cell = Play.Show("INVEST 1");
		Assert.Contains("nivel: Level:1", cell);
		// The next cost is 50 × 1.25 = 62.50, and the income for one level is 6.00. The HUD
		// repeats that figure as the per-second income.
		Assert.Contains("coste: 62.50", cell);
		Assert.Contains("total: Total:6.00", cell);
		Assert.Contains("| 6.00 /second |", Play.Do("show"));
		Play.Do("tap Button_salir_menu", "wait 1");
		// Leaving the menu clears the open investment, and the closed cell no longer shows its
		// cost line.
		Assert.Equal(0, input_adapter.in_invest);
		Assert.DoesNotContain("coste", Play.Show("INVEST 1"));
		Play.NoException();
	}

	[Fact]
	public void AnOfficeItemShowsItsVariantInUseAndSpecialItemsCostGemsAndGiveBonus()
	{
		// 150 gems is enough for one special item at 100 but not for the second variant, which the
		// test checks below.
		Play.Resume(("ENCHUFE", 150));
		Play.Do("tap Button_menu", "wait 0.5", "tap Button_Bussine", "wait 1", "tap Add_poster", "wait 1");
		Assert.Contains("texto_0: IN USE", Play.Show("edicion"));
		// Choosing the second poster variant stores 2 in ITEMS_02 and moves the IN USE label from
		// slot 0 to slot 1.
		Play.Do("tap Button_colocar2", "wait 1");
		Assert.Equal(2, PlayerPrefs.GetInt("ITEMS_02"));
		Assert.Contains("objeto_02: [02_02]", Play.Show("objeto_02"));
		var texts = Play.Show("edicion");
		Assert.Contains("texto_0: ACTIVATE", texts);
		Assert.Contains("texto_1: IN USE", texts);
		Play.Do("tap Button_salir_menu", "wait 1", "tap Add_sombrero", "wait 1");
		int at = Play.Log.Length;
		// The second hat variant is refused: the gems stay at 150.
		Play.Do("tap Button_colocar2", "wait 1");
		Assert.NotEmpty(ErrorsSince(at));
		Assert.Equal(150, varS.ENCHUFE);
		Play.Do("tap Button_colocar1", "wait 1");
		// The first hat variant takes 100 gems (150 → 50), stores 1 in ITEMS_13 and adds a +5%
		// bonus.
		Assert.Equal(50, varS.ENCHUFE);
		Assert.Equal(1, PlayerPrefs.GetInt("ITEMS_13"));
		Assert.Contains("| +5% |", Play.Do("show"));
		Assert.Contains("[sombrero_01_01]", Play.Show("sombrero"));
		Assert.Contains("texto_0: IN USE", Play.Show("edicion"));
		Play.NoException();
	}

	[Fact]
	public void GemPacksStayUnpaidAndFiftyGemsBuyFiveTickets()
	{
		Play.Resume(("ENCHUFE", 60));
		// A gem pack only sends a billing request, whose answer the test never gives, so the gem
		// count stays at 60.
		Play.Do("tap Button_menu", "wait 0.5", "tap Button_Store", "wait 1", "tap Button_store_1", "wait 3");
		Assert.Contains("[billing] pack 0 asked", Play.Log);
		Assert.Equal(60, varS.ENCHUFE);
		Play.Do("tap Button_store_6", "wait 0.5", "tap boton_C_ok", "wait 0.5");
		// Five tickets cost 50 gems: 60 → 10.
		Assert.Equal(5, PlayerPrefs.GetInt("TICKET"));
		Assert.Equal(10, PlayerPrefs.GetInt("ENCHUFE"));
		Play.Do("tap Button_store_6", "wait 0.5");
		int at = Play.Log.Length;
		// With 10 gems the second ticket purchase is refused. Tapping boton_C_NO afterwards closes
		// the purchase dialog.
		Play.Do("tap boton_C_ok");
		Assert.NotEmpty(ErrorsSince(at));
		Assert.Equal(5, varS.TICKET);
		Play.Do("tap boton_C_NO", "wait 0.5");
		Assert.Null(GameObject.Find("aviso_comprar(Clone)"));
		Play.NoException();
	}

	[Fact]
	public void ATicketSpinsTheWheelWhosePrizeIsPaidAndCountsTheChallenge()
	{
		// The spin counts toward the challenge: LOGROS goes from 5 to 6 once the prize is
		// collected.
		Play.Resume(("TICKET", 1), ("LOGROS", 5), ("P_LOGROS", 1));
		// The first tap starts the wheel, spends the one ticket and sets VIEW_ruleta.
		Play.Do("tap Button_menu", "wait 0.5", "tap Button_Ruleta", "wait 1", "tap Button_Ruleta_Girar_parar", "wait 2");
		Assert.Equal(0, PlayerPrefs.GetInt("TICKET"));
		Assert.Equal(1, PlayerPrefs.GetInt("VIEW_ruleta"));
		// The second tap stops the wheel; 20 seconds lets it come to rest, after which ruletear is
		// false.
		Play.Do("tap Button_Ruleta_Girar_parar", "wait 20");
		Assert.False(Ruleta.ruletear);
		var prize = Play.Show("premio_gemas(Clone)") + Play.Show("premio_dinero(Clone)");
		Assert.Contains("valor: ", prize);
		var gems = varS.ENCHUFE;
		var score = varS.SCORE;
		Play.Do("tap boton_R_ok", "wait 2");
		// The prize adds gems or money. In the "OUCH" case nothing is added.
		Assert.True(varS.ENCHUFE > gems || varS.SCORE > score || prize.Contains("OUCH"));
		Assert.Equal(6, PlayerPrefs.GetInt("LOGROS"));
		// With no tickets left the tap does not spin the wheel.
		Play.Do("tap Button_Ruleta_Girar_parar", "wait 1");
		Assert.False(Ruleta.ruletear);
		varS.TICKET = 2;
		for (int i = 0; i < 2; i++) Play.Do("tap Button_Ruleta_Girar_parar", "wait 2", "tap Button_Ruleta_Girar_parar", "wait 20");
		// Two spins whose prizes are left uncollected still leave a single collect button, and one
		// tap removes it.
		Assert.Single(Engine.Objects, o => o.name == "boton_R_ok");
		Play.Do("tap boton_R_ok", "wait 2");
		Assert.DoesNotContain(Engine.Objects, o => o.name == "boton_R_ok");
		Play.NoException();
	}

	[Fact]
	public void StatisticsShowTheSavedFiguresAndAnEndingCardItsHint()
	{
		// FINAL_VIEW 1 unlocks the first ending card only. ACABA 3600 seconds appears as 01:00:00
		// in the hint of the second card.
		Play.Resume(("STATS_00", 1234), ("STATS_03", 7), ("FINAL_VIEW", 1), ("ACABA", 3600), ("FINAL", 1));
		Play.Do("tap Button_menu", "wait 0.5", "tap Button_Stats", "wait 1");
		var stats = Play.Show("Menu_Stats");
		// Saved counts are shown with thousands separators, as in 1234 → 1,234.
		Assert.Contains("stat_0: Signatures: 1,234", stats);
		Assert.Contains("stat_3: Plugs hunted: 7", stats);
		Assert.Contains("stat_7: Finished: 1 BONUS 10%", stats);
		Assert.Contains("f1: [final_1]", stats);
		Assert.Contains("f2: [final_0]", stats);
		Play.Do("tap f1", "wait 0.5", "tap f2", "wait 0.5");
		Assert.Contains("descripcion: Finish it in less than01:00:00", Play.Show("ver_final(Clone)"));
		Play.Do("tap boton_view_OK", "wait 0.5");
		Assert.Null(GameObject.Find("ver_final(Clone)"));
		Play.NoException();
	}

	[Fact]
	public void SettingsTurnSoundOffAndOnAndTheLinksGiveGemsOnlyOnce()
	{
		// The link buttons write the address they open to the console, which this captures for the
		// check at the end.
		var output = new StringWriter();
		Console.SetOut(output);
		Play.Resume();
		// Each toggle flips its pref; one tap from the fresh save stores 0 for both music and sfx.
		Play.Do("tap Button_menu", "wait 0.5", "tap Button_Ajustes", "wait 3", "tap Button_Ajustes_sonido", "tap Button_Ajustes_sfx", "wait 0.5");
		Assert.Equal(0, PlayerPrefs.GetInt("Sonido"));
		Assert.Equal(0, PlayerPrefs.GetInt("SFX"));
		Assert.Contains("texto_musica: MUSIC [OFF]", Play.Show("Menu_Ajustes"));
		Play.Do("tap Button_Ajustes_sonido", "tap Button_Ajustes_sfx", "wait 0.5");
		Assert.Contains("texto_sfx: SFX [ON]", Play.Show("Menu_Ajustes"));
		Play.Do("tap Button_Ajustes_twitter", "wait 4", "tap Button_Ajustes_twitter", "wait 4", "tap Button_Ajustes_valora", "wait 4");
		// Two taps on one link and one on the other give 15 gems in all, so the repeated tap adds
		// nothing.
		Assert.Equal(15, varS.ENCHUFE);
		// "\r" is stripped so the expected "\n" line breaks match on every platform.
		Assert.Contains("https://twitter.com/ExampleGameAccount\nhttps://twitter.com/ExampleGameAccount\nhttps://play.google.com/store/apps/details?id=lorrovik.billionaire.clicker", output.ToString().Replace("\r", ""));
		Play.NoException();
	}

	[Fact]
	public void ResetKeepsGemsAndTicketsInfoAndHelpOpenAndTheLanguageReloadsTheScene()
	{
		Play.Resume(("SCORE", 500f), ("NIVEL_PRIMARY", 2), ("NIVEL_INVEST_1", 3), ("TICKET", 2), ("ENCHUFE", 9));
		// Declining the reset keeps level 2.
		Play.Do("tap Button_menu", "wait 0.5", "tap Button_Ajustes", "wait 1", "tap Button_Ajustes_reset", "wait 0.5", "tap boton_reset_no", "wait 0.5");
		Assert.Equal(2, varS.NIVEL_PRIMARY);
		Play.Do("tap Button_Ajustes_reset", "wait 0.5", "tap boton_reset_ok", "wait 0.5");
		Assert.Equal(0, PlayerPrefs.GetFloat("SCORE"));
		Assert.Equal(0, varS.NIVEL_PRIMARY);
		Assert.Equal(0, PlayerPrefs.GetInt("NIVEL_INVEST_1"));
		Assert.Equal(0f, input_adapter.valor_pass);
		// The reset zeroes score, levels and passive income but keeps the 9 gems and 2 tickets.
		Assert.Equal(9, varS.ENCHUFE);
		Assert.Equal(2, varS.TICKET);
		Play.Do("tap boton_aviso_logro", "key escape", "wait 1", "tap Button_Invest", "wait 1", "tap INVEST", "wait 1");
		Assert.Contains("nivel: Level:0", Play.Show("INVEST"));
		Play.Do("key escape", "wait 1", "key escape", "wait 1", "tap Button_Ajustes", "wait 1", "tap Button_info", "wait 0.5");
		Assert.Contains("texto_25: CREDITS", Play.Show("aviso_info(Clone)"));
		Play.Do("tap Button_help", "wait 0.5");
		Assert.Contains("texto_61: ADVICE", Play.Do("show"));
		Play.Do("tap boton_aviso_consejo", "wait 0.5");
		Assert.DoesNotContain(Engine.Objects, o => o.name == "aviso_info(Clone)" || o.name == "aviso_consejo(Clone)");
		// The Spanish flag stores GEO 0 and reloads the scene, so the challenge text comes back in
		// Spanish.
		Play.Do("tap Button_Ajustes_idiom", "wait 0.5", "tap BANDERA_ES", "wait 1");
		Assert.Equal(0, PlayerPrefs.GetInt("GEO"));
		Assert.Contains("reto: Firma 50 contratos", Play.Do("show"));
		Play.NoException();
	}

	[Fact]
	public void AchievementCellsShowProgressOpenAndTheThousandthSignatureWinsAMedal()
	{
		// One more signature makes 1000, which wins the first medal; the wait lets its notice
		// appear.
		Play.Resume(("STATS_00", 999));
		Play.Do("tap CLIC_BIEN", "wait 4.5");
		Assert.Equal(1, PlayerPrefs.GetInt("MEDALLA_1"));
		Assert.Equal(1, PlayerPrefs.GetInt("MEDALLAS"));
		Assert.Contains("texto_logro: Pen Rookie", Play.Do("show"));
		Assert.Contains("[medalla_1]", Play.Show("medalla_1"));
		Play.Do("tap Button_menu", "wait 0.5", "tap Button_Logros", "wait 1");
		// The achievements menu builds 20 cells that share the name "LOGROS".
		Assert.Equal(20, Engine.Objects.Count(o => o.name == "LOGROS"));
		Assert.Contains("linea2: Pen Rookie", Play.Show("LOGROS"));
		var cell = Play.Show("LOGROS 2");
		Assert.Contains("linea1: Sign 10000 contracts", cell);
		Assert.Contains("linea2: BLOCKED", cell);
		// 1000 of the 10000 signatures goal gives 10.0%.
		Assert.Contains("porcentaje: 10.0%", cell);
		Play.Do("tap LOGROS 2", "wait 1");
		Assert.Equal(2, input_adapter.in_logro);
		// The opened cell is the second "LOGROS" object. It is scaled up and gets a "grande"
		// child.
		var open = Engine.Objects.Where(o => o.name == "LOGROS").ElementAt(1);
		Assert.Equal(6.74f, open.transform.localScale.x, 2);
		Assert.Contains(Engine.Objects, o => o.name == "grande" && o.transform.parent == open.transform);
		Play.Do("tap Button_salir_menu", "wait 1");
		Assert.Equal(0, input_adapter.in_logro);
		// After the scene reloads, the medal notice is no longer shown.
		Application.LoadLevel("Escena");
		Play.Do("wait 1");
		Assert.DoesNotContain("texto_logro", Play.Do("show"));
		Play.NoException();
	}
}
