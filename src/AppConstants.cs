/// <summary>
/// PlayerPrefs keys of the stores' items; LockInApps writes "0" under each on first launch.
/// </summary>
public class AppConstants {

	public static string[] store_ice_items = {
		"ice_item_1", "ice_item_2", "ice_item_3", "ice_item_4", "ice_item_5",
		"ice_item_6", "ice_item_7", "ice_item_8", "ice_item_9", "ice_item_10"
	};

	public static string[] store_toy_items = { "toy_item_1", "toy_item_2", "toy_item_3", "toy_item_4" };

	public static string[] store_cafe_items = {
		"cafe_item_1", "cafe_item_2", "cafe_item_3", "cafe_item_4", "cafe_item_5", "cafe_item_6", "cafe_item_7"
	};
}
