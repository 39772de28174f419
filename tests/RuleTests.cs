using UnityEngine;
using Xunit;

// StatusCheck's level rules and the small parts the levels use.
public class RuleTests
{
	[Fact]
	public void TargetsJarsAndTimeDecideCompletionAndBonus ()
	{
		using (Play p = new Play ("NewGame", 2)) {
			p.Do ("wait 10.5");
			GameController.num_targets = 3;
			GameController.num_jars = 1;
			p.Do ("wait 0.1");
			Assert.False (GameController.LEVELCOMPLETE);
			GameController.num_targets = 4;
			p.Do ("wait 0.1");
			Assert.True (GameController.LEVELCOMPLETE);
			Assert.Equal ((80 - 10) * 20, GameController.bonusscore);
		}
		using (Play p = new Play ("NewGame", 9)) {
			p.Do ("wait 0.1");
			GameController.num_jars = 8;
			p.Do ("wait 0.1");
			Assert.True (GameController.LEVELCOMPLETE);
		}
		using (Play p = new Play ("NewGame", 4)) {
			p.Do ("wait 49.5");
			Assert.False (GameController.LEVELCOMPLETE);
			p.Do ("wait 1");
			Assert.True (GameController.LEVELCOMPLETE);
			Assert.Equal (0, GameController.bonusscore);
		}
	}

	[Fact]
	public void BonusLevelCompletesWithItsSound ()
	{
		using (Play p = new Play ("NewGame", 2)) {
			p.Do ("wait 0.1");
			GameController.currentLevel = 12;
			GameController.bonuslevel = true;
			p.Do ("wait 50.5");
			Assert.True (p.Printed ("sound: levelcomplete"));
			Assert.True (p.Printed ("sound stopped: bgmusic"));
		}
	}

	[Fact]
	public void BloodEffectTurnsOnAfterAFifthOfASecondAndIsRemovedAfterItsTime ()
	{
		using (Play p = new Play ("NewGame", 2)) {
			p.Shoot ().Do ("hit apple_shooter_4:joint7");
			NcParticleSystem effect = p ["BloodEffect(Clone)"].GetComponent<NcParticleSystem> ();
			Assert.False (effect.enabled);
			p.Do ("wait 0.25");
			Assert.True (effect.enabled);
			p.Do ("wait 3");
			Assert.Null (p ["BloodEffect(Clone)"]);
		}
	}

	[Fact]
	public void WallKeepsTheArrowThatHitsIt ()
	{
		using (Play p = new Play ("NewGame", 1)) {
			p.Do ("click helppopup").Shoot ().Do ("hit wall");
			GameObject arrow = p ["wall"].transform.GetChild (0).gameObject;
			Assert.Equal ("arr(Clone)", arrow.name);
			Assert.Null (arrow.rigidbody);
		}
	}

	[Fact]
	public void SliderFollowsItsFrontLimit ()
	{
		using (Play p = new Play ("NewGame", 3)) {
			p ["frontLimit"].transform.position = new Vector3 (-2, 3, 24);
			p.Do ("wait 0.1");
			Assert.Equal (new Vector3 (-2, 3, 24).ToString (), p ["slider"].transform.position.ToString ());
		}
	}

	[Fact]
	public void SwingIsKeptWithinItsLimits ()
	{
		using (Play p = new Play ("NewGame", 5)) {
			p ["swing"].transform.position = new Vector3 (3, 12, 30);
			p.Do ("wait 0.1");
			Assert.Equal (new Vector3 (3, 8, 25).ToString (), p ["swing"].transform.position.ToString ());
			p ["swing"].transform.position = new Vector3 (3, 5, 10);
			p.Do ("wait 0.1");
			Assert.Equal (15, p ["swing"].transform.position.z);
		}
	}

	[Fact]
	public void MovingBoardGoesBackAndForth ()
	{
		using (Play p = new Play ("NewGame", 2)) {
			p.Do ("wait 1.05");
			Assert.Equal (-9, p ["movingBoard"].transform.position.x, 0);
			p.Do ("wait 1");
			Assert.Equal (11, p ["movingBoard"].transform.position.x, 0);
		}
	}
}
