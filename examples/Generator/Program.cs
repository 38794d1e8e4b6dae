using System;
using System.Collections.Generic;
using System.IO;
using TORTEVIO.Generation.T;
using GenF = TORTEVIO.Generation.F;

// Job 20: runs the code generator over Share/Sample.json (shipped beside this file) and writes
// the generated C# files under the folder given on the command line.
// Usage: dotnet run --project examples/Generator -- <outdir>
class Program
{
    static int Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.Error.WriteLine("usage: Generator <outdir>");
            return 2;
        }

        var outDir = Path.GetFullPath(args[0]);
        var definition = Path.Combine(AppContext.BaseDirectory, "Share", "Sample.json");

        // Project settings; the definition sits in a folder named Share, so its files go to
        // PathConfigs.ShareDirectory.
        var configs = new AllConfigures
        {
            ClassConfigs = new ClassConfigs(),
            MemberValueConfigs = new MemberValueConfigs(),
            KindConfigs = new KindConfigs(),
            EventConfigs = new EventConfigs(),
            PathConfigs = new PathConfigs { ShareDirectory = outDir },
            VsProjectSyncConfigs = new VsProjectSyncConfigs(),
        };

        GenF.CollectGenerationAllInfo("Sample", DateTime.MinValue, new List<string> { definition }, configs);
        GenF.GenerateCode(0, true, 4);

        foreach (var file in Directory.GetFiles(outDir, "*.cs", SearchOption.AllDirectories))
        {
            Console.WriteLine("{0} ({1} bytes)", Path.GetRelativePath(outDir, file), new System.IO.FileInfo(file).Length);
        }
        return 0;
    }
}
