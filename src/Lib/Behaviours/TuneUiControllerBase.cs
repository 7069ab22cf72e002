/*
 * Shared base for UI controllers. It provides visibility that drives render hooks, access to the
 * TuneUnity root and the navigator, and image loading through a cache. It also handles errors by
 * turning API failures into error toasts. Registered API form controllers are disposed along with
 * this controller.
 */
using System;
using System.Collections.Generic;
using Cysharp.Threading.Tasks;
using UnityEngine;
using IZ.Client.Queries;
using IZ.Core.Contexts;
using IZ.Core.Data;
using Lib.UI;
using UnityEngine.UIElements;
using ZCore.Data;

namespace Lib.Behaviours;

public abstract class TuneUiControllerBase(IZContext context) : TransientObject(context), ITuneUi
{
    public abstract VisualElement RootElement { get; }

    public abstract void RenderData();

    public bool IsVisible
    {
        // Reads only the element's inline display style, not its computed style. Setting it to
        // true re-renders each time.
        get => RootElement.style.display != DisplayStyle.None;

        set
        {
            RootElement.SetDisplayVisible(value);

            if (value)
                OnBecameVisible();
            else
                OnBecameHidden();
        }
    }

    protected virtual void OnBecameVisible() => RenderData();
    protected virtual void OnBecameHidden()
    {
    }

    /// <summary>
    /// Construction throws if the context's Root is not a TuneUnity.
    /// </summary>
    public TuneUnity Tune { get; private set; } = context.Root as TuneUnity ??
        throw new SystemException($"Root is a {context.GetType().Name} rather than TuneUnity");

    TuneUnityNavigator? _nav;

    protected TuneUnityNavigator Navigator => _nav ??= Context.GetRequiredService<TuneUnityNavigator>();

    readonly List<ApiFormController> _formControllers = [];

    protected string FormatException(Exception ex)
    {
        // Newlines become <br>, and a GraphException with an operation ID gets that ID appended in
        // parentheses.
        var rootErr = ex.Message.Replace("\n", "<br>");
        if (ex is GraphException ge && ge.OperationId != null)
            rootErr += $" ({ge.OperationId})";

        return rootErr;
    }

    protected UniTask<Texture2D?> DownloadCachedImage(string? url) =>
        UnityImageCache.GetTexture(Context, url);

    protected UniTask SetCardImage(Image image, ICardItem? card)
    {
        var url = card?.GetCoverImageUrlForHost(Context.App.Url);
        return SetCachedImage(image, url);
    }

    protected async UniTask SetCachedImage(Image image, string? url)
    {
        // A null URL clears the image without any download. If no texture arrives, the method
        // returns after clearing the image, and the element's display is left unchanged.
        var texture = url != null ? await DownloadCachedImage(url) : null;
        image.image = texture;
        if (texture == null)
            return;

        // reset background
        image.style.backgroundImage = (StyleBackground)(Texture2D)null!;
        image.SetDisplayVisible();
    }

    public virtual bool OnApiError(string msg)
    {
        Tune.AppFlow.Toasts.ShowError("Server Error", msg);
        // The base version always reports the error as handled, by returning true.
        return true;
    }

    public virtual bool OnApiException(Exception ex) => OnApiError(FormatException(ex));

    public virtual UniTask<bool> SubmitForm(ApiFormController apiForm) => UniTask.FromResult(true);

    public void AddApiForm(ApiFormController form) => _formControllers.Add(form);

    public override void Dispose()
    {
        _formControllers.ForEach(f => f.Dispose());
        _formControllers.Clear();

        base.Dispose();
    }
}
