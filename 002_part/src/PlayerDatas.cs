using System.Collections.Generic;

/// <summary>
/// The saved players and the current one, kept through ES3 under the key "Players".
/// </summary>
public class PlayerDatas
{
    public static PlayerDatas Instanse;
    public static PlayerSave cur;
    public List<PlayerSave> players = new List<PlayerSave>();

    /// <summary>
    /// Index of the current player, written to the save file so the choice survives a restart
    /// (-1 for none). It is read after players, which the file holds first.
    /// </summary>
    public int current
    {
        get { return players.IndexOf(cur); }
        set { cur = value >= 0 && value < players.Count ? players[value] : null; }
    }

    public static PlayerDatas Get()
    {
        if (Instanse == null)
        {
            Instanse = new PlayerDatas();
        }
        return Instanse;
    }

    public static void Select(int index)
    {
        cur = Instanse.players[index];
    }

    /// <summary>
    /// Adds a player and makes it the current one.
    /// </summary>
    public static void Add(PlayerSave player)
    {
        Get().players.Add(player);
        cur = player;
    }
}

public class PlayerSave
{
    public string name;

    public PlayerSave(string name)
    {
        this.name = name;
    }
}
