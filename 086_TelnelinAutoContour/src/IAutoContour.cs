using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Telnelin.RS6045.FieldEditor;

namespace Telnelin.AutoContour
{
    public interface IAutoContour
    {
        /// <summary>
        /// Describes AutoContour environment scanned data for process any danger zone.
        /// </summary>
        ReadOnlyCollection<IBeamData> EnvironmentScans { get; set; }

        #region Device properties

        /// <summary>
        /// Device layout on machine.
        /// Each "scanner" on machine has particular layout with appropriate beam amount, beam angles, beam x, y offsets.
        /// </summary>
        IBeamLayer BeamLayout { get; set; }        

        /// <summary>
        /// Shortest distance until the hazard.
        /// During creation, this value will expand the final field outline.
        /// </summary>
        double DangerZoneGap { get; set; }

        double DangerZoneSideGap { get; set; }

        double EnvironmentScanGap { get; set; }

        double MaxRadius { get; set; }
        double MinRadius { get; set; }

        #endregion

        /// <summary>
        /// If true then working asynchronous, else as synch call.
        /// </summary>
        bool Async { get; set; }

        /// <summary>
        /// Notification for working progress.
        /// </summary>
        event EventHandler<ProgressEvent> Progress;

        /// <summary>
        /// Notification about contour creation is done.
        /// </summary>
        event RunWorkerCompletedEventHandler ContourCreationCompleted;

        /// <summary>
        /// Create the final field outline.
        /// </summary>
        /// <param name="dangerZones">
        /// Can represent any kind of danger zone dimensions.
        /// If it is null, then during field design a full speed field contour will be made.
        /// If it is solid rectangle, then it is "stop" field dimension.
        /// If it is polygon, then it is "safety stop" field dimenstion.
        /// </param>
        /// <returns>Final scanned data (max values of the environment beams).</returns>
        IBeamData CreateAutoContour(IDangerZone dangerZones);
    }
}
