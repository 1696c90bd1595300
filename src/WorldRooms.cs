/*
 * Turns a world position into a room id: row (z / 50) times 10 plus column (x / 50), so (60, 120)
 * gives 21.
 */
using UnityEngine;

public class WorldRooms
{
    public static readonly WorldRooms instance = new WorldRooms();

    public float roomSize = 50f;
    public int roomsInRow = 10;

    public int PositionCellId(Vector3 position)
    {
        return (int)(position.z / roomSize) * roomsInRow + (int)(position.x / roomSize);
    }
}
