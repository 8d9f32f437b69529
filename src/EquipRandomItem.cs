/*
 * On click, picks a random entry from the first database's item list and equips it with a random
 * quality and level. It does nothing without an equipment target or when the list is empty.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick ()
	{
		if (equipment == null) return;
		List<InvBaseItem> items = InvDatabase.list[0].items;
		if (items.Count == 0) return;
		int qualities = 12;

		int id = Random.Range(0, items.Count);
		InvBaseItem bi = items[id];
		InvGameItem gi = new InvGameItem(id, bi);
		gi.quality = (InvGameItem.Quality)Random.Range(0, qualities);
		gi.itemLevel = NGUITools.RandomRange(bi.minItemLevel, bi.maxItemLevel);
		equipment.Equip(gi);
	}
}
