/*
 * Shows a minimap widget. Setup assigns the map texture and computes a scale and origin that map
 * world x and z onto map pixels. It then creates one marker per racer, using a red pointer for
 * auto-driven cars. Update repositions each marker every frame from its car's world position.
 */
using UnityEngine;

public class MiniMap : AbstractWidget {
    private const int _SIZE = 10;

    public GameObject redPointer;
    public GameObject pointer;

    private RaceManager manager;

    private Transform mapTran;
    private Texture mapTexture;

    private int vehicleCnt;

    private Transform[] markers;
    private Transform[] carTransforms;
    private float offsetScale;
    private Vector3 mapOrigin;

    public void Setup(RaceResource res, RaceManager manager) {
        this.manager = manager;

        this.mapTexture = res.mapTexture;
        mapTran = transform;

        UITexture mapUITexture = base.GetComponent<UITexture>();
        mapUITexture.mainTexture = mapTexture;
        mapUITexture.width = mapTexture.width;
        mapUITexture.height = mapTexture.height;

        // The scale is usable pixels per world unit, with a 10-pixel margin. For example, width
        // 210 with offsets 100 and 100 gives (210-10)/200 = 1.
        offsetScale = (mapUITexture.width - _SIZE) / (res.leftOffset + res.rightOffset);

        // With this origin, world x from -leftOffset to rightOffset maps to minus to plus half the
        // usable width, centred on the widget.
        mapOrigin.x = 0.5f * (mapUITexture.width - _SIZE) / offsetScale - res.leftOffset;
        // With this origin, world z equal to topOffset lands at the top edge, half the usable
        // height above centre.
        mapOrigin.y = -(0.5f * (mapUITexture.height - _SIZE) / offsetScale - res.topOffset);

        vehicleCnt = RaceManager.GetPlayerCount();

        GameObject child = null;

        markers = new Transform[vehicleCnt];
        carTransforms = new Transform[vehicleCnt];
        for (int i = 0; i < vehicleCnt; i++) {
            // m_cars must hold at least GetPlayerCount entries.
            if (manager.m_cars[i].autoDrive) {
                child = Object.Instantiate(redPointer) as GameObject;
            } else {
                child = Object.Instantiate(pointer) as GameObject;
            }

            child.transform.parent = mapTran;
            child.transform.localPosition = Vector3.zero;
            child.transform.localEulerAngles = Vector3.zero;
            child.transform.localScale = Vector3.one;

            markers[i] = child.transform;
            carTransforms[i] = manager.m_cars[i].carTransform;
        }
    }

    void OnDestroy() {
      
    }

    void Update() {
        for (int i = 0; i < vehicleCnt; i++) {
            Vector3 vec = carTransforms[i].position;
                // The map is a top-down view in the widget's XY plane, so world z becomes map y
                // and depth is dropped.
                vec.y = vec.z;
                vec.z = 0f;
                markers[i].localPosition = (vec - mapOrigin) * offsetScale;
            
        }
    }
}
