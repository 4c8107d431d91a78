/*
 * Stores the fixed settings of one level, read-only after construction, together with a co-op
 * player name that can be changed later. When no name has been set, the name getter returns a
 * random entry from four built-in names.
 */
using UnityEngine;

public class NewLevelInfo {
	
	private int circuitIndex;
	
	private bool getCar;
	
	private int positionOfStar;
	private int positionOfTip;
	
	private string nameOfCoopPlayer = string.Empty;
	private string [] nameArray = new string[] {"S09", "S10", "S12", "S13"};
	
	public NewLevelInfo(int circuitIndex, bool getCar, int positionOfStar, int positionOfTip){
		this.circuitIndex = circuitIndex;
		
		this.getCar = getCar;
		
		this.positionOfStar = positionOfStar;
		this.positionOfTip = positionOfTip;
	}
	
	public int CircuitIndex{
		get {
			return circuitIndex;
		}
	}
	
	public bool GetCar{
		get {
			return getCar;
		}
	}

	public int PositionOfStar {
		get {
			return positionOfStar;
		}
	}
	
	public int PositionOfTip{
		get {
			return positionOfTip;
		}
	}
	
	public string NameOfCoopPlayer{
		get {
			// While the name is empty, each read picks again with Random.Range(0, 4), whose upper
			// bound is exclusive, giving index 0 to 3, so two reads can differ. Setting it back to
			// empty restores this behaviour.
			if(string.Empty.Equals(nameOfCoopPlayer)){
				return nameArray[UnityEngine.Random.Range(0, 4)];
			}
			return nameOfCoopPlayer;
		}
		set {
			nameOfCoopPlayer = value;
		}
	}
}
