/*
 * At startup, equips each listed item ID. Each ID is turned into an InvGameItem from its database
 * entry, with a random quality and level. The component then removes itself, so this runs only
 * once.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	public int[] itemIDs;

	void Start ()
	{
		if (itemIDs != null && itemIDs.Length > 0)
		{
			InvEquipment eq = GetComponent<InvEquipment>();
			// An InvEquipment is added when none exists, so resolved items always have somewhere
			// to go.
			if (eq == null) eq = gameObject.AddComponent<InvEquipment>();
			int qualities = 12;

			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				int id = itemIDs[i];
				InvBaseItem bi = InvDatabase.FindByID(id);

				if (bi != null)
				{
					InvGameItem gi = new InvGameItem(id, bi);
					// Quality is drawn uniformly from the 12 values 0 to 11.
					gi.quality = (InvGameItem.Quality)Random.Range(0, qualities);
					gi.itemLevel = NGUITools.RandomRange(bi.minItemLevel, bi.maxItemLevel);
					eq.Equip(gi);
				}
				else
				{
					Debug.LogWarning("Can't resolve the item ID of " + id);
				}
			}
		}
		Destroy(this);
	}
}
