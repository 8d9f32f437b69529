// Stand-in for NGUI's inventory example classes that the project's scripts use (items, their
// databases, the equipment and the item slot), written from those callers; see README.
using System.Collections.Generic;
using UnityEngine;

public class InvBaseItem
{
	public enum Slot
	{
		None,
		Weapon,
		Shield,
		Body,
		Head
	}

	public int id;
	public string name;
	public Slot slot;
	public int minItemLevel = 1;
	public int maxItemLevel = 50;
}

public class InvGameItem
{
	public enum Quality
	{
		Junk,
		Poor,
		Plain,
		Fair,
		Good,
		Fine,
		Choice,
		Superb,
		Rare,
		Heroic,
		Mythic,
		Unique
	}

	public readonly int id;
	public readonly InvBaseItem baseItem;
	public Quality quality = Quality.Plain;
	public int itemLevel = 1;

	public InvGameItem(int id, InvBaseItem baseItem)
	{
		this.id = id;
		this.baseItem = baseItem;
	}
}

public class InvDatabase
{
	/// <summary>
	/// Every database of the game.
	/// </summary>
	public static readonly List<InvDatabase> list = new List<InvDatabase>();
	public readonly List<InvBaseItem> items = new List<InvBaseItem>();

	/// <summary>
	/// The item of that id in any database, or null.
	/// </summary>
	public static InvBaseItem FindByID(int id)
	{
		foreach (InvDatabase database in list)
			foreach (InvBaseItem item in database.items)
				if (item.id == id)
					return item;
		return null;
	}
}

public class InvEquipment : MonoBehaviour
{
	readonly Dictionary<InvBaseItem.Slot, InvGameItem> equipped = new Dictionary<InvBaseItem.Slot, InvGameItem>();

	/// <summary>
	/// Puts the item into its base item's slot.
	/// </summary>
	public void Equip(InvGameItem item)
	{
		Replace(item.baseItem.slot, item);
	}

	/// <summary>
	/// Puts item into slot and returns what was there.
	/// </summary>
	public InvGameItem Replace(InvBaseItem.Slot slot, InvGameItem item)
	{
		InvGameItem previous = GetItem(slot);
		equipped[slot] = item;
		return previous;
	}

	public InvGameItem GetItem(InvBaseItem.Slot slot)
	{
		InvGameItem item;
		equipped.TryGetValue(slot, out item);
		return item;
	}
}

/// <summary>
/// A slot on screen: its label shows the observed item's name, and a click swaps the item that
/// the cursor holds through Replace.
/// </summary>
public abstract class UIItemSlot : MonoBehaviour
{
	/// <summary>
	/// The item that the cursor holds.
	/// </summary>
	public static InvGameItem heldItem;
	public UILabel label;

	abstract protected InvGameItem observedItem { get; }

	abstract protected InvGameItem Replace(InvGameItem item);

	void OnClick()
	{
		heldItem = Replace(heldItem);
	}

	void Update()
	{
		InvGameItem item = observedItem;
		label.text = item != null ? item.baseItem.name : "";
	}
}
