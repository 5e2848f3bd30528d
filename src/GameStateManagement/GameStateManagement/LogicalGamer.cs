using Microsoft.Xna.Framework;

public static class LogicalGamer
{
    // Gets the actual player to which a specified logical gamer corresponds.
    public static PlayerIndex GetPlayerIndex(LogicalGamerIndex index)
    {
        // The cast index must be 0–3. Any other value throws IndexOutOfRangeException.
        return playerIndices[(int)index];
    }

    // Assigns an actual player to a logical gamer index.
    public static void SetPlayerIndex(LogicalGamerIndex gamerIndex, PlayerIndex playerIndex)
    {
        // The mapping is static and shared by every caller. A change lasts until it is set again.
        playerIndices[(int)gamerIndex] = playerIndex;
    }

    // By default, LogicalGamer players 1-4 refer to PlayerIndex.One-Four.
    static readonly PlayerIndex[] playerIndices =
    {
        PlayerIndex.One,
        PlayerIndex.Two,
        PlayerIndex.Three,
        PlayerIndex.Four,
    };
}
