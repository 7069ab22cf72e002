/*
 * Describes each DataFile property and two of its methods to the IZ type system as small
 * descriptor classes, each built from an IZTypeMap. Every property descriptor passes its
 * PascalCase name, camelCase name, CLR type and default value to the ZPropertyDescriptor base,
 * then sets flags such as IsSettable, IsInherited, IsInputIgnored and IsOutputIgnored. Reads and
 * writes go through GetValue and SetValue, which downcast the untyped object to DataFile and touch
 * one member directly. The CurrentVersion and Versions descriptors name child properties,
 * CurrentVersionFile and File, which the DataFileVersion descriptor also registers, so the two
 * types are linked through these names.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;

using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;
using IZ.Core.Exceptions;
using IZ.Core.Observability.Logging;
using IZ.Core.Contexts;

using Veldetro.Core.Files;
using Veldetro.Core.Users;
using Veldetro.Core.Coins;


namespace Veldetro.Core.Types.Objects {
/// <summary>
/// Maps DataFile.Id under the names Id and id with no default and an empty label set, and marks it
/// both settable and inherited.
/// </summary>
public class DataFileObjectDescriptor_Id_Property : ZPropertyDescriptor {
    public DataFileObjectDescriptor_Id_Property(IZTypeMap typeMap) : base(typeMap, "Id",
                "id", typeof(string), null, new HashSet<string> {  }, null) {
        IsSettable = true;
        IsInherited = true;
    }

    /// <summary>
    /// The as-cast turns any non-DataFile into null, so the ?? branch throws a
    /// NullReferenceException naming the runtime type, for example "System.String is not a
    /// DataFile". If o itself is null, o.GetType() throws a plain NullReferenceException before the
    /// message is built. Every other GetValue, SetValue and Invoke in this file uses the same
    /// guard.
    /// </summary>
    public override object GetValue(object o) {
        return (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).Id;
    }

    /// <summary>
    /// The (string) cast lets a null val through and stores null in Id. Any other non-string value
    /// throws InvalidCastException before the assignment.
    /// </summary>
    public override void SetValue(object o, object val) {
        (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).Id = (string)val;
    }
}



/// <summary>
/// Only GetValue is overridden here, so this descriptor reads HostedPath and supplies no writer of
/// its own. The two Ignored flags are set together with IsInherited.
/// </summary>
public class DataFileObjectDescriptor_HostedPath_Property : ZPropertyDescriptor {
    public DataFileObjectDescriptor_HostedPath_Property(IZTypeMap typeMap) : base(typeMap, "HostedPath",
                "hostedPath", typeof(string), null, new HashSet<string> {  }, null) {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsInherited = true;
    }

    public override object GetValue(object o) {
        return (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).HostedPath;
    }
}



/// <summary>
/// The default is the literal 0 and the descriptor is settable but not inherited.
/// </summary>
public class DataFileObjectDescriptor_CurrentVersionNum_Property : ZPropertyDescriptor {
    public DataFileObjectDescriptor_CurrentVersionNum_Property(IZTypeMap typeMap) : base(typeMap, "CurrentVersionNum",
                "currentVersionNum", typeof(uint), 0, new HashSet<string> {  }, null) {
        IsSettable = true;
    }

    public override object GetValue(object o) {
        return (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).CurrentVersionNum;
    }

    /// <summary>
    /// Unboxing needs the exact boxed type: a boxed uint 3 works, a boxed int 3 throws
    /// InvalidCastException, and a null val throws NullReferenceException.
    /// </summary>
    public override void SetValue(object o, object val) {
        (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).CurrentVersionNum = (uint)val;
    }
}



/// <summary>
/// The label set holds "Full", the same label that GetCurrentVersion uses below.
/// </summary>
public class DataFileObjectDescriptor_CurrentVersion_Property : ZPropertyDescriptor {
    public DataFileObjectDescriptor_CurrentVersion_Property(IZTypeMap typeMap) : base(typeMap, "CurrentVersion",
                "currentVersion", typeof(DataFileVersion), null, new HashSet<string> { "Full" }, null) {
        IsSettable = true;
        // CurrentVersionFile matches a property that DataFileVersionObjectDescriptor loads, and
        // together with the Cascade behaviour on the next line it ties this reference to the
        // version that points back.
        ChildPropertyName = "CurrentVersionFile";
        ChildDeleteBehavior = IZ.Core.Data.Attributes.ApiDeleteBehavior.Cascade;
    }

    public override object GetValue(object o) {
        return (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).CurrentVersion;
    }

    /// <summary>
    /// Unlike the casts in the scalar setters, the as-cast never throws: a value of any other type
    /// is stored as null, which also clears the current version.
    /// </summary>
    public override void SetValue(object o, object val) {
        (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).CurrentVersion = val as DataFileVersion;
    }
}



/// <summary>
/// The default is DataFileAccess.OwnerAdmin rather than null, and the descriptor is settable but
/// not inherited.
/// </summary>
public class DataFileObjectDescriptor_Access_Property : ZPropertyDescriptor {
    public DataFileObjectDescriptor_Access_Property(IZTypeMap typeMap) : base(typeMap, "Access",
                "access", typeof(DataFileAccess), DataFileAccess.OwnerAdmin, new HashSet<string> {  }, null) {
        IsSettable = true;
    }

    public override object GetValue(object o) {
        return (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).Access;
    }

    /// <summary>
    /// Unboxing to the enum throws NullReferenceException when val is null, so callers must pass a
    /// boxed DataFileAccess.
    /// </summary>
    public override void SetValue(object o, object val) {
        (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).Access = (DataFileAccess)val;
    }
}



/// <summary>
/// DateTime is a value type, yet the default passed here is null.
/// </summary>
public class DataFileObjectDescriptor_ModifiedAt_Property : ZPropertyDescriptor {
    public DataFileObjectDescriptor_ModifiedAt_Property(IZTypeMap typeMap) : base(typeMap, "ModifiedAt",
                "modifiedAt", typeof(DateTime), null, new HashSet<string> {  }, null) {
        IsSettable = true;
    }

    public override object GetValue(object o) {
        return (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).ModifiedAt;
    }

    /// <summary>
    /// A null val throws NullReferenceException on unboxing, so a settable DateTime can't be
    /// cleared through this setter.
    /// </summary>
    public override void SetValue(object o, object val) {
        (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).ModifiedAt = (DateTime)val;
    }
}



/// <summary>
/// The descriptor type is List&lt;DataFileVersion&gt;, and the descriptor is settable but not
/// inherited.
/// </summary>
public class DataFileObjectDescriptor_Versions_Property : ZPropertyDescriptor {
    public DataFileObjectDescriptor_Versions_Property(IZTypeMap typeMap) : base(typeMap, "Versions",
                "versions", typeof(List<DataFileVersion>), null, new HashSet<string> {  }, null) {
        IsSettable = true;
        // The child property File is registered on DataFileVersionObjectDescriptor, so each list
        // entry refers back to its owning DataFile, and Cascade is the delete behaviour set for
        // the list.
        ChildPropertyName = "File";
        ChildDeleteBehavior = IZ.Core.Data.Attributes.ApiDeleteBehavior.Cascade;
    }

    public override object GetValue(object o) {
        return (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).Versions;
    }

    /// <summary>
    /// A value that is not exactly a List&lt;DataFileVersion&gt;, such as an array of versions,
    /// becomes null through the as-cast instead of throwing.
    /// </summary>
    public override void SetValue(object o, object val) {
        (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).Versions = val as List<DataFileVersion>;
    }
}



/// <summary>
/// The raw byte[] contents are exposed only as a read accessor with both Ignored flags set. This
/// descriptor is not marked inherited.
/// </summary>
public class DataFileObjectDescriptor_Contents_Property : ZPropertyDescriptor {
    public DataFileObjectDescriptor_Contents_Property(IZTypeMap typeMap) : base(typeMap, "Contents",
                "contents", typeof(byte[]), null, new HashSet<string> {  }, null) {
        IsInputIgnored = true;
        IsOutputIgnored = true;
    }

    public override object GetValue(object o) {
        return (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).Contents;
    }
}



/// <summary>
/// Like Contents, only GetValue is provided for ContentStr, both Ignored flags are set, and the
/// property is not marked inherited.
/// </summary>
public class DataFileObjectDescriptor_ContentStr_Property : ZPropertyDescriptor {
    public DataFileObjectDescriptor_ContentStr_Property(IZTypeMap typeMap) : base(typeMap, "ContentStr",
                "contentStr", typeof(string), null, new HashSet<string> {  }, null) {
        IsInputIgnored = true;
        IsOutputIgnored = true;
    }

    public override object GetValue(object o) {
        return (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).ContentStr;
    }
}



/// <summary>
/// This descriptor is settable but has both Ignored flags, and it passes an extra trailing true to
/// the base constructor, as UserId, ProductId, Product, PublicPath, Title, Caption and KeyId also
/// do.
/// </summary>
public class DataFileObjectDescriptor_User_Property : ZPropertyDescriptor {
    public DataFileObjectDescriptor_User_Property(IZTypeMap typeMap) : base(typeMap, "User",
                "user", typeof(TuneUser), null, new HashSet<string> {  }, null, true) {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsSettable = true;
    }

    public override object GetValue(object o) {
        return (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).User;
    }

    /// <summary>
    /// Any value that is not a TuneUser is stored as null rather than rejected.
    /// </summary>
    public override void SetValue(object o, object val) {
        (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).User = val as TuneUser;
    }
}



/// <summary>
/// This is the string key beside the User object. It is settable with no Ignored flags, so it stays
/// in the descriptor's input and output.
/// </summary>
public class DataFileObjectDescriptor_UserId_Property : ZPropertyDescriptor {
    public DataFileObjectDescriptor_UserId_Property(IZTypeMap typeMap) : base(typeMap, "UserId",
                "userId", typeof(string), null, new HashSet<string> {  }, null, true) {
        IsSettable = true;
    }

    public override object GetValue(object o) {
        return (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).UserId;
    }

    public override void SetValue(object o, object val) {
        (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).UserId = (string)val;
    }
}



public class DataFileObjectDescriptor_ProductId_Property : ZPropertyDescriptor {
    public DataFileObjectDescriptor_ProductId_Property(IZTypeMap typeMap) : base(typeMap, "ProductId",
                "productId", typeof(string), null, new HashSet<string> {  }, null, true) {
        IsSettable = true;
    }

    public override object GetValue(object o) {
        return (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).ProductId;
    }

    public override void SetValue(object o, object val) {
        (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).ProductId = (string)val;
    }
}



/// <summary>
/// The label set here is { null, "Lite", "Me" }. A HashSet accepts a null element, so null is one
/// of its three members, and the same set appears on GetProduct.
/// </summary>
public class DataFileObjectDescriptor_Product_Property : ZPropertyDescriptor {
    public DataFileObjectDescriptor_Product_Property(IZTypeMap typeMap) : base(typeMap, "Product",
                "product", typeof(CoinProduct), null, new HashSet<string> { null, "Lite", "Me" }, null, true) {
        IsSettable = true;
    }

    public override object GetValue(object o) {
        return (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).Product;
    }

    /// <summary>
    /// Any value that is not a CoinProduct silently becomes null through the as-cast.
    /// </summary>
    public override void SetValue(object o, object val) {
        (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).Product = val as CoinProduct;
    }
}



/// <summary>
/// PublicPath is exposed read-only with both Ignored flags set, the trailing true argument and no
/// IsInherited.
/// </summary>
public class DataFileObjectDescriptor_PublicPath_Property : ZPropertyDescriptor {
    public DataFileObjectDescriptor_PublicPath_Property(IZTypeMap typeMap) : base(typeMap, "PublicPath",
                "publicPath", typeof(string), null, new HashSet<string> {  }, null, true) {
        IsInputIgnored = true;
        IsOutputIgnored = true;
    }

    public override object GetValue(object o) {
        return (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).PublicPath;
    }
}



/// <summary>
/// Url is read-only here, with both Ignored flags set and marked inherited.
/// </summary>
public class DataFileObjectDescriptor_Url_Property : ZPropertyDescriptor {
    public DataFileObjectDescriptor_Url_Property(IZTypeMap typeMap) : base(typeMap, "Url",
                "url", typeof(string), null, new HashSet<string> {  }, null) {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsInherited = true;
    }

    public override object GetValue(object o) {
        return (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).Url;
    }
}



/// <summary>
/// MimeType is settable and inherited, with no Ignored flags.
/// </summary>
public class DataFileObjectDescriptor_MimeType_Property : ZPropertyDescriptor {
    public DataFileObjectDescriptor_MimeType_Property(IZTypeMap typeMap) : base(typeMap, "MimeType",
                "mimeType", typeof(string), null, new HashSet<string> {  }, null) {
        IsSettable = true;
        IsInherited = true;
    }

    public override object GetValue(object o) {
        return (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).MimeType;
    }

    public override void SetValue(object o, object val) {
        (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).MimeType = (string)val;
    }
}



/// <summary>
/// Checksum is a settable, inherited string with no Ignored flags.
/// </summary>
public class DataFileObjectDescriptor_Checksum_Property : ZPropertyDescriptor {
    public DataFileObjectDescriptor_Checksum_Property(IZTypeMap typeMap) : base(typeMap, "Checksum",
                "checksum", typeof(string), null, new HashSet<string> {  }, null) {
        IsSettable = true;
        IsInherited = true;
    }

    public override object GetValue(object o) {
        return (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).Checksum;
    }

    public override void SetValue(object o, object val) {
        (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).Checksum = (string)val;
    }
}



/// <summary>
/// The property type is long, but the default passed is the int literal 0.
/// </summary>
public class DataFileObjectDescriptor_Size_Property : ZPropertyDescriptor {
    public DataFileObjectDescriptor_Size_Property(IZTypeMap typeMap) : base(typeMap, "Size",
                "size", typeof(long), 0, new HashSet<string> {  }, null) {
        IsSettable = true;
        IsInherited = true;
    }

    public override object GetValue(object o) {
        return (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).Size;
    }

    /// <summary>
    /// The unboxing cast needs a boxed long: a boxed int 1024 throws InvalidCastException, while
    /// 1024L works.
    /// </summary>
    public override void SetValue(object o, object val) {
        (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).Size = (long)val;
    }
}



/// <summary>
/// This mirrors ModifiedAt, except that CreatedAt is also marked inherited.
/// </summary>
public class DataFileObjectDescriptor_CreatedAt_Property : ZPropertyDescriptor {
    public DataFileObjectDescriptor_CreatedAt_Property(IZTypeMap typeMap) : base(typeMap, "CreatedAt",
                "createdAt", typeof(DateTime), null, new HashSet<string> {  }, null) {
        IsSettable = true;
        IsInherited = true;
    }

    public override object GetValue(object o) {
        return (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).CreatedAt;
    }

    public override void SetValue(object o, object val) {
        (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).CreatedAt = (DateTime)val;
    }
}



/// <summary>
/// Title is settable and inherited, and it passes the trailing true argument.
/// </summary>
public class DataFileObjectDescriptor_Title_Property : ZPropertyDescriptor {
    public DataFileObjectDescriptor_Title_Property(IZTypeMap typeMap) : base(typeMap, "Title",
                "title", typeof(string), null, new HashSet<string> {  }, null, true) {
        IsSettable = true;
        IsInherited = true;
    }

    public override object GetValue(object o) {
        return (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).Title;
    }

    public override void SetValue(object o, object val) {
        (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).Title = (string)val;
    }
}



/// <summary>
/// Caption has the same flags and the same trailing true argument as Title.
/// </summary>
public class DataFileObjectDescriptor_Caption_Property : ZPropertyDescriptor {
    public DataFileObjectDescriptor_Caption_Property(IZTypeMap typeMap) : base(typeMap, "Caption",
                "caption", typeof(string), null, new HashSet<string> {  }, null, true) {
        IsSettable = true;
        IsInherited = true;
    }

    public override object GetValue(object o) {
        return (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).Caption;
    }

    public override void SetValue(object o, object val) {
        (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).Caption = (string)val;
    }
}



/// <summary>
/// Width and Height below are settable, inherited ints, each with the default 0.
/// </summary>
public class DataFileObjectDescriptor_Width_Property : ZPropertyDescriptor {
    public DataFileObjectDescriptor_Width_Property(IZTypeMap typeMap) : base(typeMap, "Width",
                "width", typeof(int), 0, new HashSet<string> {  }, null) {
        IsSettable = true;
        IsInherited = true;
    }

    public override object GetValue(object o) {
        return (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).Width;
    }

    public override void SetValue(object o, object val) {
        (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).Width = (int)val;
    }
}



/// <summary>
/// As with Width, a null or non-int val makes SetValue throw during unboxing.
/// </summary>
public class DataFileObjectDescriptor_Height_Property : ZPropertyDescriptor {
    public DataFileObjectDescriptor_Height_Property(IZTypeMap typeMap) : base(typeMap, "Height",
                "height", typeof(int), 0, new HashSet<string> {  }, null) {
        IsSettable = true;
        IsInherited = true;
    }

    public override object GetValue(object o) {
        return (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).Height;
    }

    public override void SetValue(object o, object val) {
        (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).Height = (int)val;
    }
}



/// <summary>
/// KeyId is read-only with both Ignored flags set, marked inherited, and passes the trailing true
/// argument.
/// </summary>
public class DataFileObjectDescriptor_KeyId_Property : ZPropertyDescriptor {
    public DataFileObjectDescriptor_KeyId_Property(IZTypeMap typeMap) : base(typeMap, "KeyId",
                "keyId", typeof(string), null, new HashSet<string> {  }, null, true) {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsInherited = true;
    }

    public override object GetValue(object o) {
        return (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).KeyId;
    }
}



/// <summary>
/// ItemId and Uuid below are read-only, inherited strings, both with their Ignored flags set.
/// </summary>
public class DataFileObjectDescriptor_ItemId_Property : ZPropertyDescriptor {
    public DataFileObjectDescriptor_ItemId_Property(IZTypeMap typeMap) : base(typeMap, "ItemId",
                "itemId", typeof(string), null, new HashSet<string> {  }, null) {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsInherited = true;
    }

    public override object GetValue(object o) {
        return (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).ItemId;
    }
}



public class DataFileObjectDescriptor_Uuid_Property : ZPropertyDescriptor {
    public DataFileObjectDescriptor_Uuid_Property(IZTypeMap typeMap) : base(typeMap, "Uuid",
                "uuid", typeof(string), null, new HashSet<string> {  }, null) {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsInherited = true;
    }

    public override object GetValue(object o) {
        return (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).Uuid;
    }
}



/// <summary>
/// GetValue returns whatever dictionary instance DataFile.EventProperties yields. No setter is
/// provided.
/// </summary>
public class DataFileObjectDescriptor_EventProperties_Property : ZPropertyDescriptor {
    public DataFileObjectDescriptor_EventProperties_Property(IZTypeMap typeMap) : base(typeMap, "EventProperties",
                "eventProperties", typeof(Dictionary<string, object>), null, new HashSet<string> {  }, null) {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsInherited = true;
    }

    public override object GetValue(object o) {
        return (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).EventProperties;
    }
}



/// <summary>
/// EventTags has the same shape and flags as EventProperties.
/// </summary>
public class DataFileObjectDescriptor_EventTags_Property : ZPropertyDescriptor {
    public DataFileObjectDescriptor_EventTags_Property(IZTypeMap typeMap) : base(typeMap, "EventTags",
                "eventTags", typeof(Dictionary<string, object>), null, new HashSet<string> {  }, null) {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsInherited = true;
    }

    public override object GetValue(object o) {
        return (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).EventTags;
    }
}



/// <summary>
/// The IZLogger is exposed only for reading, with both Ignored flags set and marked inherited.
/// </summary>
public class DataFileObjectDescriptor_Log_Property : ZPropertyDescriptor {
    public DataFileObjectDescriptor_Log_Property(IZTypeMap typeMap) : base(typeMap, "Log",
                "log", typeof(IZLogger), null, new HashSet<string> {  }, null) {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsInherited = true;
    }

    public override object GetValue(object o) {
        return (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).Log;
    }
}



/// <summary>
/// Context is settable yet carries both Ignored flags.
/// </summary>
public class DataFileObjectDescriptor_Context_Property : ZPropertyDescriptor {
    public DataFileObjectDescriptor_Context_Property(IZTypeMap typeMap) : base(typeMap, "Context",
                "context", typeof(IZContext), null, new HashSet<string> {  }, null) {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsSettable = true;
        IsInherited = true;
    }

    public override object GetValue(object o) {
        return (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).Context;
    }

    /// <summary>
    /// Any value that is not an IZContext is stored as null.
    /// </summary>
    public override void SetValue(object o, object val) {
        (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).Context = val as IZContext;
    }
}



/// <summary>
/// GetCurrentVersion is registered as a Query with an empty parameter list, a declared result type
/// of IZResult&lt;DataFileVersion&gt; and the label "Full", the same label as the CurrentVersion
/// property.
/// </summary>
public class DataFileObjectDescriptor_GetCurrentVersion_Method : ZMethodDescriptor {
    public DataFileObjectDescriptor_GetCurrentVersion_Method(IZTypeMap typeMap) : base(typeMap, "GetCurrentVersion", ApiExecutionType.Query, new List<ZParameterDescriptor>() { }, typeof(IZResult<DataFileVersion>), new HashSet<string> { "Full" }, null) {}
    /// <summary>
    /// Invoke ignores both context and args and calls GetCurrentVersion on the DataFile, returning
    /// its result as object.
    /// </summary>
    public override object Invoke(IZContext context, object o, params object[] args) {
        return (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).GetCurrentVersion();
    }
}



/// <summary>
/// GetProduct takes no parameters and declares IZResult&lt;CoinProduct&gt; as its result type. It
/// reuses the Product property's label set and trailing true argument.
/// </summary>
public class DataFileObjectDescriptor_GetProduct_Method : ZMethodDescriptor {
    public DataFileObjectDescriptor_GetProduct_Method(IZTypeMap typeMap) : base(typeMap, "GetProduct", ApiExecutionType.Query, new List<ZParameterDescriptor>() { }, typeof(IZResult<CoinProduct>), new HashSet<string> { null, "Lite", "Me" }, null, true) {}
    /// <summary>
    /// The context and args arguments go unused, and the call runs GetProduct directly on the cast
    /// DataFile.
    /// </summary>
    public override object Invoke(IZContext context, object o, params object[] args) {
        return (o as Veldetro.Core.Files.DataFile ?? throw new NullReferenceException(string.Format("{0} is not a DataFile", o.GetType()))).GetProduct();
    }
}



}
