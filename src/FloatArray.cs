/*
 * Exposes a native float array through index reads and writes, its length and its byte size, with
 * each call forwarded straight to native code. Both public constructors allocate an owned native
 * array. Dispose or the finalizer deletes that array at most once.
 */
namespace TalmeVo {
using System;
using System.Runtime.InteropServices;

public class FloatArray : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal FloatArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FloatArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FloatArray() {
    Dispose();
  }

  /// <summary>
  /// Clearing the ownership flag first and then zeroing the handle means repeated calls reach the
  /// native delete at most once.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SuaKITPINVOKE.delete_FloatArray(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public FloatArray() : this(SuaKITPINVOKE.new_FloatArray__SWIG_0(), true) {
  }

  public FloatArray(ulong size) : this(SuaKITPINVOKE.new_FloatArray__SWIG_1(size), true) {
  }

  public float GetAt(ulong idx) {
    float ret = SuaKITPINVOKE.FloatArray_GetAt(swigCPtr, idx);
    return ret;
  }

  public float GetValue(ulong idx) {
    float ret = SuaKITPINVOKE.FloatArray_GetValue(swigCPtr, idx);
    return ret;
  }

  public ulong GetByteSize() {
    ulong ret = SuaKITPINVOKE.FloatArray_GetByteSize(swigCPtr);
    return ret;
  }

  public ulong GetLength() {
    ulong ret = SuaKITPINVOKE.FloatArray_GetLength(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Failure is reported only through the returned Status; this method does no queued-exception
  /// check.
  /// </summary>
  public Status SetAt(ulong idx, float item) {
    Status ret = (Status)SuaKITPINVOKE.FloatArray_SetAt(swigCPtr, idx, item);
    return ret;
  }

}

}
