/*
 * Registers ScoringOutcome from Veldetro.Core.Skills.Levels with the type map without loading any
 * property descriptors.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Observability.Logging;
using MessagePack;
using System;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    /// Object descriptor for ScoringOutcome
    /// </summary>
    public class ScoringOutcomeObjectDescriptor : ZObjectDescriptor
    {
        /// <summary>
        /// The same string is passed as both the first and the second name, and the two extra flags
        /// are passed as false and true.
        /// </summary>
        public ScoringOutcomeObjectDescriptor(IZTypeMap typeMap) : base(typeMap, "ScoringOutcome", "ScoringOutcome", typeof(Veldetro.Core.Skills.Levels.ScoringOutcome), false, true)
        {


        }
    }
}
