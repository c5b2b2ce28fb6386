/*
 * Collects 2-D points one at a time in a native object and runs k-means over them. The cluster
 * centres are written into a FloatArray that the caller creates and owns. GetItemLength reports
 * how many points are held natively. The ResultOpt value is sent as an int, and the shorter
 * CalcKmeans overload sends none.
 */
namespace TalmeVo {
using System;
using System.Runtime.InteropServices;

public class kmeans2d : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal kmeans2d(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(kmeans2d obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~kmeans2d() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SuaKITPINVOKE.delete_kmeans2d(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public enum ResultOpt {
    NON = 0,
    CLUSTOR_PRIOR = 1,
    DIM_PRIOR = 2
  }

  public kmeans2d() : this(SuaKITPINVOKE.new_kmeans2d(), true) {
  }

  public ulong GetItemLength() {
    ulong ret = SuaKITPINVOKE.kmeans2d_GetItemLength(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Each point is passed as two separate floats. Nothing is returned, so no per-point status is
  /// reported.
  /// </summary>
  public void Push2dItem(float x, float y) {
    SuaKITPINVOKE.kmeans2d_Push2dItem(swigCPtr, x, y);
  }

  /// <summary>
  /// A null resultCenters is sent as a zero handle. A native exception queued during the run is
  /// rethrown before the Status is returned.
  /// </summary>
  public Status CalcKmeans(ulong clusterCnt, FloatArray resultCenters, ResultOpt resOpt) {
    Status ret = (Status)SuaKITPINVOKE.kmeans2d_CalcKmeans__SWIG_0(swigCPtr, clusterCnt, FloatArray.getCPtr(resultCenters), (int)resOpt);
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status CalcKmeans(ulong clusterCnt, FloatArray resultCenters) {
    Status ret = (Status)SuaKITPINVOKE.kmeans2d_CalcKmeans__SWIG_1(swigCPtr, clusterCnt, FloatArray.getCPtr(resultCenters));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
