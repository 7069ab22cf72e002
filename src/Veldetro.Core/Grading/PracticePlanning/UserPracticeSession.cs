/*
 * Entity row for one practice sitting on one instrument, stored in the PracticeSessions table and
 * owned by a TuneUser. It links to its user, its practice day and its instrument through string
 * foreign keys that sit beside navigation properties. It also holds the score sessions played in
 * it, with minutes spent playing and warming up. GetUser and GetPracticeDay resolve their rows
 * through ResolveLocalId with Required.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using IZ.Core.Auth;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability;
using Veldetro.Core.Songs;
using Veldetro.Core.Users;
using Veldetro.Core.Users.Instruments;

namespace Veldetro.Core.Grading.PracticePlanning
{
    [ApiDocs("A sitting of practice on one instrument within a practice day")]
    [Table("PracticeSessions")]
    public class UserPracticeSession : ModelId, IAmOwned<TuneUser>, ITimeStampData
    {
        [MaxLength(255), ForeignKey(nameof(User))]
        public string UserId { get; set; }

        public TuneUser User { get; set; }

        public Task<TuneUser> GetUser() => ResolveLocalId<TuneUser>(nameof(User)).Required();

        [MaxLength(128), ForeignKey(nameof(PracticeDay)), Observable]
        public string PracticeDayId { get; set; }

        [Observable]
        public UserPracticeDay PracticeDay { get; set; }

        [ApiFormat]
        public Task<UserPracticeDay> GetPracticeDay() => ResolveLocalId<UserPracticeDay>(nameof(PracticeDay)).Required();

        [Observable]
        public InstrumentType InstrumentType { get; set; }

        [MaxLength(255), ForeignKey(nameof(Instrument)), Observable]
        public string InstrumentId { get; set; }

        public UserInstrument Instrument { get; set; }

        /// <summary>
        /// Starts as an empty list, so a new session can have score sessions added or counted
        /// without a null check.
        /// </summary>
        public List<UserScoreSession> ScoreSessions { get; set; } = new();

        [ApiDocs("Time actually playing songs"), Observable]
        public double MinutesPlayed { get; set; }

        [Observable]
        public double MinutesWarmup { get; set; }

        public DateTime CreatedAt { get; set; }

        public DateTime? UpdatedAt { get; set; }

        /// <summary>
        /// Passes this session to ZMetrics as the subject of the metric, with null as the last
        /// argument.
        /// </summary>
        public void IncrementMetric(string name, int value)
            => ZMetrics.IncrementMetric(this, name, value, null);

        /// <summary>
        /// Minutes print with at most one decimal: 12.5 shows as 12.5min and 12.0 as 12min.
        /// </summary>
        public override string ToString() => $"<PracticeSession#{Id} {InstrumentType} {MinutesPlayed:0.#}min />";
    }
}
