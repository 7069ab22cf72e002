/*
 * Stores a user's plan for practicing one instrument type: a set list, daily and weekly targets,
 * break and per-song limits, and the plan's practice days. GetPracticeDay resolves and caches the
 * user, asks the user for today's day number, and loads this plan's rows for today and yesterday
 * in one query. It returns today's row, creating it when missing with a streak one past
 * yesterday's, or 1 when there is no row for yesterday.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;
using IZ.Core;
using IZ.Core.Auth;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Songs;
using Veldetro.Core.Users;
using Veldetro.Core.Users.Songs;

namespace Veldetro.Core.Grading.PracticePlanning
{
    [ApiDocs("A user's plan for practicing one instrument, with a practice day per day played")]
    [Table("PracticePlans")]
    public class UserPracticePlan : ModelId, IAmOwned<TuneUser>, ITimeStampData
    {
        [MaxLength(255), ForeignKey(nameof(User))]
        public string UserId { get; set; }

        public TuneUser User { get; set; }

        public Task<TuneUser> GetUser() => ResolveLocalId<TuneUser>(nameof(User)).Required();

        [MaxLength(128)]
        public string Name { get; set; }

        public InstrumentType InstrumentType { get; set; }

        [MaxLength(128), ForeignKey(nameof(SetList))]
        public string SetListId { get; set; }

        public UserSetList SetList { get; set; }

        public uint TargetPerDayMinutes { get; set; }

        public uint TargetPerWeekDays { get; set; }

        public uint BreakEveryMinutes { get; set; }

        public uint MaxMinutesPerSong { get; set; }

        public uint MaxMinutesPerWarmUp { get; set; }

        public uint KeySignatureWarmUpMinutes { get; set; }

        public List<UserPracticeDay> PracticeDays { get; set; } = new();

        public DateTime CreatedAt { get; set; }

        public DateTime? UpdatedAt { get; set; }

        [ApiDocs("Set when the user stops following this plan")]
        public DateTime? DeactivatedAt { get; set; }

        /// <summary>
        /// Today's practice day of this plan (in the user's time zone), created when the user first practices today.
        /// </summary>
        public async Task<UserPracticeDay> GetPracticeDay()
        {
            var user = User ??= await ResolveLocalId<TuneUser>(nameof(User)).Required();
            var dayNum = user.GetDayNumber();
            // On day 0 there is no previous day, so prevNum equals dayNum; the creation step
            // excludes that case, and the first day starts at streak 1.
            var prevNum = dayNum > 0 ? dayNum - 1 : dayNum;
            var planId = Id;
            var days = await DataModelLoader.LoadDataModelsAsync(Context.QueryFor<UserPracticeDay>()
                .Filter(d => d.PracticePlanId == planId && (d.DayNum == dayNum || d.DayNum == prevNum)));

            var day = days.FirstOrDefault(d => d.DayNum == dayNum);
            if (day == null)
            {
                var previous = days.FirstOrDefault(d => d.DayNum == prevNum && d.DayNum != dayNum);
                // Example: yesterday's StreakDay of 4 gives today 5, and after a skipped day, with
                // no row for yesterday, the streak restarts at 1.
                day = new UserPracticeDay
                {
                    Context = Context,
                    Id = CreateChildId(Id, dayNum.ToString()),
                    UserId = user.Id,
                    User = user,
                    PracticePlanId = Id,
                    DayNum = dayNum,
                    StreakDay = (previous?.StreakDay ?? 0) + 1,
                    CreatedAt = ZEnv.Now
                };
                ZContexts.Information(Log, "[PLAN] day {num} (streak {streak}) of {plan}", dayNum, day.StreakDay, Id);
                // The new day goes both into the in-memory list and into the data context.
                PracticeDays.Add(day);
                await Context.Data.AddAsync(day);
            }

            // Set on both a loaded and a newly created row, so callers can always reach the plan
            // from it.
            day.PracticePlan = this;
            return day;
        }

        public override string ToString() => $"<PracticePlan#{Id} {InstrumentType} user={UserId} />";
    }
}
