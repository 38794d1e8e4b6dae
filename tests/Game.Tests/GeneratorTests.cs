using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using TORTEVIO;
using TORTEVIO.Clicker.K;
using TORTEVIO.Generation.T;
using Xunit;
using GenF = TORTEVIO.Generation.F;
using Row = TORTEVIO.Clicker.Storage.Guardians;
using Save = TORTEVIO.Clicker.T.Guardians;

namespace Game.Tests
{
    // Job 20: the code generator, driven as examples/Generator drives it (a definition in a
    // folder named Share, its files written under PathConfigs.ShareDirectory).
    public class GeneratorTests
    {
        const string Definition = @"{
  ""Configs"": {
    ""ClassConfigs"": { ""Namespace"": ""Zoo"", ""SupportPacket"": false },
    ""MemberValueConfigs"": { ""IsSet"": true },
    ""KindConfigs"": {}
  },
  ""Kinds"": { ""Color"": { ""Values"": [ ""Red"", ""Blue"" ] } },
  ""Types"": {
    ""Pet"": {
      ""ClassConfigs"": { ""SupportJson"": true },
      ""Age"": { ""Type"": ""int"" },
      ""Color"": { ""Type"": ""K.Color"", ""IsEnum"": true },
      ""Toys"": { ""Type"": ""int"", ""ArrayLengthOrType"": ""2"" },
      ""Steps"": { ""Type"": ""int"", ""ArrayLengthOrType"": ""@Share.Pets.Kinds.Color"" }
    }
  }
}";

        static string Generate(string definition, out string outDir)
        {
            var root = Path.Combine(Path.GetTempPath(), "t2-gen-" + Guid.NewGuid().ToString("N"));
            outDir = Path.Combine(root, "out");
            var src = Path.Combine(root, "Share", "Pets.json");
            Directory.CreateDirectory(Path.GetDirectoryName(src));
            File.WriteAllText(src, definition);
            var configs = new AllConfigures
            {
                ClassConfigs = new ClassConfigs(),
                MemberValueConfigs = new MemberValueConfigs(),
                KindConfigs = new KindConfigs(),
                EventConfigs = new EventConfigs(),
                PathConfigs = new PathConfigs { ShareDirectory = outDir },
                VsProjectSyncConfigs = new VsProjectSyncConfigs(),
            };
            GenF.CollectGenerationAllInfo("Pets", DateTime.MinValue, new List<string> { src }, configs);
            GenF.GenerateCode(0, true, 4);
            return src;
        }

        static string Read(string outDir, string file)
        {
            return Regex.Replace(File.ReadAllText(Path.Combine(outDir, "Pets", file)), @"\s+", " ");
        }

        [Fact]
        public void Definition_becomes_an_enum_and_a_class_with_its_members_setters_and_json()
        {
            string outDir;
            Generate(Definition, out outDir);

            Assert.Contains("namespace Zoo.K { public enum Color { None, Red, Blue, End = 3 } }", Read(outDir, "PetsKinds_AutoGen.cs"));

            var types = Read(outDir, "PetsTypes_AutoGen.cs");
            Assert.Contains("namespace Zoo.T {", types);
            Assert.Contains("public partial class Pet {", types);
            Assert.Contains("public System.Int32 Age { get; private set; }", types);
            Assert.Contains("public K.Color Color { get; private set; }", types);
            Assert.Contains("public System.Int32[] ToysArray { get; private set; }", types);

            var extra = Read(outDir, "PetsExtraTypes_AutoGen.cs");
            Assert.Contains("ToysArray = new System.Int32[2];", extra);
            Assert.Contains("public void SetAge(System.Int32 rhs) { Age = rhs; }", extra);
            Assert.Contains("public void SetToys(int index, System.Int32 rhs) { if (index < 0 || index >= 2) { return; } ToysArray[index] = rhs; }", extra);
            Assert.Contains("writer.WritePropertyName(\"Color\"); writer.WriteValue(Color);", extra);
            Assert.Contains("(K.Color)(int)obj", extra);
            Assert.Contains("(int)K.Color.End - 1); for (int i = 0; i < len; i++) { var obj = array[i]; SetSteps((K.Color)(i + 1), ", extra);
            Assert.DoesNotContain("Clone()", extra);   // SupportClone not asked for
        }

        // A misspelt settings key (ConfigureChecker) and a member both enum and flag are refused,
        // naming the definition file, before anything is written.
        [Theory]
        [InlineData("\"SupportPacket\": false", "\"SupportPacket\": false, \"Namspace\": \"Zoo\"")]
        [InlineData("\"IsEnum\": true", "\"IsEnum\": true, \"IsFlag\": true")]
        public void Faulty_definition_is_refused_with_the_file_named(string part, string faulty)
        {
            string outDir = null;
            var ex = Assert.Throws<CodeGeneratorException>(() => Generate(Definition.Replace(part, faulty), out outDir));
            Assert.EndsWith("Share/Pets.json", ex.File);
        }
    }

    // Job 21: one player's guardians to a storage row and back, and through JSON, as
    // examples/Clicker does; every field of every guardian holds its own value, so a column
    // paired with the wrong guardian or field shows.
    public class ClickerSaveTests
    {
        [Fact]
        public void Every_guardian_field_survives_the_storage_row_and_json()
        {
            var save = new Save();
            save.SetUserId("GU_t2");
            for (int k = (int)Guardian.시그룬; k < (int)Guardian.End; k++)
            {
                var g = save.GetGuardian((Guardian)k);
                int v = k * 100;
                g.SetBossKillCount(v + 1); g.SetEquipCostume1(v + 2); g.SetHaveCostume1(v + 3); g.SetHaveCostume2(v + 4);
                g.SetIsOpen(k % 2 == 0); g.SetMagicStoneId(v + 5); g.SetRank(v + 6); g.SetRebirthExp(v + 7);
                g.SetRebirthLevel(v + 8); g.SetSubStoryRead(v + 9); g.SetTranscendenceGrade(v + 10);
                for (int i = 0; i < 7; i++) g.SetSkillLevel(i, v + 20 + i);
            }
            var json = save.ToJson();

            var row = new Row().FromInstance(save);
            row.UserId = save.UserId;
            Assert.Equal((206, 4626, true), (row.Rank_2, row.SkillLevelArray_46_6, row.IsOpen_46));
            var fromRow = new Save();
            row.ToInstance(fromRow);
            Assert.Equal(json, fromRow.ToJson());

            Assert.Equal(json, new Save().FromJson(json).ToJson());
        }
    }
}
