/*
 * Wraps SearchSongsArgs.Instruments, a List of InstrumentType, as a settable property descriptor.
 * The constructor registers the PascalCase and camelCase names with the list type. GetValue
 * returns whatever list the target currently holds, and SetValue swaps in a new one after the same
 * cast-or-throw check on the target.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Observability.Logging;
using MessagePack;
using System;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    /// Property Descriptor for SearchSongsArgs.Instruments
    /// </summary>
    public class SearchSongsArgsObjectDescriptor_Instruments_Property : ZPropertyDescriptor
    {

        public SearchSongsArgsObjectDescriptor_Instruments_Property(IZTypeMap typeMap) : base(typeMap, "Instruments", "instruments", typeof(List<Veldetro.Core.Songs.InstrumentType>), null, new HashSet<string>(), null, true)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Songs.Args.SearchSongsArgs ?? throw new NullReferenceException($"{o.GetType()} is not a SearchSongsArgs")).Instruments;
        }

        /// <summary>
        /// The as cast stores null for any value of another collection type; for example, an
        /// InstrumentType[] would clear the list.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Args.SearchSongsArgs ?? throw new NullReferenceException($"{o.GetType()} is not a SearchSongsArgs")).Instruments = (val as List<Veldetro.Core.Songs.InstrumentType>);
        }


    }
}
