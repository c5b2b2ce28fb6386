/*
 * Gives access to a native array of 64-bit integers through index reads, index writes returning a
 * Status, and length and byte-size queries, each forwarded directly to native code. The wrapper
 * deletes the native array on Dispose or finalization only while it owns it.
 */
namespace TalmeVo {
using System;
using System.Runtime.InteropServices;

public class Int64Array : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Int64Array(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Int64Array obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Int64Array() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SuaKITPINVOKE.delete_Int64Array(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Int64Array() : this(SuaKITPINVOKE.new_Int64Array__SWIG_0(), true) {
  }

  /// <summary>
  /// The size goes to the native constructor unchanged, and the new wrapper takes ownership of the
  /// result.
  /// </summary>
  public Int64Array(ulong size) : this(SuaKITPINVOKE.new_Int64Array__SWIG_1(size), true) {
  }

  public long GetAt(ulong idx) {
    long ret = SuaKITPINVOKE.Int64Array_GetAt(swigCPtr, idx);
    return ret;
  }

  public long GetValue(ulong idx) {
    long ret = SuaKITPINVOKE.Int64Array_GetValue(swigCPtr, idx);
    return ret;
  }

  public ulong GetByteSize() {
    ulong ret = SuaKITPINVOKE.Int64Array_GetByteSize(swigCPtr);
    return ret;
  }

  public ulong GetLength() {
    ulong ret = SuaKITPINVOKE.Int64Array_GetLength(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The item is passed as a 64-bit value, and any failure is visible only in the returned Status.
  /// </summary>
  public Status SetAt(ulong idx, long item) {
    Status ret = (Status)SuaKITPINVOKE.Int64Array_SetAt(swigCPtr, idx, item);
    return ret;
  }

}

}
