/*
 * Rotates this object from the "Horizontal" and "Vertical" input axes. Each Update schedules
 * waiting one second later. waiting accumulates the axes into rotationX and rotationY, clamps
 * them, and writes them as Euler angles.
 */
using UnityEngine;

public class test : MonoBehaviour {

	public static float offsetX=0;
	public static float offsetY;
	public GameObject rocketPrefab;
	public Transform barrelEnd;
	public GUITexture shootbutton;
	public GameObject gun;
	private GameObject gamemanager;
	private GameObject cam;
	public GUITexture righttouchpad;

	void Awake()
	{
		gamemanager = GameObject.Find ("GameManager");
	}


	float rotationX;
	[HideInInspector]
	public float rotationY;
	public float SenXMult;
	public float SenYMult;
	private Quaternion originalRotation;
	private Transform myTransform;

	private bool onpress;

	// FaceRotate
	float ydiff;
	float inity;
	float xdiff;
	float initx;
	private float dummyx;
	private float dummyy;
	public float sensitivity = 4f;
	[HideInInspector]
	public float sensitivityAmt =  4f;
	public float minimumX = -360F;
	public float maximumX = 360F;
	
	public float minimumY = -85F;
	private float maximumY = 85F;

	public float smoothSpeed = 0.35F;
	private float offset = 1;
	private Vector3 speed = new Vector3(0f,1f,0f);

	float offset1 = 1f;

	public static bool missionclicked;
	// Use this for initialization
	void Start () {
		myTransform = transform;
	}

	void Update ()
	{

		Invoke ("waiting", 1f);
	}
	
	void waiting(){
		// At full deflection, horizontal input moves rotationX at 50 degrees per second and
		// vertical input moves rotationY at 20. The clamps then hold them within ±30 and ±45.
		rotationX += Input.GetAxis("Horizontal") * 50 * Time.deltaTime;
		rotationY += Input.GetAxis("Vertical") * 20 * Time.deltaTime;

		rotationX = ClampAngle (rotationX, -30,30);
		rotationY = ClampAngle (rotationY, -45,45);
		
		transform.eulerAngles = new Vector3(rotationX, rotationY, 0);
	}

	public static float ClampAngle (float angle, float min, float max) {
		// C# % keeps the sign, so the result lies strictly between -360 and 360. For example, 400
		// becomes 40, which then clamps to 30 for a range of -30 to 30.
		angle = angle % 360;
		if ((angle >= -360F) && (angle <= 360F)) {
			if (angle < -360F) {
				angle += 360F;
			}
			if (angle > 360F) {
				angle -= 360F;
			}			
		}
		return Mathf.Clamp (angle, min, max);
	}
	void OnGUI()
	{
	}
}
