/*
 * Checks GameController's static counters every frame and sets LEVELCOMPLETE once the current
 * level's goal is met. Levels 4, 8 and 12 complete after 50 timer seconds with no bonus. The other
 * listed levels require exact target and jar counts and also set bonusscore to the unused seconds
 * times 20. Levels above 15 have no goal here, and nothing in this file clears LEVELCOMPLETE.
 */
using UnityEngine;

public class StatusCheck : MonoBehaviour {

	void Start () {
	
	}

	void Update () {
        if (GameController.currentLevel == 1 && GameController.num_targets == 2 && GameController.num_jars == 1) {
            // For example, level 1 allows 50 seconds, so finishing at timer 38 gives (50 - 38) *
            // 20 = 240; the value is recomputed each frame while the counts match.
            GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
            GameController.LEVELCOMPLETE = true;
        }
        if (GameController.currentLevel == 2 && GameController.num_targets == 4 && GameController.num_jars == 1) {
            GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
            GameController.LEVELCOMPLETE = true;


        }
        // 50 equals these levels' time_to_complete, so they are won by lasting the full time.
        if (GameController.currentLevel == 4 && GameController.timer >= 50) {
            GameController.LEVELCOMPLETE = true;
        }
        // Counts are compared with ==, so a condition holds only while each count is exactly at
        // its goal.
        if (GameController.currentLevel == 3 && GameController.num_targets == 2 && GameController.num_jars == 3) {
            GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
            GameController.LEVELCOMPLETE = true;


        }
        if (GameController.currentLevel == 5 && GameController.num_targets == 2 && GameController.num_jars == 5) {
            GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
            GameController.LEVELCOMPLETE = true;

        }
        if (GameController.currentLevel == 6 && GameController.num_targets == 2 && GameController.num_jars == 6) {
            GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
            GameController.LEVELCOMPLETE = true;


        }
        if (GameController.currentLevel == 7 && GameController.num_targets == 2 && GameController.num_jars == 5) {
            GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
            GameController.LEVELCOMPLETE = true;

        }
        if (GameController.currentLevel == 8 && GameController.timer >= 50) {
            GameController.LEVELCOMPLETE = true;
        }
        // From level 9 on, only jars are counted.
        if (GameController.currentLevel == 9 && GameController.num_jars == 8) {
            GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
            GameController.LEVELCOMPLETE = true;


        }
        if (GameController.currentLevel == 10 && GameController.num_jars == 8) {
            GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
            GameController.LEVELCOMPLETE = true;

        }
        if (GameController.currentLevel == 11 && GameController.num_jars == 4) {
            GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
            GameController.LEVELCOMPLETE = true;

        }
        if (GameController.currentLevel == 12 && GameController.timer >= 50) {
            
            GameController.LEVELCOMPLETE = true;
        }
        if (GameController.currentLevel == 13 && GameController.num_jars == 8) {
            GameController.bonusscore = (GameController.time_to_complete - GameController.timer)*20;
            GameController.LEVELCOMPLETE = true;

        }
        if (GameController.currentLevel == 14 && GameController.num_jars == 10) {
            GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
            GameController.LEVELCOMPLETE = true;
        }
        if (GameController.currentLevel == 15 && GameController.num_jars == 12) {
            GameController.bonusscore = (GameController.time_to_complete - GameController.timer) * 20;
            GameController.LEVELCOMPLETE = true;

        }
     }
}
