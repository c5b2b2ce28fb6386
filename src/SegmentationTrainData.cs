/*
 * Builds a native container of segmentation training samples. The data type is either given at
 * construction or left to the native default, which GetDataType reads back. Samples are then
 * pushed one at a time. Each Push method forwards its paths or JSON strings through
 * SWIGWStringMarshal, with an optional Rect handle, and reports the outcome as a Status. The
 * filled container is handed by handle to SegmentationTrainer.StartTrain. Destroy is a native call
 * separate from Dispose, and only Dispose releases the wrapper's ownership.
 */
using System;
using System.Runtime.InteropServices;

namespace TalmeVo
{
public class SegmentationTrainData : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper for the length of each call. It becomes a zero handle
  /// after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True for both public constructors, so Dispose deletes the native container.
  /// </summary>
  protected bool swigCMemOwn;

  internal SegmentationTrainData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// StartTrain uses this for both of its data arguments. A null validation set therefore reaches
  /// the native side as a zero handle, not as an exception.
  /// </summary>
  internal static HandleRef getCPtr(SegmentationTrainData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Falls back to Dispose. After an explicit Dispose this finds a zero handle and does nothing.
  /// </summary>
  ~SegmentationTrainData() {
    Dispose();
  }

  /// <summary>
  /// Clears ownership before deleting, so a second call cannot delete twice. It then zeroes the
  /// handle and suppresses the finalizer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SuaKITPINVOKE.delete_SegmentationTrainData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The enum is passed as its int value. GetDataType later casts the native int back the same way.
  /// </summary>
  public SegmentationTrainData(InputDataType inputDataType) : this(SuaKITPINVOKE.new_SegmentationTrainData__SWIG_0((int)inputDataType), true) {
  }

  /// <summary>
  /// No data type is passed, so the native default applies. Call GetDataType to learn which type it
  /// chose.
  /// </summary>
  public SegmentationTrainData() : this(SuaKITPINVOKE.new_SegmentationTrainData__SWIG_1(), true) {
  }

  /// <summary>
  /// In this class, only the overloads that take a Rect check for and rethrow a pending native
  /// error. Every other Push overload returns the Status without that check.
  /// </summary>
  public Status PushSingleDataInfo(string imgPath, string labelImgPath, string maskImagePath, Rect roi) {
    Status ret = (Status)SuaKITPINVOKE.SegmentationTrainData_PushSingleDataInfo__SWIG_0(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(imgPath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(labelImgPath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(maskImagePath).swigCPtr, Rect.getCPtr(roi));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the overload above minus the roi, and it returns the Status without checking for a
  /// pending error.
  /// </summary>
  public Status PushSingleDataInfo(string imgPath, string labelImgPath, string maskImagePath) {
    Status ret = (Status)SuaKITPINVOKE.SegmentationTrainData_PushSingleDataInfo__SWIG_1(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(imgPath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(labelImgPath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(maskImagePath).swigCPtr);
    return ret;
  }

  /// <summary>
  /// Only an image path and a label path cross. No mask and no roi are passed.
  /// </summary>
  public Status PushSingleDataInfo(string imgPath, string labelImgPath) {
    Status ret = (Status)SuaKITPINVOKE.SegmentationTrainData_PushSingleDataInfo__SWIG_2(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(imgPath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(labelImgPath).swigCPtr);
    return ret;
  }

  /// <summary>
  /// Takes a master and a slave image path ahead of the label and mask paths, and all four strings
  /// go through the same wide marshaller. The roi is passed by handle, so a null Rect crosses as
  /// zero.
  /// </summary>
  public Status PushComparsionDataInfo(string masterImagePath, string slaveImagePath, string labelImgPath, string maskImagePath, Rect roi) {
    Status ret = (Status)SuaKITPINVOKE.SegmentationTrainData_PushComparsionDataInfo__SWIG_0(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(masterImagePath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(slaveImagePath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(labelImgPath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(maskImagePath).swigCPtr, Rect.getCPtr(roi));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status PushComparsionDataInfo(string masterImagePath, string slaveImagePath, string labelImgPath, string maskImagePath) {
    Status ret = (Status)SuaKITPINVOKE.SegmentationTrainData_PushComparsionDataInfo__SWIG_1(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(masterImagePath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(slaveImagePath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(labelImgPath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(maskImagePath).swigCPtr);
    return ret;
  }

  /// <summary>
  /// Master, slave and label paths only. No mask and no roi are passed.
  /// </summary>
  public Status PushComparsionDataInfo(string masterImagePath, string slaveImagePath, string labelImgPath) {
    Status ret = (Status)SuaKITPINVOKE.SegmentationTrainData_PushComparsionDataInfo__SWIG_2(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(masterImagePath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(slaveImagePath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(labelImgPath).swigCPtr);
    return ret;
  }

  /// <summary>
  /// imagePaths is a single string, passed as is. The wrapper does no splitting or checking of it.
  /// </summary>
  public Status PushMultiDataInfo(string imagePaths, string labelImgPath, string maskImagePath, Rect roi) {
    Status ret = (Status)SuaKITPINVOKE.SegmentationTrainData_PushMultiDataInfo__SWIG_0(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(imagePaths).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(labelImgPath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(maskImagePath).swigCPtr, Rect.getCPtr(roi));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status PushMultiDataInfo(string imagePaths, string labelImgPath, string maskImagePath) {
    Status ret = (Status)SuaKITPINVOKE.SegmentationTrainData_PushMultiDataInfo__SWIG_1(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(imagePaths).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(labelImgPath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(maskImagePath).swigCPtr);
    return ret;
  }

  /// <summary>
  /// Image paths and a label path only, with no mask or roi.
  /// </summary>
  public Status PushMultiDataInfo(string imagePaths, string labelImgPath) {
    Status ret = (Status)SuaKITPINVOKE.SegmentationTrainData_PushMultiDataInfo__SWIG_2(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(imagePaths).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(labelImgPath).swigCPtr);
    return ret;
  }

  /// <summary>
  /// The label and mask are taken as JSON strings rather than file paths, but they are marshalled
  /// exactly like the path arguments.
  /// </summary>
  public Status PushSingleDataInfoWithJson(string imgPath, string labelJson, string maskImageJson, Rect roi) {
    Status ret = (Status)SuaKITPINVOKE.SegmentationTrainData_PushSingleDataInfoWithJson__SWIG_0(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(imgPath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(labelJson).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(maskImageJson).swigCPtr, Rect.getCPtr(roi));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status PushSingleDataInfoWithJson(string imgPath, string labelJson, string maskImageJson) {
    Status ret = (Status)SuaKITPINVOKE.SegmentationTrainData_PushSingleDataInfoWithJson__SWIG_1(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(imgPath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(labelJson).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(maskImageJson).swigCPtr);
    return ret;
  }

  /// <summary>
  /// Comparison sample with JSON label and mask. The roi makes this one of the overloads that
  /// checks for a pending error.
  /// </summary>
  public Status PushComparsionDataInfoWithJson(string masterImagePath, string slaveImagePath, string labelJson, string maskImageJson, Rect roi) {
    Status ret = (Status)SuaKITPINVOKE.SegmentationTrainData_PushComparsionDataInfoWithJson__SWIG_0(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(masterImagePath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(slaveImagePath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(labelJson).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(maskImageJson).swigCPtr, Rect.getCPtr(roi));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status PushComparsionDataInfoWithJson(string masterImagePath, string slaveImagePath, string labelJson, string maskImageJson) {
    Status ret = (Status)SuaKITPINVOKE.SegmentationTrainData_PushComparsionDataInfoWithJson__SWIG_1(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(masterImagePath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(slaveImagePath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(labelJson).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(maskImageJson).swigCPtr);
    return ret;
  }

  /// <summary>
  /// Multi-image sample with JSON label and mask. imagePaths is again one string, passed unchanged.
  /// </summary>
  public Status PushMultiDataInfoWithJson(string imagePaths, string labelJson, string maskImageJson, Rect roi) {
    Status ret = (Status)SuaKITPINVOKE.SegmentationTrainData_PushMultiDataInfoWithJson__SWIG_0(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(imagePaths).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(labelJson).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(maskImageJson).swigCPtr, Rect.getCPtr(roi));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status PushMultiDataInfoWithJson(string imagePaths, string labelJson, string maskImageJson) {
    Status ret = (Status)SuaKITPINVOKE.SegmentationTrainData_PushMultiDataInfoWithJson__SWIG_1(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(imagePaths).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(labelJson).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(maskImageJson).swigCPtr);
    return ret;
  }

  /// <summary>
  /// Casts the native int back to InputDataType. This reflects the type set at construction or the
  /// native default.
  /// </summary>
  public InputDataType GetDataType() {
    InputDataType ret = (InputDataType)SuaKITPINVOKE.SegmentationTrainData_GetDataType(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns the native length as a long. The wrapper keeps no count of its own, so the value
  /// always comes from the native container.
  /// </summary>
  public long GetTrainDataLength() {
    long ret = SuaKITPINVOKE.SegmentationTrainData_GetTrainDataLength(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Non-owning view of the native pointer, or null when the native side returns zero.
  /// </summary>
  public SWIGTYPE_p_void _getInternal() {
    IntPtr cPtr = SuaKITPINVOKE.SegmentationTrainData__getInternal(swigCPtr);
    SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Native cleanup call that returns a Status. It leaves swigCPtr and swigCMemOwn untouched, so
  /// Dispose still deletes the native object afterwards.
  /// </summary>
  public Status Destroy() {
    Status ret = (Status)SuaKITPINVOKE.SegmentationTrainData_Destroy(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Reads the native status. This is the way to see a failure from a Push overload that does not
  /// throw.
  /// </summary>
  public Status GetStatus() {
    Status ret = (Status)SuaKITPINVOKE.SegmentationTrainData_GetStatus(swigCPtr);
    return ret;
  }
}
}
