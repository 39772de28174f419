using UnityEngine;
using Xunit;

// The level fail page and the two level complete pages, and the unlocking they rest on.
public class PageTests
{
	static Play Failed (int level)
	{
		Play p = new Play ("NewGame", level);
		p.Shoot ().Do ("hit apple_shooter_4:joint2", "wait 5");
		return p;
	}

	[Fact]
	public void FailPageSlidesInAndReplaysGoesHomeAndOpensMoreGames ()
	{
		using (Play p = Failed (2)) {
			Assert.Equal (0.034f, p ["playGui"].transform.position.y, 3);
			p.Do ("click moreGui", "click playGui", "wait 0.1");
			Assert.True (p.Printed ("open URL: market://search?q=pub:Integer+Games"));
			Assert.Equal (2, p.Count ("scene loaded: NewGame"));
		}
		using (Play p = Failed (2)) {
			p.Do ("click homeGui", "wait 0.1");
			Assert.Equal ("Menu_AS2015", Application.loadedLevelName);
		}
		using (Play p = new Play ("Menu_AS2015")) {
			p.Do ("wait 8", "click Btn_Classic", "wait 0.1").Shoot ().Do ("hit apple_shooter_4:joint2", "wait 5", "click playGui", "wait 0.1");
			Assert.Equal (2, p.Count ("scene loaded: classicmode"));
		}
	}

	[Fact]
	public void CompletePageScoresUnlocksShowsStarsAndItsButtonsWork ()
	{
		using (Play p = new Play ("levelComplete2015", 3, unlocked: 3)) {
			PlayerPrefs.SetInt ("TotalScore", 500);
			p.Do ("wait 3");
			Assert.Equal ("2000", p ["scoreTxt"].guiText.text);
			Assert.Equal ("2500", p ["totalScoreTxt"].guiText.text);
			Assert.Equal (4, PlayerPrefs.GetInt (gameEnum.LevelsUnlocked));
			Assert.Equal (0.45f, p ["star3"].guiTexture.color.a, 2);
			Assert.True (p.Printed ("ad: LEVELCOMPLETE_page"));
			p.Do ("click levelComplMore", "click faceBookShare", "click facebookMess", "click whatsapp", "click twitter");
			Assert.Equal (5, Engine.output.FindAll (l => l.StartsWith ("open URL: ")).Count);
			foreach (string app in new[] { "fb", "fm", "wa", "tw" })
				Assert.Contains (Engine.output, l => l.Contains ("games.example%2Fapple2015%2F" + app));
			p.Do ("click levelComplPlay", "wait 0.1");
			Assert.Equal ("NewGame", Application.loadedLevelName);
			Assert.Equal (4, PlayerPrefs.GetInt ("Level"));
		}
		using (Play p = new Play ("levelComplete2015", 3)) {
			p.Do ("wait 1", "click levelComplReset", "wait 0.1");
			Assert.Equal (3, PlayerPrefs.GetInt ("Level"));
			Assert.Equal ("NewGame", Application.loadedLevelName);
		}
		using (Play p = new Play ("levelComplete2015", 3)) {
			p.Do ("wait 1", "click levelComplMenu", "wait 0.1");
			Assert.Equal ("Menu_AS2015", Application.loadedLevelName);
		}
	}

	[Fact]
	public void OlderCompletePageScoresUnlocksLabelsAndPlaysOnOrGoesHome ()
	{
		using (Play p = new Play ("gameWin2015", 9, unlocked: 9)) {
			p.Do ("wait 1");
			Assert.Contains (": 5000", GUI.labels);
			Assert.Contains ("TOTAL SCORE", GUI.labels);
			Assert.Equal (10, PlayerPrefs.GetInt (gameEnum.LevelsUnlocked));
			Assert.Equal (0.43f, p ["titlComGui"].transform.position.x, 2);
			p.Do ("click homeGui2", "wait 0.1");
			Assert.True (p.Printed ("Level 'menunew' (-1) couldn't be loaded because it has not been added to the build settings."));
			p.Do ("click playGui", "wait 0.1");
			Assert.Equal ("NewGame", Application.loadedLevelName);
			Assert.Equal (10, PlayerPrefs.GetInt ("Level"));
		}
	}

	[Fact]
	public void CompletingALevelOpensTheNextOnceOnly ()
	{
		using (Play p = new Play ("NewGame", 1)) {
			p.Do ("click helppopup").Shoot ().Do ("hit apple0", "wait 3", "click levelComplReset", "wait 0.1", "click helppopup").Shoot ().Do ("hit apple0", "wait 3");
			Assert.Equal (2, PlayerPrefs.GetInt (gameEnum.LevelsUnlocked));
			p.Do ("click levelComplMenu", "wait 8", "click playButton", "wait 1");
			Assert.Equal ("UnLock_Levels1", p ["Select_Levels1"].guiTexture.texture.name);
			p.Do ("click Select_Levels1", "wait 0.1");
			Assert.Equal (2, PlayerPrefs.GetInt ("Level"));
			Assert.Equal ("NewGame", Application.loadedLevelName);
		}
	}
}
