/*
 * Turns touch drags into look rotation and taps on a shoot button into shots fired along a ray
 * through the screen centre. Awake finds ten gun objects by name and leaves only the stored
 * selection active, then Start finds the GUI textures that the per-frame logic reads, so Awake's
 * lookups must succeed before Start runs. Each Update calls waiting. While time is running and the
 * shared missionclicked flag is set, waiting updates the look offsets from touches outside the
 * button, resolves any shot against tagged colliders through GameManager and SoundController, and
 * then applies the clamped pitch and yaw.
 */
using UnityEngine;

public class SmoothMouseLook : MonoBehaviour {
	public GUITexture t1;
	public float sensitivity = 4f;
	[HideInInspector]
	public float sensitivityAmt = 4f;
	public float minimumX = -360f;
	public float maximumX = 360f;
	public float minimumY = -85f;
	public float maximumY = 85f;
	/// <summary>
	/// Pitch in degrees, lowered by offset each frame and clamped to minimumY and maximumY.
	/// </summary>
	float rotationX = 0f;
	[HideInInspector]
	public float rotationY = 0f;
	public float smoothSpeed = 0.35f;
	public float SenXMult;
	public float SenYMult;
	Quaternion originalRotation;
	public GameObject rocketPrefab;
	public Transform barrelEnd;
	public GUITexture shootbutton;
	public GameObject gun;


	 GameObject gamemanager;

	public GUITexture righttouchpad;
	Transform myTransform;
	bool onpress = false;
	/// <summary>
	/// Drag deltas in pixels, each measured from the touch position at the previous Began, Moved or
	/// Stationary step.
	/// </summary>
	float ydiff = 0f;
	float inity;
	float xdiff = 0f;
	float initx;
	float dummyx,dummyy;
	
	public GameObject[] TotalGuns;

	public static SmoothMouseLook instance;
	public static bool missionclicked;
	/// <summary>
	/// Cleared on every shot and set by the first bottle branch taken, so one shot scores at most
	/// one bottle.
	/// </summary>
	bool bottleHit;

	public GameObject particalsBlue;
	public GameObject particalsGreen;
	public GameObject particalsRed;
	public GameObject particalsYellow;
	public GameObject particalsPink;
	public GameObject particalsSpcl;

	/// <summary>
	/// Pitch change in degrees, applied every frame; it persists between frames, so each branch
	/// that ends or stalls a drag sets it back to zero.
	/// </summary>
	float offset = 1f;
	Vector3 speed = new Vector3 (0, 1, 0);
	/// <summary>
	/// Yaw counterpart of offset, fed from xdiff.
	/// </summary>
	float offset1 = 1f;
	GameObject cam;
	void Awake()
	{
		instance = this;

		// Guns are looked up by the names Gun1 to Gun10 and all switched off; a name that finds
		// nothing leaves a null slot, and the loop below throws on it.
		TotalGuns = new GameObject[10];
		TotalGuns [0] = GameObject.Find ("Gun1");
		TotalGuns [1] = GameObject.Find ("Gun2");
		TotalGuns [2] = GameObject.Find ("Gun3");
		TotalGuns [3] = GameObject.Find ("Gun4");
		TotalGuns [4] = GameObject.Find ("Gun5");
		TotalGuns [5] = GameObject.Find ("Gun6");
		TotalGuns [6] = GameObject.Find ("Gun7");
		TotalGuns [7] = GameObject.Find ("Gun8");
		TotalGuns [8] = GameObject.Find ("Gun9");
		TotalGuns [9] = GameObject.Find ("Gun10");
		for (int i = 0; i < TotalGuns.Length; i++)
			TotalGuns [i].gameObject.SetActive (false);
		
		// Only the gun numbered by "SelectedGunNumber" is left active; that key is read as
		// one-based, so a stored 0 or a value above 10 indexes outside the array.
		TotalGuns [PlayerPrefs.GetInt ("SelectedGunNumber")-1].gameObject.SetActive (true);
		
		rotationY = Camera.main.transform.eulerAngles.y;
		t1 = GameObject.Find ("dummy").GetComponent<GUITexture> ();
		gamemanager = GameObject.Find ("GameManager");
	}
	void Start () {
		// Centres a square of 5% of the screen width on the texture's position: on a
		// 1920-pixel-wide screen the inset is -48,-48 with a size of 96 by 96.
		t1.pixelInset = new Rect (-Screen.width * 0.025f, -Screen.width * 0.025f, Screen.width * 0.05f, Screen.width * 0.05f);
		shootbutton = GameObject.Find("shoot-button").GetComponent<GUITexture>();
		righttouchpad = GameObject.Find ("touchpad").GetComponent<GUITexture> ();
		// Opens the gate that waiting checks before reading any input.
		missionclicked = true;
		offset = 0;
		offset1 = 0;
		cam=GameObject.Find("Main Camera");
		// Stops physics from turning the body, so only this script sets its orientation.
		if (GetComponent<Rigidbody>())
			GetComponent<Rigidbody>().freezeRotation = true;
		myTransform = transform;
		originalRotation = myTransform.localRotation;

		print (originalRotation);
		// Keeps only the camera's yaw from the starting rotation.
		originalRotation.eulerAngles = new Vector3(0,Camera.main.transform.eulerAngles.y,0);

		sensitivityAmt=sensitivity;
	}
	
	void Update () {
			waiting();
	}
	
	void waiting()
	{
		
		Debug.Log ("Waiting");
		
		// Shots use a ray through the screen centre, not through the touch point, so hits land
		// wherever the view is aimed.
		float centerX = (Screen.width/2);
		float centerY = (Screen.height/2);
		Ray ray = Camera.main.ScreenPointToRay(new Vector3(centerX, centerY, 0));
		RaycastHit hit; 
		Ray ray1 = Camera.main.ScreenPointToRay (Input.mousePosition);
		// Input is ignored while the game is paused, before missionclicked is set, or while the
		// watch-video panel is showing.
		if (Time.timeScale != 0 && SmoothMouseLook.missionclicked && !GameManager.instance.WatchVideoObj.activeInHierarchy) 
		{
			
			
			foreach (Touch touch in Input.touches){
			
				// Only touches outside the shoot button steer the view; the button test is
				// repeated for every phase.
				if (!shootbutton.GetScreenRect ().Contains (touch.position)) {
				if (touch.phase == TouchPhase.Began){
					onpress=true;
					inity=touch.position.y;
					initx=touch.position.x;
				}
				if (touch.phase ==  TouchPhase.Moved ||(touch.phase == TouchPhase.Stationary)) {
					// Any nonzero movement updates the deltas; a touch that did not move this
					// frame zeroes the offsets, so the view stops instead of drifting.
					if (touch.deltaPosition.y > 0 || touch.deltaPosition.y < 0 ||(touch.deltaPosition.x>0||	touch.deltaPosition.x<0)) {
						// onpress is true only after a Began outside the button, so a drag that
						// started on the button leaves the offsets untouched.
						if(onpress){
							xdiff=touch.position.x-initx;
							initx=touch.position.x;
							
							
							ydiff=touch.position.y-inity;
							inity=touch.position.y;
							
							// Scales pixels to degrees: a 50-pixel upward move gives a ydiff of 50
							// and an offset of 10, which lowers rotationX by 10 degrees that
							// frame.
							offset = ydiff * 0.2F;
							offset1 = xdiff * 0.2F;
						}
					}
					else{
						
						offset = ydiff * 0;
						offset1 = xdiff * 0;
					}
				}
				if (touch.phase ==  TouchPhase.Ended  || touch.phase==TouchPhase.Canceled) {
					onpress=false;
					
					offset = 0;
					offset1 = 0;
					
				}
			}
				
				if (shootbutton.GetScreenRect ().Contains (touch.position)) {
					// A new shot starts only while the selected gun's Shoot animation is not
					// playing, which limits the fire rate to that animation's length.
					if(!TotalGuns[PlayerPrefs.GetInt("SelectedGunNumber")-1].GetComponent<Animation>().IsPlaying("Shoot")){
				if (touch.phase == TouchPhase.Began) {
						// The sound and both animations play even with no bullets left; only the
						// hit test and the bullet count need bulletcount above zero and a
						// timeScale of exactly 1.
						SoundController.Static.playgunshot ();
						bottleHit=false;
						gun.GetComponent<Animation>().Play("shoot");
						TotalGuns[PlayerPrefs.GetInt("SelectedGunNumber")-1].GetComponent<Animation>().Play("Shoot");
						if (GameManager.bulletcount > 0 && Time.timeScale == 1) {
							if (Physics.Raycast (ray, out hit, 1000)) {
								if (hit.collider.gameObject.tag == "Head") {
									Debug.Log("HeadHitted");
									// Body-part tags sit on child colliders, so the BouncerChar is
									// taken from the hierarchy root; a tagged collider whose root
									// lacks that component throws here.
									hit.collider.transform.root.GetComponent<BouncerChar>().PlayDeathAnim(Anims.Head);
								}
								if (hit.collider.gameObject.tag == "Body") {
									
									hit.collider.transform.root.GetComponent<BouncerChar>().PlayDeathAnim(Anims.Body);
								}
								if (hit.collider.gameObject.tag == "LeftHand") {
									
									hit.collider.transform.root.GetComponent<BouncerChar>().PlayDeathAnim(Anims.LeftHand);
								}
								if (hit.collider.gameObject.tag == "RightHand") {
									hit.collider.transform.root.GetComponent<BouncerChar>().PlayDeathAnim(Anims.RightHand);
								}

							
								if (hit.collider.gameObject.tag == "bottleblue") {
									
									if(!bottleHit){
										bottleHit=true;
										SoundController.Static.Playbottleshoot();
										GameObject obj=Instantiate(particalsBlue,hit.collider.gameObject.transform.position,hit.collider.gameObject.transform.rotation);
										// Each bottle branch spawns its colour's particle object,
										// removes it after one second, destroys the bottle and
										// updates the score and target count.
										Destroy(obj,1f);
										
										Destroy (hit.collider.gameObject);
										
										GameManager.instance.IncreaseScore ();
										GameManager.instance.DecreaseTgcount ();
										
									}
									print ("collision happend");
								}
								if (hit.collider.gameObject.tag == "bottlered") {
									if(!bottleHit){
										bottleHit=true;
										SoundController.Static.Playbottleshoot();
										Debug.Log("red");
										GameObject obj=Instantiate(particalsRed,hit.collider.gameObject.transform.position,hit.collider.gameObject.transform.rotation);
										Destroy(obj,1f);
										
										Destroy (hit.collider.gameObject);
										
										GameManager.instance.IncreaseScore ();
										GameManager.instance.DecreaseTgcount ();
										
									}
									print ("collision happend");
								}
								if (hit.collider.gameObject.tag == "bottleGreen") {
									if(!bottleHit){
										bottleHit=true;
										SoundController.Static.Playbottleshoot();
										
										print("green");
										GameObject obj=Instantiate(particalsGreen,hit.collider.gameObject.transform.position,hit.collider.gameObject.transform.rotation);
										Destroy(obj,1f);
										
										Destroy (hit.collider.gameObject);
										
										GameManager.instance.IncreaseScore ();
										GameManager.instance.DecreaseTgcount ();
										
									}
									print ("collision happend");
								}
								if (hit.collider.gameObject.tag == "bottleYellow") {
									if(!bottleHit){
										bottleHit=true;
										SoundController.Static.Playbottleshoot();
										GameObject obj=Instantiate(particalsYellow,hit.collider.gameObject.transform.position,hit.collider.gameObject.transform.rotation);
										Destroy(obj,1f);
										
										Destroy (hit.collider.gameObject);
										
										GameManager.instance.IncreaseScore ();
										GameManager.instance.DecreaseTgcount ();
										
									}
									print ("collision happend");
								}
								if (hit.collider.gameObject.tag == "bottlePink") {
									if(!bottleHit){
										bottleHit=true;
										SoundController.Static.Playbottleshoot();
										GameObject obj=Instantiate(particalsPink,hit.collider.gameObject.transform.position,hit.collider.gameObject.transform.rotation);
										Destroy(obj,1f);
										
										Destroy (hit.collider.gameObject);
										
										GameManager.instance.IncreaseScore ();
										GameManager.instance.DecreaseTgcount ();
										
									}
									print ("collision happend");
								}

								if (hit.collider.gameObject.tag == "Spclbottle") {
									if(!bottleHit){
										bottleHit=true;
										SoundController.Static.Playbottleshoot();
										GameObject obj=Instantiate(particalsSpcl,hit.collider.gameObject.transform.position,hit.collider.gameObject.transform.rotation);

										Debug.Log("Score +2");
										Destroy(obj,1f);

										Destroy (hit.collider.gameObject);

										// The special bottle adds bonus score, bullets and time on
										// top of the usual target count change.
										GameManager.instance.IncreaseScorebybonus ();
										GameManager.instance.DecreaseTgcount ();
										GameManager.instance.IncreaseBullets();
										GameManager.instance.increaseTime();
									}
									print ("collision happend");
								}

								// Boxes give only bullets and touch neither bottleHit nor the
								// target count.
								if (hit.collider.gameObject.tag == "Box") {
									SoundController.Static.Playbottleshoot();
									Debug.Log("bullets +2");
									
									Destroy (hit.collider.gameObject);
									
									GameManager.instance.IncreaseBullets ();
									
									print ("collision happend");
									
								}
							}
							
							// Runs once per accepted shot, whether or not the ray hit anything.
							GameManager.instance.ReduceBullets();
							
							
							// Leaves waiting at once, so the frame of a shot skips the rotation
							// update below and any later touches in that frame.
							return;
						}
						
						
					}
				}
			}
			}


			transform.localEulerAngles += new Vector3 (offset,offset1, 0);
			rotationX -= offset;
			rotationY += offset1;

			// rotationX is the pitch and rotationY the yaw, so pitch takes the ±85 limits.
			rotationX = ClampAngle (rotationX, minimumY, maximumY);
			rotationY = ClampAngle (rotationY, minimumX, maximumX);

			
			// Overwrites the world rotation from the clamped angles, with roll fixed at zero.
			transform.eulerAngles = new Vector3(rotationX, rotationY, 0);

		}

	}
	
	public static float offsetX = 0;
	public static float offsetY;
	/// <summary>
	/// Wraps the angle with the C# remainder, which keeps its sign, then clamps it: 100 stays 100
	/// and becomes 85 under the pitch limits, while -370 becomes -10.
	/// </summary>
	public static float ClampAngle(float angle, float min, float max)
	{
				
		angle =angle % 360;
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
}
