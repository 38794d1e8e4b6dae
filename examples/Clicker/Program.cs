using System;
using TORTEVIO.Clicker.K;
using Save = TORTEVIO.Clicker.T.Guardians;
using Row = TORTEVIO.Clicker.Storage.Guardians;

// Job 21: one player's guardians saved to a storage row and read back, then through JSON.
// Usage: dotnet run --project examples/Clicker
class Program
{
    static int Main()
    {
        var save = new Save();
        save.SetUserId("GU_example");
        var lucid = save.GetGuardian(Guardian.루시드);
        lucid.SetIsOpen(true);
        lucid.SetRank(3);
        lucid.SetRebirthLevel(2);
        lucid.SetSkillLevel(4, 7);
        save.GetGuardian(Guardian.할당_11).SetBossKillCount(12);

        // To the storage row and back. The row's key is the user id, which FromInstance leaves
        // to the caller.
        var row = new Row().FromInstance(save);
        row.UserId = save.UserId;
        Console.WriteLine("row {0}: IsOpen_2={1} Rank_2={2} RebirthLevel_2={3} SkillLevelArray_2_4={4} BossKillCount_46={5}",
            row.UserId, row.IsOpen_2, row.Rank_2, row.RebirthLevel_2, row.SkillLevelArray_2_4, row.BossKillCount_46);
        var fromRow = new Save();
        row.ToInstance(fromRow);
        Console.WriteLine("row -> save: {0}", fromRow.ToJson() == save.ToJson() ? "same" : "DIFFERENT");

        // Through JSON.
        var json = save.ToJson();
        var fromJson = new Save().FromJson(json);
        Console.WriteLine("json -> save: {0}", fromJson.ToJson() == json ? "same" : "DIFFERENT");
        Console.WriteLine("{0} guardian 2: {1}", fromJson.UserId, fromJson.GetGuardian(Guardian.루시드).ToJson());
        return fromRow.ToJson() == json && fromJson.ToJson() == json ? 0 : 1;
    }
}
