/*
 * Describes one DTM function: its id, its enabled, visible and checked state per operation phase,
 * an optional label and name, and setters for the three flags.
 */
namespace dtmMANAGERWrapper
{
using System;
using System.Runtime.CompilerServices;


public interface IdmFunction
{
	/// <summary>
	/// Only three distinct values exist: 0, 1 and 2. Online is 0, so it equals having no flag set,
	/// and every alias maps onto one of the three.
	/// </summary>
	[Flags] enum AcceptedState
	{
            Online = 0,
            Offline = 0x1,
            Ignore = 0x2,
        ACCEPTED_IN_ONLINE_MODE = Online, Pending = Online, AcceptedOffline = Offline, ACCEPTED_IN_OFFLINE_MODE_ALSO = Ignore, Always = Ignore, Disabled = Ignore, NotAccepted = Ignore, Multiple = Ignore, eAccepted = Ignore, // the DTMs' names
        compositeApplicationAccepted = Ignore, // 105's name
    }

  // GetABC functionality
  Int32 GetFunctionId();
  bool IsEnabled(dmLibConst.OperationPhase eOperationPhase);
  bool IsVisible(dmLibConst.OperationPhase eOperationPhase);
  bool IsChecked(dmLibConst.OperationPhase eOperationPhase);
  bool HasLabel();
  String GetLabel();
  bool HasName();
  String GetName();
  void SetEnabled(bool enabled);
  void SetChecked(bool @checked);
  void SetVisible(bool visible);
    }


} // namespace dtmMANAGERWrapper
