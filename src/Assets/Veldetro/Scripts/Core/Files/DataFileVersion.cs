/*
 * Holds one stored version of a DataFile: its number, raw bytes and two back-links. File points to
 * the owning file, and CurrentVersionFile is the parent navigation that DataFile.CurrentVersion
 * names.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using IZ.Core.Navigation;
using IZ.Core.Utils;
using IZ.Core.Utils.Drawing;

namespace Veldetro.Core.Files {
    [Table("FileVersions")]
    public class DataFileVersion : DataFileBase, ISitemapImage {
        /// <summary>
        /// Built as file id + "#" + version; 235 characters plus "#" plus up to 10 uint digits
        /// stays under 255.
        /// </summary>
        [Key, MaxLength(255)] public override string Id { get; set; } = null!;
        [MaxLength(DataFile.MaxFileNameLength), ApiFormat(ApiFormat.Full)] public string? FileId { get; set; }
        [JsonIgnore] public DataFile? File { get; set; }

        [MaxLength(DataFile.MaxFileNameLength), ApiFormat(ApiFormat.Full)] public string? CurrentVersionFileId { get; set; }
        [JsonIgnore] public DataFile? CurrentVersionFile { get; set; }

        public uint Version { get; set; }

        public byte[] Data { get; set; } = new byte[0];
    }
}
