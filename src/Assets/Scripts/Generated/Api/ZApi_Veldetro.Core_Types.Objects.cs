/*
 * Lets code read and write named members of WebPageAction and WebPageContent objects through an
 * untyped object reference. Each ZPropertyDescriptor subclass passes its base constructor the type
 * map, the member name, a camelCase name, the CLR type, a default value, a set of strings, a
 * trailing null and an IsDynamic flag. It then turns on some of IsSettable, IsInputIgnored,
 * IsOutputIgnored and IsInherited. GetValue and SetValue cast the target to the concrete class and
 * read or assign that single member directly. WebPageContentObjectDescriptor builds one descriptor
 * per member with the shared type map and hands each to LoadProperty or LoadMethod, while
 * WebPageActionTypeObjectDescriptor loads nothing.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Data.Attributes;
using System.Text.Json.Serialization;
using MessagePack.Formatters;
using Zenject;
using MessagePack.Resolvers;
using IZ.Core.Api.Types;
using IZ.Core.Api;

#nullable enable

namespace Veldetro.Core.Types.Objects
{
/// <summary>
/// Describes the Preview string of a WebPageAction; it is one of the dynamic members, and it can be
/// both read and written.
/// </summary>
public class WebPageActionObjectDescriptor_Preview_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
	/// <summary>
	/// The arguments are the type map, the member name, the camelCase name, the value type, no
	/// default value, an empty string set, a trailing null and IsDynamic true; later descriptors
	/// change only these arguments and the flags.
	/// </summary>
	public WebPageActionObjectDescriptor_Preview_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Preview", "preview", typeof(string), null, new HashSet<string>() {  }, null, IsDynamic: true)
    {
		// Turns on write access; descriptors that leave IsSettable unset also declare no SetValue
		// override.
		this.IsSettable = true;
	}

	///<remarks>Summary: A secondary piece of text to help the user understand the action</remarks>
	public override object? GetValue(object o) => (o as Veldetro.Core.WebPages.WebPageAction ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageAction", o.GetType()))).Preview;
	///<remarks>Summary: A secondary piece of text to help the user understand the action</remarks>
	public override void SetValue(object o, object? val) => (o as Veldetro.Core.WebPages.WebPageAction ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageAction", o.GetType()))).Preview = (string)val!;
}

/// <summary>
/// Describes the Flags enum of a WebPageAction; IsDynamic is false and there is no default value.
/// </summary>
public class WebPageActionObjectDescriptor_Flags_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
	public WebPageActionObjectDescriptor_Flags_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Flags", "flags", typeof(Veldetro.Core.WebPages.WebPageActionFlags), null, new HashSet<string>() {  }, null, IsDynamic: false)
    {
		// Flags is the only WebPageAction member here that is output-ignored and still settable;
		// its neighbours either keep every flag off except IsSettable, or also set IsInputIgnored
		// and IsInherited.
		this.IsOutputIgnored = true;
		this.IsSettable = true;
	}

	///<remarks>Summary: Set of flags for the action (see <see cref="T:Veldetro.Core.WebPages.WebPageActionFlags" />)</remarks>
	public override object? GetValue(object o) => (o as Veldetro.Core.WebPages.WebPageAction ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageAction", o.GetType()))).Flags;
	///<remarks>Summary: Set of flags for the action (see <see cref="T:Veldetro.Core.WebPages.WebPageActionFlags" />)</remarks>
	public override void SetValue(object o, object? val) => (o as Veldetro.Core.WebPages.WebPageAction ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageAction", o.GetType()))).Flags = (Veldetro.Core.WebPages.WebPageActionFlags)val!;
}

/// <summary>
/// Describes FlagVal, an unsigned 32-bit combination of flags; it is the first descriptor here with
/// a non-null default.
/// </summary>
public class WebPageActionObjectDescriptor_FlagVal_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
	/// <summary>
	/// The default is passed as (object)0, a boxed int, so the base constructor receives an object
	/// and not a typed uint.
	/// </summary>
	public WebPageActionObjectDescriptor_FlagVal_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "FlagVal", "flagVal", typeof(uint), (object)0, new HashSet<string>() {  }, null, IsDynamic: false)
    {
		this.IsSettable = true;
	}

	///<remarks>Summary: A combination of flags</remarks>
	public override object? GetValue(object o) => (o as Veldetro.Core.WebPages.WebPageAction ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageAction", o.GetType()))).FlagVal;
	///<remarks>Summary: A combination of flags</remarks>
	public override void SetValue(object o, object? val) => (o as Veldetro.Core.WebPages.WebPageAction ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageAction", o.GetType()))).FlagVal = (uint)val!;
}

/// <summary>
/// Describes CoinCost, stored as a ushort, so the member can only hold values from 0 to 65535.
/// </summary>
public class WebPageActionObjectDescriptor_CoinCost_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
	/// <summary>
	/// Uses the same boxed zero default as FlagVal; SetValue unboxes with (ushort)val!, and because
	/// the ! only silences the nullable warning, a null val throws NullReferenceException at the
	/// unboxing cast.
	/// </summary>
	public WebPageActionObjectDescriptor_CoinCost_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "CoinCost", "coinCost", typeof(ushort), (object)0, new HashSet<string>() {  }, null, IsDynamic: false)
    {
		this.IsSettable = true;
	}

	///<remarks>Summary: The coin cost of the action</remarks>
	public override object? GetValue(object o) => (o as Veldetro.Core.WebPages.WebPageAction ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageAction", o.GetType()))).CoinCost;
	///<remarks>Summary: The coin cost of the action</remarks>
	public override void SetValue(object o, object? val) => (o as Veldetro.Core.WebPages.WebPageAction ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageAction", o.GetType()))).CoinCost = (ushort)val!;
}

/// <summary>
/// Describes the Section object of a WebPageAction; it is a reference-type member, so SetValue
/// converts with as and not with a cast.
/// </summary>
public class WebPageActionObjectDescriptor_Section_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
	/// <summary>
	/// No default value and IsDynamic false; the value type is WebPageSection and not a string or
	/// identifier.
	/// </summary>
	public WebPageActionObjectDescriptor_Section_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Section", "section", typeof(Veldetro.Core.WebPages.WebPageSection), null, new HashSet<string>() {  }, null, IsDynamic: false)
    {
		this.IsSettable = true;
	}

	/// <summary>
	/// The target is converted with as. If it is some other type, the throw expression formats a
	/// message naming that type. If o itself is null, o.GetType() inside the message throws
	/// NullReferenceException first, so both cases surface as NullReferenceException.
	/// </summary>
	public override object? GetValue(object o) => (o as Veldetro.Core.WebPages.WebPageAction ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageAction", o.GetType()))).Section;
	/// <summary>
	/// The value is also converted with as, so a val of any other type quietly stores null instead
	/// of throwing; the string and value-type setters use a direct cast and throw
	/// InvalidCastException instead.
	/// </summary>
	public override void SetValue(object o, object? val) => (o as Veldetro.Core.WebPages.WebPageAction ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageAction", o.GetType()))).Section = val as Veldetro.Core.WebPages.WebPageSection;
}

/// <summary>
/// Describes SectionId as a plain settable string, read and assigned separately from the Section
/// object.
/// </summary>
public class WebPageActionObjectDescriptor_SectionId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
	public WebPageActionObjectDescriptor_SectionId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "SectionId", "sectionId", typeof(string), null, new HashSet<string>() {  }, null, IsDynamic: false)
    {
		// Only IsSettable is turned on, so the member takes part in both input and output.
		this.IsSettable = true;
	}

	///<remarks>Summary: The section containing the action (only when using global actions)</remarks>
	public override object? GetValue(object o) => (o as Veldetro.Core.WebPages.WebPageAction ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageAction", o.GetType()))).SectionId;
	///<remarks>Summary: The section containing the action (only when using global actions)</remarks>
	public override void SetValue(object o, object? val) => (o as Veldetro.Core.WebPages.WebPageAction ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageAction", o.GetType()))).SectionId = (string)val!;
}

/// <summary>
/// Describes KeyId as read-only: it is input-ignored, output-ignored and inherited, and IsDynamic
/// is true, unlike the other inherited members here.
/// </summary>
public class WebPageActionObjectDescriptor_KeyId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
	public WebPageActionObjectDescriptor_KeyId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "KeyId", "keyId", typeof(string), null, new HashSet<string>() {  }, null, IsDynamic: true)
    {
		// These three flags recur on every inherited descriptor below. They come paired with the
		// absence of a SetValue override, so writing through the descriptor falls to the base
		// class.
		this.IsInputIgnored = true;
		this.IsOutputIgnored = true;
		this.IsInherited = true;
	}

	///<remarks>Summary: A collection id for related objects in related collections</remarks>
	public override object? GetValue(object o) => (o as Veldetro.Core.WebPages.WebPageAction ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageAction", o.GetType()))).KeyId;
}

/// <summary>
/// Describes ItemId with the same read-only, ignored, inherited flags as KeyId, but IsDynamic is
/// false.
/// </summary>
public class WebPageActionObjectDescriptor_ItemId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
	public WebPageActionObjectDescriptor_ItemId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ItemId", "itemId", typeof(string), null, new HashSet<string>() {  }, null, IsDynamic: false)
    {
		this.IsInputIgnored = true;
		this.IsOutputIgnored = true;
		this.IsInherited = true;
	}

	/// <summary>
	/// Returns the ItemId of a WebPageAction after the same type check used by every getter here.
	/// </summary>
	public override object? GetValue(object o) => (o as Veldetro.Core.WebPages.WebPageAction ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageAction", o.GetType()))).ItemId;
}

/// <summary>
/// Describes Uuid with the same read-only, input- and output-ignored, inherited setup as ItemId.
/// </summary>
public class WebPageActionObjectDescriptor_Uuid_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
	public WebPageActionObjectDescriptor_Uuid_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(string), null, new HashSet<string>() {  }, null, IsDynamic: false)
    {
		this.IsInputIgnored = true;
		this.IsOutputIgnored = true;
		this.IsInherited = true;
	}

	/// <summary>
	/// Returns the Uuid string exactly as the WebPageAction exposes it, including null.
	/// </summary>
	public override object? GetValue(object o) => (o as Veldetro.Core.WebPages.WebPageAction ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageAction", o.GetType()))).Uuid;
}

/// <summary>
/// Describes EventProperties, a string-to-object dictionary, as a read-only inherited member kept
/// out of input and output.
/// </summary>
public class WebPageActionObjectDescriptor_EventProperties_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
	public WebPageActionObjectDescriptor_EventProperties_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(Dictionary<string,object>), null, new HashSet<string>() {  }, null, IsDynamic: false)
    {
		this.IsInputIgnored = true;
		this.IsOutputIgnored = true;
		this.IsInherited = true;
	}

	/// <summary>
	/// Returns whatever dictionary the property yields; the descriptor itself does not copy or
	/// filter entries.
	/// </summary>
	public override object? GetValue(object o) => (o as Veldetro.Core.WebPages.WebPageAction ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageAction", o.GetType()))).EventProperties;
}

/// <summary>
/// Describes EventTags, which has the same dictionary type and the same read-only, ignored,
/// inherited flags as EventProperties.
/// </summary>
public class WebPageActionObjectDescriptor_EventTags_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
	public WebPageActionObjectDescriptor_EventTags_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(Dictionary<string,object>), null, new HashSet<string>() {  }, null, IsDynamic: false)
    {
		this.IsInputIgnored = true;
		this.IsOutputIgnored = true;
		this.IsInherited = true;
	}

	/// <summary>
	/// Returns the EventTags dictionary from a WebPageAction, throwing NullReferenceException for a
	/// null target or one of another type.
	/// </summary>
	public override object? GetValue(object o) => (o as Veldetro.Core.WebPages.WebPageAction ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageAction", o.GetType()))).EventTags;
}

/// <summary>
/// Describes the Log member, typed as IZLogger, as read-only, inherited and excluded from input and
/// output.
/// </summary>
public class WebPageActionObjectDescriptor_Log_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
	public WebPageActionObjectDescriptor_Log_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), null, new HashSet<string>() {  }, null, IsDynamic: false)
    {
		this.IsInputIgnored = true;
		this.IsOutputIgnored = true;
		this.IsInherited = true;
	}

	/// <summary>
	/// Returns the logger reference held by the action; a mismatched target throws before the
	/// property is touched.
	/// </summary>
	public override object? GetValue(object o) => (o as Veldetro.Core.WebPages.WebPageAction ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageAction", o.GetType()))).Log;
}

/// <summary>
/// Describes Context, the only inherited member in this file that is also settable and so has a
/// SetValue override.
/// </summary>
public class WebPageActionObjectDescriptor_Context_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
	/// <summary>
	/// The value type is IZContext, an interface, so SetValue accepts any implementation of it.
	/// </summary>
	public WebPageActionObjectDescriptor_Context_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext), null, new HashSet<string>() {  }, null, IsDynamic: false)
    {
		// Input and output stay ignored even though writes are allowed; the member can be assigned
		// through the descriptor and still be kept out of data exchange.
		this.IsInputIgnored = true;
		this.IsOutputIgnored = true;
		this.IsSettable = true;
		this.IsInherited = true;
	}

	/// <summary>
	/// Reads Context from the WebPageAction after the shared type check.
	/// </summary>
	public override object? GetValue(object o) => (o as Veldetro.Core.WebPages.WebPageAction ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageAction", o.GetType()))).Context;
	/// <summary>
	/// A val that does not implement IZContext becomes null through as, and null is then stored on
	/// the action.
	/// </summary>
	public override void SetValue(object o, object? val) => (o as Veldetro.Core.WebPages.WebPageAction ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageAction", o.GetType()))).Context = val as IZ.Core.Contexts.IZContext;
}

/// <summary>
/// Describes WebPageActionType to the type map as an object type whose constructor loads no
/// properties or methods.
/// </summary>
public class WebPageActionTypeObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor
{
	/// <summary>
	/// Uses the same name for both name arguments and passes false, true and a zero byte where
	/// WebPageContent passes false, false and a zero byte.
	/// </summary>
	public WebPageActionTypeObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "WebPageActionType", "WebPageActionType", typeof(Veldetro.Core.WebPages.WebPageActionType), false, true, (byte)0)
	{ }
}

/// <summary>
/// Collects every WebPageContent member descriptor into one object descriptor under the names
/// WebPageContent and WebPageContentInput.
/// </summary>
public class WebPageContentObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor
{
	/// <summary>
	/// The second name differs from the first here, while WebPageActionType repeats one name for
	/// both; the first boolean is false in both descriptors.
	/// </summary>
	public WebPageContentObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "WebPageContent", "WebPageContentInput", typeof(Veldetro.Core.WebPages.WebPageContent), false, false, (byte)0)
	{
		// Each LoadProperty call gets a new descriptor instance built with the same type map, in
		// the order written below, with the inherited members listed last.
		this.LoadProperty(new WebPageContentObjectDescriptor_Id_Property(typeMap));
		this.LoadProperty(new WebPageContentObjectDescriptor_Title_Property(typeMap));
		this.LoadProperty(new WebPageContentObjectDescriptor_Subtitle_Property(typeMap));
		this.LoadProperty(new WebPageContentObjectDescriptor_Ancestors_Property(typeMap));
		this.LoadProperty(new WebPageContentObjectDescriptor_AncestorsArr_Property(typeMap));
		this.LoadProperty(new WebPageContentObjectDescriptor_Preview_Property(typeMap));
		this.LoadProperty(new WebPageContentObjectDescriptor_Description_Property(typeMap));
		this.LoadProperty(new WebPageContentObjectDescriptor_Keywords_Property(typeMap));
		this.LoadProperty(new WebPageContentObjectDescriptor_SchemaJson_Property(typeMap));
		this.LoadProperty(new WebPageContentObjectDescriptor_KeywordsArr_Property(typeMap));
		this.LoadProperty(new WebPageContentObjectDescriptor_PreviewImageFileId_Property(typeMap));
		this.LoadProperty(new WebPageContentObjectDescriptor_PreviewImageFile_Property(typeMap));
		this.LoadProperty(new WebPageContentObjectDescriptor_Image_Property(typeMap));
		this.LoadProperty(new WebPageContentObjectDescriptor_Relationships_Property(typeMap));
		this.LoadProperty(new WebPageContentObjectDescriptor_RedirectToPath_Property(typeMap));
		this.LoadProperty(new WebPageContentObjectDescriptor_ContentHash_Property(typeMap));
		this.LoadProperty(new WebPageContentObjectDescriptor_CreatedAt_Property(typeMap));
		this.LoadProperty(new WebPageContentObjectDescriptor_ModifiedAt_Property(typeMap));
		this.LoadProperty(new WebPageContentObjectDescriptor_PublishedAt_Property(typeMap));
		this.LoadProperty(new WebPageContentObjectDescriptor_Sections_Property(typeMap));
		this.LoadProperty(new WebPageContentObjectDescriptor_Score_Property(typeMap));
		this.LoadProperty(new WebPageContentObjectDescriptor_ScorePart_Property(typeMap));
		this.LoadProperty(new WebPageContentObjectDescriptor_Artist_Property(typeMap));
		this.LoadProperty(new WebPageContentObjectDescriptor_CanonicalPath_Property(typeMap));
		this.LoadProperty(new WebPageContentObjectDescriptor_SitemapImage_Property(typeMap));
		this.LoadProperty(new WebPageContentObjectDescriptor_LastModified_Property(typeMap));
		this.LoadProperty(new WebPageContentObjectDescriptor_Markdown_Property(typeMap));
		// The inherited group from KeyId through Context mirrors the one registered for
		// WebPageAction in this file, under WebPageContent descriptor names.
		this.LoadProperty(new WebPageContentObjectDescriptor_KeyId_Property(typeMap));
		this.LoadProperty(new WebPageContentObjectDescriptor_ItemId_Property(typeMap));
		this.LoadProperty(new WebPageContentObjectDescriptor_Uuid_Property(typeMap));
		this.LoadProperty(new WebPageContentObjectDescriptor_EventProperties_Property(typeMap));
		this.LoadProperty(new WebPageContentObjectDescriptor_EventTags_Property(typeMap));
		this.LoadProperty(new WebPageContentObjectDescriptor_Log_Property(typeMap));
		this.LoadProperty(new WebPageContentObjectDescriptor_Context_Property(typeMap));
		// Method descriptors are loaded only after all property descriptors; each of the three
		// matches a property above by name.
		this.LoadMethod(new WebPageContentObjectDescriptor_GetPreviewImageFile_Method(typeMap));
		this.LoadMethod(new WebPageContentObjectDescriptor_GetRelationships_Method(typeMap));
		this.LoadMethod(new WebPageContentObjectDescriptor_GetSections_Method(typeMap));
	}
}

/// <summary>
/// Describes Id, which is unusual in being both inherited and settable, unlike the read-only
/// inherited members.
/// </summary>
public class WebPageContentObjectDescriptor_Id_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
	public WebPageContentObjectDescriptor_Id_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Id", "id", typeof(string), null, new HashSet<string>() {  }, null, IsDynamic: false)
    {
		this.IsInherited = true;
		this.IsSettable = true;
	}

	/// <summary>
	/// Reads Id from a WebPageContent; the error message names WebPageContent rather than
	/// WebPageAction, since these getters cast to the content class.
	/// </summary>
	public override object? GetValue(object o) => (o as Veldetro.Core.WebPages.WebPageContent ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageContent", o.GetType()))).Id;
	/// <summary>
	/// A non-string val throws InvalidCastException, while a null val is stored as null because a
	/// reference cast lets null through.
	/// </summary>
	public override void SetValue(object o, object? val) => (o as Veldetro.Core.WebPages.WebPageContent ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageContent", o.GetType()))).Id = (string)val!;
}

/// <summary>
/// Describes Title as a non-dynamic settable string with no default and an empty string set.
/// </summary>
public class WebPageContentObjectDescriptor_Title_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
	public WebPageContentObjectDescriptor_Title_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Title", "title", typeof(string), null, new HashSet<string>() {  }, null, IsDynamic: false)
    {
		this.IsSettable = true;
	}

	///<remarks>Summary: A title for the web page</remarks>
	public override object? GetValue(object o) => (o as Veldetro.Core.WebPages.WebPageContent ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageContent", o.GetType()))).Title;
	///<remarks>Summary: A title for the web page</remarks>
	public override void SetValue(object o, object? val) => (o as Veldetro.Core.WebPages.WebPageContent ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageContent", o.GetType()))).Title = (string)val!;
}

/// <summary>
/// Describes Subtitle; it differs from Title only in passing IsDynamic true.
/// </summary>
public class WebPageContentObjectDescriptor_Subtitle_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
	public WebPageContentObjectDescriptor_Subtitle_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Subtitle", "subtitle", typeof(string), null, new HashSet<string>() {  }, null, IsDynamic: true)
    {
		this.IsSettable = true;
	}

	///<remarks>Summary: A subtitle for the web page</remarks>
	public override object? GetValue(object o) => (o as Veldetro.Core.WebPages.WebPageContent ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageContent", o.GetType()))).Subtitle;
	///<remarks>Summary: A subtitle for the web page</remarks>
	public override void SetValue(object o, object? val) => (o as Veldetro.Core.WebPages.WebPageContent ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageContent", o.GetType()))).Subtitle = (string)val!;
}

/// <summary>
/// Describes Ancestors as a list of path segments; the setter uses as, so a val that is not a List
/// of string clears the member to null.
/// </summary>
public class WebPageContentObjectDescriptor_Ancestors_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
	public WebPageContentObjectDescriptor_Ancestors_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Ancestors", "ancestors", typeof(List<string>), null, new HashSet<string>() {  }, null, IsDynamic: false)
    {
		this.IsSettable = true;
	}

	///<remarks>Summary: Path to the current item being viewed (ie /music/moonlight/sonata)</remarks>
	public override object? GetValue(object o) => (o as Veldetro.Core.WebPages.WebPageContent ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageContent", o.GetType()))).Ancestors;
	///<remarks>Summary: Path to the current item being viewed (ie /music/moonlight/sonata)</remarks>
	public override void SetValue(object o, object? val) => (o as Veldetro.Core.WebPages.WebPageContent ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageContent", o.GetType()))).Ancestors = val as List<string>;
}

/// <summary>
/// Describes AncestorsArr as a string alongside the Ancestors list; its string set holds the single
/// entry Full, where Ancestors passes an empty set.
/// </summary>
public class WebPageContentObjectDescriptor_AncestorsArr_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
	public WebPageContentObjectDescriptor_AncestorsArr_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "AncestorsArr", "ancestorsArr", typeof(string), null, new HashSet<string>() { @"Full" }, null, IsDynamic: false)
    {
		this.IsSettable = true;
	}

	///<remarks>Summary: Path to the current item being viewed (ie /music/moonlight/sonata)</remarks>
	public override object? GetValue(object o) => (o as Veldetro.Core.WebPages.WebPageContent ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageContent", o.GetType()))).AncestorsArr;
	///<remarks>Summary: Path to the current item being viewed (ie /music/moonlight/sonata)</remarks>
	public override void SetValue(object o, object? val) => (o as Veldetro.Core.WebPages.WebPageContent ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageContent", o.GetType()))).AncestorsArr = (string)val!;
}

/// <summary>
/// Describes the WebPageContent Preview string, with the same dynamic and settable setup as the
/// WebPageAction Preview descriptor.
/// </summary>
public class WebPageContentObjectDescriptor_Preview_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
	public WebPageContentObjectDescriptor_Preview_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Preview", "preview", typeof(string), null, new HashSet<string>() {  }, null, IsDynamic: true)
    {
		this.IsSettable = true;
	}

	///<remarks>Summary: A short preview for the chart article</remarks>
	public override object? GetValue(object o) => (o as Veldetro.Core.WebPages.WebPageContent ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageContent", o.GetType()))).Preview;
	///<remarks>Summary: A short preview for the chart article</remarks>
	public override void SetValue(object o, object? val) => (o as Veldetro.Core.WebPages.WebPageContent ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageContent", o.GetType()))).Preview = (string)val!;
}

/// <summary>
/// Describes Description as a dynamic, settable string with no default.
/// </summary>
public class WebPageContentObjectDescriptor_Description_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
	public WebPageContentObjectDescriptor_Description_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Description", "description", typeof(string), null, new HashSet<string>() {  }, null, IsDynamic: true)
    {
		this.IsSettable = true;
	}

	///<remarks>Summary: Used in a short description on search engine results</remarks>
	public override object? GetValue(object o) => (o as Veldetro.Core.WebPages.WebPageContent ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageContent", o.GetType()))).Description;
	///<remarks>Summary: Used in a short description on search engine results</remarks>
	public override void SetValue(object o, object? val) => (o as Veldetro.Core.WebPages.WebPageContent ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageContent", o.GetType()))).Description = (string)val!;
}

/// <summary>
/// Describes Keywords as a List of string with Full in its string set; it is assigned with as, like
/// Ancestors.
/// </summary>
public class WebPageContentObjectDescriptor_Keywords_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
	public WebPageContentObjectDescriptor_Keywords_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Keywords", "keywords", typeof(List<string>), null, new HashSet<string>() { @"Full" }, null, IsDynamic: false)
    {
		this.IsSettable = true;
	}

	///<remarks>Summary: Chart keywords that are indexed by search engines</remarks>
	public override object? GetValue(object o) => (o as Veldetro.Core.WebPages.WebPageContent ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageContent", o.GetType()))).Keywords;
	///<remarks>Summary: Chart keywords that are indexed by search engines</remarks>
	public override void SetValue(object o, object? val) => (o as Veldetro.Core.WebPages.WebPageContent ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageContent", o.GetType()))).Keywords = val as List<string>;
}

/// <summary>
/// Describes SchemaJson as a dynamic string carrying Full in its string set; the descriptor stores
/// the text as given and does not parse it.
/// </summary>
public class WebPageContentObjectDescriptor_SchemaJson_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
	public WebPageContentObjectDescriptor_SchemaJson_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "SchemaJson", "schemaJson", typeof(string), null, new HashSet<string>() { @"Full" }, null, IsDynamic: true)
    {
		this.IsSettable = true;
	}

	///<remarks>Summary: A custom schema used by the website to display this chart.</remarks>
	public override object? GetValue(object o) => (o as Veldetro.Core.WebPages.WebPageContent ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageContent", o.GetType()))).SchemaJson;
	///<remarks>Summary: A custom schema used by the website to display this chart.</remarks>
	public override void SetValue(object o, object? val) => (o as Veldetro.Core.WebPages.WebPageContent ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageContent", o.GetType()))).SchemaJson = (string)val!;
}

/// <summary>
/// Describes KeywordsArr as a string kept next to the Keywords list; unlike AncestorsArr, its
/// string set is empty.
/// </summary>
public class WebPageContentObjectDescriptor_KeywordsArr_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
	public WebPageContentObjectDescriptor_KeywordsArr_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "KeywordsArr", "keywordsArr", typeof(string), null, new HashSet<string>() {  }, null, IsDynamic: false)
    {
		this.IsSettable = true;
	}

	///<remarks>Summary: Chart keywords that are indexed by search engines</remarks>
	public override object? GetValue(object o) => (o as Veldetro.Core.WebPages.WebPageContent ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageContent", o.GetType()))).KeywordsArr;
	///<remarks>Summary: Chart keywords that are indexed by search engines</remarks>
	public override void SetValue(object o, object? val) => (o as Veldetro.Core.WebPages.WebPageContent ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageContent", o.GetType()))).KeywordsArr = (string)val!;
}

/// <summary>
/// Describes PreviewImageFileId, the dynamic string that sits beside the PreviewImageFile object
/// descriptor.
/// </summary>
public class WebPageContentObjectDescriptor_PreviewImageFileId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
	public WebPageContentObjectDescriptor_PreviewImageFileId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "PreviewImageFileId", "previewImageFileId", typeof(string), null, new HashSet<string>() {  }, null, IsDynamic: true)
    {
		this.IsSettable = true;
	}

	/// <summary>
	/// Reads the identifier string as stored; the descriptor does not check it against
	/// PreviewImageFile.
	/// </summary>
	public override object? GetValue(object o) => (o as Veldetro.Core.WebPages.WebPageContent ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageContent", o.GetType()))).PreviewImageFileId;
	/// <summary>
	/// Assigns the identifier with a direct string cast, so null is accepted and any other type
	/// throws InvalidCastException.
	/// </summary>
	public override void SetValue(object o, object? val) => (o as Veldetro.Core.WebPages.WebPageContent ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageContent", o.GetType()))).PreviewImageFileId = (string)val!;
}

/// <summary>
/// Describes PreviewImageFile, a DataFile object that is dynamic and settable.
/// </summary>
public class WebPageContentObjectDescriptor_PreviewImageFile_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
	/// <summary>
	/// The string set here holds one element that is null, so it is neither empty nor contains
	/// Full; Relationships passes the same set.
	/// </summary>
	public WebPageContentObjectDescriptor_PreviewImageFile_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "PreviewImageFile", "previewImageFile", typeof(Veldetro.Core.Files.DataFile), null, new HashSet<string>() { null }, null, IsDynamic: true)
    {
		this.IsSettable = true;
	}

	/// <summary>
	/// Returns the DataFile reference currently held by the content, or null.
	/// </summary>
	public override object? GetValue(object o) => (o as Veldetro.Core.WebPages.WebPageContent ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageContent", o.GetType()))).PreviewImageFile;
	/// <summary>
	/// A val that is not a DataFile is stored as null through as rather than throwing.
	/// </summary>
	public override void SetValue(object o, object? val) => (o as Veldetro.Core.WebPages.WebPageContent ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageContent", o.GetType()))).PreviewImageFile = val as Veldetro.Core.Files.DataFile;
}

/// <summary>
/// Describes Image as a DataFileContent member that is output-ignored yet settable, the same flag
/// pair used for the action Flags.
/// </summary>
public class WebPageContentObjectDescriptor_Image_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
	public WebPageContentObjectDescriptor_Image_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Image", "image", typeof(Veldetro.Core.Files.DataFileContent), null, new HashSet<string>() {  }, null, IsDynamic: true)
    {
		this.IsOutputIgnored = true;
		this.IsSettable = true;
	}

	/// <summary>
	/// Reads Image from the content object; the output-ignored flag does not stop reads through the
	/// descriptor.
	/// </summary>
	public override object? GetValue(object o) => (o as Veldetro.Core.WebPages.WebPageContent ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageContent", o.GetType()))).Image;
	/// <summary>
	/// Converts val with as, so an unrelated object clears Image instead of raising an exception.
	/// </summary>
	public override void SetValue(object o, object? val) => (o as Veldetro.Core.WebPages.WebPageContent ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageContent", o.GetType()))).Image = val as Veldetro.Core.Files.DataFileContent;
}

/// <summary>
/// Describes Relationships, a list of WebPageRelated entries, and records how its child items link
/// back and are deleted.
/// </summary>
public class WebPageContentObjectDescriptor_Relationships_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
	/// <summary>
	/// Passes the one-null-entry string set like PreviewImageFile and leaves IsDynamic false.
	/// </summary>
	public WebPageContentObjectDescriptor_Relationships_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Relationships", "relationships", typeof(List<Veldetro.Core.WebPages.WebPageRelated>), null, new HashSet<string>() { null }, null, IsDynamic: false)
    {
		this.IsSettable = true;
		// Names Page as the child property for each WebPageRelated entry in this list.
		this.ChildPropertyName = "Page";
		// Sets Cascade from ApiDeleteBehavior as the child delete behaviour; this is the only
		// descriptor in this file that sets either child setting.
		this.ChildDeleteBehavior = IZ.Core.Data.Attributes.ApiDeleteBehavior.Cascade;
	}

	///<remarks>Summary: Related articles</remarks>
	public override object? GetValue(object o) => (o as Veldetro.Core.WebPages.WebPageContent ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageContent", o.GetType()))).Relationships;
	///<remarks>Summary: Related articles</remarks>
	public override void SetValue(object o, object? val) => (o as Veldetro.Core.WebPages.WebPageContent ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageContent", o.GetType()))).Relationships = val as List<Veldetro.Core.WebPages.WebPageRelated>;
}

/// <summary>
/// Describes RedirectToPath as a dynamic, settable string; a null value is assigned unchanged.
/// </summary>
public class WebPageContentObjectDescriptor_RedirectToPath_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
	public WebPageContentObjectDescriptor_RedirectToPath_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "RedirectToPath", "redirectToPath", typeof(string), null, new HashSet<string>() {  }, null, IsDynamic: true)
    {
		this.IsSettable = true;
	}

	///<remarks>Summary: Location where the article should be redirected</remarks>
	public override object? GetValue(object o) => (o as Veldetro.Core.WebPages.WebPageContent ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageContent", o.GetType()))).RedirectToPath;
	///<remarks>Summary: Location where the article should be redirected</remarks>
	public override void SetValue(object o, object? val) => (o as Veldetro.Core.WebPages.WebPageContent ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageContent", o.GetType()))).RedirectToPath = (string)val!;
}

/// <summary>
/// Describes ContentHash as a settable string with Full in its string set; the descriptor only
/// stores the value it is given and does not compute a hash.
/// </summary>
public class WebPageContentObjectDescriptor_ContentHash_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
	public WebPageContentObjectDescriptor_ContentHash_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ContentHash", "contentHash", typeof(string), null, new HashSet<string>() { @"Full" }, null, IsDynamic: false)
    {
		this.IsSettable = true;
	}

	///<remarks>Summary: Content hash of the content payload</remarks>
	public override object? GetValue(object o) => (o as Veldetro.Core.WebPages.WebPageContent ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageContent", o.GetType()))).ContentHash;
	///<remarks>Summary: Content hash of the content payload</remarks>
	public override void SetValue(object o, object? val) => (o as Veldetro.Core.WebPages.WebPageContent ?? throw new System.NullReferenceException(string.Format("{0} is not a WebPageContent", o.GetType()))).ContentHash = (string)val!;
}
}
