/*
 * Holds the fields a page folder's _meta.json carries: titles, description, preview, redirect
 * target, content hash, creation and publish times, and one WebSectionMeta per section; Sections
 * starts as an empty list.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Data;

namespace Veldetro.Core.WebPages;

/// <summary>
/// The _meta.json of a web page folder.
/// </summary>
public class WebPageMeta : TransientObject
{
    public string Title { get; set; }

    public string Subtitle { get; set; }

    public string Description { get; set; }

    public string Preview { get; set; }

    public string RedirectToPath { get; set; }

    public string ContentHash { get; set; }

    public DateTime? CreatedAt { get; set; }

    public DateTime? PublishedAt { get; set; }

    public List<WebSectionMeta> Sections { get; set; } = new();
}
