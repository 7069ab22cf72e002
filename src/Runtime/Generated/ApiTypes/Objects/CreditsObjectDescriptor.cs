/*
 * Describes Credits to the type map under the names "Credits" and "CreditsInput". It loads a fixed
 * sequence of property descriptors followed by one method descriptor. The Titles and Subtitles
 * descriptors read and write their string lists by casting the untyped object to Credits, and they
 * throw a NullReferenceException for any other type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using Veldetro.Core.Songs.SongCredits;


namespace Veldetro.Core.Types.Objects
{
	public class CreditsObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor
	{
		public CreditsObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap)
			: base(typeMap, "Credits", "CreditsInput", typeof(Veldetro.Core.Songs.SongCredits.Credits), false, false,  (byte)0)

		{
			LoadProperty(new CreditsObjectDescriptor_Titles_Property(typeMap));
			LoadProperty(new CreditsObjectDescriptor_Subtitles_Property(typeMap));
			LoadProperty(new CreditsObjectDescriptor_PrimaryArtistSlug_Property(typeMap));
			LoadProperty(new CreditsObjectDescriptor_PrimaryArtistName_Property(typeMap));
			LoadProperty(new CreditsObjectDescriptor_ArtistCredits_Property(typeMap));
			LoadProperty(new CreditsObjectDescriptor_Score_Property(typeMap));
			LoadProperty(new CreditsObjectDescriptor_ScoreId_Property(typeMap));
			LoadProperty(new CreditsObjectDescriptor_Id_Property(typeMap));
			LoadProperty(new CreditsObjectDescriptor_KeyId_Property(typeMap));
			LoadProperty(new CreditsObjectDescriptor_ItemId_Property(typeMap));
			LoadProperty(new CreditsObjectDescriptor_Uuid_Property(typeMap));
			LoadProperty(new CreditsObjectDescriptor_EventProperties_Property(typeMap));
			LoadProperty(new CreditsObjectDescriptor_EventTags_Property(typeMap));
			LoadProperty(new CreditsObjectDescriptor_Log_Property(typeMap));
			LoadProperty(new CreditsObjectDescriptor_Context_Property(typeMap));
			// The single method descriptor is loaded after every property.
			LoadMethod(new CreditsObjectDescriptor_GetArtistCredits_Method(typeMap));
		}
	}

	/// <summary>
	/// Titles and Subtitles are settable List&lt;string&gt; members that pass null as their
	/// default, and neither sets IsInherited.
	/// </summary>
	public class CreditsObjectDescriptor_Titles_Property : IZ.Core.Api.Types.ZPropertyDescriptor
	{
		public CreditsObjectDescriptor_Titles_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Titles", "titles", typeof(List<string>), null, new HashSet<string>{  }, null, false)
		{
			IsSettable = true;
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Songs.SongCredits.Credits ?? throw new NullReferenceException($"{o.GetType()} is not a Credits")).Titles;
		}
		/// <summary>
		/// The value is stored through an as-cast, so a string[] or any other value that is not a
		/// List&lt;string&gt; replaces the current list with null instead of raising an error.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as Veldetro.Core.Songs.SongCredits.Credits ?? throw new NullReferenceException($"{o.GetType()} is not a Credits")).Titles = val as List<string>; 
		}
	}

	public class CreditsObjectDescriptor_Subtitles_Property : IZ.Core.Api.Types.ZPropertyDescriptor
	{
		public CreditsObjectDescriptor_Subtitles_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Subtitles", "subtitles", typeof(List<string>), null, new HashSet<string>{  }, null, false)
		{
			IsSettable = true;
		}
		public override object GetValue(object o)
		{
			// This uses the same cast-and-throw as Titles. A null o fails inside o.GetType()
			// before the custom message is built.
			return (o as Veldetro.Core.Songs.SongCredits.Credits ?? throw new NullReferenceException($"{o.GetType()} is not a Credits")).Subtitles;
		}
		/// <summary>
		/// A wrong type stores null here just as it does for Titles, so the caller must pass an
		/// actual List&lt;string&gt;.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as Veldetro.Core.Songs.SongCredits.Credits ?? throw new NullReferenceException($"{o.GetType()} is not a Credits")).Subtitles = val as List<string>; 
		}
	}
}
