/*
 * Sets the price label from MyIAPManager_GT's static price text; remove-ads wins over unlock-all,
 * and with neither flag the label stays as it was.
 */
using UnityEngine;

using UnityEngine.UI;

public class LocalPrice : MonoBehaviour
{	
	public Text price;
	public bool isRemoveAd;
	public bool isUnlockAll;

	// Use this for initialization
	void Start ()
	{
		if (isRemoveAd)
		{
			price.text = MyIAPManager_GT.removeAdsPriceText;
		}
		else if(isUnlockAll)
		{
			price.text = MyIAPManager_GT.unlockAllPriceText;
		}
	}
	
}
