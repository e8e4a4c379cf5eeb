using UnityEngine;

public class Shooting : MonoBehaviour {
	
	public GameObject rocketPrefab;
	public Transform barrelEnd;
	public GUITexture button;
	public GameObject Lfail;
	public GameObject Lcamplte;
	public GameObject gun;
	private GameObject gamemanager;
	public static bool TempBool;

	void Awake()
	{
		gamemanager = GameObject.Find("GameManager");
	}

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetMouseButtonDown(0)){
			
			int count = Input.touchCount;
			
			#if	UNITY_ANDROID
			if(Input.touchCount > 0)
			{
				
				for(int i=0; i <Input.touchCount;i++)
				{
					
					Rect rect = button.GetScreenRect();
					
					if(rect.Contains(Input.GetTouch(i).position))
					{
						
						
						
						gun.GetComponent<Animation>().Play("shoot");
						
						if(GameManager.bulletcount > 0)
						{
							if(Time.timeScale==1){
								
								GameObject rocket = Instantiate(rocketPrefab, barrelEnd.position, barrelEnd.rotation);

								if(rocket)
								{
									rocket.GetComponent<Rigidbody>().AddForce(barrelEnd.forward* 20000 );
									TempBool = true;
								}
								
								Invoke("Check",0.0f);
							}
						}
						else
							TempBool = false;
						
						
					}
					
					
					
					
				}
				
				
			}
			
			
			
			#endif
			
			
		}
		
	}
	
	
	void Check(){
		
		
		
		GameManager.instance.ReduceBullets();
		gamemanager.SendMessage("Check");
	}
	
	


}
