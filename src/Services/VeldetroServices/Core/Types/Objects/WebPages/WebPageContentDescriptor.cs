/*
 * Supplies one descriptor class per WebPageContent member, so each member can be read, written or
 * called on an instance passed as a plain object. Timestamps, the Sections child list and the
 * score, score part and artist links are settable. CanonicalPath, SitemapImage, LastModified,
 * Markdown and the inherited bookkeeping fields are ignored for input and output and only
 * readable, except Context, which can also be written. The three method descriptors are
 * parameterless queries that convert the target and call the matching WebPageContent method,
 * returning what it returns. A target that is not a WebPageContent raises NullReferenceException
 * naming its runtime type.
 */
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using IZ.Core.Navigation;
using IZ.Core.Observability.Logging;
using Veldetro.Core.Files;
using Veldetro.Core.WebPages;

namespace Veldetro.Core.Types.Objects;

/// <summary>
/// Non-nullable DateTime, unlike PublishedAt, so reading it always yields a value.
/// </summary>
public class WebPageContentObjectDescriptor_CreatedAt_Property : ZPropertyDescriptor
{
  public WebPageContentObjectDescriptor_CreatedAt_Property(IZTypeMap typeMap)
    : base(typeMap, "CreatedAt", "createdAt", typeof(System.DateTime), null, new HashSet<string>(), null)
  { IsSettable = true; }
  public override object GetValue(object o) { return (o as WebPageContent ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageContent")).CreatedAt; }
  /// <summary>
  /// (System.DateTime)val unboxes the value. Null throws NullReferenceException, and a boxed string
  /// or DateTimeOffset throws InvalidCastException, so callers must pass an actual DateTime.
  /// </summary>
  public override void SetValue(object o, object val) { (o as WebPageContent ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageContent")).CreatedAt = (System.DateTime)val; }
}

/// <summary>
/// Follows the same strict unboxing rule as CreatedAt when written.
/// </summary>
public class WebPageContentObjectDescriptor_ModifiedAt_Property : ZPropertyDescriptor
{
  public WebPageContentObjectDescriptor_ModifiedAt_Property(IZTypeMap typeMap)
    : base(typeMap, "ModifiedAt", "modifiedAt", typeof(System.DateTime), null, new HashSet<string>(), null)
  { IsSettable = true; }
  public override object GetValue(object o) { return (o as WebPageContent ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageContent")).ModifiedAt; }
  public override void SetValue(object o, object val) { (o as WebPageContent ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageContent")).ModifiedAt = (System.DateTime)val; }
}

public class WebPageContentObjectDescriptor_PublishedAt_Property : ZPropertyDescriptor
{
  /// <summary>
  /// Nullable and passed with the trailing true flag, as on WebPageRelated. Its as-based write
  /// stores null for any value that is not a DateTime.
  /// </summary>
  public WebPageContentObjectDescriptor_PublishedAt_Property(IZTypeMap typeMap)
    : base(typeMap, "PublishedAt", "publishedAt", typeof(System.DateTime?), null, new HashSet<string>(), null, true)
  { IsSettable = true; }
  public override object GetValue(object o) { return (o as WebPageContent ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageContent")).PublishedAt; }
  public override void SetValue(object o, object val) { (o as WebPageContent ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageContent")).PublishedAt = val as System.DateTime?; }
}

public class WebPageContentObjectDescriptor_Sections_Property : ZPropertyDescriptor
{
  /// <summary>
  /// The set here is { null }, one null entry rather than an empty set as on the scalar fields.
  /// ChildPropertyName links each WebPageSection back through its WebPage member, and
  /// ChildDeleteBehavior.Cascade sets deleting a page to carry on to its sections.
  /// </summary>
  public WebPageContentObjectDescriptor_Sections_Property(IZTypeMap typeMap)
    : base(typeMap, "Sections", "sections", typeof(List<WebPageSection>), null, new HashSet<string> { null }, null)
  { IsSettable = true; ChildPropertyName = "WebPage"; ChildDeleteBehavior = ApiDeleteBehavior.Cascade; }
  public override object GetValue(object o) { return (o as WebPageContent ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageContent")).Sections; }
  /// <summary>
  /// Anything other than a List&lt;WebPageSection&gt; is stored as null: a WebPageSection[] such as
  /// the one GetSections returns is not a List and would clear Sections.
  /// </summary>
  public override void SetValue(object o, object val) { (o as WebPageContent ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageContent")).Sections = val as List<WebPageSection>; }
}

public class WebPageContentObjectDescriptor_Score_Property : ZPropertyDescriptor
{
  /// <summary>
  /// Score, ScorePart and Artist are optional links to types in the Songs namespaces. Each passes
  /// the trailing true flag and is written with as, so a mismatched type clears the link.
  /// </summary>
  public WebPageContentObjectDescriptor_Score_Property(IZTypeMap typeMap)
    : base(typeMap, "Score", "score", typeof(Songs.Scores.Score), null, new HashSet<string>(), null, true)
  { IsSettable = true; }
  public override object GetValue(object o) { return (o as WebPageContent ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageContent")).Score; }
  public override void SetValue(object o, object val) { (o as WebPageContent ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageContent")).Score = val as Songs.Scores.Score; }
}

public class WebPageContentObjectDescriptor_ScorePart_Property : ZPropertyDescriptor
{
  /// <summary>
  /// Written with as like Score: a Score passed here, rather than a ScorePart, leaves ScorePart
  /// null.
  /// </summary>
  public WebPageContentObjectDescriptor_ScorePart_Property(IZTypeMap typeMap)
    : base(typeMap, "ScorePart", "scorePart", typeof(Songs.Scores.ScorePart), null, new HashSet<string>(), null, true)
  { IsSettable = true; }
  public override object GetValue(object o) { return (o as WebPageContent ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageContent")).ScorePart; }
  public override void SetValue(object o, object val) { (o as WebPageContent ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageContent")).ScorePart = val as Songs.Scores.ScorePart; }
}

public class WebPageContentObjectDescriptor_Artist_Property : ZPropertyDescriptor
{
  /// <summary>
  /// Same pattern as Score, with the credited Artist type.
  /// </summary>
  public WebPageContentObjectDescriptor_Artist_Property(IZTypeMap typeMap)
    : base(typeMap, "Artist", "artist", typeof(Songs.SongCredits.Artist), null, new HashSet<string>(), null, true)
  { IsSettable = true; }
  public override object GetValue(object o) { return (o as WebPageContent ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageContent")).Artist; }
  public override void SetValue(object o, object val) { (o as WebPageContent ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageContent")).Artist = val as Songs.SongCredits.Artist; }
}

public class WebPageContentObjectDescriptor_CanonicalPath_Property : ZPropertyDescriptor
{
  /// <summary>
  /// Has neither IsSettable nor a SetValue override, and is hidden from input and output.
  /// </summary>
  public WebPageContentObjectDescriptor_CanonicalPath_Property(IZTypeMap typeMap)
    : base(typeMap, "CanonicalPath", "canonicalPath", typeof(string), null, new HashSet<string>(), null)
  { IsInputIgnored = true; IsOutputIgnored = true; }
  public override object GetValue(object o) { return (o as WebPageContent ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageContent")).CanonicalPath; }
}

public class WebPageContentObjectDescriptor_SitemapImage_Property : ZPropertyDescriptor
{
  /// <summary>
  /// Typed by the ISitemapImage interface rather than a concrete class, and passed with the
  /// trailing true flag.
  /// </summary>
  public WebPageContentObjectDescriptor_SitemapImage_Property(IZTypeMap typeMap)
    : base(typeMap, "SitemapImage", "sitemapImage", typeof(ISitemapImage), null, new HashSet<string>(), null, true)
  { IsInputIgnored = true; IsOutputIgnored = true; }
  public override object GetValue(object o) { return (o as WebPageContent ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageContent")).SitemapImage; }
}

public class WebPageContentObjectDescriptor_LastModified_Property : ZPropertyDescriptor
{
  /// <summary>
  /// Distinct from ModifiedAt: that field is settable and non-nullable, while this one is read-only
  /// and may be null.
  /// </summary>
  public WebPageContentObjectDescriptor_LastModified_Property(IZTypeMap typeMap)
    : base(typeMap, "LastModified", "lastModified", typeof(System.DateTime?), null, new HashSet<string>(), null, true)
  { IsInputIgnored = true; IsOutputIgnored = true; }
  public override object GetValue(object o) { return (o as WebPageContent ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageContent")).LastModified; }
}

public class WebPageContentObjectDescriptor_Markdown_Property : ZPropertyDescriptor
{
  /// <summary>
  /// Reachable only through GetValue; nothing here lets it be assigned.
  /// </summary>
  public WebPageContentObjectDescriptor_Markdown_Property(IZTypeMap typeMap)
    : base(typeMap, "Markdown", "markdown", typeof(string), null, new HashSet<string>(), null)
  { IsInputIgnored = true; IsOutputIgnored = true; }
  public override object GetValue(object o) { return (o as WebPageContent ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageContent")).Markdown; }
}

public class WebPageContentObjectDescriptor_KeyId_Property : ZPropertyDescriptor
{
  /// <summary>
  /// The only inherited field here that also passes the trailing true flag; ItemId and Uuid do not.
  /// </summary>
  public WebPageContentObjectDescriptor_KeyId_Property(IZTypeMap typeMap)
    : base(typeMap, "KeyId", "keyId", typeof(string), null, new HashSet<string>(), null, true)
  { IsInputIgnored = true; IsOutputIgnored = true; IsInherited = true; }
  public override object GetValue(object o) { return (o as WebPageContent ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageContent")).KeyId; }
}

public class WebPageContentObjectDescriptor_ItemId_Property : ZPropertyDescriptor
{
  /// <summary>
  /// Flagged IsInherited here, whereas the ItemId descriptor for WebPageRelated is not.
  /// </summary>
  public WebPageContentObjectDescriptor_ItemId_Property(IZTypeMap typeMap)
    : base(typeMap, "ItemId", "itemId", typeof(string), null, new HashSet<string>(), null)
  { IsInputIgnored = true; IsOutputIgnored = true; IsInherited = true; }
  public override object GetValue(object o) { return (o as WebPageContent ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageContent")).ItemId; }
}

public class WebPageContentObjectDescriptor_Uuid_Property : ZPropertyDescriptor
{
  public WebPageContentObjectDescriptor_Uuid_Property(IZTypeMap typeMap)
    : base(typeMap, "Uuid", "uuid", typeof(string), null, new HashSet<string>(), null)
  { IsInputIgnored = true; IsOutputIgnored = true; IsInherited = true; }
  public override object GetValue(object o) { return (o as WebPageContent ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageContent")).Uuid; }
}

/// <summary>
/// Dictionary of dynamic values, read-only and with the same flags as Uuid.
/// </summary>
public class WebPageContentObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
{
  public WebPageContentObjectDescriptor_EventProperties_Property(IZTypeMap typeMap)
    : base(typeMap, "EventProperties", "eventProperties", typeof(Dictionary<string, dynamic>), null, new HashSet<string>(), null)
  { IsInputIgnored = true; IsOutputIgnored = true; IsInherited = true; }
  public override object GetValue(object o) { return (o as WebPageContent ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageContent")).EventProperties; }
}

public class WebPageContentObjectDescriptor_EventTags_Property : ZPropertyDescriptor
{
  public WebPageContentObjectDescriptor_EventTags_Property(IZTypeMap typeMap)
    : base(typeMap, "EventTags", "eventTags", typeof(Dictionary<string, dynamic>), null, new HashSet<string>(), null)
  { IsInputIgnored = true; IsOutputIgnored = true; IsInherited = true; }
  public override object GetValue(object o) { return (o as WebPageContent ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageContent")).EventTags; }
}

public class WebPageContentObjectDescriptor_Log_Property : ZPropertyDescriptor
{
  public WebPageContentObjectDescriptor_Log_Property(IZTypeMap typeMap)
    : base(typeMap, "Log", "log", typeof(IZLogger), null, new HashSet<string>(), null)
  { IsInputIgnored = true; IsOutputIgnored = true; IsInherited = true; }
  public override object GetValue(object o) { return (o as WebPageContent ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageContent")).Log; }
}

public class WebPageContentObjectDescriptor_Context_Property : ZPropertyDescriptor
{
  /// <summary>
  /// The only ignored field that also sets IsSettable and overrides SetValue. Its as-based write
  /// sets Context to null for any value that is not an IZContext.
  /// </summary>
  public WebPageContentObjectDescriptor_Context_Property(IZTypeMap typeMap)
    : base(typeMap, "Context", "context", typeof(IZContext), null, new HashSet<string>(), null)
  { IsInputIgnored = true; IsOutputIgnored = true; IsSettable = true; IsInherited = true; }
  public override object GetValue(object o) { return (o as WebPageContent ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageContent")).Context; }
  public override void SetValue(object o, object val) { (o as WebPageContent ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageContent")).Context = val as IZContext; }
}

/// <summary>
/// A parameterless query returning IZResult&lt;DataFile&gt;; its trailing flag is true, whereas
/// GetRelationships and GetSections pass false.
/// </summary>
public class WebPageContentObjectDescriptor_GetPreviewImageFile_Method : ZMethodDescriptor
{
  public WebPageContentObjectDescriptor_GetPreviewImageFile_Method(IZTypeMap typeMap)
    : base(typeMap, "GetPreviewImageFile", ApiExecutionType.Query,
      new List<ZParameterDescriptor>(),
      typeof(IZResult<DataFile>),
      new HashSet<string> { null },
      null, true)
  { }
  /// <summary>
  /// Both context and args are ignored, so the result depends only on the target object.
  /// </summary>
  public override object Invoke(IZContext context, object o, params object[] args)
  {
    return (o as WebPageContent ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageContent")).GetPreviewImageFile();
  }
}

public class WebPageContentObjectDescriptor_GetRelationships_Method : ZMethodDescriptor
{
  /// <summary>
  /// Exposes the page's relations as an array of WebPageRelated objects, the type described by the
  /// WebPageRelated descriptors.
  /// </summary>
  public WebPageContentObjectDescriptor_GetRelationships_Method(IZTypeMap typeMap)
    : base(typeMap, "GetRelationships", ApiExecutionType.Query,
      new List<ZParameterDescriptor>(),
      typeof(IZResult<WebPageRelated[]>),
      new HashSet<string> { null },
      null, false)
  { }
  /// <summary>
  /// Hands back the IZResult from GetRelationships without unwrapping it, so any failure carried in
  /// the result reaches the caller as is.
  /// </summary>
  public override object Invoke(IZContext context, object o, params object[] args)
  {
    return (o as WebPageContent ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageContent")).GetRelationships();
  }
}

public class WebPageContentObjectDescriptor_GetSections_Method : ZMethodDescriptor
{
  /// <summary>
  /// Returns the sections as an array, whereas the Sections property holds a List.
  /// </summary>
  public WebPageContentObjectDescriptor_GetSections_Method(IZTypeMap typeMap)
    : base(typeMap, "GetSections", ApiExecutionType.Query,
      new List<ZParameterDescriptor>(),
      typeof(IZResult<WebPageSection[]>),
      new HashSet<string> { null },
      null, false)
  { }
  /// <summary>
  /// context and args are unused here too; a target that is not a WebPageContent throws before
  /// GetSections runs.
  /// </summary>
  public override object Invoke(IZContext context, object o, params object[] args)
  {
    return (o as WebPageContent ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageContent")).GetSections();
  }
}
