/*
 * Start loads the saved gun choice into the static SelectedGun and has each SelectGun child
 * recheck its lock; UnlockGuns marks guns 1 to count as owned, then rechecks the same way.
 */
using UnityEngine;

public class NewGunSelection : MonoBehaviour {

	public static NewGunSelection instance;
	public static int SelectedGun;

	void Awake ()
	{
		instance = this;
	}

	void Start ()
	{
		SelectedGun = PlayerPrefs.GetInt ("SelectedGunNumber");

		SelectGun[] guns = GetComponentsInChildren<SelectGun> ();
		for (int i = 0; i < guns.Length; i++)
			guns [i].CheckLock ();
	}

	public void UnlockGuns(int count)
	{
		for (int i = 1; i <= count; i++)
			PlayerPrefs.SetInt ("GunStatus" + i, 1);

		SelectGun[] guns = GetComponentsInChildren<SelectGun> ();
		for (int i = 0; i < guns.Length; i++)
			guns [i].CheckLock ();
	}
}
