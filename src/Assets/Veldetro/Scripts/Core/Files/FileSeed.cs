/*
 * Upserts seed content through DataFile.UpsertContents and then sets its access, defaulting to
 * PublicRead; a dictionary keyed by file name is checked first.
 */
using IZ.Core.Contexts;
using IZ.Core.Data;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IZ.Core.Navigation;

namespace Veldetro.Core.Files {
    public class FileSeed {
        private readonly Dictionary<string, DataFile> _files = new Dictionary<string, DataFile>();

        public async Task<DataFile> UpdateFile(IZContext context, DataFileContent content, DataFileAccess access = DataFileAccess.PublicRead) {
            content.Context = context;
            if (!_files.TryGetValue(content.FileName, out var file))
                file = await DataFile.UpsertContents(content);

            // Access is set on every call, even when the existing file came back unchanged.
            file.Access = access;
            return file;
        }
    }
}
