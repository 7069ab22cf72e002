/*
 * Registers the SetLessonProgressStep API method, which takes one string, stepId, and returns
 * IZResult<LessonProgress> under the VirtualUser policy with an empty role list. Invoke forwards
 * the call to LessonMutation.SetLessonProgressStep.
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
using Veldetro.Core.Lessons;

namespace Veldetro.Core.Types.Methods.Mutations
{
    public class SetLessonProgressStepMutationDescriptor : ZMethodDescriptor
    {
        public SetLessonProgressStepMutationDescriptor(IZTypeMap typeMap) : base(typeMap, "SetLessonProgressStep", ApiExecutionType.Query, new List<ZParameterDescriptor>() {
				new ZParameterDescriptor(typeMap, "stepId", typeof(string),  null , false, false, false)
            }, typeof(IZResult<LessonProgress>), new HashSet<string>(), new ApiAuthorizeAttribute(IZ.Core.Auth.ZPolicy.VirtualUser, new IZ.Core.Auth.ZUserRole[]{ } ), false) { 
}
        public override object Invoke(IZContext context, object o, params object[] args)
        {
            // The cast (string)args[0] lets a null step id through but throws InvalidCastException
            // for a non-string value. A target that is not a LessonMutation throws a
            // NullReferenceException naming its actual type before any step is set.
            return ((o as LessonMutation) ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(LessonMutation)}")).SetLessonProgressStep((string)args[0]);
        }
    }
}
