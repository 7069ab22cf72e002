/*
 * Builds the descriptor for SongImport, whose second name argument is "SongImportInput". It fills
 * the descriptor with seven property descriptors, each constructed on the same typeMap.
 */
using IZ.Core.Api.Types;

namespace Veldetro.Core.Types.Objects
{
    
    public class SongImportObjectDescriptor : ZObjectDescriptor
    {
        public SongImportObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "SongImport", "SongImportInput", typeof(Veldetro.Core.Songs.Scores.SongImport), false, false, 0)
        {
            // No LoadMethod calls follow, so unlike the Song descriptor, this constructor
            // registers properties only.
            LoadProperty(new SongImportObjectDescriptor_Song_Property(typeMap));
            LoadProperty(new SongImportObjectDescriptor_Scores_Property(typeMap));
            LoadProperty(new SongImportObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty(new SongImportObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new SongImportObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new SongImportObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new SongImportObjectDescriptor_Context_Property(typeMap));
        }
    }
}
