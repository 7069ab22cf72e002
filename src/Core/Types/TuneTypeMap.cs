/*
 * Builds a registry that pairs each exposed query, mutation and subscription name, and each object
 * type name, with a descriptor instance. The constructor fills two dictionaries. The first is a
 * three-level method table keyed by operation kind, then by the class that groups the methods,
 * then by the method name. The second is a flat table of object descriptors keyed by type name.
 * Every descriptor receives a reference to the map itself. The method table is filled first and
 * the object table last, which decides what a descriptor can see through the map while it is being
 * built.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;

using Veldetro.Core.Auth;
using Veldetro.Core.Grading;
using Veldetro.Core.Jams;
using Veldetro.Core.Lessons;
using Veldetro.Core.Songs;
using Veldetro.Core.Types.Methods.Mutations;
using Veldetro.Core.Types.Methods.Queries;
using Veldetro.Core.Types.Methods.Subscriptions;
using Veldetro.Core.Types.Objects;
using Veldetro.Core.Users.Instruments;
using Veldetro.Core.Users.WebCams;
using Veldetro.Core.WebPages;

using Microsoft.Extensions.DependencyInjection;

namespace Veldetro.Core.Types;

/// <summary>
/// The class has no logic beyond its constructor, which builds the tables. Nothing in the class
/// adds to or removes from them afterwards. The dictionaries themselves are public and mutable, so
/// any holder of the map can change them, and every descriptor sharing this map would see the
/// change. A Dictionary is not safe for concurrent writes, so changes made after construction need
/// outside coordination if other threads read the map.
/// </summary>
public class TuneTypeMap : IZTypeMap
{
   /// <summary>
   /// The property initializer sets this to an empty dictionary, and that initializer runs before
   /// the constructor body. The constructor adds no entries to it, so it stays empty unless other
   /// code fills it through the getter.
   /// </summary>
   public Dictionary<string,ZTypeDescriptor> ApiTypes { get; } = new();
   /// <summary>
   /// Lookup goes from the outer key to the inner: operation kind (ZQueryBase, ZMutationBase or
   /// ZSubscriptionBase), then the class type that groups the methods, then the method name. For
   /// example, resolving the subscription jamSession reads
   /// ApiMethods[typeof(ZSubscriptionBase)][typeof(JamSubscription)]["jamSession"]. Type keys are
   /// compared by identity, so a subclass or interface of a registered class finds nothing. The
   /// same method name may appear under different classes or kinds without clashing.
   /// </summary>
   public Dictionary<Type,Dictionary<Type,Dictionary<string,ZMethodDescriptor>>> ApiMethods { get; }
   /// <summary>
   /// Keys are type name strings compared case-sensitively by the default comparer, so "Int32" and
   /// "int32" are different keys. The property has no initializer and stays null until the
   /// constructor's final assignment completes.
   /// </summary>
   public Dictionary<string,ZObjectDescriptor> ApiObjects { get; }

   /// <summary>
   /// Order inside the constructor matters. ApiMethods is assigned before any descriptor exists,
   /// and each kind's middle dictionary is stored before its classes are added. ApiObjects is
   /// assigned only after all of its descriptors are built. So a descriptor constructor that reads
   /// ApiObjects through the map it receives sees null. One that reads ApiMethods sees only the
   /// entries added before it. Such lookups have to wait until construction is finished.
   /// </summary>
   public TuneTypeMap()
   {
      // This is created first so the kind dictionaries below can be stored into it and read back
      // through the indexer.
      ApiMethods = new Dictionary<Type, Dictionary<Type, Dictionary<string, ZMethodDescriptor>>>();
      // The middle dictionary is stored in ApiMethods now and filled in the block that follows.
      // Reading it back by the same key yields this same instance.
      ApiMethods[typeof(ZQueryBase)] = new Dictionary<Type, Dictionary<string, ZMethodDescriptor>>();
      {
         // The bare braces around this block only scope the local variable methods, which lets
         // each operation kind reuse that name. methods refers to the dictionary just stored, so
         // adding to it fills ApiMethods directly.
         var methods = ApiMethods[typeof(ZQueryBase)];
         // Indexer-style initializers such as ["webPage"] = call the dictionary's setter. A
         // repeated name in one initializer would therefore silently replace the earlier
         // descriptor instead of throwing as Add would. The same holds for a repeated class key on
         // methods. Each inner dictionary is fully built before it is stored under its class.
         methods[typeof(WebPageQuery)] = new Dictionary<string, ZMethodDescriptor>
         {
            ["webPage"] = new GetWebPageQueryDescriptor(
               this),
         };
         // SynthQuery is written with its full namespace because Veldetro.Core.Synths is not among
         // the using directives at the top.
         methods[typeof(Veldetro.Core.Synths.SynthQuery)] = new Dictionary<string, ZMethodDescriptor>
         {
            ["synths"] = new GetSynthsQueryDescriptor(
               this),
         };
         // One class can expose several methods. Each name gets its own descriptor instance, and
         // every instance is bound to this same map.
         methods[typeof(SongsQuery)] = new Dictionary<string, ZMethodDescriptor>
         {
            ["searchSongs"] = new SearchSongsQueryDescriptor(
               this),
            ["searchScores"] = new SearchScoresQueryDescriptor(
               this),
            ["score"] = new GetScoreQueryDescriptor(
               this),
            ["sheetMusic"] = new GetSheetMusicQueryDescriptor(
               this),
            ["myScores"] = new MyScoresQueryDescriptor(
               this)
         };
         // This uses the same full-namespace form as above, since Veldetro.Core.Skills is not
         // imported.
         methods[typeof(Veldetro.Core.Skills.SkillQuery)] = new Dictionary<string, ZMethodDescriptor>
         {
            ["userSkills"] = new GetUserSkillsQueryDescriptor(
               this),
            ["skillScores"] = new GetSkillScoresQueryDescriptor(
               this),
            ["skillPlayables"] = new GetSkillPlayablesQueryDescriptor(
               this),
         };
         // lesson and lessons are distinct keys mapped to different descriptor types, so a caller
         // must use the exact name.
         methods[typeof(LessonQuery)] = new Dictionary<string, ZMethodDescriptor>
         {
            ["lesson"] = new GetLessonQueryDescriptor(
               this),
            ["lessons"] = new GetLessonsQueryDescriptor(
               this),
         };
         // The name jamSession is also registered under JamSubscription. The two entries live in
         // separate kind branches, so neither overwrites the other.
         methods[typeof(JamQuery)] = new Dictionary<string, ZMethodDescriptor>
         {
            ["jamSession"] = new GetJamSessionQueryDescriptor(
               this),
         };
         // currentUser here maps to a query descriptor written as
         // Methods.Queries.CurrentUserQueryDescriptor, which C# resolves relative to the enclosing
         // namespace to Veldetro.Core.Types.Methods.Queries. AuthMutation below also registers
         // currentUser, with a mutation descriptor, and the kind keys keep the two apart.
         methods[typeof(AuthQuery)] = new Dictionary<string, ZMethodDescriptor>
         {
            ["currentSession"] = new CurrentSessionQueryDescriptor(
               this),
            ["currentUser"] = new Methods.Queries.CurrentUserQueryDescriptor(
               this),
            ["username"] = new GetUsernameQueryDescriptor(
               this),
            ["userId"] = new GetUserIdQueryDescriptor(
               this),
         };
      }
      // Mutations follow the same pattern as queries: store the middle dictionary, then fill it
      // through a scoped local variable.
      ApiMethods[typeof(ZMutationBase)] = new Dictionary<Type, Dictionary<string, ZMethodDescriptor>>();
      {
         // This redeclares methods in a new scope, so it now refers to the mutation branch, not
         // the query branch.
         var methods = ApiMethods[typeof(ZMutationBase)];
         // Grouping follows the class type used as the key, not what a method name suggests:
         // generateScoreAssets is reached only under WebPageMutation.
         methods[typeof(WebPageMutation)] = new Dictionary<string, ZMethodDescriptor>
         {
            ["updateWebContent"] = new UpdateWebContentMutationDescriptor(
               this),
            ["rewriteWebContent"] = new RewriteWebContentMutationDescriptor(
               this),
            ["generateScoreAssets"] = new GenerateScoreAssetsMutationDescriptor(
               this),
         };
         methods[typeof(WebCamMutation)] = new Dictionary<string, ZMethodDescriptor>
         {
            ["registerWebCams"] = new RegisterWebCamsMutationDescriptor(
               this),
         };
         // The API name instrumentVolume maps to SetInstrumentVolumeMutationDescriptor. The two
         // names differ, so a search by one will not find the other.
         methods[typeof(InstrumentMutation)] = new Dictionary<string, ZMethodDescriptor>
         {
            ["registerInstruments"] = new RegisterInstrumentsMutationDescriptor(
               this),
            ["instrumentVolume"] = new SetInstrumentVolumeMutationDescriptor(
               this),
         };
         // SynthMutation uses the full namespace for the same reason as SynthQuery.
         methods[typeof(Veldetro.Core.Synths.SynthMutation)] = new Dictionary<string, ZMethodDescriptor>
         {
            ["userInstrumentSynth"] = new SetUserInstrumentSynthMutationDescriptor(
               this),
            ["synthOrder"] = new SetSynthOrderMutationDescriptor(
               this),
            ["updatePublicSynths"] = new UpdatePublicSynthsMutationDescriptor(
               this),
         };
         // Upload, delete and import of scores are three separate names under one class key, and
         // each resolves to its own descriptor.
         methods[typeof(SongsMutation)] = new Dictionary<string, ZMethodDescriptor>
         {
            ["scoreUpload"] = new ScoreUploadMutationDescriptor(
               this),
            ["scoreDelete"] = new ScoreDeleteMutationDescriptor(
               this),
            ["scoreImport"] = new ScoreImportMutationDescriptor(
               this),
         };
         methods[typeof(LessonMutation)] = new Dictionary<string, ZMethodDescriptor>
         {
            ["lessonComplete"] = new SetLessonCompleteMutationDescriptor(
               this),
            ["lessonProgressStep"] = new SetLessonProgressStepMutationDescriptor(
               this),
         };
         // Creating, joining, updating a member or member link, closing and leaving a session are
         // separate names under the JamMutation key, each with its own descriptor.
         methods[typeof(JamMutation)] = new Dictionary<string, ZMethodDescriptor>
         {
            ["createJamSession"] = new CreateJamSessionMutationDescriptor(
               this),
            ["joinJamSession"] = new JoinJamSessionMutationDescriptor(
               this),
            ["updateJamSessionMember"] = new UpdateJamSessionMemberMutationDescriptor(
               this),
            ["updateJamSessionMemberLink"] = new UpdateJamSessionMemberLinkMutationDescriptor(
               this),
            ["closeJamSession"] = new CloseJamSessionMutationDescriptor(
               this),
            ["leaveJamSession"] = new LeaveJamSessionMutationDescriptor(
               this),
         };
         // The class key here is GradeMutations, plural, unlike the other mutation class keys.
         // Lookups must use this exact type.
         methods[typeof(GradeMutations)] = new Dictionary<string, ZMethodDescriptor>
         {
            ["practiceSessionBegin"] = new PracticeSessionBeginMutationDescriptor(
               this),
            ["gradePrepare"] = new GradePrepareMutationDescriptor(
               this),
            ["gradeFinish"] = new GradeFinishMutationDescriptor(
               this),
         };
         // This only pairs names such as login, signUp and submitLogFile with descriptors. No
         // credential or session handling happens in this map.
         methods[typeof(AuthMutation)] = new Dictionary<string, ZMethodDescriptor>
         {
            ["login"] = new LoginMutationDescriptor(
               this),
            ["logout"] = new LogoutMutationDescriptor(
               this),
            ["signUp"] = new SignUpMutationDescriptor(
               this),
            ["userChangeName"] = new UserChangeNameMutationDescriptor(
               this),
            ["userChangePassword"] = new UserChangePasswordMutationDescriptor(
               this),
            ["userVerify"] = new UserVerifyMutationDescriptor(
               this),
            ["currentUser"] = new CurrentUserMutationDescriptor(
               this),
            ["migrateUser"] = new MigrateUserMutationDescriptor(
               this),
            ["submitLogFile"] = new SubmitLogFileMutationDescriptor(
               this),
         };
      }
      // The subscription branch holds one class, JamSubscription, with one method name. It is
      // built the same way as the branches above.
      ApiMethods[typeof(ZSubscriptionBase)] = new Dictionary<Type, Dictionary<string, ZMethodDescriptor>>();
      {
         var methods = ApiMethods[typeof(ZSubscriptionBase)];
         methods[typeof(JamSubscription)] = new Dictionary<string, ZMethodDescriptor>
         {
            ["jamSession"] = new JamSessionSubscriptionDescriptor(
               this),
         };
      }
      // The whole table is built in one initializer and assigned only after every descriptor in it
      // has been constructed. Until then the property reads null. Keys include built-in .NET type
      // names such as String, Int32, DateTime, Decimal and Byte alongside the application's own
      // types, so one name lookup covers both. As with the method tables, the indexer form means a
      // repeated key would keep only the last descriptor.
      ApiObjects = new Dictionary<string, ZObjectDescriptor>
      {
         ["WebPageContent"] = new WebPageContentObjectDescriptor(
            this),
         ["String"] = new StringObjectDescriptor(
            this),
         ["InstrumentSynthesizer"] = new InstrumentSynthesizerObjectDescriptor(
            this),
         ["Song"] = new SongObjectDescriptor(
            this),
         ["SearchSongsArgs"] = new SearchSongsArgsObjectDescriptor(
            this),
         ["Score"] = new ScoreObjectDescriptor(
            this),
         ["UserSkillSet"] = new UserSkillSetObjectDescriptor(
            this),
         ["InstrumentType"] = new InstrumentTypeObjectDescriptor(
            this),
         ["UserSkillSong"] = new UserSkillSongObjectDescriptor(
            this),
         ["Lesson"] = new LessonObjectDescriptor(
            this),
         ["JamSession"] = new JamSessionObjectDescriptor(
            this),
         ["TuneSession"] = new TuneSessionObjectDescriptor(
            this),
         ["Installation"] = new InstallationObjectDescriptor(
            this),
         ["TuneUser"] = new TuneUserObjectDescriptor(
            this),
         ["Int32"] = new Int32ObjectDescriptor(
            this),
         ["UserWebCam"] = new UserWebCamObjectDescriptor(
            this),
         ["WebCamRegistration"] = new WebCamRegistrationObjectDescriptor(
            this),
         ["UserInstrument"] = new UserInstrumentObjectDescriptor(
            this),
         ["InstrumentRegistration"] = new InstrumentRegistrationObjectDescriptor(
            this),
         ["Int16"] = new Int16ObjectDescriptor(
            this),
         ["SongImport"] = new SongImportObjectDescriptor(
            this),
         ["IFileUpload"] = new IFileUploadObjectDescriptor(
            this),
         ["ScoreUploadArgs"] = new ScoreUploadArgsObjectDescriptor(
            this),
         ["LessonProgress"] = new LessonProgressObjectDescriptor(
            this),
         ["JoinedJamSession"] = new JoinedJamSessionObjectDescriptor(
            this),
         ["JamMemberState"] = new JamMemberStateObjectDescriptor(
            this),
         ["UserPracticeSession"] = new UserPracticeSessionObjectDescriptor(
            this),
         ["PracticeBeginArgs"] = new PracticeBeginArgsObjectDescriptor(
            this),
         ["UserScoreSession"] = new UserScoreSessionObjectDescriptor(
            this),
         ["GradePrepareArgs"] = new GradePrepareArgsObjectDescriptor(
            this),
         ["GradingResult"] = new GradingResultObjectDescriptor(
            this),
         ["GradeFinishArgs"] = new GradeFinishArgsObjectDescriptor(
            this),
         ["LoginArgs"] = new LoginArgsObjectDescriptor(
            this),
         ["SignUpArgs"] = new SignUpArgsObjectDescriptor(
            this),
         ["ChangeUsernameArgs"] = new ChangeUsernameArgsObjectDescriptor(
            this),
         ["ChangePasswordArgs"] = new ChangePasswordArgsObjectDescriptor(
            this),
         ["VerifyUserCodeArgs"] = new VerifyUserCodeArgsObjectDescriptor(
            this),
         ["LogEntry"] = new LogEntryObjectDescriptor(
            this),
         ["JamMessage"] = new JamMessageObjectDescriptor(
            this),
         ["ControlPacket"] = new ControlPacketObjectDescriptor(
            this),
         ["IceCandidatePacket"] = new IceCandidatePacketObjectDescriptor(
            this),
         ["IceOfferPacket"] = new IceOfferPacketObjectDescriptor(
            this),
         ["MidiPacket"] = new MidiPacketObjectDescriptor(
            this),
         ["WavePacket"] = new WavePacketObjectDescriptor(
            this),
         ["DateTime"] = new DateTimeObjectDescriptor(
            this),
         ["DataFile"] = new DataFileObjectDescriptor(
            this),
         ["WebPageRelated"] = new WebPageRelatedObjectDescriptor(
            this),
         ["WebPageSection"] = new WebPageSectionObjectDescriptor(
            this),
         ["InstrumentCategory"] = new InstrumentCategoryObjectDescriptor(
            this),
         ["InstrumentSynthSection"] = new InstrumentSynthSectionObjectDescriptor(
            this),
         ["License"] = new LicenseObjectDescriptor(
            this),
         ["UInt64"] = new UInt64ObjectDescriptor(
            this),
         ["SongClassification"] = new SongClassificationObjectDescriptor(
            this),
         ["MusicGenre"] = new MusicGenreObjectDescriptor(
            this),
         ["UInt16"] = new UInt16ObjectDescriptor(
            this),
         ["SkillLevel"] = new SkillLevelObjectDescriptor(
            this),
         ["Credits"] = new CreditsObjectDescriptor(
            this),
         ["ScorePart"] = new ScorePartObjectDescriptor(
            this),
         ["UserSkillKey"] = new UserSkillKeyObjectDescriptor(
            this),
         ["Int64"] = new Int64ObjectDescriptor(
            this),
         ["Double"] = new DoubleObjectDescriptor(
            this),
         ["UserScoreHistory"] = new UserScoreHistoryObjectDescriptor(
            this),
         ["LessonStep"] = new LessonStepObjectDescriptor(
            this),
         ["JamMember"] = new JamMemberObjectDescriptor(
            this),
         ["JamMemberLink"] = new JamMemberLinkObjectDescriptor(
            this),
         ["DeviceType"] = new DeviceTypeObjectDescriptor(
            this),
         ["UInt32"] = new UInt32ObjectDescriptor(
            this),
         ["ZUserRole"] = new ZUserRoleObjectDescriptor(
            this),
         ["UserPracticePlan"] = new UserPracticePlanObjectDescriptor(
            this),
         ["PaymentSubscription"] = new PaymentSubscriptionObjectDescriptor(
            this),
         ["TuneUserStats"] = new TuneUserStatsObjectDescriptor(
            this),
         ["WebCamResolution"] = new WebCamResolutionObjectDescriptor(
            this),
         ["DeviceCategory"] = new DeviceCategoryObjectDescriptor(
            this),
         ["ScoreImport"] = new ScoreImportObjectDescriptor(
            this),
         ["LessonProgressChallenge"] = new LessonProgressChallengeObjectDescriptor(
            this),
         ["LessonProgressQuiz"] = new LessonProgressQuizObjectDescriptor(
            this),
         ["UserPracticeDay"] = new UserPracticeDayObjectDescriptor(
            this),
         ["GradingOptions"] = new GradingOptionsObjectDescriptor(
            this),
         ["GradedAttempt"] = new GradedAttemptObjectDescriptor(
            this),
         ["JamMessageType"] = new JamMessageTypeObjectDescriptor(
            this),
         ["PacketSendStrategy"] = new PacketSendStrategyObjectDescriptor(
            this),
         ["MidiCommand"] = new MidiCommandObjectDescriptor(
            this),
         ["Byte"] = new ByteObjectDescriptor(
            this),
         ["DataFileAccess"] = new DataFileAccessObjectDescriptor(
            this),
         ["DataFileVersion"] = new DataFileVersionObjectDescriptor(
            this),
         ["CoinProduct"] = new CoinProductObjectDescriptor(
            this),
         ["Diagram"] = new DiagramObjectDescriptor(
            this),
         ["WebPageAction"] = new WebPageActionObjectDescriptor(
            this),
         ["InstrumentSynthFile"] = new InstrumentSynthFileObjectDescriptor(
            this),
         ["CreditTo"] = new CreditToObjectDescriptor(
            this),
         ["Staff"] = new StaffObjectDescriptor(
            this),
         ["ScoreSegment"] = new ScoreSegmentObjectDescriptor(
            this),
         ["ScorePartTrainingPlan"] = new ScorePartTrainingPlanObjectDescriptor(
            this),
         ["ScorePartSpan"] = new ScorePartSpanObjectDescriptor(
            this),
         ["ScoreTempo"] = new ScoreTempoObjectDescriptor(
            this),
         ["ScoreKey"] = new ScoreKeyObjectDescriptor(
            this),
         ["ScoringOutcome"] = new ScoringOutcomeObjectDescriptor(
            this),
         ["Decimal"] = new DecimalObjectDescriptor(
            this),
         ["LessonChallenge"] = new LessonChallengeObjectDescriptor(
            this),
         ["Quiz"] = new QuizObjectDescriptor(
            this),
         ["JamConnectionOption"] = new JamConnectionOptionObjectDescriptor(
            this),
         ["PaymentCheckout"] = new PaymentCheckoutObjectDescriptor(
            this),
         ["PaymentInvoice"] = new PaymentInvoiceObjectDescriptor(
            this),
         ["ScoreVersion"] = new ScoreVersionObjectDescriptor(
            this),
         ["ZError"] = new ZErrorObjectDescriptor(
            this),
         ["GradedStaff"] = new GradedStaffObjectDescriptor(
            this),
         ["CoinTransaction"] = new CoinTransactionObjectDescriptor(
            this),
         ["DiagramNote"] = new DiagramNoteObjectDescriptor(
            this),
         ["WebPageActionType"] = new WebPageActionTypeObjectDescriptor(
            this),
         ["GeneralMidiPreset"] = new GeneralMidiPresetObjectDescriptor(
            this),
         ["CreditType"] = new CreditTypeObjectDescriptor(
            this),
         ["StaffBracket"] = new StaffBracketObjectDescriptor(
            this),
         ["Measure"] = new MeasureObjectDescriptor(
            this),
         ["SongSection"] = new SongSectionObjectDescriptor(
            this),
         ["ScoreChunk"] = new ScoreChunkObjectDescriptor(
            this),
         ["ScorePlayableTrainingStep"] = new ScorePlayableTrainingStepObjectDescriptor(
            this),
         ["DynamicsSpan"] = new DynamicsSpanObjectDescriptor(
            this),
         ["JumpSpan"] = new JumpSpanObjectDescriptor(
            this),
         ["LyricSpan"] = new LyricSpanObjectDescriptor(
            this),
         ["MeasureSpan"] = new MeasureSpanObjectDescriptor(
            this),
         ["OctaveSpan"] = new OctaveSpanObjectDescriptor(
            this),
         ["PedalSpan"] = new PedalSpanObjectDescriptor(
            this),
         ["SlipSpan"] = new SlipSpanObjectDescriptor(
            this),
         ["TransposeSpan"] = new TransposeSpanObjectDescriptor(
            this),
         ["TupletSpan"] = new TupletSpanObjectDescriptor(
            this),
         ["WordsSpan"] = new WordsSpanObjectDescriptor(
            this),
         ["HarmonySpan"] = new HarmonySpanObjectDescriptor(
            this),
         ["Question"] = new QuestionObjectDescriptor(
            this),
         ["ZP2PAccessibility"] = new ZP2PAccessibilityObjectDescriptor(
            this),
         ["GradedMeasure"] = new GradedMeasureObjectDescriptor(
            this),
         ["CoinTransactionType"] = new CoinTransactionTypeObjectDescriptor(
            this),
         ["Mark"] = new MarkObjectDescriptor(
            this),
         ["QuestionAnswer"] = new QuestionAnswerObjectDescriptor(
            this),
         ["GradedMark"] = new GradedMarkObjectDescriptor(
            this),
         ["Note"] = new NoteObjectDescriptor(
            this),
         ["GradedNote"] = new GradedNoteObjectDescriptor(
            this),
         ["PlayedNote"] = new PlayedNoteObjectDescriptor(
            this)
      };
   }
}
