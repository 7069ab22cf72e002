/*
 * Describes the WebPageSection type, plus a few members of WebPageRelated, to the IZ type map, so
 * that generic API code can read, write and call members without reflection. Each member gets its
 * own descriptor subclass, whose GetValue, SetValue or Invoke casts the untyped object to the
 * concrete type and forwards to one member. The WebPageSectionObjectDescriptor constructor builds
 * these objects from the same IZTypeMap and registers them with LoadProperty and LoadMethod. The
 * flags set in each constructor (IsSettable, IsInputIgnored, IsOutputIgnored, IsInherited) decide
 * how each member is handled.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using Veldetro.Core.Files;
using Veldetro.Core.Songs.Diagrams;
using Veldetro.Core.WebPages;

namespace Veldetro.Core.Types.Objects
{
	/// <summary>
	/// Read-only descriptor for EventTags on WebPageRelated; SetValue is not overridden and
	/// IsSettable is left unset, so only reads go through it.
	/// </summary>
	public class WebPageRelatedObjectDescriptor_EventTags_Property : ZPropertyDescriptor
	{
		public WebPageRelatedObjectDescriptor_EventTags_Property(IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(Dictionary<string, object>), null, new HashSet<string>(), null, false)
		{
			// Ignored on both input and output, so the tag dictionary is reachable through
			// GetValue but is never mapped from a request or into a response.
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			// The `as` cast yields null for any other type, and the throw names the actual runtime
			// type; if o itself is null, o.GetType() in the message throws NullReferenceException
			// first, so null input fails the same way.
			WebPageRelated webPageRelated = o as WebPageRelated ?? throw new NullReferenceException(string.Format("{0} is not a WebPageRelated", o.GetType()));
			return webPageRelated.EventTags;
		}
	}

	/// <summary>
	/// Read-only descriptor exposing the logger held by a WebPageRelated; it has the same ignored
	/// and inherited flags as EventTags and no setter.
	/// </summary>
	public class WebPageRelatedObjectDescriptor_Log_Property : ZPropertyDescriptor
	{
		public WebPageRelatedObjectDescriptor_Log_Property(IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZLogger), null, new HashSet<string>(), null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			WebPageRelated webPageRelated = o as WebPageRelated ?? throw new NullReferenceException(string.Format("{0} is not a WebPageRelated", o.GetType()));
			return webPageRelated.Log;
		}
	}

	/// <summary>
	/// Descriptor for Context on WebPageRelated; of the three WebPageRelated properties here, it is
	/// the only one marked settable.
	/// </summary>
	public class WebPageRelatedObjectDescriptor_Context_Property : ZPropertyDescriptor
	{
		public WebPageRelatedObjectDescriptor_Context_Property(IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZContext), null, new HashSet<string>(), null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			// IsSettable is set even though Context is ignored for input and output, so code can
			// inject a context through SetValue while API payloads can never carry one.
			IsSettable = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			WebPageRelated webPageRelated = o as WebPageRelated ?? throw new NullReferenceException(string.Format("{0} is not a WebPageRelated", o.GetType()));
			return webPageRelated.Context;
		}
		public override void SetValue(object o, object val)
		{
			WebPageRelated webPageRelated = o as WebPageRelated ?? throw new NullReferenceException(string.Format("{0} is not a WebPageRelated", o.GetType()));
			// Uses `as` rather than a hard cast, so a value that is not an IZContext is stored as
			// null instead of throwing.
			webPageRelated.Context = val as IZContext;
		}
	}

	/// <summary>
	/// Exposes WebPageRelated.GetPage as a Query call that takes no parameters (empty descriptor
	/// list) and is declared to return IZResult&lt;WebPageContent&gt;, tagged "Full".
	/// </summary>
	public class WebPageRelatedObjectDescriptor_GetPage_Method : ZMethodDescriptor
	{
		public WebPageRelatedObjectDescriptor_GetPage_Method(IZTypeMap typeMap) : base(typeMap, "GetPage", ApiExecutionType.Query, new List<ZParameterDescriptor>(), typeof(IZResult<WebPageContent>), new HashSet<string>(){"Full"}, null, false)
		{
		}

		/// <summary>
		/// The context and args given to Invoke are not used; the call reads nothing but the target
		/// object, so any passed arguments are silently dropped.
		/// </summary>
		public override object Invoke(IZContext context, object o, params object[] args)
		{
			WebPageRelated webPageRelated = o as WebPageRelated ?? throw new NullReferenceException(string.Format("{0} is not a WebPageRelated", o.GetType()));
			return webPageRelated.GetPage();
		}
	}

	/// <summary>
	/// Same shape as the GetPage descriptor but forwards to GetOther: a parameterless Query
	/// returning IZResult&lt;WebPageContent&gt;, tagged "Full".
	/// </summary>
	public class WebPageRelatedObjectDescriptor_GetOther_Method : ZMethodDescriptor
	{
		public WebPageRelatedObjectDescriptor_GetOther_Method(IZTypeMap typeMap) : base(typeMap, "GetOther", ApiExecutionType.Query, new List<ZParameterDescriptor>(), typeof(IZResult<WebPageContent>), new HashSet<string>(){"Full"}, null, false)
		{
		}

		public override object Invoke(IZContext context, object o, params object[] args)
		{
			WebPageRelated webPageRelated = o as WebPageRelated ?? throw new NullReferenceException(string.Format("{0} is not a WebPageRelated", o.GetType()));
			return webPageRelated.GetOther();
		}
	}

	/// <summary>
	/// Root descriptor for WebPageSection, registered under the name "WebPageSection" with
	/// "WebPageSectionInput" as its second name, which it presumably uses on the input side.
	/// </summary>
	public class WebPageSectionObjectDescriptor : ZObjectDescriptor
	{
		/// <summary>
		/// Each member descriptor is built with the same typeMap that is passed to the base
		/// constructor, so all parts of the description share one map.
		/// </summary>
		public WebPageSectionObjectDescriptor(IZTypeMap typeMap) : base(typeMap, "WebPageSection", "WebPageSectionInput", typeof(WebPageSection), false, false, 0)
		{
			// Registers 28 property descriptors and then 3 method descriptors; adding a new member
			// to WebPageSection means writing its descriptor class and adding a LoadProperty or
			// LoadMethod call here.
			LoadProperty(new WebPageSectionObjectDescriptor_Id_Property(typeMap));
			LoadProperty(new WebPageSectionObjectDescriptor_Slug_Property(typeMap));
			LoadProperty(new WebPageSectionObjectDescriptor_Order_Property(typeMap));
			LoadProperty(new WebPageSectionObjectDescriptor_Heading_Property(typeMap));
			LoadProperty(new WebPageSectionObjectDescriptor_Body_Property(typeMap));
			LoadProperty(new WebPageSectionObjectDescriptor_ContentId_Property(typeMap));
			LoadProperty(new WebPageSectionObjectDescriptor_PlayId_Property(typeMap));
			LoadProperty(new WebPageSectionObjectDescriptor_WatchId_Property(typeMap));
			LoadProperty(new WebPageSectionObjectDescriptor_DownloadId_Property(typeMap));
			LoadProperty(new WebPageSectionObjectDescriptor_PreviewImageFileId_Property(typeMap));
			// PreviewImageFileId and PreviewImageFile are registered as separate properties;
			// setting one through its descriptor does not touch the other here.
			LoadProperty(new WebPageSectionObjectDescriptor_PreviewImageFile_Property(typeMap));
			LoadProperty(new WebPageSectionObjectDescriptor_Image_Property(typeMap));
			LoadProperty(new WebPageSectionObjectDescriptor_DiagramId_Property(typeMap));
			LoadProperty(new WebPageSectionObjectDescriptor_Diagram_Property(typeMap));
			LoadProperty(new WebPageSectionObjectDescriptor_Flags_Property(typeMap));
			LoadProperty(new WebPageSectionObjectDescriptor_FlagVal_Property(typeMap));
			LoadProperty(new WebPageSectionObjectDescriptor_HeadingLevel_Property(typeMap));
			LoadProperty(new WebPageSectionObjectDescriptor_Actions_Property(typeMap));
			LoadProperty(new WebPageSectionObjectDescriptor_WebPage_Property(typeMap));
			// PageId and WebPage are likewise separate entries, each with its own setter.
			LoadProperty(new WebPageSectionObjectDescriptor_PageId_Property(typeMap));
			LoadProperty(new WebPageSectionObjectDescriptor_Markdown_Property(typeMap));
			LoadProperty(new WebPageSectionObjectDescriptor_KeyId_Property(typeMap));
			LoadProperty(new WebPageSectionObjectDescriptor_ItemId_Property(typeMap));
			LoadProperty(new WebPageSectionObjectDescriptor_Uuid_Property(typeMap));
			LoadProperty(new WebPageSectionObjectDescriptor_EventProperties_Property(typeMap));
			// This EventTags descriptor reads WebPageSection.EventTags; the similar class at the
			// top of the file is bound to WebPageRelated and is not registered here.
			LoadProperty(new WebPageSectionObjectDescriptor_EventTags_Property(typeMap));
			LoadProperty(new WebPageSectionObjectDescriptor_Log_Property(typeMap));
			LoadProperty(new WebPageSectionObjectDescriptor_Context_Property(typeMap));
			LoadMethod(new WebPageSectionObjectDescriptor_GetPreviewImageFile_Method(typeMap));
			LoadMethod(new WebPageSectionObjectDescriptor_GetDiagram_Method(typeMap));
			LoadMethod(new WebPageSectionObjectDescriptor_GetActions_Method(typeMap));
		}
	}

	/// <summary>
	/// Id is settable and marked inherited, unlike the other settable WebPageSection properties
	/// here, which leave IsInherited unset.
	/// </summary>
	public class WebPageSectionObjectDescriptor_Id_Property : ZPropertyDescriptor
	{
		public WebPageSectionObjectDescriptor_Id_Property(IZTypeMap typeMap) : base(typeMap, "Id", "id", typeof(string), null, new HashSet<string>(), null, false)
		{
			IsSettable = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			WebPageSection webPageSection = o as WebPageSection ?? throw new NullReferenceException(string.Format("{0} is not a WebPageSection", o.GetType()));
			return webPageSection.Id;
		}
		public override void SetValue(object o, object val)
		{
			WebPageSection webPageSection = o as WebPageSection ?? throw new NullReferenceException(string.Format("{0} is not a WebPageSection", o.GetType()));
			// A hard cast: null is stored as null, while any non-string value throws
			// InvalidCastException.
			webPageSection.Id = (string)val;
		}
	}

	public class WebPageSectionObjectDescriptor_Slug_Property : ZPropertyDescriptor
	{
		public WebPageSectionObjectDescriptor_Slug_Property(IZTypeMap typeMap) : base(typeMap, "Slug", "slug", typeof(string), null, new HashSet<string>(), null, false)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			WebPageSection webPageSection = o as WebPageSection ?? throw new NullReferenceException(string.Format("{0} is not a WebPageSection", o.GetType()));
			return webPageSection.Slug;
		}
		public override void SetValue(object o, object val)
		{
			WebPageSection webPageSection = o as WebPageSection ?? throw new NullReferenceException(string.Format("{0} is not a WebPageSection", o.GetType()));
			webPageSection.Slug = (string)val;
		}
	}

	/// <summary>
	/// Order is an int, and its constructor passes 0 where the string properties pass null in that
	/// argument position.
	/// </summary>
	public class WebPageSectionObjectDescriptor_Order_Property : ZPropertyDescriptor
	{
		public WebPageSectionObjectDescriptor_Order_Property(IZTypeMap typeMap) : base(typeMap, "Order", "order", typeof(int), 0, new HashSet<string>(), null, false)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			WebPageSection webPageSection = o as WebPageSection ?? throw new NullReferenceException(string.Format("{0} is not a WebPageSection", o.GetType()));
			return webPageSection.Order;
		}
		public override void SetValue(object o, object val)
		{
			WebPageSection webPageSection = o as WebPageSection ?? throw new NullReferenceException(string.Format("{0} is not a WebPageSection", o.GetType()));
			// Unboxing cast: val must be a boxed int. A boxed long such as 5L throws
			// InvalidCastException, and a null val throws NullReferenceException.
			webPageSection.Order = (int)val;
		}
	}

	/// <summary>
	/// Heading passes true as the last base-constructor argument; Body, the ID properties, Image,
	/// the diagram members and KeyId do the same, while Slug, Order and the rest pass false.
	/// </summary>
	public class WebPageSectionObjectDescriptor_Heading_Property : ZPropertyDescriptor
	{
		public WebPageSectionObjectDescriptor_Heading_Property(IZTypeMap typeMap) : base(typeMap, "Heading", "heading", typeof(string), null, new HashSet<string>(), null, true)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			WebPageSection webPageSection = o as WebPageSection ?? throw new NullReferenceException(string.Format("{0} is not a WebPageSection", o.GetType()));
			return webPageSection.Heading;
		}
		public override void SetValue(object o, object val)
		{
			WebPageSection webPageSection = o as WebPageSection ?? throw new NullReferenceException(string.Format("{0} is not a WebPageSection", o.GetType()));
			webPageSection.Heading = (string)val;
		}
	}

	public class WebPageSectionObjectDescriptor_Body_Property : ZPropertyDescriptor
	{
		public WebPageSectionObjectDescriptor_Body_Property(IZTypeMap typeMap) : base(typeMap, "Body", "body", typeof(string), null, new HashSet<string>(), null, true)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			WebPageSection webPageSection = o as WebPageSection ?? throw new NullReferenceException(string.Format("{0} is not a WebPageSection", o.GetType()));
			return webPageSection.Body;
		}
		public override void SetValue(object o, object val)
		{
			WebPageSection webPageSection = o as WebPageSection ?? throw new NullReferenceException(string.Format("{0} is not a WebPageSection", o.GetType()));
			webPageSection.Body = (string)val;
		}
	}

	/// <summary>
	/// ContentId is read-only and ignored on both input and output; PlayId, WatchId and DownloadId
	/// below follow the same pattern.
	/// </summary>
	public class WebPageSectionObjectDescriptor_ContentId_Property : ZPropertyDescriptor
	{
		public WebPageSectionObjectDescriptor_ContentId_Property(IZTypeMap typeMap) : base(typeMap, "ContentId", "contentId", typeof(string), null, new HashSet<string>(), null, true)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}

		public override object GetValue(object o)
		{
			WebPageSection webPageSection = o as WebPageSection ?? throw new NullReferenceException(string.Format("{0} is not a WebPageSection", o.GetType()));
			return webPageSection.ContentId;
		}
	}

	public class WebPageSectionObjectDescriptor_PlayId_Property : ZPropertyDescriptor
	{
		public WebPageSectionObjectDescriptor_PlayId_Property(IZTypeMap typeMap) : base(typeMap, "PlayId", "playId", typeof(string), null, new HashSet<string>(), null, true)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}

		public override object GetValue(object o)
		{
			WebPageSection webPageSection = o as WebPageSection ?? throw new NullReferenceException(string.Format("{0} is not a WebPageSection", o.GetType()));
			return webPageSection.PlayId;
		}
	}

	public class WebPageSectionObjectDescriptor_WatchId_Property : ZPropertyDescriptor
	{
		public WebPageSectionObjectDescriptor_WatchId_Property(IZTypeMap typeMap) : base(typeMap, "WatchId", "watchId", typeof(string), null, new HashSet<string>(), null, true)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}

		public override object GetValue(object o)
		{
			WebPageSection webPageSection = o as WebPageSection ?? throw new NullReferenceException(string.Format("{0} is not a WebPageSection", o.GetType()));
			return webPageSection.WatchId;
		}
	}

	public class WebPageSectionObjectDescriptor_DownloadId_Property : ZPropertyDescriptor
	{
		public WebPageSectionObjectDescriptor_DownloadId_Property(IZTypeMap typeMap) : base(typeMap, "DownloadId", "downloadId", typeof(string), null, new HashSet<string>(), null, true)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}

		public override object GetValue(object o)
		{
			WebPageSection webPageSection = o as WebPageSection ?? throw new NullReferenceException(string.Format("{0} is not a WebPageSection", o.GetType()));
			return webPageSection.DownloadId;
		}
	}

	/// <summary>
	/// Settable string ID for the preview image; its companion object property PreviewImageFile
	/// follows.
	/// </summary>
	public class WebPageSectionObjectDescriptor_PreviewImageFileId_Property : ZPropertyDescriptor
	{
		public WebPageSectionObjectDescriptor_PreviewImageFileId_Property(IZTypeMap typeMap) : base(typeMap, "PreviewImageFileId", "previewImageFileId", typeof(string), null, new HashSet<string>(), null, true)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			WebPageSection webPageSection = o as WebPageSection ?? throw new NullReferenceException(string.Format("{0} is not a WebPageSection", o.GetType()));
			return webPageSection.PreviewImageFileId;
		}
		public override void SetValue(object o, object val)
		{
			WebPageSection webPageSection = o as WebPageSection ?? throw new NullReferenceException(string.Format("{0} is not a WebPageSection", o.GetType()));
			webPageSection.PreviewImageFileId = (string)val;
		}
	}

	public class WebPageSectionObjectDescriptor_PreviewImageFile_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// The tag set here contains a single null entry rather than being empty; Diagram and
		/// Actions are built the same way.
		/// </summary>
		public WebPageSectionObjectDescriptor_PreviewImageFile_Property(IZTypeMap typeMap) : base(typeMap, "PreviewImageFile", "previewImageFile", typeof(DataFile), null, new HashSet<string>(){null}, null, true)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			WebPageSection webPageSection = o as WebPageSection ?? throw new NullReferenceException(string.Format("{0} is not a WebPageSection", o.GetType()));
			return webPageSection.PreviewImageFile;
		}
		public override void SetValue(object o, object val)
		{
			WebPageSection webPageSection = o as WebPageSection ?? throw new NullReferenceException(string.Format("{0} is not a WebPageSection", o.GetType()));
			// A value that is not a DataFile becomes null, which clears the preview image instead
			// of raising an error.
			webPageSection.PreviewImageFile = val as DataFile;
		}
	}

	/// <summary>
	/// Image is settable but ignored on output, so it can be written through this descriptor yet is
	/// never emitted in output.
	/// </summary>
	public class WebPageSectionObjectDescriptor_Image_Property : ZPropertyDescriptor
	{
		public WebPageSectionObjectDescriptor_Image_Property(IZTypeMap typeMap) : base(typeMap, "Image", "image", typeof(DataFileContent), null, new HashSet<string>(), null, true)
		{
			IsOutputIgnored = true;
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			WebPageSection webPageSection = o as WebPageSection ?? throw new NullReferenceException(string.Format("{0} is not a WebPageSection", o.GetType()));
			return webPageSection.Image;
		}
		public override void SetValue(object o, object val)
		{
			WebPageSection webPageSection = o as WebPageSection ?? throw new NullReferenceException(string.Format("{0} is not a WebPageSection", o.GetType()));
			// The `as` cast turns any non-DataFileContent value into null.
			webPageSection.Image = val as DataFileContent;
		}
	}

	/// <summary>
	/// Settable string ID for the diagram; the Diagram object itself has its own descriptor below.
	/// </summary>
	public class WebPageSectionObjectDescriptor_DiagramId_Property : ZPropertyDescriptor
	{
		public WebPageSectionObjectDescriptor_DiagramId_Property(IZTypeMap typeMap) : base(typeMap, "DiagramId", "diagramId", typeof(string), null, new HashSet<string>(), null, true)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			WebPageSection webPageSection = o as WebPageSection ?? throw new NullReferenceException(string.Format("{0} is not a WebPageSection", o.GetType()));
			return webPageSection.DiagramId;
		}
		public override void SetValue(object o, object val)
		{
			WebPageSection webPageSection = o as WebPageSection ?? throw new NullReferenceException(string.Format("{0} is not a WebPageSection", o.GetType()));
			webPageSection.DiagramId = (string)val;
		}
	}

	public class WebPageSectionObjectDescriptor_Diagram_Property : ZPropertyDescriptor
	{
		public WebPageSectionObjectDescriptor_Diagram_Property(IZTypeMap typeMap) : base(typeMap, "Diagram", "diagram", typeof(Diagram), null, new HashSet<string>(){null}, null, true)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			WebPageSection webPageSection = o as WebPageSection ?? throw new NullReferenceException(string.Format("{0} is not a WebPageSection", o.GetType()));
			return webPageSection.Diagram;
		}
		public override void SetValue(object o, object val)
		{
			WebPageSection webPageSection = o as WebPageSection ?? throw new NullReferenceException(string.Format("{0} is not a WebPageSection", o.GetType()));
			// A value that is not a Diagram is stored as null.
			webPageSection.Diagram = val as Diagram;
		}
	}

	/// <summary>
	/// Flags is settable but ignored on output; FlagVal below is a separate uint property that is
	/// not ignored.
	/// </summary>
	public class WebPageSectionObjectDescriptor_Flags_Property : ZPropertyDescriptor
	{
		public WebPageSectionObjectDescriptor_Flags_Property(IZTypeMap typeMap) : base(typeMap, "Flags", "flags", typeof(WebPageSectionFlags), null, new HashSet<string>(), null, false)
		{
			IsOutputIgnored = true;
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			WebPageSection webPageSection = o as WebPageSection ?? throw new NullReferenceException(string.Format("{0} is not a WebPageSection", o.GetType()));
			return webPageSection.Flags;
		}
		public override void SetValue(object o, object val)
		{
			WebPageSection webPageSection = o as WebPageSection ?? throw new NullReferenceException(string.Format("{0} is not a WebPageSection", o.GetType()));
			// Unboxing cast to the enum type; a null val throws NullReferenceException.
			webPageSection.Flags = (WebPageSectionFlags)val;
		}
	}

	/// <summary>
	/// Passes 0 where reference-type properties pass null, matching the uint value type.
	/// </summary>
	public class WebPageSectionObjectDescriptor_FlagVal_Property : ZPropertyDescriptor
	{
		public WebPageSectionObjectDescriptor_FlagVal_Property(IZTypeMap typeMap) : base(typeMap, "FlagVal", "flagVal", typeof(uint), 0, new HashSet<string>(), null, false)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			WebPageSection webPageSection = o as WebPageSection ?? throw new NullReferenceException(string.Format("{0} is not a WebPageSection", o.GetType()));
			return webPageSection.FlagVal;
		}
		public override void SetValue(object o, object val)
		{
			WebPageSection webPageSection = o as WebPageSection ?? throw new NullReferenceException(string.Format("{0} is not a WebPageSection", o.GetType()));
			// Requires a boxed uint; a boxed int, even 3, throws InvalidCastException because
			// unboxing needs the exact type.
			webPageSection.FlagVal = (uint)val;
		}
	}

	/// <summary>
	/// HeadingLevel is a read-only uint, hidden from input and output; no SetValue is provided.
	/// </summary>
	public class WebPageSectionObjectDescriptor_HeadingLevel_Property : ZPropertyDescriptor
	{
		public WebPageSectionObjectDescriptor_HeadingLevel_Property(IZTypeMap typeMap) : base(typeMap, "HeadingLevel", "headingLevel", typeof(uint), 0, new HashSet<string>(), null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}

		public override object GetValue(object o)
		{
			WebPageSection webPageSection = o as WebPageSection ?? throw new NullReferenceException(string.Format("{0} is not a WebPageSection", o.GetType()));
			return webPageSection.HeadingLevel;
		}
	}

	/// <summary>
	/// Describes the Actions list as a set of child objects, with a back-reference name and a
	/// cascading delete rule.
	/// </summary>
	public class WebPageSectionObjectDescriptor_Actions_Property : ZPropertyDescriptor
	{
		public WebPageSectionObjectDescriptor_Actions_Property(IZTypeMap typeMap) : base(typeMap, "Actions", "actions", typeof(List<WebPageAction>), null, new HashSet<string>(){null}, null, false)
		{
			IsSettable = true;
			// Names "Section" as the child property, tying each WebPageAction in the list to the
			// Section member on the action.
			ChildPropertyName = "Section";
			// With Cascade, deleting a section is configured to delete its actions too; changing
			// this changes what happens to orphaned actions.
			ChildDeleteBehavior = ApiDeleteBehavior.Cascade;
		}

		public override object GetValue(object o)
		{
			WebPageSection webPageSection = o as WebPageSection ?? throw new NullReferenceException(string.Format("{0} is not a WebPageSection", o.GetType()));
			return webPageSection.Actions;
		}
		public override void SetValue(object o, object val)
		{
			WebPageSection webPageSection = o as WebPageSection ?? throw new NullReferenceException(string.Format("{0} is not a WebPageSection", o.GetType()));
			// A value that is not a List<WebPageAction>, such as an array, is stored as null and
			// clears the actions.
			webPageSection.Actions = val as List<WebPageAction>;
		}
	}

	public class WebPageSectionObjectDescriptor_WebPage_Property : ZPropertyDescriptor
	{
		public WebPageSectionObjectDescriptor_WebPage_Property(IZTypeMap typeMap) : base(typeMap, "WebPage", "webPage", typeof(WebPageContent), null, new HashSet<string>(), null, false)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			WebPageSection webPageSection = o as WebPageSection ?? throw new NullReferenceException(string.Format("{0} is not a WebPageSection", o.GetType()));
			return webPageSection.WebPage;
		}
		public override void SetValue(object o, object val)
		{
			WebPageSection webPageSection = o as WebPageSection ?? throw new NullReferenceException(string.Format("{0} is not a WebPageSection", o.GetType()));
			// A value that is not a WebPageContent is stored as null.
			webPageSection.WebPage = val as WebPageContent;
		}
	}

	public class WebPageSectionObjectDescriptor_PageId_Property : ZPropertyDescriptor
	{
		public WebPageSectionObjectDescriptor_PageId_Property(IZTypeMap typeMap) : base(typeMap, "PageId", "pageId", typeof(string), null, new HashSet<string>(), null, false)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			WebPageSection webPageSection = o as WebPageSection ?? throw new NullReferenceException(string.Format("{0} is not a WebPageSection", o.GetType()));
			return webPageSection.PageId;
		}
		public override void SetValue(object o, object val)
		{
			WebPageSection webPageSection = o as WebPageSection ?? throw new NullReferenceException(string.Format("{0} is not a WebPageSection", o.GetType()));
			// PageId is a plain string; setting it here does not change WebPage, and setting
			// WebPage does not change PageId.
			webPageSection.PageId = (string)val;
		}
	}

	/// <summary>
	/// Markdown has no setter and is hidden from input and output, so it can only be read through
	/// GetValue.
	/// </summary>
	public class WebPageSectionObjectDescriptor_Markdown_Property : ZPropertyDescriptor
	{
		public WebPageSectionObjectDescriptor_Markdown_Property(IZTypeMap typeMap) : base(typeMap, "Markdown", "markdown", typeof(string), null, new HashSet<string>(), null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}

		public override object GetValue(object o)
		{
			WebPageSection webPageSection = o as WebPageSection ?? throw new NullReferenceException(string.Format("{0} is not a WebPageSection", o.GetType()));
			return webPageSection.Markdown;
		}
	}

	/// <summary>
	/// KeyId is read-only, ignored on input and output, and marked inherited.
	/// </summary>
	public class WebPageSectionObjectDescriptor_KeyId_Property : ZPropertyDescriptor
	{
		public WebPageSectionObjectDescriptor_KeyId_Property(IZTypeMap typeMap) : base(typeMap, "KeyId", "keyId", typeof(string), null, new HashSet<string>(), null, true)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			WebPageSection webPageSection = o as WebPageSection ?? throw new NullReferenceException(string.Format("{0} is not a WebPageSection", o.GetType()));
			return webPageSection.KeyId;
		}
	}

	/// <summary>
	/// ItemId and Uuid below share KeyId's flags but pass false as the last base-constructor
	/// argument.
	/// </summary>
	public class WebPageSectionObjectDescriptor_ItemId_Property : ZPropertyDescriptor
	{
		public WebPageSectionObjectDescriptor_ItemId_Property(IZTypeMap typeMap) : base(typeMap, "ItemId", "itemId", typeof(string), null, new HashSet<string>(), null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			WebPageSection webPageSection = o as WebPageSection ?? throw new NullReferenceException(string.Format("{0} is not a WebPageSection", o.GetType()));
			return webPageSection.ItemId;
		}
	}

	public class WebPageSectionObjectDescriptor_Uuid_Property : ZPropertyDescriptor
	{
		public WebPageSectionObjectDescriptor_Uuid_Property(IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(string), null, new HashSet<string>(), null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			WebPageSection webPageSection = o as WebPageSection ?? throw new NullReferenceException(string.Format("{0} is not a WebPageSection", o.GetType()));
			return webPageSection.Uuid;
		}
	}

	/// <summary>
	/// Read-only view of EventProperties, ignored on input and output and marked inherited.
	/// </summary>
	public class WebPageSectionObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
	{
		public WebPageSectionObjectDescriptor_EventProperties_Property(IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(Dictionary<string, object>), null, new HashSet<string>(), null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			WebPageSection webPageSection = o as WebPageSection ?? throw new NullReferenceException(string.Format("{0} is not a WebPageSection", o.GetType()));
			return webPageSection.EventProperties;
		}
	}

	/// <summary>
	/// WebPageSection counterpart of the WebPageRelated EventTags descriptor at the top; same name,
	/// flags and type, but its cast targets WebPageSection.
	/// </summary>
	public class WebPageSectionObjectDescriptor_EventTags_Property : ZPropertyDescriptor
	{
		public WebPageSectionObjectDescriptor_EventTags_Property(IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(Dictionary<string, object>), null, new HashSet<string>(), null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			// Any object that is not a WebPageSection, including a plain WebPageRelated, makes
			// this cast fail and throw NullReferenceException with the runtime type in the
			// message.
			WebPageSection webPageSection = o as WebPageSection ?? throw new NullReferenceException(string.Format("{0} is not a WebPageSection", o.GetType()));
			return webPageSection.EventTags;
		}
	}
}
