/*
 * Collects training samples for one-class segmentation in a native data set that a trainer
 * consumes through its internal pointer. The caller creates an instance, optionally with an input
 * data type, and then calls the push methods. These pass image paths, an optional mask given as a
 * path or as JSON, and an optional region of interest to the native object, and each returns a
 * Status. The single, comparison and multi forms take one path, a master and slave pair, or one
 * imagePaths string. Lifetime uses the same owned-handle and Dispose pattern as the other
 * wrappers.
 */
namespace TalmeVo {
using System;
using System.Runtime.InteropServices;

public class OneClassSegmentationTrainData : IDisposable {
  /// <summary>
  /// Native data set pointer; reset to zero once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True for instances created by the public constructors, so Dispose deletes the native data set.
  /// </summary>
  protected bool swigCMemOwn;

  internal OneClassSegmentationTrainData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null becomes a zero pointer rather than an exception.
  /// </summary>
  internal static HandleRef getCPtr(OneClassSegmentationTrainData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OneClassSegmentationTrainData() {
    Dispose();
  }

  /// <summary>
  /// Locks, clears ownership before deleting, and zeroes the handle, so a second call does nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          SuaKITPINVOKE.delete_OneClassSegmentationTrainData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The enum is passed as an int; the parameterless overload below leaves the data type to the
  /// native default.
  /// </summary>
  public OneClassSegmentationTrainData(InputDataType inputDataType) : this(SuaKITPINVOKE.new_OneClassSegmentationTrainData__SWIG_0((int)inputDataType), true) {
  }

  public OneClassSegmentationTrainData() : this(SuaKITPINVOKE.new_OneClassSegmentationTrainData__SWIG_1(), true) {
  }

  /// <summary>
  /// Each string is marshalled as a wide string. The Rect overload checks for a pending native
  /// error, while the shorter overloads return the Status directly without that check.
  /// </summary>
  public Status PushSingleDataInfo(string imgPath, string maskImagePath, Rect roi) {
    Status ret = (Status)SuaKITPINVOKE.OneClassSegmentationTrainData_PushSingleDataInfo__SWIG_0(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(imgPath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(maskImagePath).swigCPtr, Rect.getCPtr(roi));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as above without a region of interest.
  /// </summary>
  public Status PushSingleDataInfo(string imgPath, string maskImagePath) {
    Status ret = (Status)SuaKITPINVOKE.OneClassSegmentationTrainData_PushSingleDataInfo__SWIG_1(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(imgPath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(maskImagePath).swigCPtr);
    return ret;
  }

  /// <summary>
  /// Image only, with no mask and no region.
  /// </summary>
  public Status PushSingleDataInfo(string imgPath) {
    Status ret = (Status)SuaKITPINVOKE.OneClassSegmentationTrainData_PushSingleDataInfo__SWIG_2(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(imgPath).swigCPtr);
    return ret;
  }

  /// <summary>
  /// Takes a master and a slave image plus a mask, with the overloads dropping roi and then the
  /// mask.
  /// </summary>
  public Status PushComparsionDataInfo(string masterImagePath, string slaveImagePath, string maskImagePath, Rect roi) {
    Status ret = (Status)SuaKITPINVOKE.OneClassSegmentationTrainData_PushComparsionDataInfo__SWIG_0(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(masterImagePath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(slaveImagePath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(maskImagePath).swigCPtr, Rect.getCPtr(roi));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status PushComparsionDataInfo(string masterImagePath, string slaveImagePath, string maskImagePath) {
    Status ret = (Status)SuaKITPINVOKE.OneClassSegmentationTrainData_PushComparsionDataInfo__SWIG_1(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(masterImagePath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(slaveImagePath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(maskImagePath).swigCPtr);
    return ret;
  }

  public Status PushComparsionDataInfo(string masterImagePath, string slaveImagePath) {
    Status ret = (Status)SuaKITPINVOKE.OneClassSegmentationTrainData_PushComparsionDataInfo__SWIG_2(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(masterImagePath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(slaveImagePath).swigCPtr);
    return ret;
  }

  /// <summary>
  /// imagePaths is one string that the native side interprets; it is passed through unchanged.
  /// </summary>
  public Status PushMultiDataInfo(string imagePaths, string maskImagePath, Rect roi) {
    Status ret = (Status)SuaKITPINVOKE.OneClassSegmentationTrainData_PushMultiDataInfo__SWIG_0(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(imagePaths).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(maskImagePath).swigCPtr, Rect.getCPtr(roi));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status PushMultiDataInfo(string imagePaths, string maskImagePath) {
    Status ret = (Status)SuaKITPINVOKE.OneClassSegmentationTrainData_PushMultiDataInfo__SWIG_1(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(imagePaths).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(maskImagePath).swigCPtr);
    return ret;
  }

  public Status PushMultiDataInfo(string imagePaths) {
    Status ret = (Status)SuaKITPINVOKE.OneClassSegmentationTrainData_PushMultiDataInfo__SWIG_2(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(imagePaths).swigCPtr);
    return ret;
  }

  /// <summary>
  /// The mask is given as JSON text instead of a file path, and is otherwise handled like
  /// PushSingleDataInfo.
  /// </summary>
  public Status PushSingleDataInfoWithJson(string imgPath, string maskImageJson, Rect roi) {
    Status ret = (Status)SuaKITPINVOKE.OneClassSegmentationTrainData_PushSingleDataInfoWithJson__SWIG_0(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(imgPath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(maskImageJson).swigCPtr, Rect.getCPtr(roi));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status PushSingleDataInfoWithJson(string imgPath, string maskImageJson) {
    Status ret = (Status)SuaKITPINVOKE.OneClassSegmentationTrainData_PushSingleDataInfoWithJson__SWIG_1(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(imgPath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(maskImageJson).swigCPtr);
    return ret;
  }

  /// <summary>
  /// The JSON mask counterpart of PushComparsionDataInfo.
  /// </summary>
  public Status PushComparsionDataInfoWithJson(string masterImagePath, string slaveImagePath, string maskImageJson, Rect roi) {
    Status ret = (Status)SuaKITPINVOKE.OneClassSegmentationTrainData_PushComparsionDataInfoWithJson__SWIG_0(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(masterImagePath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(slaveImagePath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(maskImageJson).swigCPtr, Rect.getCPtr(roi));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status PushComparsionDataInfoWithJson(string masterImagePath, string slaveImagePath, string maskImageJson) {
    Status ret = (Status)SuaKITPINVOKE.OneClassSegmentationTrainData_PushComparsionDataInfoWithJson__SWIG_1(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(masterImagePath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(slaveImagePath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(maskImageJson).swigCPtr);
    return ret;
  }

  /// <summary>
  /// The JSON mask counterpart of PushMultiDataInfo.
  /// </summary>
  public Status PushMultiDataInfoWithJson(string imagePaths, string maskImageJson, Rect roi) {
    Status ret = (Status)SuaKITPINVOKE.OneClassSegmentationTrainData_PushMultiDataInfoWithJson__SWIG_0(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(imagePaths).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(maskImageJson).swigCPtr, Rect.getCPtr(roi));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status PushMultiDataInfoWithJson(string imagePaths, string maskImageJson) {
    Status ret = (Status)SuaKITPINVOKE.OneClassSegmentationTrainData_PushMultiDataInfoWithJson__SWIG_1(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(imagePaths).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(maskImageJson).swigCPtr);
    return ret;
  }

  public InputDataType GetDataType() {
    InputDataType ret = (InputDataType)SuaKITPINVOKE.OneClassSegmentationTrainData_GetDataType(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns the length the native data set reports, as a signed 64-bit value.
  /// </summary>
  public long GetTrainDataLength() {
    long ret = SuaKITPINVOKE.OneClassSegmentationTrainData_GetTrainDataLength(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns a non-owning view of the native pointer, or null for zero, which stays usable only
  /// while this instance is undisposed.
  /// </summary>
  public SWIGTYPE_p_void _getInternal() {
    IntPtr cPtr = SuaKITPINVOKE.OneClassSegmentationTrainData__getInternal(swigCPtr);
    SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Calls the native destroy routine without touching the handle or ownership, so a later Dispose
  /// still deletes the object.
  /// </summary>
  public Status Destroy() {
    Status ret = (Status)SuaKITPINVOKE.OneClassSegmentationTrainData_Destroy(swigCPtr);
    return ret;
  }

  public Status GetStatus() {
    Status ret = (Status)SuaKITPINVOKE.OneClassSegmentationTrainData_GetStatus(swigCPtr);
    return ret;
  }
}
}
