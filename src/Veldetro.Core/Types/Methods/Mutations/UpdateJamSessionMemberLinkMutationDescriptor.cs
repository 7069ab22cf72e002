/*
 * Registers the UpdateJamSessionMemberLink API method with the parameters key, toMemberId and
 * ping. It returns IZResult<JamSession> under the VirtualUser policy with an empty role list, and
 * Invoke hands the three values to JamMutation.UpdateJamSessionMemberLink in that order.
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
using Veldetro.Core.Jams;

namespace Veldetro.Core.Types.Methods.Mutations
{
    public class UpdateJamSessionMemberLinkMutationDescriptor : ZMethodDescriptor
    {
        public UpdateJamSessionMemberLinkMutationDescriptor(IZTypeMap typeMap) : base(typeMap, "UpdateJamSessionMemberLink", ApiExecutionType.Query, new List<ZParameterDescriptor>() {
				new ZParameterDescriptor(typeMap, "key", typeof(string),  null , false, false, false),
				new ZParameterDescriptor(typeMap, "toMemberId", typeof(string),  null , false, false, false),
				new ZParameterDescriptor(typeMap, "ping", typeof(int),  0 , false, false, true)
            }, typeof(IZResult<JamSession>), new HashSet<string>(), new ApiAuthorizeAttribute(IZ.Core.Auth.ZPolicy.VirtualUser, new IZ.Core.Auth.ZUserRole[]{ } ), false) { 
}
        public override object Invoke(IZContext context, object o, params object[] args)
        {
            // The argument positions must match the parameter list above: args[0] is key, args[1]
            // is toMemberId and args[2] is ping. The ping value is unboxed with (int), so a null
            // or non-int value throws here. The two strings throw only for a non-string value.
            return ((o as JamMutation) ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(JamMutation)}")).UpdateJamSessionMemberLink((string)args[0], (string)args[1], (int)args[2]);
        }
    }
}
