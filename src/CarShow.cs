using UnityEngine;

/// <summary>
/// Orbits the camera around the origin at distance length; yaw wraps, pitch stays between Ymin and
/// Ymax.
/// </summary>
public class CarShow : MonoBehaviour {
    public Transform lookCar;
    public float Ymin;
    public float Ymax;

    private Vector3 point;
    private Vector3 start_p;


    private Camera camRef;
    private float xPos = 0f;
    private float yPos = 0f;
    private float zPos = 0f;
    private float length;
    private float fixed_length;
    private Vector2 startP;
    private int index;
    private Vector2 v = new Vector2(0, 0);
    public static bool isEnable = true;

    int queueSize = 5;
    float dt = 0.2f;
    int touchIndex = -1;
    /// <summary>
    /// Ring buffer of the last 5 drag positions and times, used to estimate the release speed.
    /// </summary>
    Vector2[] V2Queue = new Vector2[5];
    float[] T2Queue = new float[]{ -1, -1, -1, -1, -1 };

    void Start() {
        point = transform.position;
        start_p = transform.eulerAngles;
        camRef = camera;
        xPos = start_p.y;
        yPos = start_p.x;
        zPos = start_p.z;
        Ymin = 10;
        // Pitch may rise up to 25 degrees above the starting angle; Ymin is always 10 after Start.
        Ymax = yPos + 25;
        length = Vector3.Distance(transform.position, lookCar.position);
        fixed_length = length;
    }

    // 入队
    private void Enqueue( Vector2 v2 ) {
        int rear = (index + 1) <= queueSize - 1 ? (index + 1) : 0;
        
        V2Queue[rear] = v2;
        T2Queue[rear] = Time.time;
        index = rear;
    }

    /// <summary>
    /// Walks back from the newest sample while samples stay within dt (0.2 s) of it, then returns
    /// the average velocity over that span; fewer than two samples, or a newest sample older than
    /// dt, gives zero.
    /// </summary>
    private Vector2 Delete() {
        int front = index;
        int rear = index;
        float t = T2Queue[front] - dt;
        int last = (rear - 1) <= -1 ? queueSize -1 : (rear - 1);
        while (T2Queue[last] >= t && last != front) {
            rear = last;
            last = (rear - 1) <= -1 ? queueSize - 1 : (rear - 1);
        }
        int count = (front - rear + queueSize) % queueSize + 1;
        if (count < 2 || T2Queue[front] < Time.time - dt) {
            return Vector2.zero;
        }
        Vector2 v2 = V2Queue[front] - V2Queue[rear];
        v2 /= T2Queue[front] - T2Queue[rear];
        return v2;
    }

    bool FindPointCanSee(Vector3 mousePos) {
        RaycastHit hit = new RaycastHit();
        Ray ray = camRef.ScreenPointToRay(mousePos);
        bool result = Physics.Raycast(ray, out hit, camRef.farClipPlane - camRef.nearClipPlane, camRef.cullingMask);
        if (result) {
            return true;
        }
        return false;
    }

    void Update() {
        if (Input.touchCount > 0 && isEnable) {
            Touch touch = Input.touches[0];
            // A drag only counts when it starts on something the camera can hit with a ray.
            if (touch.phase == TouchPhase.Began /*点击*/&& FindPointCanSee(touch.position) /*射线找到坐标*/) {
                touchIndex = touch.fingerId;
            }
            else if (touch.phase == TouchPhase.Canceled || touch.phase == TouchPhase.Ended/*取消 结束*/) {
                v = Delete();
                // Scales the release velocity into per-frame yaw spin, which Xmove then decays.
                v *= 0.001f;
                touchIndex = -1;
            }
            else if(touchIndex!=-1){
                Enqueue(touch.position);
                xPos += touch.deltaPosition.x * 0.1f;
                yPos -= touch.deltaPosition.y * 0.1f;
            }
        }
        // Mouse dragging is only read on macOS player or editor.
        if (Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.OSXEditor) {
            if (Input.GetMouseButton(0)) {
                xPos += Input.GetAxis("Mouse X") * 1f;
                yPos -= Input.GetAxis("Mouse Y") * 1f;
                Enqueue(Input.mousePosition);
                length -= Input.GetAxis("Mouse Y") * 0.1f;
            }
            else if (Input.GetMouseButtonUp(0)) {
                v = Delete();
                v *= 0.001f;
            }
        }
        // After release, yaw keeps spinning with a 2% decay per frame until its speed drops to
        // 0.1.
        if (touchIndex==-1) {
            xPos += Xmove();
        }		
		// Zoom stays within 1 unit of the starting distance.
		length = Mathf.Clamp ( length, fixed_length - 1.0f, fixed_length + 1.0f );
    }

    float Xmove() {
        if (Mathf.Abs(v.x) > 0.1f) {
            v.x *= 0.98f;
            return v.x;
        }
        return 0f;
    }

    void LateUpdate() {
        if (lookCar != null) {
            // Wrapping only once per frame keeps yaw near ±360, which is fine for Euler angles.
            if (xPos < -360) {
                xPos += 360;
            }
            else if (xPos > 360) {
                xPos -= 360;
            }
            if (yPos < Ymin) {
                yPos = Ymin;
            }
            else if (yPos > Ymax) {
                yPos = Ymax;
            }
            Quaternion rotation = Quaternion.Euler(yPos, xPos, zPos);
            Vector3 position = rotation * new Vector3(0, 0, -length);
            transform.rotation = rotation;
            transform.position = position;
        }
    }
}
