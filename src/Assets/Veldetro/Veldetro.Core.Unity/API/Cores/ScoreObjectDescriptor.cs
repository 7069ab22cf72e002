/*
 * Describes the members of Score to the IZ API type system, one small class per member. Each
 * property class hands a PascalCase and a camelCase name, a CLR type, a default and a tag set to
 * ZPropertyDescriptor, then reads or writes that one member of a Score. Each method class hands a
 * parameterless query signature to ZMethodDescriptor and forwards Invoke to the matching Score
 * method. Every accessor first casts its target to Score and throws NullReferenceException naming
 * the runtime type when that cast fails. The classes that set IsSettable are exactly the ones that
 * override SetValue.
 */
using System;
using System.Collections.Generic;

using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using IZ.Core.Contexts;

using StrawberryShake;

using Veldetro.Core.Files;
using Veldetro.Core.Songs;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.SongCredits;
using Veldetro.Core.Sounds;
using Veldetro.Core.Users;
using Veldetro.Core.WebPages;

namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    /// Every property descriptor in this file sets IsInherited. License is also settable, has no
    /// default and an empty tag set, and passes false as the last base argument.
    /// </summary>
    public class ScoreObjectDescriptor_License_Property : ZPropertyDescriptor
    {
        public ScoreObjectDescriptor_License_Property(IZTypeMap typeMap) : base(typeMap, "License", "license", typeof(License), null, new HashSet<string>(), null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }

        /// <summary>
        /// For a target of another type, the as-cast gives null and the ?? throws with that type's
        /// name. A null target fails one step later, when o.GetType() runs while the message is
        /// built, so it still ends in a NullReferenceException but without the custom text.
        /// </summary>
        public override object GetValue(object o)
        {
            return (o as Score ?? throw new NullReferenceException($"{o.GetType()} is not a Score")).License;
        }

        /// <summary>
        /// The direct cast rejects a value of an unrelated type with InvalidCastException instead
        /// of storing it. The as-casts on User, CoverImageFile, DeletedAt and Context instead turn
        /// a mismatched value into null.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Score ?? throw new NullReferenceException($"{o.GetType()} is not a Score")).License = (License) val;
        }
    }

    public class ScoreObjectDescriptor_Genres_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Genres is settable yet flagged ignored for both input and output. Of the two genre
        /// members, only GenreVal, a UInt64 with default 0, is left unflagged.
        /// </summary>
        public ScoreObjectDescriptor_Genres_Property(IZTypeMap typeMap) : base(typeMap, "Genres", "genres", typeof(MusicGenre), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Score ?? throw new NullReferenceException($"{o.GetType()} is not a Score")).Genres;
        }

        public override void SetValue(object o, object val)
        {
            (o as Score ?? throw new NullReferenceException($"{o.GetType()} is not a Score")).Genres = (MusicGenre) val;
        }
    }

    public class ScoreObjectDescriptor_GenreVal_Property : ZPropertyDescriptor
    {
        public ScoreObjectDescriptor_GenreVal_Property(IZTypeMap typeMap) : base(typeMap, "GenreVal", "genreVal", typeof(UInt64), 0, new HashSet<string>(), null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Score ?? throw new NullReferenceException($"{o.GetType()} is not a Score")).GenreVal;
        }

        /// <summary>
        /// Unboxing needs the exact type. A boxed int or long such as 5 throws InvalidCastException
        /// here because (UInt64) only unboxes a boxed ulong, and a null val throws
        /// NullReferenceException, so numeric input must be converted to ulong first.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Score ?? throw new NullReferenceException($"{o.GetType()} is not a Score")).GenreVal = (UInt64) val;
        }
    }

    public class ScoreObjectDescriptor_Classification_Property : ZPropertyDescriptor
    {
        public ScoreObjectDescriptor_Classification_Property(IZTypeMap typeMap) : base(typeMap, "Classification", "classification", typeof(SongClassification), null, new HashSet<string>(), null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Score ?? throw new NullReferenceException($"{o.GetType()} is not a Score")).Classification;
        }

        public override void SetValue(object o, object val)
        {
            (o as Score ?? throw new NullReferenceException($"{o.GetType()} is not a Score")).Classification = (SongClassification) val;
        }
    }

    public class ScoreObjectDescriptor_User_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Like UserId, the cover-image members, DeletedAt and KeyId, this passes true as the last
        /// base argument. License, Genres, GenreVal, Classification, Id and the remaining hidden
        /// members pass false.
        /// </summary>
        public ScoreObjectDescriptor_User_Property(IZTypeMap typeMap) : base(typeMap, "User", "user", typeof(TuneUser), null, new HashSet<string>(), null, true)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Score ?? throw new NullReferenceException($"{o.GetType()} is not a Score")).User;
        }

        /// <summary>
        /// The as-cast stores null for any value that is not a TuneUser, so passing, for example, a
        /// user id string clears User rather than failing.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Score ?? throw new NullReferenceException($"{o.GetType()} is not a Score")).User = val as TuneUser;
        }
    }

    public class ScoreObjectDescriptor_UserId_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// In this file only UserId and GetCredits carry the single tag Full. The set is created
        /// per instance and handed to the base as is.
        /// </summary>
        public ScoreObjectDescriptor_UserId_Property(IZTypeMap typeMap) : base(typeMap, "UserId", "userId", typeof(string), null, new HashSet<string> { "Full" }, null, true)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Score ?? throw new NullReferenceException($"{o.GetType()} is not a Score")).UserId;
        }

        /// <summary>
        /// A non-string val throws InvalidCastException, while null is stored as null.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Score ?? throw new NullReferenceException($"{o.GetType()} is not a Score")).UserId = (string) val;
        }
    }

    public class ScoreObjectDescriptor_CoverImageFileId_Property : ZPropertyDescriptor
    {
        public ScoreObjectDescriptor_CoverImageFileId_Property(IZTypeMap typeMap) : base(typeMap, "CoverImageFileId", "coverImageFileId", typeof(string), null, new HashSet<string>(), null, true)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Score ?? throw new NullReferenceException($"{o.GetType()} is not a Score")).CoverImageFileId;
        }

        public override void SetValue(object o, object val)
        {
            (o as Score ?? throw new NullReferenceException($"{o.GetType()} is not a Score")).CoverImageFileId = (string) val;
        }
    }

    public class ScoreObjectDescriptor_CoverImageFile_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Shares the tag set Score, Lite, Full with GetCoverImageFile, while CoverImageFileId has
        /// none. This property reads and writes the stored member; the method instead calls
        /// Score.GetCoverImageFile and declares an IZResult&lt;DataFile&gt; result.
        /// </summary>
        public ScoreObjectDescriptor_CoverImageFile_Property(IZTypeMap typeMap) : base(typeMap, "CoverImageFile", "coverImageFile", typeof(DataFile), null, new HashSet<string> { "Score", "Lite", "Full" }, null, true)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Score ?? throw new NullReferenceException($"{o.GetType()} is not a Score")).CoverImageFile;
        }

        /// <summary>
        /// Anything that is not a DataFile, including a file id string, is stored as null.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Score ?? throw new NullReferenceException($"{o.GetType()} is not a Score")).CoverImageFile = val as DataFile;
        }
    }

    public class ScoreObjectDescriptor_CoverImagePath_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Read-only through the descriptor: there is no SetValue override, IsSettable stays unset,
        /// and both input and output are flagged ignored.
        /// </summary>
        public ScoreObjectDescriptor_CoverImagePath_Property(IZTypeMap typeMap) : base(typeMap, "CoverImagePath", "coverImagePath", typeof(string), null, new HashSet<string>(), null, true)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Score ?? throw new NullReferenceException($"{o.GetType()} is not a Score")).CoverImagePath;
        }
    }

    public class ScoreObjectDescriptor_DeletedAt_Property : ZPropertyDescriptor
    {
        public ScoreObjectDescriptor_DeletedAt_Property(IZTypeMap typeMap) : base(typeMap, "DeletedAt", "deletedAt", typeof(DateTime?), null, new HashSet<string>(), null, true)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Score ?? throw new NullReferenceException($"{o.GetType()} is not a Score")).DeletedAt;
        }

        /// <summary>
        /// A boxed DateTime unboxes into DateTime? and is stored. A null or any other type, such as
        /// a date string, yields null and so clears DeletedAt.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Score ?? throw new NullReferenceException($"{o.GetType()} is not a Score")).DeletedAt = val as DateTime?;
        }
    }

    public class ScoreObjectDescriptor_Id_Property : ZPropertyDescriptor
    {
        public ScoreObjectDescriptor_Id_Property(IZTypeMap typeMap) : base(typeMap, "Id", "id", typeof(string), null, new HashSet<string>(), null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Score ?? throw new NullReferenceException($"{o.GetType()} is not a Score")).Id;
        }

        /// <summary>
        /// A non-string id throws InvalidCastException instead of being stored.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Score ?? throw new NullReferenceException($"{o.GetType()} is not a Score")).Id = (string) val;
        }
    }

    public class ScoreObjectDescriptor_KeyId_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// KeyId, ItemId and Uuid are all read-only through their descriptors and flagged ignored
        /// for input and output. Only KeyId passes true as the last base argument.
        /// </summary>
        public ScoreObjectDescriptor_KeyId_Property(IZTypeMap typeMap) : base(typeMap, "KeyId", "keyId", typeof(string), null, new HashSet<string>(), null, true)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Score ?? throw new NullReferenceException($"{o.GetType()} is not a Score")).KeyId;
        }
    }

    public class ScoreObjectDescriptor_ItemId_Property : ZPropertyDescriptor
    {
        public ScoreObjectDescriptor_ItemId_Property(IZTypeMap typeMap) : base(typeMap, "ItemId", "itemId", typeof(string), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Score ?? throw new NullReferenceException($"{o.GetType()} is not a Score")).ItemId;
        }
    }

    public class ScoreObjectDescriptor_Uuid_Property : ZPropertyDescriptor
    {
        public ScoreObjectDescriptor_Uuid_Property(IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(string), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Score ?? throw new NullReferenceException($"{o.GetType()} is not a Score")).Uuid;
        }
    }

    public class ScoreObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Declared as Dictionary&lt;string, object&gt;, with only a getter through the descriptor,
        /// and hidden from input and output like EventTags.
        /// </summary>
        public ScoreObjectDescriptor_EventProperties_Property(IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(System.Collections.Generic.Dictionary<string, object>), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Score ?? throw new NullReferenceException($"{o.GetType()} is not a Score")).EventProperties;
        }
    }

    public class ScoreObjectDescriptor_EventTags_Property : ZPropertyDescriptor
    {
        public ScoreObjectDescriptor_EventTags_Property(IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(System.Collections.Generic.Dictionary<string, object>), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Score ?? throw new NullReferenceException($"{o.GetType()} is not a Score")).EventTags;
        }
    }

    public class ScoreObjectDescriptor_Log_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// The logger can only be read through this descriptor and is flagged ignored for input and
        /// output, like the event dictionaries above.
        /// </summary>
        public ScoreObjectDescriptor_Log_Property(IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZLogger), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Score ?? throw new NullReferenceException($"{o.GetType()} is not a Score")).Log;
        }
    }

    public class ScoreObjectDescriptor_Context_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Like Genres, Context is ignored for input and output yet settable. Its as-cast turns any
        /// non-IZContext value into null, whereas Genres uses a direct cast.
        /// </summary>
        public ScoreObjectDescriptor_Context_Property(IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZContext), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Score ?? throw new NullReferenceException($"{o.GetType()} is not a Score")).Context;
        }

        public override void SetValue(object o, object val)
        {
            (o as Score ?? throw new NullReferenceException($"{o.GetType()} is not a Score")).Context = val as IZContext;
        }
    }

    public class ScoreObjectDescriptor_GetCredits_Method : ZMethodDescriptor
    {
        /// <summary>
        /// A query with an empty parameter list that returns IZResult&lt;Credits&gt;. Invoke
        /// ignores its context and args and calls Score.GetCredits on the target, so any supplied
        /// arguments are dropped; the other three method classes forward the same way.
        /// </summary>
        public ScoreObjectDescriptor_GetCredits_Method(IZTypeMap typeMap) : base(typeMap, "GetCredits", ApiExecutionType.Query, new System.Collections.Generic.List<ZParameterDescriptor>(), typeof(IZResult<Credits>), new HashSet<string> { "Full" }, null, true)
        {
        }

        public override object Invoke(IZContext context, object o, params object[] args)
        {
            return (o as Score ?? throw new NullReferenceException($"{o.GetType()} is not a Score")).GetCredits();
        }
    }

    public class ScoreObjectDescriptor_GetPage_Method : ZMethodDescriptor
    {
        /// <summary>
        /// The tag set holds a null entry next to Score and Full. HashSet&lt;string&gt; accepts one
        /// null element, so Contains(null) on this set is true.
        /// </summary>
        public ScoreObjectDescriptor_GetPage_Method(IZTypeMap typeMap) : base(typeMap, "GetPage", ApiExecutionType.Query, new System.Collections.Generic.List<ZParameterDescriptor>(), typeof(IZResult<WebPageContent>), new HashSet<string> { null, "Score", "Full" }, null, true)
        {
        }

        public override object Invoke(IZContext context, object o, params object[] args)
        {
            return (o as Score ?? throw new NullReferenceException($"{o.GetType()} is not a Score")).GetPage();
        }
    }

    public class ScoreObjectDescriptor_GetParts_Method : ZMethodDescriptor
    {
        /// <summary>
        /// The only method class here with false as the last base argument and with a tag set
        /// reduced to Score. Its element type ScorePart is the type ScorePartObjectDescriptor
        /// describes.
        /// </summary>
        public ScoreObjectDescriptor_GetParts_Method(IZTypeMap typeMap) : base(typeMap, "GetParts", ApiExecutionType.Query, new System.Collections.Generic.List<ZParameterDescriptor>(), typeof(IZResult<ScorePart[]>), new HashSet<string> { "Score" }, null, false)
        {
        }

        public override object Invoke(IZContext context, object o, params object[] args)
        {
            return (o as Score ?? throw new NullReferenceException($"{o.GetType()} is not a Score")).GetParts();
        }
    }

    public class ScoreObjectDescriptor_GetCoverImageFile_Method : ZMethodDescriptor
    {
        public ScoreObjectDescriptor_GetCoverImageFile_Method(IZTypeMap typeMap) : base(typeMap, "GetCoverImageFile", ApiExecutionType.Query, new System.Collections.Generic.List<ZParameterDescriptor>(), typeof(IZResult<DataFile>), new HashSet<string> { "Score", "Lite", "Full" }, null, true)
        {
        }

        public override object Invoke(IZContext context, object o, params object[] args)
        {
            // As with the other methods, a target that is not a Score throws before
            // GetCoverImageFile runs, and args are never read.
            return (o as Score ?? throw new NullReferenceException($"{o.GetType()} is not a Score")).GetCoverImageFile();
        }
    }
}
