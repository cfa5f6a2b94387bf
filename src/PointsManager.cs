using UnityEngine;
using System;

public class PointsManager : MonoBehaviour
{
	public static int points;	//VARIABLE OF SCORE


	//Array of values to be added, not implemented
	private readonly int[] PointsArray = {10,5,3,3,2,2,2,2,2,10,15,5,5,2,10,10};

	public void Awake(){
		// currentLevel must index within LevelTargetPoints.
		Variables.points = Constants.LevelTargetPoints [UserPrefs.currentLevel];
	}

	//Creating enumeration of objects hit
	public enum ScoreID{
		Human,
		Tree,
		Bench,
		TrafficLight,
		Light,
		TrashCan,
		MailBox,
		PhoneBooth,
		Hydrant,
		ArmyMan,
		BazookaSoldier,
		Signs,
		StreetPhone,
		RoadObstacle,
		BusStop,
		TrafficCar
	};
	

	public void updateScore(ScoreID targetObject){
		// Each hit removes one target, whatever its ScoreID.
		Variables.points--;
		// Without a Hud-tagged object the display refresh is skipped.
		if (GameObject.FindGameObjectWithTag ("Hud")) {
			GameObject.FindGameObjectWithTag("Hud").GetComponent<EventHandler>().setPreyCount();
		}
	}

}
