using UnityEngine;
using Xunit;

// Playing a level in NewGame and classicmode.
public class GameTests
{
	static bool Playing (Play p, int level, string clip)
	{
		return p ["Level" + level].transform.FindChild ("TChar").animation.IsPlaying (clip);
	}

	[Fact]
	public void LevelGetsItsArrowsTimeObjectsThemeAndLevelOneHelp ()
	{
		using (Play p = new Play ("NewGame", 1)) {
			p.Do ("wait 0.1");
			Assert.Equal ("3", p ["arrowcount"].guiText.text);
			Assert.Equal (50, GameController.time_to_complete);
			Assert.True (p ["Level1"].activeSelf && !p ["Level2"].activeSelf && p ["theme1"].activeSelf);
			Assert.False (p ["PauseButton"].activeSelf);
			p.Do ("click helppopup");
			Assert.False (p ["helppopup"].activeSelf);
			Assert.True (p ["PauseButton"].activeSelf);
		}
		using (Play p = new Play ("NewGame", 7)) {
			p.Do ("wait 0.1");
			Assert.Equal ("5", p ["arrowcount"].guiText.text);
			Assert.True (p ["Level7"].activeSelf && !p ["Level1"].activeSelf && p ["theme2"].activeSelf);
			Assert.False (p ["helppopup"].activeSelf);
		}
	}

	[Fact]
	public void ReleaseWhenDrawnShootsAndEarlyReleaseIsAWrongShot ()
	{
		using (Play p = new Play ("NewGame", 2)) {
			p.Do ("wait 0.1", "down 600 300", "up 600 300");
			Assert.Null (p ["arr(Clone)"]);
			float aim = p ["mainAim"].transform.position.y;
			p.Shoot ();
			Assert.True (p ["arr(Clone)"].rigidbody.velocity.z > 0);
			Assert.True (p ["mainAim"].transform.position.y > aim);
			Assert.True (p.Printed ("sound: bowpull") && p.Printed ("sound: bowrelease"));
			p.Do ("wait 3");
			Assert.Equal ("3", p ["arrowcount"].guiText.text);
			Assert.True (p ["arr"].activeSelf);
		}
	}

	[Fact]
	public void ApplesCompleteTheLevelAndLevelTenGoesToTheWinPage ()
	{
		using (Play p = new Play ("NewGame", 1)) {
			p.Do ("click helppopup").Shoot ().Do ("hit apple0", "wait 3");
			Assert.Equal ("levelComplete2015", Application.loadedLevelName);
			Assert.Equal ("1000", p ["scoreTxt"].guiText.text);
		}
		using (Play p = new Play ("NewGame", 10)) {
			p.Shoot ().Do ("hit apple0", "hit apple1", "wait 3");
			Assert.Equal (2, PlayerPrefs.GetInt ("AppleShooted"));
			Assert.Equal ("NewGame", Application.loadedLevelName);
			p.Shoot ().Do ("hit apple2", "wait 3");
			Assert.Equal ("gameWin2015", Application.loadedLevelName);
		}
	}

	[Fact]
	public void HittingTheCharacterGivesRagdollFallingApplesFailSoundsAndFailPage ()
	{
		using (Play p = new Play ("NewGame", 1)) {
			p.Do ("click helppopup").Shoot ().Do ("hit apple_shooter_4:joint4");
			Assert.NotNull (p ["TCharRag(Clone)"]);
			Assert.Null (p ["Level1"].transform.FindChild ("TChar"));
			Assert.Equal ("appleHold", p ["apple0"].transform.parent.name);
			Assert.False (p ["apple0"].rigidbody.isKinematic);
			Assert.True (p.Printed ("sound: HitPerson") && p.Printed ("sound: LEVELFAIL"));
			p.Do ("wait 5");
			Assert.True (p.Printed ("sound: LEVELFAIL2"));
			Assert.True (p ["levelFail"].activeSelf);
			Assert.True (p.Printed ("ad: LEVELFAIL_page"));
			Assert.DoesNotContain (Engine.output, line => line.Contains ("Exception"));
		}
		using (Play p = new Play ("NewGame", 2)) {
			p ["Level2"].transform.FindChild ("TChar").tag = "TcharBlue";
			p.Shoot ().Do ("hit apple_shooter_4:joint4");
			Assert.Equal (1, p.Count ("Char is Loadong is Here"));
		}
	}

	[Fact]
	public void RunningOutOfArrowsFailsTheLevel ()
	{
		using (Play p = new Play ("NewGame", 2)) {
			for (int i = 0; i < 3; i++)
				p.Shoot ().Do ("wait 3");
			Assert.False (p.Printed ("sound: levelfail"));
			p.Shoot ().Do ("wait 0.6", "down 600 300", "wait 0.1", "up 600 300").Shoot ();
			p.Do ("wait 3");
			Assert.Equal (4, p.Count ("sound: bowrelease"));
			Assert.True (p.Printed ("sound: levelfail"));
			p.Do ("wait 2");
			Assert.True (p ["levelFail"].activeSelf);
		}
	}

	[Fact]
	public void PauseStopsTheGameCloseGoesOnResetAndHomeLoadTheirScenes ()
	{
		using (Play p = new Play ("NewGame", 2)) {
			p.Do ("wait 0.1", "click PauseButton");
			float time = Time.time;
			p.Do ("wait 1");
			Assert.Equal (time, Time.time);
			Assert.True (p ["pauseObj"].activeSelf && p ["PauseBg"].guiTexture.enabled && p ["homebtn"].guiTexture.enabled);
			p.Do ("click closebtn");
			Assert.Equal (1, Time.timeScale);
			Assert.False (p ["pauseObj"].activeSelf || p ["PauseBg"].guiTexture.enabled);
			p.Shoot ();
			Assert.NotNull (p ["arr(Clone)"]);
			p.Do ("click PauseButton", "click resetbtn");
			Assert.True (p.Printed ("Level 'level2' (-1) couldn't be loaded because it has not been added to the build settings."));
			p.Do ("click homebtn");
			Assert.Equal ("menupage", Application.loadedLevelName);
		}
	}

	[Fact]
	public void ClassicNextMovesPlayerBackBringsAppleResetsCameraAndStrengthensBow ()
	{
		using (Play p = new Play ("Menu_AS2015")) {
			p.Do ("wait 8", "click Btn_Classic", "wait 0.1").Shoot ().Do ("hit headApple", "wait 1.5");
			Assert.Equal (0.5f, p ["Nextlevel"].transform.position.x, 2);
			Assert.Equal ("Next Distance:15F", p ["DistanceAnim"].guiText.text);
			int strength = GameController.bowStrength;
			p.Do ("click Nextlevel");
			Assert.Equal (-10, p ["Player"].transform.localPosition.x);
			Assert.Equal ("Level1", p ["headApple(Clone)"].transform.parent.name);
			Assert.Equal ("Distance:15F", p ["Distance"].guiText.text);
			Assert.Equal (strength + 200, GameController.bowStrength);
		}
	}

	[Fact]
	public void CharacterPosesPlayTheirClipsAndLoop ()
	{
		string[][] poses = {
			new[] { "1", "IdleState", "IdleState" }, new[] { "4", "Set", "Set" }, new[] { "6", "Tpos", "Tpos" },
			new[] { "2", "Idle", "LeftHand" }, new[] { "5", "CSawIdle", "Csaw" }, new[] { "3", "Idle", "singleHand" }
		};
		foreach (string[] pose in poses) {
			int level = int.Parse (pose [0]);
			using (Play p = new Play ("NewGame", level)) {
				p.Do ("wait 0.1");
				Assert.True (Playing (p, level, pose [1]));
				p.Do ("wait 0.6");
				Assert.True (Playing (p, level, pose [2]));
			}
		}
		using (Play p = new Play ("NewGame", 2)) {
			p.Do ("wait 3.7");
			Assert.True (Playing (p, 2, "LeftHand"));
		}
		using (Play p = new Play ("NewGame", 3)) {
			p.Do ("wait 2.5");
			Assert.True (p ["apple0"].activeSelf && !p ["apple1"].activeSelf);
		}
	}

	[Fact]
	public void TimerCountsDownOnScreenAndBeepsInTheLastTenSeconds ()
	{
		using (Play p = new Play ("NewGame", 2)) {
			p.Do ("wait 5.2");
			Assert.Equal ("75", p ["TimerText"].guiText.text);
			p.Do ("click PauseButton", "wait 5", "click closebtn");
			Assert.Equal ("75", p ["TimerText"].guiText.text);
			p.Do ("wait 65");
			Assert.Equal ("10", p ["TimerText"].guiText.text);
			Assert.True (p ["beepcontrol"].audio.isPlaying);
			p.Do ("wait 5");
			Assert.Equal (1, p.Count ("sound: beep (loop)"));
			p.Do ("wait 6");
			Assert.False (p ["beepcontrol"].audio.isPlaying);
		}
	}
}
