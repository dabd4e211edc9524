/*
 * Builds a gym menu in a fresh scene, wires every label, slider and buy widget it reads, then
 * checks stat purchases against the upgrade price table. Each test seeds the coin balance before
 * building the menu, so the balance is in place when the menu's first frame fills its labels. A
 * stat's price is looked up at its tens digit plus one, so the expected numbers follow the stat
 * value through each purchase.
 */
using UnityEngine;
using Xunit;

public class GymTests : GameTest {

	static MonsterGymMenuScript Gym () {
		GameObject header = Scenes.Header ();
		GameObject root = Scenes.Root ("PlayerGymMenu");
		MonsterGymMenuScript gym = root.AddComponent<MonsterGymMenuScript> ();
		gym.playerName = Scenes.Add<UILabel> (root, "Name");
		gym.playerAge = Scenes.Add<UILabel> (root, "Age");
		gym.playerNationality = Scenes.Add<UISprite> (root, "Flag");
		gym.totalCoins = Scenes.Add<UILabel> (root, "Coins");
		gym.buyStaminaLabel = Scenes.Add<UILabel> (Scenes.Child (root, "BuyStamina"), "Price");
		gym.buyDefenceLabel = Scenes.Add<UILabel> (Scenes.Child (root, "BuyDefence"), "Price");
		gym.buyStrengthLabel = Scenes.Add<UILabel> (Scenes.Child (root, "BuyStrength"), "Price");
		gym.player_current_staminaValue = Scenes.Add<UILabel> (root, "Stamina");
		gym.player_current_defenseValue = Scenes.Add<UILabel> (root, "Defence");
		gym.player_current_strengthValue = Scenes.Add<UILabel> (root, "Strength");
		gym.currentStamina = Scenes.Add<UISlider> (root, "CurrentStamina");
		gym.nextStamina = Scenes.Add<UISlider> (root, "NextStamina");
		gym.currentDefense = Scenes.Add<UISlider> (root, "CurrentDefence");
		gym.nextDefense = Scenes.Add<UISlider> (root, "NextDefence");
		gym.currentStrength = Scenes.Add<UISlider> (root, "CurrentStrength");
		gym.nextStrength = Scenes.Add<UISlider> (root, "NextStrength");
		// Activating the header together with the menu and running one frame lets the menu fill
		// its labels, so callers can assert on them straight away.
		Scenes.Activate (header, root);
		Host.Frame ();
		return gym;
	}

	[Fact]
	public void BuyingAStatRaisesItByTenAndChargesItsPrice () {
		GameConstants.updateCoins (1000);
		MonsterGymMenuScript gym = Gym ();
		// Stamina starts at 50, so the next upgrade costs entry 50/10+1 = 6 of the table; after
		// one purchase the label must move on to entry 60/10+1 = 7.
		int price = itemsPriceMenu.playerGymUpgradeLevel[50 / 10 + 1];
		Assert.Equal ("50", gym.player_current_staminaValue.text);
		Assert.Equal ("" + price, gym.buyStaminaLabel.text);

		gym.increaseStaminaButton ();

		Assert.Equal (60f, GameConstants.PLAYER_STAMINA_VALUE);
		Assert.Equal (60f, PlayerPrefs.GetFloat ("Stamina"));
		Assert.Equal (1000 - price, GameConstants.getCoins ());
		// The header's coin label must follow the purchase as well as the stored balance.
		Assert.Equal ("" + (1000 - price), GameObject.FindGameObjectWithTag ("Header").GetComponent<HeaderMenuListener> ().coinsLabel.text);
		Assert.Equal ("" + itemsPriceMenu.playerGymUpgradeLevel[60 / 10 + 1], gym.buyStaminaLabel.text);
	}

	[Fact]
	public void TooFewCoinsOpensTheDialogWithTheShortfall () {
		GameConstants.updateCoins (10);
		MonsterGymMenuScript gym = Gym ();
		int price = itemsPriceMenu.playerGymUpgradeLevel[30 / 10 + 1];

		gym.increaseStrengthButton ();
		Host.Frame ();

		// With only 10 coins neither the stat nor the balance may change, and the dialog must show
		// the price minus the 10 coins held.
		Assert.Equal (30f, GameConstants.PLAYER_STRENGTH_VALUE);
		Assert.Equal (10, GameConstants.getCoins ());
		GameObject dialog = Host.Opened ("SubMenus/InsufficientAmoutDialog");
		Assert.NotNull (dialog);
		Assert.Equal ("" + (price - 10), dialog.GetComponent<InsufficientAmountDialogListener> ().neededCoinsLabel.text);
	}

	[Fact]
	public void AStatStopsAtNinetyAndItsBuyWidgetGoes () {
		// Seeding 80 means one purchase reaches the cap of 90 at price entry 80/10+1 = 9; the
		// second press must charge nothing more.
		PlayerPrefs.SetFloat ("Defence", 80f);
		GameConstants.updateCoins (5000);
		MonsterGymMenuScript gym = Gym ();
		GameObject widget = gym.buyDefenceLabel.transform.parent.gameObject;

		gym.increaseDefenceButton ();
		Host.Frame ();
		gym.increaseDefenceButton ();
		Host.Frame ();

		Assert.Equal (90f, GameConstants.PLAYER_DEFENCE_VALUE);
		Assert.Equal (5000 - itemsPriceMenu.playerGymUpgradeLevel[9], GameConstants.getCoins ());
		// Unity's bool conversion is false for a destroyed object, so this checks that the buy
		// widget was removed once the stat hit the cap.
		Assert.False (widget);
	}
}
