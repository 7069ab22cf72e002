using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IZ.Core.Contexts;
using IZ.Core.Data;
using Veldetro.Core.Songs;

namespace Veldetro.Core.Skills.Levels;

/// <summary>
/// A user's skills on one instrument: per key signature, per playable of the scores played, per chord.
/// </summary>
public class UserSkillSet : TransientObject
{
    public string UserId { get; set; }

    public InstrumentType Instrument { get; set; }

    /// <summary>
    /// The skill on the instrument as a whole (key 0).
    /// </summary>
    public UserSkillKey InstrumentSkill { get; set; }

    public Task<UserSkillKey> GetInstrumentSkill() => Task.FromResult(InstrumentSkill);

    public List<UserSkillKey> Keys { get; set; } = new();

    public Task<UserSkillKey[]> GetKeys() => Task.FromResult(Keys.ToArray());

    /// <summary>
    /// Every playable's skill (whole parts, segments and chunks).
    /// </summary>
    public List<UserSkillSong> Songs { get; set; } = new();

    public Task<UserSkillSong[]> GetSongs(long? playableIndex = null)
        => Task.FromResult(Songs.Where(s => playableIndex == null || s.PlayableIndex == playableIndex).ToArray());

    /// <summary>
    /// The skills of segments and chunks.
    /// </summary>
    public List<UserSkillSong> Playables { get; set; } = new();

    public List<UserSkillChord> Chords { get; set; } = new();

    public static UserSkillSet Create(IZContext context, string userId, InstrumentType instrument)
        => new() { Context = context, UserId = userId, Instrument = instrument };

    /// <summary>
    /// The user's skills on the instrument, with the playables of one score (of every score when null).
    /// </summary>
    public static async Task<UserSkillSet> ForUser(IZContext context, string userId, InstrumentType instrument, string scoreId)
    {
        var keys = await GetInstrumentKeysSkillSets(context, userId, instrument);
        var songs = await DataModelLoader.LoadDataModelsAsync(context.QueryFor<UserSkillSong>()
            .Filter(s => s.UserId == userId && s.InstrumentType == instrument &&
                         (scoreId == null || s.ScorePartScoreId == scoreId)));
        return Create(context, userId, instrument).WithSkills(keys, songs);
    }

    /// <summary>
    /// The user's skills on each of the instruments (their key skills; playables are loaded per score).
    /// </summary>
    public static async Task<List<UserSkillSet>> ForUserInstruments(IZContext context, string userId, params InstrumentType[] instruments)
    {
        var keys = await GetInstrumentKeysSkillSets(context, userId, instruments);
        return instruments
            .Select(i => Create(context, userId, i).WithSkills(keys.Where(k => k.InstrumentType == i), Enumerable.Empty<UserSkillSong>()))
            .ToList();
    }

    /// <summary>
    /// The user's key skills on the instruments (on every instrument when none are given).
    /// </summary>
    public static Task<List<UserSkillKey>> GetInstrumentKeysSkillSets(IZContext context, string userId, params InstrumentType[] instruments)
    {
        var types = instruments.ToList();
        var q = context.QueryFor<UserSkillKey>().Filter(k => k.UserId == userId);
        if (types.Any())
            q = q.Filter(k => types.Contains(k.InstrumentType));
        return DataModelLoader.LoadDataModelsAsync(q);
    }

    private UserSkillSet WithSkills(IEnumerable<UserSkillKey> keys, IEnumerable<UserSkillSong> songs)
    {
        Keys = keys.OrderBy(k => k.KeySig).ToList();
        InstrumentSkill = Keys.FirstOrDefault(k => k.KeySig == 0);
        Songs = songs.ToList();
        Playables = Songs.Where(s => s.PlayableIndex != 0).ToList();
        foreach (var song in Songs.Where(s => s.PlayableIndex == 0))
        {
            var parts = Playables.Where(p => p.ScorePartScoreId == song.ScorePartScoreId && p.ScorePartId == song.ScorePartId).ToList();
            song.Segments = parts.Where(p => p.PlayableIndex < 0).OrderBy(p => -p.PlayableIndex).ToList();
            song.Measures = parts.Where(p => p.PlayableIndex > 0).OrderBy(p => p.PlayableIndex).ToList();
        }
        return this;
    }
}
