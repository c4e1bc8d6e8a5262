using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Race position tracker for a car, active only in mode 4 (racing).
/// </summary>
public class InfoItem : MonoBehaviour {


	public Transform target;   //target on the start is empty will by fill by script 
	public int postionItem;   // number of player position or rank

	public Text ShowInfoText;  // This text will show rank 

	private int tempPostionItem;  // This variable will help to change rank only on change all overtime change
	public bool isPlayer;

	Transform nextNode;

	public int crossCheckPointCounter;

	NodeCounter nodeCounter;

	public float distance;
	public VehicleControl vehicleControl;
	public AIVehicle aIVehicle;
	public  Rigidbody vehicleRigidbody;

	bool isFinishedCross;

	string tagNode = "Node";   //Node to identify path way
	string tagFinishPoint = "finishPoint";   // Final tag point where game will end 
	// Use this for initialization
	void Start () 
	{
		if (GlobalConstant.Mode != 4) 
		{
			enabled = false;
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag (tagNode)) 
		{	
			nodeCounter = other.gameObject.GetComponent <NodeCounter> ();
			if (isPlayer)
			{
				// A node behind the last one, or more than 10 ahead, is treated as wrong way and
				// does not advance the counter. Example: at 40, node 38 or 55 is wrong way, node
				// 45 is accepted.
				if (nodeCounter.CheckPointNum < crossCheckPointCounter || nodeCounter.CheckPointNum - crossCheckPointCounter > 10)
				{
					
					GlobalConstant.isWorngWay = true;
				}
				else
				{
					GlobalConstant.isWorngWay = false;
					crossCheckPointCounter = nodeCounter.CheckPointNum;
				}
			}

			// AI cars stop updating their progress once past the finish.
			if (!isPlayer && !isFinishedCross)
			{
				crossCheckPointCounter = nodeCounter.CheckPointNum;
			}

			if (nodeCounter.node.nextNode != null)
			{
				target = nodeCounter.node.nextNode;
			}
		}

		if (other.gameObject.CompareTag (tagFinishPoint))
		{
			if (isPlayer)
			{
				// The player wins only if going the right way and past checkpoint 100, so crossing
				// the finish early does not count.
				if (!GlobalConstant.isWorngWay  && crossCheckPointCounter > 100)
				{
					AIContoller.manager.vehicleCamera.gameObject.SetActive (false);
					aIVehicle.LastCamera.SetActive (true);
					GlobalConstant.isGameSuccess = true;
				
					aIVehicle.enabled = false;
					// Higher drag slows the car to a stop after the finish; AI cars use 3.
					vehicleRigidbody.drag = 1;
				}
			}
			else
			{  
				isFinishedCross = true;
				ShowInfoText.enabled = false;
				aIVehicle.enabled = false;
				vehicleRigidbody.drag = 3;
			}
		}

	}

	void Update()
	{
		if (GlobalConstant.Mode == 4)
		{
			if (isPlayer) 
			{
				GlobalConstant.playerRank = postionItem;
			}

			// The text is rebuilt only when the rank changes.
			if (!isPlayer && tempPostionItem != postionItem) {   // cheching rank changed or not for setting text

				tempPostionItem = postionItem;

				if (postionItem == 1) 
				{
					ShowInfoText.text = postionItem + "st";
				} 
				else if (postionItem == 2) 
				{
					ShowInfoText.text = postionItem + "nd";
				} 
				else if (postionItem == 3) 
				{
					ShowInfoText.text = postionItem + "rd";
				}
				else
				{
					ShowInfoText.text = postionItem + "th";
				}
			}

			if (target != null)
			{
					
				distance = Vector3.Distance (target.transform.position, transform.position);
			}
		}
	}


}
