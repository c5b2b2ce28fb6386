/*
 * Wraps a native TrainedModelInfo object in a managed handle, creating it through SuaKITPINVOKE
 * and deleting it on Dispose or finalization only when this wrapper owns the native memory.
 */
namespace TalmeVo {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Native description of a trained model file, filled by TalmeVo.GetTrainedModelInfo.
/// </summary>
public class TrainedModelInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TrainedModelInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TrainedModelInfo obj) {
    // A null wrapper maps to a zero handle for native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TrainedModelInfo() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing ownership first means a repeated Dispose never deletes twice.
          swigCMemOwn = false;
          SuaKITPINVOKE.delete_TrainedModelInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// This object owns the freshly created native instance.
  /// </summary>
  public TrainedModelInfo() : this(SuaKITPINVOKE.new_TrainedModelInfo(), true) {
  }

}

}
