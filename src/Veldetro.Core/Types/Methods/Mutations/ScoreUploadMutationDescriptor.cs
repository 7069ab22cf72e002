/*
 * Registers the ScoreUpload API method. It declares a file parameter and an args parameter, a
 * result of IZResult<SongImport>, and the VirtualUser policy with an empty role list. Its Invoke
 * passes the two arguments on to SongsMutation.ScoreUpload.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using Veldetro.Core.Auth;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Songs;
using Veldetro.Core.Users;
using Veldetro.Core.Skills.Levels;
using Veldetro.Core.WebPages;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Args;
using Veldetro.Core.Jams.Data;
using IZ.Core.Auth;
using Veldetro.Core.Grading;
using Veldetro.Core.Grading.Gradings;
using Veldetro.Core.Grading.PracticePlanning;
using IZ.Core.Auth.Args;
using Veldetro.Core.Users.Instruments;
using Veldetro.Core.Users.WebCams;

namespace Veldetro.Core.Types.Methods.Mutations
{
    public class ScoreUploadMutationDescriptor : ZMethodDescriptor
    {
        public ScoreUploadMutationDescriptor(IZTypeMap typeMap) : base(typeMap, "ScoreUpload", ApiExecutionType.Query, new List<ZParameterDescriptor>() {
				new ZParameterDescriptor(typeMap, "file", typeof(IFileUpload),  null , false, false, false),
				new ZParameterDescriptor(typeMap, "args", typeof(ScoreUploadArgs),  null , false, false, true)
            }, typeof(IZResult<SongImport>), new HashSet<string>(), new ApiAuthorizeAttribute(IZ.Core.Auth.ZPolicy.VirtualUser, new IZ.Core.Auth.ZUserRole[]{ } ), false) { 
}
        /// <summary>
        /// The target must be a SongsMutation; otherwise a NullReferenceException naming its type
        /// is thrown. Both arguments are converted with as, so a value of the wrong type reaches
        /// ScoreUpload as null instead of failing here.
        /// </summary>
        public override object Invoke(IZContext context, object o, params object[] args)
        {
            return ((o as SongsMutation) ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(SongsMutation)}")).ScoreUpload(args[0] as IFileUpload, args[1] as ScoreUploadArgs);
        }
    }
}
