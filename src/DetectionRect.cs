/*
 * Exposes one native detection rectangle as a managed object. Its properties read and write the
 * native fields directly through SuaKITPINVOKE, so no managed copy is held. Ownership and Dispose
 * follow the same rules as DetectionEvaluator.
 */
namespace TalmeVo {
using System;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;


public class DetectionRect : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DetectionRect(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DetectionRect obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DetectionRect() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          SuaKITPINVOKE.delete_DetectionRect(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The position and size properties are ulong and pass values straight through with no bounds
  /// check. Each read is a native call, not a cached value.
  /// </summary>
  public ulong x {
    set {
      SuaKITPINVOKE.DetectionRect_x_set(swigCPtr, value);
    } 
    get {
      ulong ret = SuaKITPINVOKE.DetectionRect_x_get(swigCPtr);
      return ret;
    } 
  }

  public ulong y {
    set {
      SuaKITPINVOKE.DetectionRect_y_set(swigCPtr, value);
    } 
    get {
      ulong ret = SuaKITPINVOKE.DetectionRect_y_get(swigCPtr);
      return ret;
    } 
  }

  public ulong width {
    set {
      SuaKITPINVOKE.DetectionRect_width_set(swigCPtr, value);
    } 
    get {
      ulong ret = SuaKITPINVOKE.DetectionRect_width_get(swigCPtr);
      return ret;
    } 
  }

  public ulong height {
    set {
      SuaKITPINVOKE.DetectionRect_height_set(swigCPtr, value);
    } 
    get {
      ulong ret = SuaKITPINVOKE.DetectionRect_height_get(swigCPtr);
      return ret;
    } 
  }

  public ulong classNumber {
    set {
      SuaKITPINVOKE.DetectionRect_classNumber_set(swigCPtr, value);
    } 
    get {
      ulong ret = SuaKITPINVOKE.DetectionRect_classNumber_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The prob and uncertainty fields are float and pass through the same way as the integer fields.
  /// </summary>
  public float prob {
    set {
      SuaKITPINVOKE.DetectionRect_prob_set(swigCPtr, value);
    } 
    get {
      float ret = SuaKITPINVOKE.DetectionRect_prob_get(swigCPtr);
      return ret;
    } 
  }

  public float uncertainty {
    set {
      SuaKITPINVOKE.DetectionRect_uncertainty_set(swigCPtr, value);
    } 
    get {
      float ret = SuaKITPINVOKE.DetectionRect_uncertainty_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Creates a new native rectangle that this wrapper owns, so Dispose or the finalizer deletes it.
  /// </summary>
  public DetectionRect() : this(SuaKITPINVOKE.new_DetectionRect(), true) {
  }

}

}
