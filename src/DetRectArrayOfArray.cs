/*
 * Wraps a native two-level array of DetectionRect values, addressed by an outer index and an inner
 * index, and forwards every read and write to the native binding through the handle in swigCPtr.
 * The wrapper owns the native array when it is built by the public constructor, or by the internal
 * one with cMemoryOwn true. In that case Dispose, or the finalizer, deletes the native array at
 * most once.
 */
namespace TalmeVo {

using System;
using System.Runtime.InteropServices;

public class DetRectArrayOfArray : IDisposable {
	private HandleRef swigCPtr;
	/// <summary>
	/// When true, Dispose deletes the native array. It is cleared before the delete, so a second
	/// Dispose or a later finalizer call never deletes twice.
	/// </summary>
	protected bool swigCMemOwn;

	internal DetRectArrayOfArray(IntPtr cPtr, bool cMemoryOwn) {
		swigCMemOwn = cMemoryOwn;
		swigCPtr = new HandleRef(this, cPtr);
	}

	internal static HandleRef getCPtr(DetRectArrayOfArray obj) {
		// A null wrapper becomes a zero pointer, so native code receives a null pointer instead of
		// an exception being thrown here.
		return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	}

  ~DetRectArrayOfArray() {
    Dispose();
  }

	public virtual void Dispose() {
    lock(this) {
		  if(swigCPtr.Handle != IntPtr.Zero) {
			  if (swigCMemOwn) {
				  swigCMemOwn = false;
				  SuaKITPINVOKE.delete_DetRectArrayOfArray(swigCPtr);
			  }
			  swigCPtr = new HandleRef(null, IntPtr.Zero);
		  }
		  GC.SuppressFinalize(this);
    }
	}

  public DetRectArrayOfArray() : this(SuaKITPINVOKE.new_DetRectArrayOfArray(), true) {
  }

  public ulong GetLength() {
    ulong ret = SuaKITPINVOKE.DetRectArrayOfArray_GetLength__SWIG_0(swigCPtr);
    return ret;
  }

  public ulong GetLength(ulong idx_first) {
    ulong ret = SuaKITPINVOKE.DetRectArrayOfArray_GetLength__SWIG_1(swigCPtr, idx_first);
    return ret;
  }

  public DetectionRect GetAt(ulong idx_first, ulong idx_second) {
    // The wrapper is created with ownership false, so disposing the returned DetectionRect never
    // frees any native memory.
    DetectionRect ret = new DetectionRect(SuaKITPINVOKE.DetRectArrayOfArray_GetAt(swigCPtr, idx_first, idx_second), false);
    return ret;
  }

  public Status Remove(ulong idx_first, ulong idx_second) {
    Status ret = (Status)SuaKITPINVOKE.DetRectArrayOfArray_Remove(swigCPtr, idx_first, idx_second);
    return ret;
  }

  public Status SetLength(ulong len_first) {
    Status ret = (Status)SuaKITPINVOKE.DetRectArrayOfArray_SetLength__SWIG_0(swigCPtr, len_first);
    return ret;
  }

  public Status SetLength(ulong idx_first, ulong len_second) {
    Status ret = (Status)SuaKITPINVOKE.DetRectArrayOfArray_SetLength__SWIG_1(swigCPtr, idx_first, len_second);
    return ret;
  }

  public Status SetAt(ulong idx_first, ulong idx_second, DetectionRect item) {
    Status ret = (Status)SuaKITPINVOKE.DetRectArrayOfArray_SetAt(swigCPtr, idx_first, idx_second, DetectionRect.getCPtr(item));
    // Only SetAt checks for a native error queued during the call. It rethrows that error as a
    // managed exception, so the caller gets an exception instead of a Status.
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
