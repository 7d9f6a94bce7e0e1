/*
 * Base for upgradable props: each subclass sets level and typeItem, prices and times a given
 * level, and persists its level; setLevel stores the new level, then saveData writes it.
 */
using UnityEngine;

public abstract class Prop {
	/// <summary>
	/// Inclusive upper bound accepted by each subclass's price and time methods.
	/// </summary>
	public static int MAX_LEVEL = 10;
	protected int level;
	protected TypeItem typeItem;

	public Prop ()
	{
	}

	public Prop (int level, TypeItem typeItem)
	{
		this.level = level;
		this.typeItem = typeItem;
	}

	public int getLevel ()
	{
		return level;
	}

	public void setLevel (int level)
	{
		this.level = level;
		saveData ();
	}

	public TypeItem getTypeItem ()
	{
		return typeItem;
	}

	public abstract int getUpdateLevelPrice (int level);

	public abstract int getLevelTime (int level);

	public abstract void saveData ();
	public abstract void cleanData ();
}
