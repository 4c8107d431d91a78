/*
 * Swaps the far lightmap textures of the first three LightmapSettings entries between an operate
 * set and a garage set. Each swap runs only when the first two textures of its set are assigned,
 * writes the third without a check, and needs the scene to hold at least three lightmaps.
 */
using UnityEngine;

public class CommonView : AbstractView {
	
	public Texture2D garageLmTexFar = null;
	public Texture2D garageNomLmTexFar = null;
	public Texture2D garageNomLmTexFar1 = null;
	
	public Texture2D lmTexFar = null;
	public Texture2D lmTexFar1 = null;
	public Texture2D lmTexFar2 = null;
	
	public CommonView(){
		
	}
	
	void Awake(){
	}
	
	void Start(){
	}
	
	public void ShowOperateView(){
		
		if(null != lmTexFar && null != lmTexFar1){
			LightmapData[] datas = LightmapSettings.lightmaps;
			datas[0].lightmapFar = lmTexFar;
			datas[1].lightmapFar = lmTexFar1;
			datas[2].lightmapFar = lmTexFar2;
			LightmapSettings.lightmaps = datas;
		}
	}
	
	public void ShowBackgroundView(){
		if(null != garageLmTexFar && null != garageNomLmTexFar){
			LightmapData[] datas = LightmapSettings.lightmaps;
			datas[0].lightmapFar = garageLmTexFar;
			datas[1].lightmapFar = garageNomLmTexFar;
			datas[2].lightmapFar = garageNomLmTexFar1;
			LightmapSettings.lightmaps = datas;
		}	
	}
}
