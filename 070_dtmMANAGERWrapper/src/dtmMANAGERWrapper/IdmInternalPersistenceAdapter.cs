/*
 * Persistence state a DTM exposes: a dirty flag with set and reset, the data set state, the
 * modified-in-device flag, the device type as XML or set from persistence, and whether the DTM is
 * initialized.
 */
namespace dtmMANAGERWrapper
{
using System;
using System.Runtime.CompilerServices;


public interface IdmInternalPersistenceAdapter
{
  bool IsDirty();
  void SetDirty();
  void ResetDirtyFlag();
  String GetDeviceTypeXml();
  dmLibConst.DataSetState GetDataSetState();
  bool GetIsModifiedInDevice();
  void SetIsModifiedInDevice(bool isModifiedInDevice);
  void SetDataSetState(dmLibConst.DataSetState eDateSetState);
  void SetDeviceType(CdmDeviceType deviceTypeFromPersistence);
  bool IsDtmInitialized();
    }


} // namespace dtmMANAGERWrapper
