using UnityEngine;
using Xunit;

// The main menu, its panels, and the older 3D menu.
public class MenuTests
{
	const string NoAds = "com.integer.appleshooter2015.noads";
	const string MoreGames = "open URL: market://search?q=pub:Integer+Games";

	[Fact]
	public void MenuOpensSizesLocksShowsAdDropsBoardAndSlidesButtonsIn ()
	{
		using (Play p = new Play ("Menu_AS2015", unlocked: 3)) {
			p.Do ("wait 10");
			Assert.Equal (Screen.width * 120 / 1330f, p ["playButton"].guiTexture.pixelInset.width, 2);
			Assert.Equal ("UnLock_Levels2", p ["Select_Levels2"].guiTexture.texture.name);
			Assert.Equal ("Lock_Levels3", p ["Select_Levels3"].guiTexture.texture.name);
			Assert.True (p.Printed ("ad: MENU_page"));
			Assert.True (p ["Board_3D"].renderer.enabled);
			Assert.Equal (85.84686f, p ["Board_3D"].transform.position.y, 3);
			Assert.Equal (0.8944819f, p ["settingsBtn"].transform.position.x, 3);
			Assert.Equal (2, p.Count ("sound: menusdloop"));
		}
	}

	[Fact]
	public void OpenLevelLoadsTheGameAndLockedLevelDoesNothing ()
	{
		using (Play p = new Play ("Menu_AS2015", level: 5)) {
			p.Do ("wait 8", "click playButton", "wait 1", "click Select_Levels3", "wait 1");
			Assert.Equal ("Menu_AS2015", Application.loadedLevelName);
			p.Do ("click Select_Levels0", "wait 0.1");
			Assert.Equal ("NewGame", Application.loadedLevelName);
			Assert.Equal (1, PlayerPrefs.GetInt ("Level"));
		}
	}

	[Fact]
	public void ClassicButtonSetsTheFlagAndLoadsClassicMode ()
	{
		using (Play p = new Play ("Menu_AS2015")) {
			p.Do ("wait 8", "click Btn_Classic", "wait 0.1");
			Assert.True (MenuManager.classicMode);
			Assert.Equal ("classicmode", Application.loadedLevelName);
		}
	}

	[Fact]
	public void SettingsOpenAndCloseAndEachMoreGamesOpensTheStorePage ()
	{
		using (Play p = new Play ("Menu_AS2015")) {
			p.Do ("wait 8", "click moreGamesBtn", "click settingsBtn", "wait 1");
			Assert.Equal (0.003814697f, p ["settingsGameObj"].transform.position.y, 3);
			p.Do ("click settingsMore", "click settingsMenu", "wait 2");
			Assert.Equal (1.434021f, p ["settingsGameObj"].transform.position.y, 3);
			p.Do ("click StoreBtn", "wait 1", "click storeMore");
			Assert.Equal (3, p.Count (MoreGames));
		}
	}

	[Fact]
	public void StoreAsksBillingWhichAnswersUnpaidAndOwnedNoAdsHidesButtonAndAds ()
	{
		using (Play p = new Play ("Menu_AS2015")) {
			p.Do ("wait 8", "click StoreBtn", "wait 1", "click storeAdsBuy");
			Assert.True (p.Printed ("billing: purchase " + NoAds));
			Assert.True (p ["storeAdsBuy"].activeSelf);
			p.Do ("click storeMenu", "wait 2");
			Assert.Equal (1.434021f, p ["StoreGameObject"].transform.position.y, 3);
			Engine.LoadScene ("Menu_AS2015");
			p.Do ("wait 0.1");
			Assert.Equal (2, p.Count ("ad: MENU_page"));
		}
		GoogleIAB.setOwnedForTest (NoAds, true);
		try {
			using (Play p = new Play ("Menu_AS2015")) {
				p.Do ("wait 0.1");
				Assert.False (p ["storeAdsBuy"].activeSelf);
				Assert.False (p.Printed ("ad: MENU_page"));
			}
		} finally {
			GoogleIAB.setOwnedForTest (NoAds, false);
		}
	}

	[Fact]
	public void PromoCodeOpensAllLevelsOnlyWithTheRightCode ()
	{
		using (Play p = new Play ("Menu_AS2015")) {
			p.Do ("wait 8", "click settingsBtn", "wait 1", "click PromoCode");
			Assert.Contains ("Enter Promo Code to unlock all Levels", GUI.labels);
			p.Do ("type PROMO", "click PromoCode", "type promo2015");
			Assert.Equal (2, p.Count ("Wrong promo code"));
			Assert.Equal (1, PlayerPrefs.GetInt (gameEnum.LevelsUnlocked));
			p.Do ("click PromoCode", "type PROMO2015", "click settingsMenu");
			Assert.Equal (10, PlayerPrefs.GetInt (gameEnum.LevelsUnlocked));
			Assert.Equal ("UnLock_Levels9", p ["Select_Levels9"].guiTexture.texture.name);
		}
	}

	[Fact]
	public void OldMenuItemsLoadTheirScenesAndSetTheClassicFlag ()
	{
		using (Play p = new Play ("menupage")) {
			p.Do ("wait 1", "click start", "click settings", "click store", "wait 0.1");
			Assert.False (MenuManager.classicMode);
			foreach (string scene in new[] { "selectlevel_ram", "settingsnew", "storenew" })
				Assert.True (p.Printed ("Level '" + scene + "' (-1) couldn't be loaded because it has not been added to the build settings."));
			p.Do ("click classicmode", "wait 0.1");
			Assert.True (MenuManager.classicMode);
			Assert.Equal ("classicmode", Application.loadedLevelName);
		}
	}
}
