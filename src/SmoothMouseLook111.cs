/*
 * Turns the player's view from mouse axes or from the static offsetX/offsetY values, and plays the
 * selected gun's Shoot animation on a click. Start looks up GameManager, locks any Rigidbody's
 * rotation, and disables this component in favour of the SmoothMouseLook component on the same
 * object; Unity calls Update only while the component is enabled. The turn is stored in rotationX
 * and rotationY, and each frame the view eases toward the rotation they describe.
 */
using UnityEngine;
using UnityEngine.UI;

public class SmoothMouseLook111 : MonoBehaviour
{
public float SenXMult;
public float SenYMult;
public GUIText x;
public GUIText y;
public GUIText x1;
public GUIText y1;
public static float offsetX;
public static float offsetY;
    public bool MobileControll;
    private GameManager Manager;
    public static Vector2 JoystickAxis;
public static int playerhealth = 1000;
public GameObject rocketPrefab;
public Transform barrelEnd;
public GUITexture button;

	public GameObject gun;

	public float sensitivity = 2f;
	[HideInInspector]
	public float sensitivityAmt = 4;
	public float minimumX = -360f;
	public float maximumX = 360f;
	public float minimumY = -85f;
	public float maximumY = 85f;
	public float smoothSpeed = .35f;
	
	[HideInInspector]
	public float rotationX;
	[HideInInspector]
	public float rotationY;
	[HideInInspector]
	public float inputY;
	public float rotationXtemp;
	public float rotationYtemp;
	
	Quaternion originalRotation;
	Transform myTransform;

	[HideInInspector]
	public float recoilX;
	[HideInInspector]
	public float recoilY;

	void  Start()
	{
		GetComponent<SmoothMouseLook>().enabled = true;
		GetComponent<SmoothMouseLook111>().enabled = false;
        Manager = GameObject.Find("GameManager").GetComponent<GameManager>();
        if (GetComponent<Rigidbody>())
			GetComponent<Rigidbody>().freezeRotation = true;
		myTransform = transform;
		originalRotation = myTransform.localRotation;
		
		// Only the camera's yaw is kept as the base rotation, so any pitch or roll it starts with
		// is dropped.
		Vector3 newRotation = new Vector3 (0, Camera.main.transform.eulerAngles.y, 0);
		originalRotation.eulerAngles = newRotation;
	    sensitivityAmt = sensitivity;
       
    }
	
	void  Update()
	{
        // The gun index is one less than the stored SelectedGunNumber, so a stored 1 selects
        // TotalGuns[0] and the key must hold at least 1.
        if (Input.GetMouseButtonDown(0)&& !SmoothMouseLook.instance.TotalGuns[PlayerPrefs.GetInt("SelectedGunNumber") - 1].GetComponent<Animation>().IsPlaying("Shoot"))
        {
            SmoothMouseLook.instance.TotalGuns[PlayerPrefs.GetInt("SelectedGunNumber") - 1].GetComponent<Animation>().Play("Shoot");
        }
				
		if (Time.timeScale > 0 && Time.smoothDeltaTime > 0)
		{
            if(MobileControll)
            {
                // The mobile path scales the shared offsets by the per-axis multipliers and
                // applies no clamp.
                rotationX += offsetX * sensitivityAmt * SenXMult * Time.timeScale;
                rotationY += offsetY * sensitivityAmt * SenYMult * Time.timeScale;
            }
            else
            {
                rotationX += Input.GetAxisRaw("Mouse X") * sensitivityAmt * Time.timeScale;
                rotationY += Input.GetAxisRaw("Mouse Y") * sensitivityAmt * Time.timeScale;
                rotationX = ClampAngle(rotationX, minimumX, maximumX);
                rotationY = ClampAngle(rotationY, minimumY, maximumY);
            }
		
					
				Quaternion xQuaternion = Quaternion.AngleAxis(rotationX, Vector3.up);
				Quaternion yQuaternion = Quaternion.AngleAxis(rotationY, -Vector3.right);
				
				// The blend follows frame rate: at 60 fps smoothDeltaTime is about 1/60, so with
				// timeScale 1 the factor is 0.35 * (1/60) * 60 = 0.35 of the remaining turn per
				// frame.
				myTransform.rotation = Quaternion.Slerp(myTransform.rotation, originalRotation*xQuaternion*yQuaternion, smoothSpeed * Time.smoothDeltaTime * 60 / Time.timeScale);
				// Rebuilding the rotation from Euler angles with z set to 0 removes any roll that
				// the slerp introduced.
				myTransform.rotation = Quaternion.Euler(myTransform.rotation.eulerAngles.x, myTransform.rotation.eulerAngles.y, 0);
			
		}
	}

	// Clamp rotation value so it can't be above 360 and less than -360
	public static float ClampAngle(float angle, float min, float max) {
		// C# % keeps the sign of the angle, so 370 becomes 10 and -370 becomes -10. The result is
		// then clamped, so 100 with limits of -85 and 85 returns 85.
		angle = angle % 360;
		if ((angle >= -360F) && (angle <= 360F)) {
			if (angle < -360F) {
				angle += 360F;
			}
			if (angle > 360F) {
				angle -= 360F;
			}			
		}
		return Mathf.Clamp(angle, min, max);
	}
	
	
}
