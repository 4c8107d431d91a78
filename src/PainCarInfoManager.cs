/*
 * Keeps the selected car and car class in static state and saves the car id and a one-time unlock
 * flag in PlayerPrefs. Init must run first to load the saved car id and flag; before that the id
 * is 0 and the flag is false. ChangeCar steps through PainCarInfoData.Infos with wrap-around and
 * saves each new id. The class selectors set a suffix string that the IsClass checks compare
 * against.
 */
using UnityEngine;

public class PainCarInfoManager {

	private const string UNLOCK_THREE_N2O = "UnlockThreeN2O";
	
	public const int SCLASSCAR = 2;
	
	public const int CarClassCount = 5;
	
	private static string carClassType = "_B";
	
	private const string LastSelectCar = "LastSelectCar";
	
	private static int currentCarId = 0;
	
	private static string predictityDataString;
	
	private static CommonController commonController;
	
	private static bool isThreeN2OUnlock = false;
	
	public static void Init(){
		int isunlock = PlayerPrefs.GetInt(UNLOCK_THREE_N2O, 0);
		if(isunlock == 1){
			isThreeN2OUnlock = true;
		}
		
		currentCarId = PlayerPrefs.GetInt(LastSelectCar, 0);
	}
	
	public static bool IsThreeN2OUnlock(){
		return isThreeN2OUnlock;
	}
	
	public static void UnlockThreeN2O(){
		PlayerPrefs.SetInt(UNLOCK_THREE_N2O, 1);
		isThreeN2OUnlock = true;
	}
	
    public static ShopInfo GetThreeN2OShopInfo(){
		// Both N2O shop items come from the repair-type shop array, at index 0 here and index 1
		// below, so that array needs at least two entries.
		ShopInfo[] shopInfoArray = ShopInfoModel.GetShopInfoArray(ShopInfo.TypeEnum.repair.ToString());
		return shopInfoArray[0];
    }
	
	public static ShopInfo GetFullN2OShopInfo(){
		ShopInfo[] shopInfoArray = ShopInfoModel.GetShopInfoArray(ShopInfo.TypeEnum.repair.ToString());
		return shopInfoArray[1];
    }
	
	public static int CurrentCarId(){
		return currentCarId;
	}
	
	public static void ChangeCar(int offset){
		currentCarId += offset;
		// Wrapping jumps to the far end rather than taking a modulo: with five cars, id 4 + 1
		// becomes 0 and 0 - 1 becomes 4, but 0 - 3 also becomes 4 and 3 + 3 becomes 0.
		if(currentCarId < 0){
			currentCarId = PainCarInfoData.Infos.Length - 1;
		}
		if(currentCarId > PainCarInfoData.Infos.Length - 1){
			currentCarId = 0;
		}
		
		PlayerPrefs.SetInt(LastSelectCar, currentCarId);
	}
	
	public static PainCarInfo GetCurrentCarInfo(){
		return PainCarInfoData.Infos[currentCarId];
	}
	
	public static PainCarInfo GetCarInfoById(int carId){
		// Ids outside the table return null instead of throwing, so callers must check the result.
		if(carId < 0 || carId >= PainCarInfoData.Infos.Length){
			return null;
		}
		return PainCarInfoData.Infos[carId];
	}
	
	public static void SelectCarClassB(){
		carClassType = "_B";
	}
	
	public static void SelectCarClassA(){
		carClassType = "_A";
	}
	
	public static void SelectCarClassS(){
		carClassType = "_S";
	}
	
	public static string GetCarClassType(){
		return carClassType;
	}
	
	public static bool IsClassBCarSelected(){
		return carClassType.Equals("_B");
	}
	
	public static bool IsClassACarSelected(){
		return carClassType.Equals("_A");
	}
	
	public static bool IsClassSCarSelected(){
		return carClassType.Equals("_S");
	}
}
