/*
 * On contact by a Player or BigPlayer collider, TimeAdd spawns two effect prefabs at the Player
 * object's x and z. It adds 10 seconds to the time shown in PlayTime, caps the result at 60 and
 * writes it to that object's Timer. The pickup is then destroyed at once, with no coroutine.
 */
using UnityEngine;

public class MapItemEffect_TimeAdd : MonoBehaviour {
	
	GUIText GameTime;
	public GameObject ItemFx;
	public GameObject getFx;

	void OnTriggerEnter(Collider other) {
		if(other.gameObject.tag == "Player")
		{
			TimeAdd();
		}
		
		if(other.gameObject.tag == "BigPlayer")
		{
			TimeAdd();
		}
	}
	
	void TimeAdd(){
		GameObject makeItemFx = Instantiate(ItemFx) as GameObject;
		
		GameObject itemFxPosition = GameObject.Find("Player").gameObject;
		
		float itemFxPositionX = itemFxPosition.transform.position.x;
		float itemFxPositionZ = itemFxPosition.transform.position.z;
		
		makeItemFx.transform.position = new Vector3(itemFxPositionX,1,itemFxPositionZ);
		
		
		
		GameObject getFx_make = Instantiate(getFx) as GameObject;
		
		GameObject getfxPosition = GameObject.Find("Player").gameObject;
		
		float get_fxPositionX = getfxPosition.transform.position.x;
		float get_fxPositionZ = getfxPosition.transform.position.z;
		
		getFx_make.transform.position = new Vector3(get_fxPositionX,1,get_fxPositionZ);


		
		GameTime = GameObject.Find("PlayTime").guiText;
		string time = GameTime.guiText.text;
		int timeInt;
		// If the text is not an integer, TryParse leaves timeInt at 0, so the new time becomes 10.
		int.TryParse(time, out timeInt);

		int newTime = timeInt + 10;
		// For example, a shown time of 45 gives 55, which is kept, while 55 gives 65, which is cut
		// to 60.
		if(newTime <= 60)
		{
			GameTime.GetComponent<Timer>().Seconds = newTime;
			Destroy(gameObject);
		}
		else
		{
			newTime = 60;
			GameTime.GetComponent<Timer>().Seconds = newTime;
			Destroy(gameObject);
		}
	}
}
