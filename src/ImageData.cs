/*
 * Wraps a native image container built from one of several sources: a raw byte buffer with
 * explicit step, width, height and channel count, a file path, sizes alone, another ImageData, or
 * a JSON mask description. Once created, more images can be pushed into it, and its pixels can be
 * copied out into a caller buffer. Its region of interest can be replaced, and its geometry,
 * depth, status and image count can be read back. The public constructors and both factories
 * produce owning wrappers, whereas the internal constructor may be given ownership false, as
 * ImageArray.GetAt does.
 */
namespace TalmeVo {
using System;
using System.Runtime.InteropServices;

public class ImageData : IDisposable {
  /// <summary>
  /// Becomes a zero handle once Dispose has run.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ImageData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ImageData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ImageData() {
    Dispose();
  }

  /// <summary>
  /// Ownership is dropped before the delete. A later call, including the finalizer's, sees a zero
  /// handle and does nothing beyond suppressing finalization.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SuaKITPINVOKE.delete_ImageData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public ImageData() : this(SuaKITPINVOKE.new_ImageData__SWIG_0(), true) {
  }

  /// <summary>
  /// The this(...) initializer runs first, so when a queued native exception is thrown here the
  /// native image already exists and this wrapper owns it; the finalizer deletes it when it runs. A
  /// null roi is sent as a zero handle.
  /// </summary>
  public ImageData(byte[] dataPtr, ulong step, ulong width, ulong height, ulong channel, Rect roi, DepthType depth) : this(SuaKITPINVOKE.new_ImageData__SWIG_1(dataPtr, step, width, height, channel, Rect.getCPtr(roi), (int)depth), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  public ImageData(byte[] dataPtr, ulong step, ulong width, ulong height, ulong channel, Rect roi) : this(SuaKITPINVOKE.new_ImageData__SWIG_2(dataPtr, step, width, height, channel, Rect.getCPtr(roi)), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  public ImageData(byte[] dataPtr, ulong step, ulong width, ulong height, ulong channel) : this(SuaKITPINVOKE.new_ImageData__SWIG_3(dataPtr, step, width, height, channel), true) {
  }

  /// <summary>
  /// The path string is converted with SWIGWStringMarshal for the call. The shorter overloads below
  /// reach separate native constructors rather than passing filler values for roi, channel or
  /// depth.
  /// </summary>
  public ImageData(string paths, Rect roi, ulong channel, DepthType depth) : this(SuaKITPINVOKE.new_ImageData__SWIG_4(new SuaKITPINVOKE.SWIGWStringMarshal(paths).swigCPtr, Rect.getCPtr(roi), channel, (int)depth), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  public ImageData(string paths, Rect roi, ulong channel) : this(SuaKITPINVOKE.new_ImageData__SWIG_5(new SuaKITPINVOKE.SWIGWStringMarshal(paths).swigCPtr, Rect.getCPtr(roi), channel), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  public ImageData(string paths, Rect roi) : this(SuaKITPINVOKE.new_ImageData__SWIG_6(new SuaKITPINVOKE.SWIGWStringMarshal(paths).swigCPtr, Rect.getCPtr(roi)), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  public ImageData(string paths) : this(SuaKITPINVOKE.new_ImageData__SWIG_7(new SuaKITPINVOKE.SWIGWStringMarshal(paths).swigCPtr), true) {
  }

  /// <summary>
  /// Takes no pixel data; only the sizes and, in this overload, the depth reach the native side.
  /// </summary>
  public ImageData(ulong step, ulong width, ulong height, ulong channel, DepthType depth) : this(SuaKITPINVOKE.new_ImageData__SWIG_8(step, width, height, channel, (int)depth), true) {
  }

  public ImageData(ulong step, ulong width, ulong height, ulong channel) : this(SuaKITPINVOKE.new_ImageData__SWIG_9(step, width, height, channel), true) {
  }

  /// <summary>
  /// The outcome is reported only through the returned Status, with no queued-exception check.
  /// </summary>
  public Status PushImage(byte[] dataPtr, ulong step, ulong width, ulong height, ulong channel, bool copyOption, DepthType depth) {
    Status ret = (Status)SuaKITPINVOKE.ImageData_PushImage__SWIG_0(swigCPtr, dataPtr, step, width, height, channel, copyOption, (int)depth);
    return ret;
  }

  public Status PushImage(byte[] dataPtr, ulong step, ulong width, ulong height, ulong channel, bool copyOption) {
    Status ret = (Status)SuaKITPINVOKE.ImageData_PushImage__SWIG_1(swigCPtr, dataPtr, step, width, height, channel, copyOption);
    return ret;
  }

  /// <summary>
  /// The byte size is sent alongside the managed array rather than taken from buffer.Length, so
  /// keeping the two consistent is the caller's job. The two-argument overload calls a separate
  /// native entry point that takes no index.
  /// </summary>
  public Status CopyToBuffer(byte[] buffer, ulong bufferByteSize, int index) {
    Status ret = (Status)SuaKITPINVOKE.ImageData_CopyToBuffer__SWIG_0(swigCPtr, buffer, bufferByteSize, index);
    return ret;
  }

  public Status CopyToBuffer(byte[] buffer, ulong bufferByteSize) {
    Status ret = (Status)SuaKITPINVOKE.ImageData_CopyToBuffer__SWIG_1(swigCPtr, buffer, bufferByteSize);
    return ret;
  }

  public Status SetRoi(Rect roi) {
    Status ret = (Status)SuaKITPINVOKE.ImageData_SetRoi(swigCPtr, Rect.getCPtr(roi));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ulong GetStep() {
    ulong ret = SuaKITPINVOKE.ImageData_GetStep(swigCPtr);
    return ret;
  }

  public ulong GetWidth() {
    ulong ret = SuaKITPINVOKE.ImageData_GetWidth(swigCPtr);
    return ret;
  }

  public ulong GetHeight() {
    ulong ret = SuaKITPINVOKE.ImageData_GetHeight(swigCPtr);
    return ret;
  }

  public ulong GetChannel() {
    ulong ret = SuaKITPINVOKE.ImageData_GetChannel(swigCPtr);
    return ret;
  }

  public DepthType GetDepth() {
    DepthType ret = (DepthType)SuaKITPINVOKE.ImageData_GetDepth(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Each call yields a separate Rect wrapper that owns its native object.
  /// </summary>
  public Rect GetRoi() {
    Rect ret = new Rect(SuaKITPINVOKE.ImageData_GetRoi(swigCPtr), true);
    return ret;
  }

  public Status GetStatus() {
    Status ret = (Status)SuaKITPINVOKE.ImageData_GetStatus(swigCPtr);
    return ret;
  }

  public bool GetCopyOption() {
    bool ret = SuaKITPINVOKE.ImageData_GetCopyOption(swigCPtr);
    return ret;
  }

  public bool Empty() {
    bool ret = SuaKITPINVOKE.ImageData_Empty(swigCPtr);
    return ret;
  }

  public int GetImageCount() {
    int ret = SuaKITPINVOKE.ImageData_GetImageCount(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Copies natively from the handle of src, and a null src is sent as a zero handle. Any queued
  /// native exception is rethrown only after the new wrapper has been set up.
  /// </summary>
  public ImageData(ImageData src) : this(SuaKITPINVOKE.new_ImageData__SWIG_10(ImageData.getCPtr(src)), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static factory that builds an owning image of the given width and height from a JSON string
  /// and a region. The string goes through SWIGWStringMarshal, and a queued native exception is
  /// rethrown.
  /// </summary>
  public static ImageData CreateMaskImageFromJson(ulong width, ulong height, string json, Rect roi) {
    ImageData ret = new ImageData(SuaKITPINVOKE.ImageData_CreateMaskImageFromJson__SWIG_0(width, height, new SuaKITPINVOKE.SWIGWStringMarshal(json).swigCPtr, Rect.getCPtr(roi)), true);
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ImageData CreateMaskImageFromJson(ulong width, ulong height, string json) {
    ImageData ret = new ImageData(SuaKITPINVOKE.ImageData_CreateMaskImageFromJson__SWIG_1(width, height, new SuaKITPINVOKE.SWIGWStringMarshal(json).swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Passes the path through SWIGStringMarshal rather than the SWIGWStringMarshal used by the path
  /// constructors. It returns nothing, so no Status reports the outcome.
  /// </summary>
  public void Save(string paths, int idx) {
    SuaKITPINVOKE.ImageData_Save__SWIG_0(swigCPtr, new SuaKITPINVOKE.SWIGStringMarshal(paths).swigCPtr, idx);
  }

  public void Save(string paths) {
    SuaKITPINVOKE.ImageData_Save__SWIG_1(swigCPtr, new SuaKITPINVOKE.SWIGStringMarshal(paths).swigCPtr);
  }

}

}
