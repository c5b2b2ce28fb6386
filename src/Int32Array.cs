/*
 * Presents a native array of 32-bit integers that can be built empty or with a size. Elements are
 * read with GetAt or GetValue and written with SetAt, which returns a Status. The element count
 * and byte size can also be queried. Both public constructors yield owning wrappers whose native
 * array Dispose or the finalizer deletes at most once.
 */
namespace TalmeVo {
using System;
using System.Runtime.InteropServices;

public class Int32Array : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Int32Array(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null array becomes a zero handle so that it can still be passed to native calls.
  /// </summary>
  internal static HandleRef getCPtr(Int32Array obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Int32Array() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SuaKITPINVOKE.delete_Int32Array(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Int32Array() : this(SuaKITPINVOKE.new_Int32Array__SWIG_0(), true) {
  }

  public Int32Array(ulong size) : this(SuaKITPINVOKE.new_Int32Array__SWIG_1(size), true) {
  }

  public int GetAt(ulong idx) {
    int ret = SuaKITPINVOKE.Int32Array_GetAt(swigCPtr, idx);
    return ret;
  }

  public int GetValue(ulong idx) {
    int ret = SuaKITPINVOKE.Int32Array_GetValue(swigCPtr, idx);
    return ret;
  }

  public ulong GetByteSize() {
    ulong ret = SuaKITPINVOKE.Int32Array_GetByteSize(swigCPtr);
    return ret;
  }

  public ulong GetLength() {
    ulong ret = SuaKITPINVOKE.Int32Array_GetLength(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Failure shows up only in the returned Status.
  /// </summary>
  public Status SetAt(ulong idx, int item) {
    Status ret = (Status)SuaKITPINVOKE.Int32Array_SetAt(swigCPtr, idx, item);
    return ret;
  }

}

}
