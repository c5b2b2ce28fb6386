/*
 * Wraps a native array of Size values. It is created empty or with a given length, then read and
 * written by index. GetAt and GetValue differ in ownership: the first returns a borrowed view and
 * the second an owned object. SetAt passes an item's handle and rethrows any pending native error.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;

namespace TalmeVo
{
public class SizeArray : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SizeArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SizeArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SizeArray() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SuaKITPINVOKE.delete_SizeArray(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public SizeArray() : this(SuaKITPINVOKE.new_SizeArray__SWIG_0(), true) {
  }

  /// <summary>
  /// The length is passed straight to the native allocator. No checks are made on the managed side.
  /// </summary>
  public SizeArray(ulong size) : this(SuaKITPINVOKE.new_SizeArray__SWIG_1(size), true) {
  }

  /// <summary>
  /// Returns a non-owning wrapper, so disposing it only clears its handle. Reading or setting its
  /// width and height acts on the native data at that index.
  /// </summary>
  public Size GetAt(ulong idx) {
    Size ret = new Size(SuaKITPINVOKE.SizeArray_GetAt(swigCPtr, idx), false);
    return ret;
  }

  /// <summary>
  /// Returns an owning wrapper, so disposing it deletes its native object. Unlike GetAt, this
  /// wrapper should be disposed by the caller.
  /// </summary>
  public Size GetValue(ulong idx) {
    Size ret = new Size(SuaKITPINVOKE.SizeArray_GetValue(swigCPtr, idx), true);
    return ret;
  }

  public ulong GetByteSize() {
    ulong ret = SuaKITPINVOKE.SizeArray_GetByteSize(swigCPtr);
    return ret;
  }

  public ulong GetLength() {
    ulong ret = SuaKITPINVOKE.SizeArray_GetLength(swigCPtr);
    return ret;
  }

  /// <summary>
  /// A null item crosses as a zero handle. This is the only call in this class that checks for a
  /// pending native error and rethrows it.
  /// </summary>
  public Status SetAt(ulong idx, Size item) {
    Status ret = (Status)SuaKITPINVOKE.SizeArray_SetAt(swigCPtr, idx, Size.getCPtr(item));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
