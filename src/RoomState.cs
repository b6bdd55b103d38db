/// <summary>
/// A room item's state in ManagerScript.room_item_data: 1 once it has been bought.
/// </summary>
public enum RoomState
{
	Open = 1,
}
