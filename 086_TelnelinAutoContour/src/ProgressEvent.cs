using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Telnelin.AutoContour.Objects;
using Telnelin.RS6045.FieldEditor;

namespace Telnelin.AutoContour
{
  /// <summary>
  /// Progress event arguments. This event indicates that a single step of the AutoContour algortihm was done. 
  /// Can be use for a progress indicator update.
  /// </summary>
  public class ProgressEvent : EventArgs
  {
    /// <summary>
    /// Object, which was processed.
    /// </summary>
    public readonly ReadOnlyCollection<Outline> OutlineObjects;
    
    /// <summary>
    /// Current processing step / number of processed objects.
    /// </summary>
    public readonly int Step;

    /// <summary>
    /// Total number of steps. This is for informational purpose only to be able to calculate e.g. percent done.
    /// </summary>
    public readonly int TotalSteps;

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="step">Index of the step / number of processed objects.</param>
    /// <param name="totalSteps">Total number of steps. Just informational purpose.</param>
    protected ProgressEvent(int step, int totalSteps)
    {
      // Step is not checked against TotalSteps, so a listener computing percent done must guard
      // against TotalSteps being zero.
      Step = step;
      TotalSteps = totalSteps;
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="outlineObject">Object, which was processed.</param>
    /// <param name="step">Index of the step / number of processed objects.</param>
    /// <param name="totalSteps">Total number of steps. Just informational purpose.</param>
    public ProgressEvent(Outline outlineObject, int step, int totalSteps) : this(step, totalSteps)
    {
      // The single object is wrapped in a one-element read-only list so listeners always read
      // OutlineObjects the same way, whatever constructor was used.
      var objList = new List<Outline>(1) {outlineObject};
      OutlineObjects = objList.AsReadOnly();
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="outlineObjects">List of objects, which were processed.</param>
    /// <param name="step">Index of the step / number of processed objects.</param>
    /// <param name="totalSteps">Total number of steps. Just informational purpose.</param>
    public ProgressEvent(ReadOnlyCollection<Outline> outlineObjects, int step, int totalSteps) : this(step, totalSteps)
    {
      // The collection is stored as passed, not copied; a null argument leaves OutlineObjects
      // null.
      OutlineObjects = outlineObjects;
    }
  }
}
