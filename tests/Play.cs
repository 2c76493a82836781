// A game played through the example, as the program joins it, on its own fresh copy of the database.
using System;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class Play : IDisposable
{
    readonly string dir = Directory.CreateTempSubdirectory().FullName;
    public Host Host;
    public string Said = "";

    public Play(string sql = null, params object[] values)
    {
        File.Copy(Path.Combine(AppContext.BaseDirectory, "new_baza.bytes"), Path.Combine(dir, "new_baza.bytes"));
        if (sql != null) Get(sql, values);
        Restart();
    }

    // The program starts again on the same data, as a phone keeps it.
    public void Restart() => Said = (Host = new Host(dir)).Screen();

    public string Do(params string[] lines) => Said = string.Concat(lines.Select(Host.Do));

    public long Get(string sql, params object[] values)
    {
        using var con = new SqliteConnection("URI=file:" + dir + "/new_baza.bytes");
        con.Open();
        var cmd = new SqliteCommand(sql, con);
        for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
        return Convert.ToInt64(cmd.ExecuteScalar() ?? 0L);
    }

    public static GameObject Find(string name) => GameObject.Find(name);
    public static string Text(string name) => Find(name).GetComponent<UnityEngine.UI.Text>().text;
    public static main Game => GameObject.FindWithTag("MainCamera").GetComponent<main>();
    public static DonDestroyScript Settings => GameObject.FindWithTag("DontDestroy").GetComponent<DonDestroyScript>();

    public void Dispose() => Directory.Delete(dir, true);
}
