/*
 * Describes the WebPageRelated type as an object descriptor plus one descriptor class per member,
 * each reading or writing that member on an instance handed over as a plain object. The object
 * descriptor builds every member descriptor with its own typeMap and registers properties before
 * methods. Every accessor first converts the object with as and throws NullReferenceException
 * naming the runtime type when it is not a WebPageRelated. A null object fails earlier, inside
 * o.GetType(), before that message is built. Settable fields override SetValue; the ignored
 * bookkeeping fields override only GetValue.
 */
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using Veldetro.Core.WebPages;

namespace Veldetro.Core.Types.Objects;

/// <summary>
/// Registers WebPageRelated under the names WebPageRelated and WebPageRelatedInput; the two
/// trailing false flags go to the base unchanged.
/// </summary>
public class WebPageRelatedObjectDescriptor : ZObjectDescriptor
{
  /// <summary>
  /// Each member descriptor receives the same typeMap instance that this object descriptor was
  /// given.
  /// </summary>
  public WebPageRelatedObjectDescriptor(IZTypeMap typeMap)
    : base(typeMap, "WebPageRelated", "WebPageRelatedInput", typeof(WebPageRelated), false, false)
  {
    // PageId with Page, and OtherId with Other, pair a string key with the WebPageContent it
    // refers to. Each is written by its own descriptor, so setting one leaves the other untouched.
    LoadProperty(new WebPageRelatedObjectDescriptor_PageId_Property(typeMap));
    LoadProperty(new WebPageRelatedObjectDescriptor_Page_Property(typeMap));
    LoadProperty(new WebPageRelatedObjectDescriptor_OtherId_Property(typeMap));
    LoadProperty(new WebPageRelatedObjectDescriptor_Other_Property(typeMap));
    LoadProperty(new WebPageRelatedObjectDescriptor_Heading_Property(typeMap));
    LoadProperty(new WebPageRelatedObjectDescriptor_Title_Property(typeMap));
    LoadProperty(new WebPageRelatedObjectDescriptor_Preview_Property(typeMap));
    LoadProperty(new WebPageRelatedObjectDescriptor_PublishedAt_Property(typeMap));
    // ItemId, Uuid and EventProperties are ignored for both input and output and only expose
    // GetValue.
    LoadProperty(new WebPageRelatedObjectDescriptor_ItemId_Property(typeMap));
    LoadProperty(new WebPageRelatedObjectDescriptor_Uuid_Property(typeMap));
    LoadProperty(new WebPageRelatedObjectDescriptor_EventProperties_Property(typeMap));
    LoadProperty(new WebPageRelatedObjectDescriptor_EventTags_Property(typeMap));
    LoadProperty(new WebPageRelatedObjectDescriptor_Log_Property(typeMap));
    LoadProperty(new WebPageRelatedObjectDescriptor_Context_Property(typeMap));
    LoadMethod(new WebPageRelatedObjectDescriptor_GetPage_Method(typeMap));
    LoadMethod(new WebPageRelatedObjectDescriptor_GetOther_Method(typeMap));
  }

}

/// <summary>
/// String key of the first page in the relation; it passes an empty set where Page passes one
/// holding Full.
/// </summary>
public class WebPageRelatedObjectDescriptor_PageId_Property : ZPropertyDescriptor
{
  public WebPageRelatedObjectDescriptor_PageId_Property(IZTypeMap typeMap)
    : base(typeMap, "PageId", "pageId", typeof(string), null, new HashSet<string>(), null)
  { IsSettable = true; }
  /// <summary>
  /// Returns the field as stored, so a null PageId comes back as null rather than an empty string.
  /// </summary>
  public override object GetValue(object o) { return (o as WebPageRelated ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageRelated")).PageId; }
  /// <summary>
  /// The hard (string) cast lets null through but throws InvalidCastException for any other type:
  /// passing the number 5 fails instead of becoming "5".
  /// </summary>
  public override void SetValue(object o, object val) { (o as WebPageRelated ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageRelated")).PageId = (string)val; }
}

public class WebPageRelatedObjectDescriptor_Page_Property : ZPropertyDescriptor
{
  /// <summary>
  /// Among the descriptors here, only Page and Other pass a set containing Full; every scalar field
  /// passes an empty set.
  /// </summary>
  public WebPageRelatedObjectDescriptor_Page_Property(IZTypeMap typeMap)
    : base(typeMap, "Page", "page", typeof(WebPageContent), null, new HashSet<string>{"Full"}, null)
  { IsSettable = true; }
  public override object GetValue(object o) { return (o as WebPageRelated ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageRelated")).Page; }
  /// <summary>
  /// Uses as rather than a cast, so a value of the wrong type is stored as null instead of
  /// throwing: passing a string id here clears Page.
  /// </summary>
  public override void SetValue(object o, object val) { (o as WebPageRelated ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageRelated")).Page = val as WebPageContent; }
}

/// <summary>
/// String key of the second page in the relation, mirroring PageId on the other end.
/// </summary>
public class WebPageRelatedObjectDescriptor_OtherId_Property : ZPropertyDescriptor
{
  public WebPageRelatedObjectDescriptor_OtherId_Property(IZTypeMap typeMap)
    : base(typeMap, "OtherId", "otherId", typeof(string), null, new HashSet<string>(), null)
  { IsSettable = true; }
  public override object GetValue(object o) { return (o as WebPageRelated ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageRelated")).OtherId; }
  /// <summary>
  /// Same strict string cast as PageId: null is accepted, any non-string value throws.
  /// </summary>
  public override void SetValue(object o, object val) { (o as WebPageRelated ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageRelated")).OtherId = (string)val; }
}

public class WebPageRelatedObjectDescriptor_Other_Property : ZPropertyDescriptor
{
  /// <summary>
  /// Mirrors Page for the other end of the relation, with the same Full set.
  /// </summary>
  public WebPageRelatedObjectDescriptor_Other_Property(IZTypeMap typeMap)
    : base(typeMap, "Other", "other", typeof(WebPageContent), null, new HashSet<string>{"Full"}, null)
  { IsSettable = true; }
  public override object GetValue(object o) { return (o as WebPageRelated ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageRelated")).Other; }
  /// <summary>
  /// The as-based write behaves as for Page: a mismatched value leaves Other null.
  /// </summary>
  public override void SetValue(object o, object val) { (o as WebPageRelated ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageRelated")).Other = val as WebPageContent; }
}

/// <summary>
/// Plain settable string; it is written with the same strict cast as PageId.
/// </summary>
public class WebPageRelatedObjectDescriptor_Heading_Property : ZPropertyDescriptor
{
  public WebPageRelatedObjectDescriptor_Heading_Property(IZTypeMap typeMap)
    : base(typeMap, "Heading", "heading", typeof(string), null, new HashSet<string>(), null)
  { IsSettable = true; }
  public override object GetValue(object o) { return (o as WebPageRelated ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageRelated")).Heading; }
  public override void SetValue(object o, object val) { (o as WebPageRelated ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageRelated")).Heading = (string)val; }
}

/// <summary>
/// Plain settable string with the same descriptor arguments as Heading.
/// </summary>
public class WebPageRelatedObjectDescriptor_Title_Property : ZPropertyDescriptor
{
  public WebPageRelatedObjectDescriptor_Title_Property(IZTypeMap typeMap)
    : base(typeMap, "Title", "title", typeof(string), null, new HashSet<string>(), null)
  { IsSettable = true; }
  public override object GetValue(object o) { return (o as WebPageRelated ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageRelated")).Title; }
  public override void SetValue(object o, object val) { (o as WebPageRelated ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageRelated")).Title = (string)val; }
}

public class WebPageRelatedObjectDescriptor_Preview_Property : ZPropertyDescriptor
{
  /// <summary>
  /// Unlike Heading and Title, Preview passes an extra trailing true to the base constructor, as
  /// PublishedAt does.
  /// </summary>
  public WebPageRelatedObjectDescriptor_Preview_Property(IZTypeMap typeMap)
    : base(typeMap, "Preview", "preview", typeof(string), null, new HashSet<string>(), null, true)
  { IsSettable = true; }
  public override object GetValue(object o) { return (o as WebPageRelated ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageRelated")).Preview; }
  public override void SetValue(object o, object val) { (o as WebPageRelated ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageRelated")).Preview = (string)val; }
}

public class WebPageRelatedObjectDescriptor_PublishedAt_Property : ZPropertyDescriptor
{
  /// <summary>
  /// Typed as nullable DateTime, so the relation may carry no publish date at all.
  /// </summary>
  public WebPageRelatedObjectDescriptor_PublishedAt_Property(IZTypeMap typeMap)
    : base(typeMap, "PublishedAt", "publishedAt", typeof(System.DateTime?), null, new HashSet<string>(), null, true)
  { IsSettable = true; }
  public override object GetValue(object o) { return (o as WebPageRelated ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageRelated")).PublishedAt; }
  /// <summary>
  /// val as DateTime? unboxes a boxed DateTime unchanged and keeps null as null. Any other type,
  /// such as a date written as a string, becomes null rather than being parsed.
  /// </summary>
  public override void SetValue(object o, object val) { (o as WebPageRelated ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageRelated")).PublishedAt = val as System.DateTime?; }
}

public class WebPageRelatedObjectDescriptor_ItemId_Property : ZPropertyDescriptor
{
  /// <summary>
  /// Read-only: it neither sets IsSettable nor overrides SetValue. Unlike Uuid and EventProperties,
  /// it is not flagged IsInherited.
  /// </summary>
  public WebPageRelatedObjectDescriptor_ItemId_Property(IZTypeMap typeMap)
    : base(typeMap, "ItemId", "itemId", typeof(string), null, new HashSet<string>(), null)
  { IsInputIgnored = true; IsOutputIgnored = true; }
  public override object GetValue(object o) { return (o as WebPageRelated ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageRelated")).ItemId; }
}

public class WebPageRelatedObjectDescriptor_Uuid_Property : ZPropertyDescriptor
{
  /// <summary>
  /// Carries IsInherited in addition to being ignored for input and output, and like ItemId it is
  /// only readable.
  /// </summary>
  public WebPageRelatedObjectDescriptor_Uuid_Property(IZTypeMap typeMap)
    : base(typeMap, "Uuid", "uuid", typeof(string), null, new HashSet<string>(), null)
  { IsInputIgnored = true; IsOutputIgnored = true; IsInherited = true; }
  public override object GetValue(object o) { return (o as WebPageRelated ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageRelated")).Uuid; }
}

public class WebPageRelatedObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
{
  /// <summary>
  /// A dictionary of dynamic values, exposed only for reading, with the same ignored and inherited
  /// flags as Uuid.
  /// </summary>
  public WebPageRelatedObjectDescriptor_EventProperties_Property(IZTypeMap typeMap)
    : base(typeMap, "EventProperties", "eventProperties", typeof(Dictionary<string, dynamic>), null, new HashSet<string>(), null)
  { IsInputIgnored = true; IsOutputIgnored = true; IsInherited = true; }
  public override object GetValue(object o) { return (o as WebPageRelated ?? throw new System.NullReferenceException($"{o.GetType()} is not a WebPageRelated")).EventProperties; }
}
