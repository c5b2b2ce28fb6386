/*
 * Keeps a native array of images that callers read by index as borrowed ImageData wrappers and
 * write with SetAt. The length is queried from the native side each time.
 */
namespace TalmeVo {
using System;
using System.Runtime.InteropServices;

public class ImageArray : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ImageArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ImageArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ImageArray() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SuaKITPINVOKE.delete_ImageArray(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public ImageArray() : this(SuaKITPINVOKE.new_ImageArray__SWIG_0(), true) {
  }

  public ImageArray(ulong size) : this(SuaKITPINVOKE.new_ImageArray__SWIG_1(size), true) {
  }

  /// <summary>
  /// The returned ImageData does not own its native image. Its Dispose only clears its own handle,
  /// and the element stays in the array.
  /// </summary>
  public ImageData GetAt(ulong idx) {
    ImageData ret = new ImageData(SuaKITPINVOKE.ImageArray_GetAt(swigCPtr, idx), false);
    return ret;
  }

  public ulong GetLength() {
    ulong ret = SuaKITPINVOKE.ImageArray_GetLength(swigCPtr);
    return ret;
  }

  /// <summary>
  /// A null item is sent as a zero handle. A native exception queued during the call is rethrown
  /// before the Status is returned.
  /// </summary>
  public Status SetAt(ulong idx, ImageData item) {
    Status ret = (Status)SuaKITPINVOKE.ImageArray_SetAt(swigCPtr, idx, ImageData.getCPtr(item));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
