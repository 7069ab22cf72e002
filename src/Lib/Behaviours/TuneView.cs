/*
 * Marker base for views, adding nothing to TuneUiBehaviour.
 */
namespace Lib.Behaviours;

public abstract class TuneView : TuneUiBehaviour;
