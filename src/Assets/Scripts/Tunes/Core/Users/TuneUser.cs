/*
 * TuneUser is the stored user record (the Users table, marked for caching): identity, role, coins,
 * flags, timestamps and time zone, plus async getters that load related rows by this user's Id
 * through ResolveArray. Some getters narrow that load with an extra filter: the current request's
 * install, non-deactivated practice plans, or active and trialing subscriptions. Stats are
 * computed once per instance and kept in a private field, which EnsureUsageCaps reuses. GetSkills
 * calls GetInstrumentTypes first and uses its result to choose which skill sets to fetch. Each
 * Register method upserts the install once before upserting each device against it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using IZ.Core;
using IZ.Core.Auth;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using IZ.Core.Utils;
using Veldetro.Core.Coins;
using Veldetro.Core.Grading.PracticePlanning;
using Veldetro.Core.Lessons;
using Veldetro.Core.Meta;
using Veldetro.Core.Payments;
using Veldetro.Core.Skills.Levels;
using Veldetro.Core.Songs;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Users.Instruments;
using Veldetro.Core.Users.Installs;
using Veldetro.Core.Users.Songs;
using Veldetro.Core.Users.Stats;
using Veldetro.Core.Users.WebCams;

namespace Veldetro.Core.Users {
    /// <summary>
    /// Name uniqueness is enforced on the separate UsernameLower column, not on Username.
    /// </summary>
    [Table("Users")]
    [Cache]
    [ApiIndex(nameof(UsernameLower), IsUnique = true)] 
    public class TuneUser : ModelId, IZUser, ICreatedAt {
        public const int UserIdLength = 255;
        /// <summary>
        /// This is the column limit for Username and UsernameLower. The tighter public bounds of 4
        /// to 32 below are not applied by any attribute in this class.
        /// </summary>
        public const int UsernameMaxInternalLength = 128;
        public const int UsernameMaxPublicLength = 32;
        public const int UsernameMinPublicLength = 4;

        /// <summary>
        /// Backing field for Stats, which GetStats also uses as its cache. Null means the stats
        /// have not been computed yet.
        /// </summary>
        private TuneUserStats _stats;

        [Key]
        [MaxLength(UserIdLength)]
        [Observable]
        public override string Id { get; set; }

        /// <summary>
        /// Email is exposed only under the current-user policy.
        /// </summary>
        [ApiAuthorize(ZPolicy.CurrentUser)]
        [ApiFormat("Me")]
        [MaxLength(256)]
        public string Email { get; set; }
        
        [MaxLength(UsernameMaxInternalLength)]
        [Observable]
        public string Username { get; set; }

        [MaxLength(UsernameMaxInternalLength)]
        public string UsernameLower { get; set; }
        
        /// <summary>
        /// Flags is hidden from output. FlagVal below gives the same value as a raw uint.
        /// </summary>
        [OutputIgnore]
        public TuneUserFlag Flags { get; set; }
        
        /// <summary>
        /// Not mapped to the database. It casts to and from Flags, so setting FlagVal replaces
        /// every flag bit at once.
        /// </summary>
        [NotMapped]
        public uint FlagVal {
            get => (uint) Flags;
            set => Flags = (TuneUserFlag) value;
        }

        public TuneUser MigratedToUser { get; set; }
        
        public string MigratedToUserId { get; set; }
        
        [MaxLength(255)]
        [Observable]
        public ZUserRole Role { get; set; }

        public uint Coins { get; set; }

        public DateTime LastActiveAt { get; set; }
        
        public DateTime CreatedAt { get; set; }

        /// <summary>
        /// This is an alias of Id. The skill loaders below use it as their batch key.
        /// </summary>
        [OutputIgnore]
        [NotMapped]
        public string UserId => Id;
        
        /// <summary>
        /// Instruments this user has played on
        /// </summary>
        [ApiDocs("instrument")]
        [ApiFormat(null, "Me")]
        public async  Task<UserInstrument[]> GetInstruments() {
            // When the request carries an install, only instruments with that InstallId are
            // returned. With no install, every instrument of the user is returned.
            string installId = CurrentRequestInstall?.Id;
            return await ResolveArray<UserInstrument>(
                Id, "Instruments", "UserId",
                extraQueryFor: installId != null
                    ? q => DataModelLoader.Filter(q, s => s.InstallId == installId)
                    : null);
        }

        /// <summary>
        /// Webcams this user has
        /// </summary>
        [ApiDocs("webcams")]
        [ApiFormat(null, "Me")]
        public Task<UserWebCam[]> GetWebCams() 
            => ResolveArray<UserWebCam>(Id, nameof(WebCams), nameof(UserWebCam.UserId));

        /// <summary>
        /// Installs this user has
        /// </summary>
        [ApiAuthorize(ZPolicy.CurrentUser)]
        public Task<UserInstall[]> GetInstalls()
            => ResolveArray<UserInstall>(Id, nameof(Installs), nameof(UserInstall.UserId));

        /// <summary>
        /// Installation associated with the currently executing request
        /// </summary>
        [NotMapped, JsonIgnore]
        public UserInstall CurrentRequestInstall { get; set; }
        
        /// <summary>
        /// History of coin transactions 
        /// </summary>
        [ApiAuthorize(ZPolicy.CurrentUser)]
        public Task<CoinTransaction[]> GetCoinTransactions()
            => ResolveArray<CoinTransaction>(Id, nameof(CoinTransactions), nameof(CoinTransaction.UserId));

        [MaxLength(255)]
        public string LastAddressId { get; set; }

        public IpAddress LastAddress { get; set; }
        
        [ApiAuthorize(ZPolicy.CurrentUser)]
        public Task<IpAddress> GetLastAddress()
            => ResolveLocalId<IpAddress>(nameof(LastAddress)).Optional();
        
        /// <summary>
        /// Scores uploaded by the user
        /// </summary>
        [ApiDocs("scores uploaded by user")]
        [ApiFormat("Me")]
        public Task<Score[]> GetUploadedScores()
            => ResolveArray<Score>(Id, nameof(UploadedScores), nameof(Score.UserId));

        /// <summary>
        /// Song history for the user
        /// </summary>
        [ApiDocs("song history")]
        public Task<UserScoreHistory[]> GetScoreHistories()
            => ResolveArray<UserScoreHistory>(Id, nameof(ScoreHistories), nameof(UserScoreHistory.UserId));
        
        
        /// <summary>
        /// Favorites for this user
        /// </summary>
        [ApiDocs("favorites")] 
        public Task<UserFavorite[]> GetFavorites()
            => ResolveArray<UserFavorite>(Id, nameof(Favorites), nameof(UserFavorite.UserId));
        
        [ApiDocs("set lists")] 
        public Task<UserSetList[]> GetSetLists()
            => ResolveArray<UserSetList>(Id, nameof(SetLists), nameof(UserSetList.UserId));

        /// <summary>
        /// Practice plans for this user
        /// </summary>
        public Task<UserPracticePlan[]> GetPracticePlans()
            => ResolveArray<UserPracticePlan>(
                Id, nameof(this.PracticePlans), nameof(UserPracticePlan.UserId)
            );

        /// <summary>
        /// Get all active practice plans for this user
        /// </summary>
        [ApiFormat("Me")]
        public Task<UserPracticePlan[]> GetActivePracticePlans()
            => ResolveArray<UserPracticePlan>(
                Id, nameof(this.ActivePracticePlans), nameof(UserPracticePlan.UserId),
                extraQueryFor:q 
                    => DataModelLoader.Filter(q, pp => pp.DeactivatedAt == null)
            );
        
        /// <summary>
        /// Lessons for this user
        /// </summary>
        [ApiFormat("Me")]
        public Task<LessonProgress[]> GetLessons()
            => ResolveArray<LessonProgress>(Id, nameof(Lessons), nameof(LessonProgress.UserId));
        
        /// <summary>
        /// Skills for this user
        /// </summary>
        [ApiFormat("Me")]
        public async Task<List<UserSkillSet>> GetSkills() {
            // Instrument types are loaded first because UserSkillSet.ForUserInstruments needs them
            // to decide which skill sets to fetch.
            var types = (await GetInstrumentTypes()).ToArray();
            // The loader ignores the keys it is given: it loads for this user's Id and groups the
            // results by UserId to match the batch key.
            var skills = await Context.Resolver.LoadArray<string, UserSkillSet>(
                nameof(GetSkills),
                async keys => (await UserSkillSet.ForUserInstruments(Context, Id, types))
                    .ToLookup(s => s.UserId),
                UserId, Skills
            );
            // The loaded result is written back into Skills as well as returned.
            return Skills = skills.ToList();
        }

        /// <summary>
        /// Holds the skill keys from the last GetInstrumentTypes call. It is handed to the loader
        /// and then replaced with the loaded list.
        /// </summary>
        private List<UserSkillKey> _instrumentKeySkills = new();
        
        /// <summary>
        /// All instrument types that the user has any skills for.
        /// </summary>
        public async Task<List<InstrumentType>> GetInstrumentTypes() {
            // An empty instrument type array is passed, so the call is not narrowed to a given
            // list of types.
            var skills = await Context.Resolver.LoadArray<string, UserSkillKey>(
                nameof(GetInstrumentTypes),
                async keys => (await UserSkillSet.GetInstrumentKeysSkillSets(
                    Context, Id, Array.Empty<InstrumentType>()))
                    .ToLookup(s => s.UserId),
                UserId, this._instrumentKeySkills);
            // Duplicates collapse through Distinct. For example, two keys for one instrument type
            // and one key for another give a list of two types. The result is also stored in
            // InstrumentTypes.
            return InstrumentTypes = (_instrumentKeySkills = skills.ToList()).Select(s => s.InstrumentType)
                .Distinct().ToList();
        }
        
        
        /// <summary>
        /// Subscriptions for this user
        /// </summary>
        [NotMapped]
        public List<PaymentSubscription> ActiveSubscriptions { get; set; } = new();
        /// <summary>
        /// Only subscriptions whose Status is exactly "active" or "trialing" are returned. Rows
        /// with any other status are left out.
        /// </summary>
        [ApiFormat("Me")]
        [ApiAuthorize(ZPolicy.CurrentUser)]
        public Task<PaymentSubscription[]> GetActiveSubscriptions()
            => ResolveArray<PaymentSubscription>(
                Id, nameof(ActiveSubscriptions), nameof(PaymentSubscription.UserId),
                extraQueryFor: q 
                    => DataModelLoader.Filter(q, p => p.Status == "active" || p.Status =="trialing")
            );
        
        /// <summary>
        /// GetDayNumber reads this value to count days in the user's own zone.
        /// </summary>
        [ApiDocs("The user's time zone, if specified, for computing when the day cuts " +
                 "over on practice plans (defaults to UTC)")]
        [MaxLength(128)]
        public string TimeZone { get; set; }

        [NotMapped]
        public TuneUserStats Stats {
            get => _stats;
            set => _stats = value;
        }

        /// <summary>
        /// Stats for user, computed once and cached.
        /// </summary>
        [ApiFormat("Me")]
        public async Task<TuneUserStats> GetStats() {
            // Once computed, the same stats object is returned for the life of this instance.
            // Nothing here clears it, so later changes are not reflected.
            if (_stats != null) {
                return _stats;
            }
            // Context and User must be set before Compute runs, because the stats object works
            // from them.
            _stats = new() {
                Context = Context,
                User = this
            };
            await _stats.Compute();
            return _stats;
        }

        
        /// <summary>
        /// The stats are computed if needed, then the daily plan cap is checked against them.
        /// </summary>
        public async Task EnsureUsageCaps() {
            // ensure daily plan cap

            var tus = await GetStats();
            tus.EnsureDailyCap();
        }

        /// <summary>
        /// Gives whole days since the account was created, with both dates converted by the user's
        /// TimeZone. For example, if the creation date is day 100 and the current date is day 103,
        /// the result is 3. The return type is unsigned, so a date on a day before creation wraps
        /// around to a very large number.
        /// </summary>
        public uint GetDayNumber(DateTime? date = null) {
            // When no date is passed, ZEnv.Now is used.
            var now = date ?? ZEnv.Now;
            return now.GetDayNumber(TimeZone) - CreatedAt.GetDayNumber(TimeZone);
        }
        
        
        /// <summary>
        /// The install is upserted once and shared by every instrument. Instruments are then
        /// upserted one at a time, in list order, so the returned list matches the input order. An
        /// empty list still upserts the install and returns an empty list.
        /// </summary>
        public async Task<List<UserInstrument>> RegisterInstrumentDeviceNames(
            Installation install, List<InstrumentRegistration> instruments) {
            var ret = new List<UserInstrument>();
            var installation = await UserInstall.UpsertUserInstall(this, install);
            foreach (var i in instruments) {
                ret.Add(await UserInstrument.UpsertUserInstrument(this, installation, i));
            }
            return ret;
        }
        
        /// <summary>
        /// Same flow as RegisterInstrumentDeviceNames, but for webcams: one install upsert, then
        /// one webcam upsert per entry, in input order.
        /// </summary>
        public async Task<List<UserWebCam>> RegisterWebCams(Installation install, 
            List<WebCamRegistration> webCams) {
            var ret = new List<UserWebCam>();
            var installation = await UserInstall.UpsertUserInstall(this, install);
            foreach (var i in webCams) {
                ret.Add(await UserWebCam.UpsertUserWebCam(this, installation, i));
            }
            return ret;
        }

        /// <summary>
        /// Returns the active plan for this instrument type, or creates one if none exists. Repeat
        /// calls therefore reuse a single plan per type.
        /// </summary>
        public async Task<UserPracticePlan> EnsureActivePracticePlanForInstrument(
            InstrumentType instrumentType) {
            
            // Deactivated plans are excluded by GetActivePracticePlans, so they are never reused
            // here.
            var plans = (await GetActivePracticePlans()).ToList();
            // If several active plans share the type, the first one returned is used.
            var plan = plans.FirstOrDefault(p => p.InstrumentType == instrumentType);
            if (plan != null) {
                return plan;
            }
            Log.Information("[PLAN] creating new for {type}", instrumentType);
            // The new plan gets its id from Context. It is linked to this user by both UserId and
            // the User navigation.
            plan = Context.CreateModelId<UserPracticePlan>();
            plan.UserId = Id;
            plan.User = this;
            plan.InstrumentType = instrumentType;
            // The plan is added to the in-memory ActivePracticePlans list and to the plan's data
            // context. A second call on this instance can then find it through that list.
            ActivePracticePlans.Add(plan);
            await plan.Context.Data.AddAsync(plan);
            return plan;
        }

        /// <summary>
        /// Produces text such as &lt;User#abc (name) [Role] /&gt;.
        /// </summary>
        public override string ToString() 
            => $"<User#{UserId} ({Username}) [{Role}] />";
        

        /// <summary>
        /// Each collection starts empty rather than null, so callers can add to it straight away.
        /// </summary>
        public List<UserInstrument> Instruments { get; set; } = new();
        
        public List<UserWebCam> WebCams { get; set; } = new();

        public List<UserInstall> Installs { get; set; } = new();

        public List<CoinTransaction> CoinTransactions { get; set; } = new();

        /// <summary>
        /// UploadedScores is not mapped as a relation. Its name is what GetUploadedScores passes to
        /// ResolveArray.
        /// </summary>
        [NotMapped] public List<Score> UploadedScores { get; set; } = new();
        
        public List<UserScoreHistory> ScoreHistories { get; set; } = new();

        public List<UserFavorite> Favorites { get; set; } = new();

        public List<UserSetList> SetLists { get; set; } = new();

        public List<UserPracticePlan> PracticePlans { get; set; } = new();
        
        /// <summary>
        /// ActivePracticePlans is not mapped. It is the list EnsureActivePracticePlanForInstrument
        /// adds new plans to.
        /// </summary>
        [NotMapped] public List<UserPracticePlan> ActivePracticePlans { get; set; } = new();

        public List<LessonProgress> Lessons { get; set; } = new();

        /// <summary>
        /// Skills is not mapped. GetSkills passes it to the loader and then overwrites it with the
        /// result.
        /// </summary>
        [NotMapped] public List<UserSkillSet> Skills { get; set; } = new();

        /// <summary>
        /// InstrumentTypes is not mapped. GetInstrumentTypes overwrites it on each call.
        /// </summary>
        [NotMapped] public List<InstrumentType> InstrumentTypes { get; set; } = new();
    }
}
