/*
 * Seeds skill patterns from a JSON file under the app's asset directory. Each pattern is wrapped
 * in a stub keyed by its own id. When the file is missing, nothing is seeded.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using IZ.Core.Data.Seeds;
using IZ.Core.Json;
using Veldetro.Core.Skills.Patterns;

namespace Veldetro.Core.Skills.Seed;

public class SkillPatternStub : DataStubId<SkillPattern>
{
    public SkillPatternStub(SkillPattern pattern) : base(pattern.Id, pattern)
    {
    }
}

/// <summary>
/// The patterns chunks of scores practice: <c>&lt;AssetDirectory&gt;/skills/patterns.json</c>, a list of patterns (id, title).
/// </summary>
public class SkillsSeed : DataSeed<SkillPattern, SkillPatternStub>
{
    public static string PatternsPath => Path.Combine("skills", "patterns.json");

    protected override Task<List<SkillPatternStub>> GetStubs()
    {
        var path = Path.Combine(Context.App.Storage.Assets.AssetDirectory, PatternsPath);
        // Checking File.Exists first turns a missing file into an empty list instead of an
        // exception. The whole file is read in one call.
        var patterns = File.Exists(path)
            ? ZJson.DeserializeObject<List<SkillPattern>>(Context, File.ReadAllText(path))
            : new List<SkillPattern>();
        return Task.FromResult(patterns.Select(p => new SkillPatternStub(p)).ToList());
    }
}
