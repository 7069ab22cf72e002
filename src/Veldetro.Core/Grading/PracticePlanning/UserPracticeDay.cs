/*
 * Stores one day of a user's practice plan, keyed to the plan and the user, with counters for
 * scores opened, attempts made, minutes played and warm-up minutes. Warm-up time per key signature
 * is packed into one string. AddKeySignatureWarmUpMinutes parses that string, adds to one key's
 * total, rewrites the string and also adds the minutes to MinutesWarmup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using IZ.Core.Auth;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Users;

namespace Veldetro.Core.Grading.PracticePlanning
{
    [ApiDocs("One day of practice of a practice plan")]
    [Table("PracticeDays")]
    public class UserPracticeDay : ModelId, IAmOwned<TuneUser>, ICreatedAt
    {
        [MaxLength(255), ForeignKey(nameof(User))]
        public string UserId { get; set; }

        public TuneUser User { get; set; }

        public Task<TuneUser> GetUser() => ResolveLocalId<TuneUser>(nameof(User)).Required();

        [MaxLength(128), ForeignKey(nameof(PracticePlan))]
        public string PracticePlanId { get; set; }

        public UserPracticePlan PracticePlan { get; set; }

        [ApiDocs("Days since the user signed up"), Observable]
        public uint DayNum { get; set; }

        [ApiDocs("Consecutive days practiced, including this one"), Observable]
        public uint StreakDay { get; set; }

        public List<UserPracticeSession> Sessions { get; set; } = new();

        [Observable]
        public uint ScoresOpened { get; set; }

        [Observable]
        public uint AttemptsMade { get; set; }

        [Observable]
        public double MinutesPlayed { get; set; }

        [Observable]
        public double MinutesWarmup { get; set; }

        [ApiDocs("Warm-up minutes per key signature, packed as 'key:minutes' separated by commas")]
        public string KeySignatureTime { get; set; }

        public DateTime CreatedAt { get; set; }

        public void AddKeySignatureWarmUpMinutes(KeySignature keySignature, double minutes)
        {
            // Parsing and writing use the invariant culture, so decimals use '.' and cannot clash
            // with the ',' separator. Example: "0:5,2:1.5" parses to key 0 → 5 and key 2 → 1.5,
            // and adding 3 minutes for key 2 rewrites it as "0:5,2:4.5".
            var times = string.IsNullOrEmpty(KeySignatureTime)
                ? new Dictionary<ushort, double>()
                : KeySignatureTime.Split(',').Select(kt => kt.Split(':'))
                    .ToDictionary(kt => ushort.Parse(kt[0], CultureInfo.InvariantCulture),
                        kt => double.Parse(kt[1], CultureInfo.InvariantCulture));
            // A key not yet present starts from 0.
            times[keySignature.Numeric] = times.GetValueOrDefault(keySignature.Numeric) + minutes;
            KeySignatureTime = string.Join(",", times.Select(kt =>
                kt.Key.ToString(CultureInfo.InvariantCulture) + ":" + kt.Value.ToString(CultureInfo.InvariantCulture)));
            MinutesWarmup += minutes;
        }

        public override string ToString() => $"<PracticeDay#{Id} day={DayNum} streak={StreakDay} {MinutesPlayed:0.#}min />";
    }
}
