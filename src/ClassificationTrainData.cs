/*
 * Wraps a native classification training-data object behind a managed handle and forwards every
 * call through SuaKITPINVOKE with the stored pointer. A caller constructs it, optionally with an
 * InputDataType, then adds labeled samples through the Push overloads: a single image, a
 * master/slave comparison pair, or one string of several image paths. Each of these takes an
 * optional mask, given as a path or as JSON, and an optional region. Push and query methods return
 * native result codes cast to Status rather than throwing, except that the overloads taking a Rect
 * also rethrow any exception the native call left pending. The native object is freed by Dispose
 * or the finalizer only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace TalmeVo {

public class ClassificationTrainData : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper; HandleRef keeps the wrapper reachable for the
  /// duration of each interop call that receives it. Reset to IntPtr.Zero once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; cleared before the delete so a repeated
  /// Dispose cannot free it a second time.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer; cMemoryOwn decides whether Dispose deletes it. Both public
  /// constructors pass true.
  /// </summary>
  internal ClassificationTrainData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ClassificationTrainData obj) {
    // A null wrapper maps to a zero handle, so passing null into a native call sends a null
    // pointer instead of throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path reuses Dispose, so an owning wrapper that was never disposed still frees its
  /// native object when collected.
  /// </summary>
  ~ClassificationTrainData() {
    Dispose();
  }

  public virtual void Dispose() {
    // Locking on the instance serializes Dispose calls, for example an explicit Dispose
    // overlapping the finalizer.
    lock(this) {
      // A zero handle means this wrapper was already disposed, so a repeated call only reaches
      // SuppressFinalize.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SuaKITPINVOKE.delete_ClassificationTrainData(swigCPtr);
        }
        // Non-owning wrappers reach here without deleting, dropping only their pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates and owns a new native object for the given input type, passed across as its int value.
  /// </summary>
  public ClassificationTrainData(InputDataType inputDataType) : this(SuaKITPINVOKE.new_ClassificationTrainData__SWIG_0((int)inputDataType), true) {
  }

  /// <summary>
  /// Creates and owns a native object without an input type argument; GetDataType reports what the
  /// native side holds.
  /// </summary>
  public ClassificationTrainData() : this(SuaKITPINVOKE.new_ClassificationTrainData__SWIG_1(), true) {
  }

  /// <summary>
  /// Adds one image labeled classNum with a mask file and a region; every string is marshaled
  /// through SWIGWStringMarshal. A pending native exception is thrown rather than returned as a
  /// Status.
  /// </summary>
  public Status PushSingleDataInfo(string imgPath, int classNum, string maskImagePath, Rect roi) {
    Status ret = (Status)SuaKITPINVOKE.ClassificationTrainData_PushSingleDataInfo__SWIG_0(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(imgPath).swigCPtr, classNum, new SuaKITPINVOKE.SWIGWStringMarshal(maskImagePath).swigCPtr, Rect.getCPtr(roi));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as above without a region; no pending-exception check follows this call, so failures
  /// surface only through the returned Status.
  /// </summary>
  public Status PushSingleDataInfo(string imgPath, int classNum, string maskImagePath) {
    Status ret = (Status)SuaKITPINVOKE.ClassificationTrainData_PushSingleDataInfo__SWIG_1(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(imgPath).swigCPtr, classNum, new SuaKITPINVOKE.SWIGWStringMarshal(maskImagePath).swigCPtr);
    return ret;
  }

  public Status PushSingleDataInfo(string imgPath, int classNum) {
    Status ret = (Status)SuaKITPINVOKE.ClassificationTrainData_PushSingleDataInfo__SWIG_2(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(imgPath).swigCPtr, classNum);
    return ret;
  }

  /// <summary>
  /// Adds a master and slave image pair that share one label, one mask path and one region.
  /// </summary>
  public Status PushComparsionDataInfo(string masterImagePath, string slaveImagePath, int classNum, string maskImagePath, Rect roi) {
    Status ret = (Status)SuaKITPINVOKE.ClassificationTrainData_PushComparsionDataInfo__SWIG_0(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(masterImagePath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(slaveImagePath).swigCPtr, classNum, new SuaKITPINVOKE.SWIGWStringMarshal(maskImagePath).swigCPtr, Rect.getCPtr(roi));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status PushComparsionDataInfo(string masterImagePath, string slaveImagePath, int classNum, string maskImagePath) {
    Status ret = (Status)SuaKITPINVOKE.ClassificationTrainData_PushComparsionDataInfo__SWIG_1(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(masterImagePath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(slaveImagePath).swigCPtr, classNum, new SuaKITPINVOKE.SWIGWStringMarshal(maskImagePath).swigCPtr);
    return ret;
  }

  public Status PushComparsionDataInfo(string masterImagePath, string slaveImagePath, int classNum) {
    Status ret = (Status)SuaKITPINVOKE.ClassificationTrainData_PushComparsionDataInfo__SWIG_2(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(masterImagePath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(slaveImagePath).swigCPtr, classNum);
    return ret;
  }

  /// <summary>
  /// imagePaths is passed to native code as one string holding several images, together with a
  /// single label, mask and region.
  /// </summary>
  public Status PushMultiDataInfo(string imagePaths, int classNum, string maskImagePath, Rect roi) {
    Status ret = (Status)SuaKITPINVOKE.ClassificationTrainData_PushMultiDataInfo__SWIG_0(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(imagePaths).swigCPtr, classNum, new SuaKITPINVOKE.SWIGWStringMarshal(maskImagePath).swigCPtr, Rect.getCPtr(roi));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status PushMultiDataInfo(string imagePaths, int classNum, string maskImagePath) {
    Status ret = (Status)SuaKITPINVOKE.ClassificationTrainData_PushMultiDataInfo__SWIG_1(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(imagePaths).swigCPtr, classNum, new SuaKITPINVOKE.SWIGWStringMarshal(maskImagePath).swigCPtr);
    return ret;
  }

  public Status PushMultiDataInfo(string imagePaths, int classNum) {
    Status ret = (Status)SuaKITPINVOKE.ClassificationTrainData_PushMultiDataInfo__SWIG_2(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(imagePaths).swigCPtr, classNum);
    return ret;
  }

  /// <summary>
  /// Like PushSingleDataInfo, but the mask is supplied as JSON text instead of a file path.
  /// </summary>
  public Status PushSingleDataInfoWithJson(string imgPath, int classNum, string maskImageJson, Rect roi) {
    Status ret = (Status)SuaKITPINVOKE.ClassificationTrainData_PushSingleDataInfoWithJson__SWIG_0(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(imgPath).swigCPtr, classNum, new SuaKITPINVOKE.SWIGWStringMarshal(maskImageJson).swigCPtr, Rect.getCPtr(roi));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status PushSingleDataInfoWithJson(string imgPath, int classNum, string maskImageJson) {
    Status ret = (Status)SuaKITPINVOKE.ClassificationTrainData_PushSingleDataInfoWithJson__SWIG_1(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(imgPath).swigCPtr, classNum, new SuaKITPINVOKE.SWIGWStringMarshal(maskImageJson).swigCPtr);
    return ret;
  }

  /// <summary>
  /// Comparison-pair variant with a JSON mask; only the Rect overload checks for a pending
  /// exception.
  /// </summary>
  public Status PushComparsionDataInfoWithJson(string masterImagePath, string slaveImagePath, int classNum, string maskImageJson, Rect roi) {
    Status ret = (Status)SuaKITPINVOKE.ClassificationTrainData_PushComparsionDataInfoWithJson__SWIG_0(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(masterImagePath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(slaveImagePath).swigCPtr, classNum, new SuaKITPINVOKE.SWIGWStringMarshal(maskImageJson).swigCPtr, Rect.getCPtr(roi));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status PushComparsionDataInfoWithJson(string masterImagePath, string slaveImagePath, int classNum, string maskImageJson) {
    Status ret = (Status)SuaKITPINVOKE.ClassificationTrainData_PushComparsionDataInfoWithJson__SWIG_1(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(masterImagePath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(slaveImagePath).swigCPtr, classNum, new SuaKITPINVOKE.SWIGWStringMarshal(maskImageJson).swigCPtr);
    return ret;
  }

  public Status PushMultiDataInfoWithJson(string imagePaths, int classNum, string maskImageJson, Rect roi) {
    Status ret = (Status)SuaKITPINVOKE.ClassificationTrainData_PushMultiDataInfoWithJson__SWIG_0(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(imagePaths).swigCPtr, classNum, new SuaKITPINVOKE.SWIGWStringMarshal(maskImageJson).swigCPtr, Rect.getCPtr(roi));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status PushMultiDataInfoWithJson(string imagePaths, int classNum, string maskImageJson) {
    Status ret = (Status)SuaKITPINVOKE.ClassificationTrainData_PushMultiDataInfoWithJson__SWIG_1(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(imagePaths).swigCPtr, classNum, new SuaKITPINVOKE.SWIGWStringMarshal(maskImageJson).swigCPtr);
    return ret;
  }

  /// <summary>
  /// Native int result cast to InputDataType.
  /// </summary>
  public InputDataType GetDataType() {
    InputDataType ret = (InputDataType)SuaKITPINVOKE.ClassificationTrainData_GetDataType(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Number of samples held natively, returned as a long.
  /// </summary>
  public long GetTrainDataLength() {
    long ret = SuaKITPINVOKE.ClassificationTrainData_GetTrainDataLength(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns the raw internal native pointer wrapped with ownership false, or null when the native
  /// side returns zero.
  /// </summary>
  public SWIGTYPE_p_void _getInternal() {
    IntPtr cPtr = SuaKITPINVOKE.ClassificationTrainData__getInternal(swigCPtr);
    SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Asks the native object to release its contents but leaves swigCPtr and ownership unchanged, so
  /// Dispose still deletes the object afterwards.
  /// </summary>
  public Status Destroy() {
    Status ret = (Status)SuaKITPINVOKE.ClassificationTrainData_Destroy(swigCPtr);
    return ret;
  }

  public Status GetStatus() {
    Status ret = (Status)SuaKITPINVOKE.ClassificationTrainData_GetStatus(swigCPtr);
    return ret;
  }

}

}
