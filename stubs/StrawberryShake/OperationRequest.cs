// Stand-in for StrawberryShake's OperationRequest: one GraphQL operation (name, document, variables, files) to send.
using System.Collections.Generic;
using System.IO;

namespace StrawberryShake;

public sealed class OperationRequest
{
    public OperationRequest(string name, string document,
        IReadOnlyDictionary<string, object> variables,
        IReadOnlyDictionary<string, Upload?> files)
    {
        Name = name;
        Document = document;
        Variables = variables;
        Files = files;
    }

    /// <summary>The operation's name.</summary>
    public string Name { get; }

    /// <summary>The GraphQL document (query or mutation text).</summary>
    public string Document { get; }

    public IReadOnlyDictionary<string, object> Variables { get; }

    /// <summary>Files to send, by the variable path they fill (e.g. "variables.file").</summary>
    public IReadOnlyDictionary<string, Upload?> Files { get; }
}

/// <summary>A file sent with an operation.</summary>
public readonly struct Upload
{
    public Upload(Stream content, string fileName)
    {
        Content = content;
        FileName = fileName;
    }

    public Stream Content { get; }
    public string FileName { get; }
}
