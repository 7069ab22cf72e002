/*
 * Registers DataFileVersion with the IZ type system under the names DataFileVersion and
 * DataFileVersionInput, by creating one property descriptor per member and loading each into the
 * object descriptor. The Id descriptor reads and writes DataFileVersion.Id through the same
 * downcast guard that the DataFile descriptors use. File and CurrentVersionFile are among the
 * loaded properties and match the child property names declared by the DataFile descriptors for
 * Versions and CurrentVersion.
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


namespace Veldetro.Core.Types.Objects {
/// <summary>
/// The second name, DataFileVersionInput, is passed next to the CLR type and two false flags.
/// </summary>
public class DataFileVersionObjectDescriptor : ZObjectDescriptor {
    public DataFileVersionObjectDescriptor(IZTypeMap typeMap) : base(typeMap, "DataFileVersion", "DataFileVersionInput", typeof(DataFileVersion), false, false) {
        // Every descriptor gets the same typeMap, and LoadProperty is called once per member in
        // the order listed here.
        LoadProperty(new DataFileVersionObjectDescriptor_Id_Property(typeMap));
        LoadProperty(new DataFileVersionObjectDescriptor_FileId_Property(typeMap));
        LoadProperty(new DataFileVersionObjectDescriptor_File_Property(typeMap));
        LoadProperty(new DataFileVersionObjectDescriptor_CurrentVersionFileId_Property(typeMap));
        LoadProperty(new DataFileVersionObjectDescriptor_CurrentVersionFile_Property(typeMap));
        LoadProperty(new DataFileVersionObjectDescriptor_Version_Property(typeMap));
        LoadProperty(new DataFileVersionObjectDescriptor_Data_Property(typeMap));
        LoadProperty(new DataFileVersionObjectDescriptor_Url_Property(typeMap));
        LoadProperty(new DataFileVersionObjectDescriptor_HostedPath_Property(typeMap));
        LoadProperty(new DataFileVersionObjectDescriptor_MimeType_Property(typeMap));
        LoadProperty(new DataFileVersionObjectDescriptor_Checksum_Property(typeMap));
        LoadProperty(new DataFileVersionObjectDescriptor_Size_Property(typeMap));
        LoadProperty(new DataFileVersionObjectDescriptor_CreatedAt_Property(typeMap));
        LoadProperty(new DataFileVersionObjectDescriptor_Title_Property(typeMap));
        LoadProperty(new DataFileVersionObjectDescriptor_Caption_Property(typeMap));
        LoadProperty(new DataFileVersionObjectDescriptor_Width_Property(typeMap));
        LoadProperty(new DataFileVersionObjectDescriptor_Height_Property(typeMap));
        LoadProperty(new DataFileVersionObjectDescriptor_KeyId_Property(typeMap));
        LoadProperty(new DataFileVersionObjectDescriptor_ItemId_Property(typeMap));
        LoadProperty(new DataFileVersionObjectDescriptor_Uuid_Property(typeMap));
        LoadProperty(new DataFileVersionObjectDescriptor_EventProperties_Property(typeMap));
        LoadProperty(new DataFileVersionObjectDescriptor_EventTags_Property(typeMap));
        LoadProperty(new DataFileVersionObjectDescriptor_Log_Property(typeMap));
        LoadProperty(new DataFileVersionObjectDescriptor_Context_Property(typeMap));
    }
}


/// <summary>
/// Maps DataFileVersion.Id as a settable, inherited string with no default.
/// </summary>
public class DataFileVersionObjectDescriptor_Id_Property : ZPropertyDescriptor {
    public DataFileVersionObjectDescriptor_Id_Property(IZTypeMap typeMap) : base(typeMap, "Id",
                "id", typeof(string), null, new HashSet<string> {  }, null) {
        IsSettable = true;
        IsInherited = true;
    }

    /// <summary>
    /// A non-DataFileVersion throws a NullReferenceException naming its runtime type, and a null o
    /// throws from GetType() itself.
    /// </summary>
    public override object GetValue(object o) {
        return (o as Veldetro.Core.Files.DataFileVersion ?? throw new NullReferenceException(string.Format("{0} is not a DataFileVersion", o.GetType()))).Id;
    }

    /// <summary>
    /// A null val is stored as null, and a non-string val throws InvalidCastException.
    /// </summary>
    public override void SetValue(object o, object val) {
        (o as Veldetro.Core.Files.DataFileVersion ?? throw new NullReferenceException(string.Format("{0} is not a DataFileVersion", o.GetType()))).Id = (string)val;
    }
}


}
