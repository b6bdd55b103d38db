using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Remembers the pairs of item ids that made trash when combined in the studio, so that the same
/// pair shows Trash instead of "???" the next time. A pair in either order is one pair. The list
/// is kept in PlayerPrefs under "trash_list" as "a-b" pairs separated by commas.
/// </summary>
public class TrashListScript
{
	private int min_id;
	private int max_id;
	private HashSet<long> pairs = new HashSet<long>();

	//ゴミリスト初期化・保存済みのものを読み込む
	public void init(int lo, int hi)
	{
		min_id = lo;
		max_id = hi;
		pairs.Clear();
		if (PlayerPrefs.HasKey("trash_list"))
		{
			foreach (string pair in PlayerPrefs.GetString("trash_list").Split(','))
			{
				string[] ids = pair.Split('-');
				int a, b;
				if (ids.Length == 2 && int.TryParse(ids[0], out a) && int.TryParse(ids[1], out b))
				{
					add(a, b);
				}
			}
		}
	}

	// Ids outside lo..hi-1, such as the -1 of a raw material, are never held.
	public void add(int a, int b)
	{
		if (a < min_id || a >= max_id || b < min_id || b >= max_id)
		{
			return;
		}
		pairs.Add(key(a, b));
	}

	public void remove(int a, int b)
	{
		pairs.Remove(key(a, b));
	}

	public bool exists(int a, int b)
	{
		return pairs.Contains(key(a, b));
	}

	public void save()
	{
		List<string> list = new List<string>();
		foreach (long k in pairs)
		{
			list.Add((k / max_id) + "-" + (k % max_id));
		}
		PlayerPrefs.SetString("trash_list", string.Join(",", list));
	}

	// The smaller id comes first, so both orders give the same key.
	private long key(int a, int b)
	{
		int lo = a < b ? a : b;
		int hi = a < b ? b : a;
		return (long)lo * max_id + hi;
	}
}
