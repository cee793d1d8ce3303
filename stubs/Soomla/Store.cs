// Stand-in for the Soomla billing plug-in (Soomla.Store). There is no app store here: every purchase stays
// unpaid, so every balance stays 0.
using UnityEngine;

namespace Soomla.Store
{
	public static class StoreInventory
	{
		public static int GetItemBalance(string itemId) { return 0; }
	}
}

namespace Soomla.Store.Example
{
	/// <summary>The store window: clinen is the gem pack that the game asks for; the purchase is logged and stays unpaid.</summary>
	public class ExampleWindow : MonoBehaviour
	{
		public static int clinen = -1;

		public void Update()
		{
			if (clinen < 0) return;
			Debug.Log("[billing] pack " + clinen + " asked: no store here, unpaid");
			clinen = -1;
		}
	}
}
