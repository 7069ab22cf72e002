/*
 * Describes the DataFile type to the IZ type map by registering thirty property descriptors and
 * two method descriptors. It also describes DataFileAccess as a type with no members of its own.
 * Each LoadProperty or LoadMethod call hands a newly built descriptor, created from the same
 * typeMap, to the base class.
 */
using Veldetro.Core.Files;

namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    /// Uses the "DataFile" and "DataFileInput" name pair, the same pattern as CreditTo.
    /// </summary>
    public class DataFileObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor
    {
        public DataFileObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap)
            : base(typeMap, "DataFile", "DataFileInput", typeof(DataFile), false, false, 0)
        {
            // Property descriptors are loaded first and the two method descriptors last. A new
            // DataFile member needs its own line here to be registered.
            LoadProperty(new DataFileObjectDescriptor_Id_Property(typeMap));
            LoadProperty(new DataFileObjectDescriptor_HostedPath_Property(typeMap));
            LoadProperty(new DataFileObjectDescriptor_CurrentVersionNum_Property(typeMap));
            LoadProperty(new DataFileObjectDescriptor_CurrentVersion_Property(typeMap));
            LoadProperty(new DataFileObjectDescriptor_Access_Property(typeMap));
            LoadProperty(new DataFileObjectDescriptor_ModifiedAt_Property(typeMap));
            LoadProperty(new DataFileObjectDescriptor_Versions_Property(typeMap));
            LoadProperty(new DataFileObjectDescriptor_Contents_Property(typeMap));
            LoadProperty(new DataFileObjectDescriptor_ContentStr_Property(typeMap));
            LoadProperty(new DataFileObjectDescriptor_User_Property(typeMap));
            LoadProperty(new DataFileObjectDescriptor_UserId_Property(typeMap));
            LoadProperty(new DataFileObjectDescriptor_ProductId_Property(typeMap));
            LoadProperty(new DataFileObjectDescriptor_Product_Property(typeMap));
            LoadProperty(new DataFileObjectDescriptor_PublicPath_Property(typeMap));
            LoadProperty(new DataFileObjectDescriptor_Url_Property(typeMap));
            LoadProperty(new DataFileObjectDescriptor_MimeType_Property(typeMap));
            LoadProperty(new DataFileObjectDescriptor_Checksum_Property(typeMap));
            LoadProperty(new DataFileObjectDescriptor_Size_Property(typeMap));
            LoadProperty(new DataFileObjectDescriptor_CreatedAt_Property(typeMap));
            LoadProperty(new DataFileObjectDescriptor_Title_Property(typeMap));
            LoadProperty(new DataFileObjectDescriptor_Caption_Property(typeMap));
            LoadProperty(new DataFileObjectDescriptor_Width_Property(typeMap));
            LoadProperty(new DataFileObjectDescriptor_Height_Property(typeMap));
            LoadProperty(new DataFileObjectDescriptor_KeyId_Property(typeMap));
            LoadProperty(new DataFileObjectDescriptor_ItemId_Property(typeMap));
            LoadProperty(new DataFileObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty(new DataFileObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new DataFileObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new DataFileObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new DataFileObjectDescriptor_Context_Property(typeMap));
            // GetCurrentVersion and GetProduct are loaded alongside the CurrentVersion and Product
            // properties above, so both a property and a method are registered for each.
            LoadMethod(new DataFileObjectDescriptor_GetCurrentVersion_Method(typeMap));
            LoadMethod(new DataFileObjectDescriptor_GetProduct_Method(typeMap));
        }
    }

    /// <summary>
    /// DataFileAccess gets the same bare shape as CreditType: one name used twice, true as the
    /// fifth argument, and nothing loaded.
    /// </summary>
    public class DataFileAccessObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor
    {
        public DataFileAccessObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap)
            : base(typeMap, "DataFileAccess", "DataFileAccess", typeof(DataFileAccess), false, true, 0)
        {
        }
    }
}
