/*
 * Exposes a native width and height pair. Each property read or write crosses into native memory
 * with no managed copy, so a Size obtained as a view from SizeArray.GetAt reflects the array slot
 * it points at. Wrappers made by the public constructor own their native object.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;

namespace TalmeVo
{
public class Size : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Size(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Size obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Size() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SuaKITPINVOKE.delete_Size(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Every get and set is a separate native call. Two reads of width can therefore differ if the
  /// native object changed in between.
  /// </summary>
  public ulong width {
    set {
      SuaKITPINVOKE.Size_width_set(swigCPtr, value);
    } 
    get {
      ulong ret = SuaKITPINVOKE.Size_width_get(swigCPtr);
      return ret;
    } 
  }

  public ulong height {
    set {
      SuaKITPINVOKE.Size_height_set(swigCPtr, value);
    } 
    get {
      ulong ret = SuaKITPINVOKE.Size_height_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a new native size and owns it.
  /// </summary>
  public Size() : this(SuaKITPINVOKE.new_Size(), true) {
  }
}
}
