/*
 * Calls BD's pure rules directly: investment cost and value, number formatting, the winning
 * threshold, achievement progress, texts by language and the bonus, with prefs set by each test.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules in BD that the game rests on.</summary>
public class RulesTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so every test gets a fresh start.
	/// </summary>
	public RulesTests() { Play.Start(); }

	[Fact]
	public void InvestmentCostGrowsByAQuarterALevelUpToItsCap()
	{
		Assert.Equal(50f, BD.I_Coste(1, 0));
		// Each level multiplies the cost by 1.25: 50 → 62.5.
		Assert.Equal(62.5f, BD.I_Coste(1, 1));
		Assert.Equal(5000f * 12, BD.I_Coste(3, 0));
		Assert.Equal(Mathf.Pow(10, 23) * 2, BD.I_Coste(20, 200));
	}

	[Fact]
	public void InvestmentValueGrowsByEachStep()
	{
		Assert.Equal(6f, BD.I_Valor(1));
		Assert.Equal(6f * 9.2f, BD.I_Valor(2), 3);
		// Each step multiplies the value by its own factor; from 8 to 9 that factor is 11.6.
		Assert.Equal(11.6f, BD.I_Valor(9) / BD.I_Valor(8), 3);
	}

	[Fact]
	public void NumbersAreShownInThousandsWithTheirLetter()
	{
		Assert.Equal("0.00", BD.Convertir_numero(0, 0));
		Assert.Equal("1.50 k", BD.Convertir_numero(1500, 0));
		Assert.Equal("2.50 M", BD.Convertir_numero(2500000, 0));
		Assert.Equal("-3.00 k", BD.Convertir_numero(-3000, 0));
		// A value below a thousand takes no letter but keeps the space before it.
		Assert.Equal("0.50 ", BD.Convertir_numero(0.5f, 0));
	}

	[Fact]
	public void TheGameIsWonFromTenToTheTwentyFourth()
	{
		Assert.False(BD.WINNER(9.9e23f));
		Assert.True(BD.WINNER(1.01e24f));
	}

	[Fact]
	public void AnAchievementShowsItsProgressAndIsReachedAtItsGoal()
	{
		PlayerPrefs.SetInt("STATS_00", 500);
		// 500 of 1000 signatures gives 50.0%, or "500/1000" as a count, and the goal is not yet
		// reached.
		Assert.Equal("50.0%", BD.logros3(1, 0));
		Assert.Equal("500/1000", BD.logros3(1, 1));
		Assert.Equal("FALSE", BD.logros3(1, 2));
		PlayerPrefs.SetInt("STATS_00", 1000);
		Assert.Equal("TRUE", BD.logros3(1, 2));
		PlayerPrefs.SetInt("FINAL_VIEW", 2);
		Assert.Equal("66%", BD.logros3(12, 0));
		Assert.Equal("TRUE", BD.logros3(11, 2));
	}

	[Fact]
	public void TextsComeInTheSavedLanguage()
	{
		PlayerPrefs.SetInt("GEO", 0);
		Assert.Equal("MEJORAS", BD.GET_IDIOM(0));
		Assert.Equal("BLOQUEADO", BD.GET_IDIOM(89));
		PlayerPrefs.SetInt("GEO", 1);
		Assert.Equal("UPGRADES", BD.GET_IDIOM(0));
		Assert.Equal("BLOCKED", BD.GET_IDIOM(89));
	}

	[Fact]
	public void TheBonusComesFromTheSpecialItemsAndTheEndingsAndRaisesThePassiveIncome()
	{
		PlayerPrefs.SetInt("ITEMS_11", 2);
		PlayerPrefs.SetInt("ITEMS_13", 1);
		PlayerPrefs.SetInt("FINAL", 1);
		PlayerPrefs.SetInt("NIVEL_INVEST_1", 2);
		PlayerPrefs.SetInt("NIVEL_INVEST_2", 1);
		BD.changebonus(true);
		Assert.Equal(25, varS.BONUS);
		Assert.Equal(1.25f, varS.M_BONUS);
		// (12 + 55.2) × 1.25 = 84: two levels of the first investment plus one of the second,
		// raised by the 25% bonus.
		Assert.Equal((6f * 2 + 6f * 9.2f) * 1.25f, input_adapter.valor_pass, 3);
	}
}
