using System;
using System.Linq;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Grading.PracticePlanning;
using Veldetro.Core.Jams.Data;

namespace Veldetro.Core.Users.Stats;

/// <summary>
/// Minutes a user has played and jammed today and this week, and the usage cap that applies to them.
/// </summary>
public class TuneUserStats : TransientObject
{
    /// <summary>
    /// Minutes a day a user without an active subscription may play or jam.
    /// </summary>
    public const double FreeMinutesPerDay = 20;

    public const uint DaysPerWeek = 7;

    [OutputIgnore, JsonIgnore]
    public TuneUser User { get; set; }

    public uint DayNum { get; set; }

    public uint WeekStart { get; set; }

    public double MinutesPlayedToday { get; set; }

    public double MinutesJammedToday { get; set; }

    public double TotalMinutesToday { get; set; }

    public double MinutesPlayedThisWeek { get; set; }

    public double MinutesJammedThisWeek { get; set; }

    public double TotalMinutesThisWeek { get; set; }

    private bool _isSubscribed;

    /// <summary>
    /// Weekly allowance; null when the user has an active (or trialing) subscription.
    /// </summary>
    public double? MaxWeeklyMinutes => _isSubscribed ? null : FreeMinutesPerDay * DaysPerWeek;

    public async Task Compute()
    {
        DayNum = User.GetDayNumber();
        WeekStart = DayNum - DayNum % DaysPerWeek;
        var userId = User.Id;
        var weekStart = WeekStart;

        var days = await DataModelLoader.LoadDataModelsAsync(Context.QueryFor<UserPracticeDay>()
            .Filter(d => d.UserId == userId && d.DayNum >= weekStart));
        var jams = await DataModelLoader.LoadDataModelsAsync(Context.QueryFor<JamMember>()
            .Filter(m => m.UserId == userId && m.DayNum >= weekStart));

        MinutesPlayedToday = days.Where(d => d.DayNum == DayNum).Sum(d => d.MinutesPlayed);
        MinutesPlayedThisWeek = days.Sum(d => d.MinutesPlayed);
        MinutesJammedToday = jams.Where(m => m.DayNum == DayNum).Sum(m => m.MinutesConnected);
        MinutesJammedThisWeek = jams.Sum(m => m.MinutesConnected);
        TotalMinutesToday = MinutesPlayedToday + MinutesJammedToday;
        TotalMinutesThisWeek = MinutesPlayedThisWeek + MinutesJammedThisWeek;

        _isSubscribed = (await User.GetActiveSubscriptions()).Any();
    }

    /// <summary>
    /// Refuses a user who has used up today's minutes.
    /// </summary>
    public void EnsureDailyCap()
    {
        var max = MaxWeeklyMinutes / DaysPerWeek;
        if (max is null || TotalMinutesToday < max)
            return;
        ZContexts.Information(Log, "[CAP] {user} reached the daily cap: {minutes} of {max} minutes", User.Id, TotalMinutesToday, max);
        throw new UsageCapException(Context,
            $"You have used today's {max:0} minutes of practice. Subscribe to keep playing, or come back tomorrow.");
    }

    public override string ToString()
        => $"<Stats day={DayNum} today={TotalMinutesToday:0.#}min week={TotalMinutesThisWeek:0.#}min max={MaxWeeklyMinutes}/week />";
}
