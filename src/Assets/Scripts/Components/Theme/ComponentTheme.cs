/*
 * Holds UI Toolkit template assets assigned in the Unity inspector, one serialized slot per kind
 * of view, exposed as public fields other components can read.
 */
using Lib.Behaviours;
using UnityEngine;
using UnityEngine.UIElements;

namespace Components.Theme
{
    public class ComponentTheme : TuneBehaviour
    {
        [SerializeField] public VisualTreeAsset EmptyTemplate;
        [SerializeField] public VisualTreeAsset LabelTemplate;
        [SerializeField] public VisualTreeAsset ListTemplate;
        [SerializeField] public VisualTreeAsset SongCardTemplate;
        [SerializeField] public VisualTreeAsset WebPageSectionTemplate;
    }
}
