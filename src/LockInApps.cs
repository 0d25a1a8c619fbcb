/*
 * On first launch only, seeds saved preferences with starting cash, a default PIN and user name,
 * and stores "0" for every item key in the three AppConstants store lists.
 */
using UnityEngine;

public class LockInApps : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Setting the flag at once keeps later starts from resetting these values.
		if (!PlayerPrefsX.GetBool ("first_time_lock_items", false)) {
			PlayerPrefsX.SetBool ("first_time_lock_items", true);
			PlayerPrefs.SetFloat("CASH_IN_ACCOUNT", 500.0f);
			PlayerPrefs.SetFloat("CASH_IN_HAND", 100.0f);
			PlayerPrefs.SetString("USER_PIN","1111");
			PlayerPrefs.SetString("USER_NAME","user");
			
			for(int i=0;i<AppConstants.store_ice_items.Length;i++)
				PlayerPrefs.SetString(AppConstants.store_ice_items[i],"0");
			for(int i=0;i<AppConstants.store_toy_items.Length;i++)
				PlayerPrefs.SetString(AppConstants.store_toy_items[i],"0");
			for(int i=0;i<AppConstants.store_cafe_items.Length;i++)
				PlayerPrefs.SetString(AppConstants.store_cafe_items[i],"0");
		}
	}
}
