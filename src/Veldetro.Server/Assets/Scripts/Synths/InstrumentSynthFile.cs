/*
 * Builds synth-file records from the preset listings of sound fonts and stores them as database
 * rows. FromDirectory reads every .txt listing under a directory in sorted path order and cuts out
 * the block of preset lines. It passes each line to FromSoundFontFile, which parses the bank,
 * preset and name and checks for a matching .js file. A static set shared across all calls decides
 * which record first claims each web id.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.IO;
using System.Linq;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Exceptions;
using IZ.Core.Json;
using IZ.Core.Utils;
using Veldetro.Core.Songs;
using Veldetro.Core.Users.Instruments;

namespace Veldetro.Core.Synths;

[Table("InstrumentSynthFiles")]
public class InstrumentSynthFile : ModelId
{
    /// <summary>
    /// Shortens three known sound-font file names to a package label; any other FileName is
    /// returned unchanged.
    /// </summary>
    public string PackageName
    {
        get
        {
            if (FileName == "FluidR3-GM")
                return "Fluid";
            if (FileName == "SoundBlasterOld")
                return "SoundBlaster";
            if (FileName == "GeneralUserGS")
                return "GeneralUser";
            return FileName;
        }
    }

    [Column(TypeName = "varchar(32)")]
    public InstrumentCategory InstrumentCategory { get; set; }

    [MaxLength(128)]
    public string Name { get; set; }

    [MaxLength(128)]
    public string FileName { get; set; }


    [MaxLength(32)]
    public string Extension { get; set; }

    [Column(TypeName = "varchar(32)")]
    public GeneralMidiPreset MidiPreset { get; set; }

    public ushort Bank { get; set; }

    public ushort Preset { get; set; }

    public ushort? KeyMin { get; set; }
    public ushort? KeyMax { get; set; }

    public ushort? VelocityMin { get; set; }
    public ushort? VelocityMax { get; set; }

    [MaxLength(64)]
    public string WebId { get; set; }

    [NotMapped]
    public string RelativePath => Path.Combine("synths", FileName + "." + Extension);

    /// <summary>
    /// This set lives for the whole process, so a web id claimed in one FromDirectory call stays
    /// claimed in later ones.
    /// </summary>
    private static HashSet<string> _seenInstruments = new HashSet<string>();

    private static InstrumentSynthFile FromSoundFontFile(IZContext context, string dir, string synthFile,
        string fn)
    {
        // A line like "000-115 Wood Block" gives numbers "000-115", bank 0, preset 115, name "Wood
        // Block" and normalized "Wood_Block". For listing GeneralUserGS that yields id
        // "GeneralUserGS-000-115-Wood_Block". The first token must hold a dash between two
        // numbers, or the index or Parse throws.
        var presetInfo = fn.Split(" ").ToList();
        var numbers = presetInfo[0];
        var bankAndInstNum = numbers.Split("-");
        presetInfo.RemoveAt(0);
        var name = string.Join(" ", presetInfo).Replace(" -", " ");
        var normalized = name.Replace("[", "").Replace("]", "").Replace(" ", "_");

        var ext = "sf2";
        var bank = ushort.Parse(bankAndInstNum[0]);
        var presetNum = ushort.Parse(bankAndInstNum[1]);
        var presetNumName = (GeneralMidiPreset)presetNum;

        var id = synthFile + "-" + numbers + "-" + normalized;
        // The preset digits keep their leading zeros, so "115" becomes "1150_GeneralUserGS_sf2",
        // with dashes and spaces in the listing name turned into underscores. If that .js file is
        // absent, the "_file" variant is tried instead.
        var webId = bankAndInstNum[1] + "0" + $"_{synthFile.Replace("-", "_").Replace(" ", "_")}_{ext}";
        var file = Path.Join(dir, webId + ".js");
        if (!File.Exists(file))
        {
            webId += "_file";
            file = Path.Join(dir, webId + ".js");
        }

        var v = File.Exists(file);

        // WebId stays null when no .js file exists or when an earlier line already claimed the
        // same web id, so at most one record per web id carries it.
        var newInstrument = v && _seenInstruments.Add(webId);
        if (!v)
            context.Log.Warning("[SF] missing WebAudioFont JS file: {fp}", file);

        return new InstrumentSynthFile
        {
            Id = id,
            InstrumentCategory = presetNumName.ToInstrumentCategory(),
            MidiPreset = presetNumName,
            Bank = bank,
            Preset = presetNum,
            FileName = synthFile,
            Name = name,
            Extension = ext,
            WebId = newInstrument ? webId : null,
            Context = context
        };
    }

    public static List<InstrumentSynthFile> FromDirectory(IZContext context, string dir)
    {
        var sfFiles = Directory.EnumerateFiles(dir, "*.txt", SearchOption.AllDirectories).ToList();
        sfFiles.Sort();
        var results = new List<InstrumentSynthFile>();
        foreach (var sfFile in sfFiles)
        {
            var synthFile = Path.GetFileNameWithoutExtension(sfFile);
            // Keeps the text after the last "> inst 1" marker up to the next ">", then takes one
            // trimmed, non-blank line per preset.
            var lines = File.ReadAllText(sfFile).Split("> inst 1").Last().Split(">").First().Split("\n")
                .Select(s => s.Trim()).Where(s => !string.IsNullOrWhiteSpace(s));
            foreach (var fn in lines.ToList())
                results.Add(FromSoundFontFile(context, dir, synthFile, fn));
        }

        return results;
    }

    public override string ToString()
    {
        return $"<Synth {Id} {MidiPreset} ({InstrumentCategory}) />";
    }
}
