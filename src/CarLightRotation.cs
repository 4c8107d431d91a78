/*
 * Finds child transforms named LightF and LightR, up to two and four, and turns them to face the
 * main camera every frame. Each light's tint alpha fades with the horizontal angle between the
 * car's forward direction and the camera's view. Front lights use 180 minus that angle and rear
 * lights use the angle itself. So with the camera behind the car (angle 0), the rear lights show
 * fully and the front lights are hidden. Hide and ShowUpView set flags that Update then reads.
 */
using UnityEngine;

public class CarLightRotation : MonoBehaviour {
	const string TINT_COLOR = "_TintColor";
	const float MIN_ANGLE	=	45f;
	const float MAX_ANGLE	=	80f;
	
	int countF = 0;
	int countR = 0;
	
	Transform carTrans;
	Transform cameraTrans;
	
	Transform[] lightFTrans = new Transform[2];
	Material[] lightFMat = new Material[2];
	Transform[] lightRTrans = new Transform[4];
	Material[] lightRMat = new Material[4];
		
	bool	effect	=	true ; //显示效果
	bool	isEnabled	=	true;
	
	public void Start(){
		// The null check keeps the child scan from running again when Start is called a second
		// time.
		if(null == carTrans){
			carTrans = transform;
			cameraTrans = GameObject.FindGameObjectWithTag("MainCamera").transform;
			
			Transform[] trans = gameObject.GetComponentsInChildren<Transform>();
			// Starts at 1 because the first result is the object's own transform. A third LightF
			// child would run past the two-slot array.
			for(int i=1; i<trans.Length; i++){
				string name = trans[i].name;
				if(name.StartsWith("LightF")){
					lightFMat[countF] = trans[i].gameObject.renderer.material;
					// A starting angle of 180 gives alpha 0, so every light is invisible until the
					// first Update.
					changeAlpha(lightFMat[countF], 180);
					lightFTrans[countF++] = trans[i];
				}else if(name.StartsWith("LightR")){
					lightRMat[countR] = trans[i].gameObject.renderer.material;
					changeAlpha(lightRMat[countR], 180);
					lightRTrans[countR++] = trans[i];
				}else if(name.StartsWith("WheelF")){
					trans[i].gameObject.transform.Rotate(new Vector3(0,20,0));
				}
			}
		}
	}
	
	void Update ()
	{
		Vector3 camIns =carTrans.InverseTransformDirection(cameraTrans.forward);
		camIns.y=0;
		float angle = Vector3.Angle(carTrans.forward, carTrans.TransformDirection(camIns));
		for(int i=0; i<countF; i++){
			lightFTrans[i].LookAt(cameraTrans);
			changeAlpha(lightFMat[i], 180 - angle);
		}
		for(int i=0; i<countR; i++){
			lightRTrans[i].LookAt(cameraTrans);
			changeAlpha(lightRMat[i], angle);
		}
		
		if (!isEnabled) {
			for(int i=0; i<countF; i++){
				lightFTrans[i].gameObject.SetActive(false);
			}
			for(int i=0; i<countR; i++){
				lightRTrans[i].gameObject.SetActive(false);
			}
		}
	}
	
	void changeAlpha(Material mat, float angle){
		Color c = mat.GetColor(TINT_COLOR);
		if (effect) {
			if (angle < MIN_ANGLE) {
				c.a = 1;
			} else if (angle > MAX_ANGLE) {
				c.a = 0;
			} else {
				// Alpha falls linearly between 45 and 80 degrees; for example, 62.5 degrees gives
				// 0.5.
				c.a = 1 - (angle - MIN_ANGLE) / (MAX_ANGLE - MIN_ANGLE);
			}
		} else {
			c.a = 1;
		}
		mat.SetColor (TINT_COLOR, c);
	}
	
	public void ShowUpView(){
		// With effect off, changeAlpha returns alpha 1 whatever the angle, so every light shows
		// fully in the following frames.
		effect	=	false;
		for(int i=0; i<countF; i++){
			lightFTrans[i].LookAt(cameraTrans);
			changeAlpha(lightFMat[i], 0);
		}
	}
	public void BackShowView(){
		effect	=	true;
	}

	//不显示
	public void Hide(){
		// The lights are deactivated only on the next Update, while Show turns them back on at
		// once.
		isEnabled	=	false;
	}
	public void Show(){
		isEnabled	=	true;
		for(int i=0; i<countF; i++){
			lightFTrans[i].gameObject.SetActive(true);
		}
		for(int i=0; i<countR; i++){
			lightRTrans[i].gameObject.SetActive(true);
		}
	}
}
