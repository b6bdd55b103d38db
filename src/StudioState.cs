/// <summary>
/// The studio's tab, as StudioScript.studio_state holds it: 0 crafts from a known recipe, 1
/// combines two materials.
/// </summary>
public enum StudioState
{
	Recipe = 0,
	Combi = 1,
}
