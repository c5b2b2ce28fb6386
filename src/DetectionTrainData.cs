/*
 * Collects detection training samples in a native container. Each Push call adds one sample made
 * of one or more image paths, label rectangles, and optionally a mask and a region of interest.
 * Three families cover single images, master/slave comparison pairs and multi-image samples. Each
 * family has a mask-path form and a mask-JSON form, with overloads that drop the trailing roi and
 * then the mask. Every push marshals strings as wide strings and passes wrappers by handle. It
 * rethrows any queued native error before returning the Status. The filled container is passed by
 * handle to DetectionTrainer.StartTrain.
 */
namespace TalmeVo {

using System;
using System.Runtime.InteropServices;

public class DetectionTrainData : IDisposable {
	private HandleRef swigCPtr;
	/// <summary>
	/// Set to true by both public constructors. It is cleared before the native delete, so Dispose
	/// and the finalizer together delete at most once.
	/// </summary>
	protected bool swigCMemOwn;

	internal DetectionTrainData(IntPtr cPtr, bool cMemoryOwn) {
		swigCMemOwn = cMemoryOwn;
		swigCPtr = new HandleRef(this, cPtr);
	}

	/// <summary>
	/// A null wrapper becomes a zero pointer. This is how a missing validation set reaches native
	/// code from DetectionTrainer.StartTrain.
	/// </summary>
	internal static HandleRef getCPtr(DetectionTrainData obj) {
		return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	}

  ~DetectionTrainData() {
    Dispose();
  }

	/// <summary>
	/// lock(this) serializes concurrent Dispose calls. After the handle is zeroed, later calls only
	/// suppress finalization.
	/// </summary>
	public virtual void Dispose() {
    lock(this) {
		  if(swigCPtr.Handle != IntPtr.Zero) {
			  if (swigCMemOwn) {
				  swigCMemOwn = false;
				  SuaKITPINVOKE.delete_DetectionTrainData(swigCPtr);
			  }
			  swigCPtr = new HandleRef(null, IntPtr.Zero);
		  }
		  GC.SuppressFinalize(this);
    }
	}

  /// <summary>
  /// Sends the input type as its int value to its own native constructor. The parameterless form
  /// passes no input type at all.
  /// </summary>
  public DetectionTrainData(InputDataType inputDataType) : this(SuaKITPINVOKE.new_DetectionTrainData__SWIG_0((int)inputDataType), true) {
  }

  public DetectionTrainData() : this(SuaKITPINVOKE.new_DetectionTrainData__SWIG_1(), true) {
  }

  /// <summary>
  /// Adds one single-image sample. labelRects and roi are passed by handle, so a null one becomes a
  /// zero pointer rather than a managed error.
  /// </summary>
  public Status PushSingleDataInfo(string imgPath, RectArray labelRects, string maskImagePath, Rect roi) {
    Status ret = (Status)SuaKITPINVOKE.DetectionTrainData_PushSingleDataInfo__SWIG_0(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(imgPath).swigCPtr, RectArray.getCPtr(labelRects), new SuaKITPINVOKE.SWIGWStringMarshal(maskImagePath).swigCPtr, Rect.getCPtr(roi));
    // Rethrows a native error queued during the push; when one is present, the Status is never
    // returned.
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same sample without a region of interest; only the path, the labels and the mask path reach
  /// native code.
  /// </summary>
  public Status PushSingleDataInfo(string imgPath, RectArray labelRects, string maskImagePath) {
    Status ret = (Status)SuaKITPINVOKE.DetectionTrainData_PushSingleDataInfo__SWIG_1(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(imgPath).swigCPtr, RectArray.getCPtr(labelRects), new SuaKITPINVOKE.SWIGWStringMarshal(maskImagePath).swigCPtr);
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Label-only form, which passes neither a mask nor a roi.
  /// </summary>
  public Status PushSingleDataInfo(string imgPath, RectArray labelRects) {
    Status ret = (Status)SuaKITPINVOKE.DetectionTrainData_PushSingleDataInfo__SWIG_2(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(imgPath).swigCPtr, RectArray.getCPtr(labelRects));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Comparison sample: the two image paths are sent in order, master first and then slave,
  /// followed by the labels, the mask path and the roi.
  /// </summary>
  public Status PushComparsionDataInfo(string masterImagePath, string slaveImagePath, RectArray labelRects, string maskImagePath, Rect roi) {
    Status ret = (Status)SuaKITPINVOKE.DetectionTrainData_PushComparsionDataInfo__SWIG_0(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(masterImagePath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(slaveImagePath).swigCPtr, RectArray.getCPtr(labelRects), new SuaKITPINVOKE.SWIGWStringMarshal(maskImagePath).swigCPtr, Rect.getCPtr(roi));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status PushComparsionDataInfo(string masterImagePath, string slaveImagePath, RectArray labelRects, string maskImagePath) {
    Status ret = (Status)SuaKITPINVOKE.DetectionTrainData_PushComparsionDataInfo__SWIG_1(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(masterImagePath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(slaveImagePath).swigCPtr, RectArray.getCPtr(labelRects), new SuaKITPINVOKE.SWIGWStringMarshal(maskImagePath).swigCPtr);
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Comparison form with only the two paths and the labels.
  /// </summary>
  public Status PushComparsionDataInfo(string masterImagePath, string slaveImagePath, RectArray labelRects) {
    Status ret = (Status)SuaKITPINVOKE.DetectionTrainData_PushComparsionDataInfo__SWIG_2(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(masterImagePath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(slaveImagePath).swigCPtr, RectArray.getCPtr(labelRects));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// imagePaths is a single string, not an array. It is sent as one wide string, so native code
  /// decides how several images are combined in it.
  /// </summary>
  public Status PushMultiDataInfo(string imagePaths, RectArray labelRects, string maskImagePath, Rect roi) {
    Status ret = (Status)SuaKITPINVOKE.DetectionTrainData_PushMultiDataInfo__SWIG_0(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(imagePaths).swigCPtr, RectArray.getCPtr(labelRects), new SuaKITPINVOKE.SWIGWStringMarshal(maskImagePath).swigCPtr, Rect.getCPtr(roi));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status PushMultiDataInfo(string imagePaths, RectArray labelRects, string maskImagePath) {
    Status ret = (Status)SuaKITPINVOKE.DetectionTrainData_PushMultiDataInfo__SWIG_1(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(imagePaths).swigCPtr, RectArray.getCPtr(labelRects), new SuaKITPINVOKE.SWIGWStringMarshal(maskImagePath).swigCPtr);
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Multi-image form with labels only.
  /// </summary>
  public Status PushMultiDataInfo(string imagePaths, RectArray labelRects) {
    Status ret = (Status)SuaKITPINVOKE.DetectionTrainData_PushMultiDataInfo__SWIG_2(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(imagePaths).swigCPtr, RectArray.getCPtr(labelRects));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like PushSingleDataInfo, except that the third argument carries the mask as a JSON string
  /// instead of a file path. No JSON overload omits the mask.
  /// </summary>
  public Status PushSingleDataInfoWithJson(string imgPath, RectArray labelRects, string maskImageJson, Rect roi) {
    Status ret = (Status)SuaKITPINVOKE.DetectionTrainData_PushSingleDataInfoWithJson__SWIG_0(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(imgPath).swigCPtr, RectArray.getCPtr(labelRects), new SuaKITPINVOKE.SWIGWStringMarshal(maskImageJson).swigCPtr, Rect.getCPtr(roi));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status PushSingleDataInfoWithJson(string imgPath, RectArray labelRects, string maskImageJson) {
    Status ret = (Status)SuaKITPINVOKE.DetectionTrainData_PushSingleDataInfoWithJson__SWIG_1(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(imgPath).swigCPtr, RectArray.getCPtr(labelRects), new SuaKITPINVOKE.SWIGWStringMarshal(maskImageJson).swigCPtr);
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Comparison form with a JSON mask. The argument order matches PushComparsionDataInfo.
  /// </summary>
  public Status PushComparsionDataInfoWithJson(string masterImagePath, string slaveImagePath, RectArray labelRects, string maskImageJson, Rect roi) {
    Status ret = (Status)SuaKITPINVOKE.DetectionTrainData_PushComparsionDataInfoWithJson__SWIG_0(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(masterImagePath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(slaveImagePath).swigCPtr, RectArray.getCPtr(labelRects), new SuaKITPINVOKE.SWIGWStringMarshal(maskImageJson).swigCPtr, Rect.getCPtr(roi));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status PushComparsionDataInfoWithJson(string masterImagePath, string slaveImagePath, RectArray labelRects, string maskImageJson) {
    Status ret = (Status)SuaKITPINVOKE.DetectionTrainData_PushComparsionDataInfoWithJson__SWIG_1(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(masterImagePath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(slaveImagePath).swigCPtr, RectArray.getCPtr(labelRects), new SuaKITPINVOKE.SWIGWStringMarshal(maskImageJson).swigCPtr);
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Multi-image form with a JSON mask. imagePaths is still one string.
  /// </summary>
  public Status PushMultiDataInfoWithJson(string imagePaths, RectArray labelRects, string maskImageJson, Rect roi) {
    Status ret = (Status)SuaKITPINVOKE.DetectionTrainData_PushMultiDataInfoWithJson__SWIG_0(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(imagePaths).swigCPtr, RectArray.getCPtr(labelRects), new SuaKITPINVOKE.SWIGWStringMarshal(maskImageJson).swigCPtr, Rect.getCPtr(roi));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status PushMultiDataInfoWithJson(string imagePaths, RectArray labelRects, string maskImageJson) {
    Status ret = (Status)SuaKITPINVOKE.DetectionTrainData_PushMultiDataInfoWithJson__SWIG_1(swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(imagePaths).swigCPtr, RectArray.getCPtr(labelRects), new SuaKITPINVOKE.SWIGWStringMarshal(maskImageJson).swigCPtr);
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public InputDataType GetDataType() {
    // The native int is cast to InputDataType without validation.
    InputDataType ret = (InputDataType)SuaKITPINVOKE.DetectionTrainData_GetDataType(swigCPtr);
    return ret;
  }

  public long GetTrainDataLength() {
    // The count arrives as a signed long from native code.
    long ret = SuaKITPINVOKE.DetectionTrainData_GetTrainDataLength(swigCPtr);
    return ret;
  }

  public SWIGTYPE_p_void _getInternal() {
    IntPtr cPtr = SuaKITPINVOKE.DetectionTrainData__getInternal(swigCPtr);
    // Returns null for a zero pointer. Otherwise it returns a non-owning wrapper whose Dispose
    // never frees the container's internals.
    SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Calls only the native Destroy. The handle and ownership flag stay set, so Dispose or the
  /// finalizer still runs the native delete afterwards.
  /// </summary>
  public Status Destroy() {
    Status ret = (Status)SuaKITPINVOKE.DetectionTrainData_Destroy(swigCPtr);
    return ret;
  }

  public Status GetStatus() {
    // No queued-error check is made; the native int is cast directly to Status.
    Status ret = (Status)SuaKITPINVOKE.DetectionTrainData_GetStatus(swigCPtr);
    return ret;
  }

}

}
