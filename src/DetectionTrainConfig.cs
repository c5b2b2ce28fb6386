/*
 * Builds a native detection training configuration from numbers, arrays, an augmentation config
 * and enum choices, and holds an owning handle to it. Nine constructors each drop one more
 * trailing parameter and call their own native entry, so any setting left out is never passed from
 * here. Enums are sent as their int values, and wrapper arguments are sent as raw handles. Once
 * built, SetClassName can name classes and GetStatus reports the native state. The object is then
 * handed by handle to the DetectionTrainer constructors.
 */
namespace TalmeVo {

using System;
using System.Runtime.InteropServices;

public class DetectionTrainConfig : IDisposable {
	/// <summary>
	/// HandleRef keeps this wrapper reachable while a native call that uses the pointer is running,
	/// so the finalizer cannot delete the config in the middle of that call.
	/// </summary>
	private HandleRef swigCPtr;
	/// <summary>
	/// Set to true by every public constructor. It is cleared before the native delete, so repeated
	/// Dispose calls, or a finalizer call after Dispose, delete at most once.
	/// </summary>
	protected bool swigCMemOwn;

	internal DetectionTrainConfig(IntPtr cPtr, bool cMemoryOwn) {
		swigCMemOwn = cMemoryOwn;
		swigCPtr = new HandleRef(this, cPtr);
	}

	/// <summary>
	/// A null wrapper becomes a zero pointer. Passing null for dataRatio, anchors or
	/// augmentationConfig therefore sends a null pointer to native code instead of throwing here.
	/// </summary>
	internal static HandleRef getCPtr(DetectionTrainConfig obj) {
		return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	}

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~DetectionTrainConfig() {
    Dispose();
  }

	/// <summary>
	/// lock(this) serializes concurrent Dispose calls. After the handle is zeroed, later calls skip
	/// the native delete and only suppress finalization again.
	/// </summary>
	public virtual void Dispose() {
    lock(this) {
		  if(swigCPtr.Handle != IntPtr.Zero) {
			  if (swigCMemOwn) {
				  swigCMemOwn = false;
				  SuaKITPINVOKE.delete_DetectionTrainConfig(swigCPtr);
			  }
			  swigCPtr = new HandleRef(null, IntPtr.Zero);
		  }
		  GC.SuppressFinalize(this);
    }
	}

  /// <summary>
  /// This is the full form, with every setting including patience as a long. The this(...) call
  /// creates the native object and takes ownership of it before the body runs.
  /// </summary>
  public DetectionTrainConfig(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, Int32Array dataRatio, int imageHeight, int imageWidth, int imageChannel, FloatArray anchors, AugmentationConfig augmentationConfig, InputDataType inputDataType, int multiImgCount, DepthType imageDepth, ModelType detectionModelType, int numModelSelection, float minimumEpoch, long patience) : this(SuaKITPINVOKE.new_DetectionTrainConfig__SWIG_0(numberOfClasses, validationRatio, epochs, modelCapacity, Int32Array.getCPtr(dataRatio), imageHeight, imageWidth, imageChannel, FloatArray.getCPtr(anchors), AugmentationConfig.getCPtr(augmentationConfig), (int)inputDataType, multiImgCount, (int)imageDepth, (int)detectionModelType, numModelSelection, minimumEpoch, patience), true) {
    // An error raised in the native constructor is queued and rethrown here. By then the wrapper
    // already owns the native object. The finalizer still runs for an object whose constructor
    // threw, so the native config is deleted when that finalizer runs.
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same as the full form, except patience is not passed.
  /// </summary>
  public DetectionTrainConfig(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, Int32Array dataRatio, int imageHeight, int imageWidth, int imageChannel, FloatArray anchors, AugmentationConfig augmentationConfig, InputDataType inputDataType, int multiImgCount, DepthType imageDepth, ModelType detectionModelType, int numModelSelection, float minimumEpoch) : this(SuaKITPINVOKE.new_DetectionTrainConfig__SWIG_1(numberOfClasses, validationRatio, epochs, modelCapacity, Int32Array.getCPtr(dataRatio), imageHeight, imageWidth, imageChannel, FloatArray.getCPtr(anchors), AugmentationConfig.getCPtr(augmentationConfig), (int)inputDataType, multiImgCount, (int)imageDepth, (int)detectionModelType, numModelSelection, minimumEpoch), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Stops after numModelSelection, so neither minimumEpoch nor patience reaches native code.
  /// </summary>
  public DetectionTrainConfig(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, Int32Array dataRatio, int imageHeight, int imageWidth, int imageChannel, FloatArray anchors, AugmentationConfig augmentationConfig, InputDataType inputDataType, int multiImgCount, DepthType imageDepth, ModelType detectionModelType, int numModelSelection) : this(SuaKITPINVOKE.new_DetectionTrainConfig__SWIG_2(numberOfClasses, validationRatio, epochs, modelCapacity, Int32Array.getCPtr(dataRatio), imageHeight, imageWidth, imageChannel, FloatArray.getCPtr(anchors), AugmentationConfig.getCPtr(augmentationConfig), (int)inputDataType, multiImgCount, (int)imageDepth, (int)detectionModelType, numModelSelection), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  public DetectionTrainConfig(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, Int32Array dataRatio, int imageHeight, int imageWidth, int imageChannel, FloatArray anchors, AugmentationConfig augmentationConfig, InputDataType inputDataType, int multiImgCount, DepthType imageDepth, ModelType detectionModelType) : this(SuaKITPINVOKE.new_DetectionTrainConfig__SWIG_3(numberOfClasses, validationRatio, epochs, modelCapacity, Int32Array.getCPtr(dataRatio), imageHeight, imageWidth, imageChannel, FloatArray.getCPtr(anchors), AugmentationConfig.getCPtr(augmentationConfig), (int)inputDataType, multiImgCount, (int)imageDepth, (int)detectionModelType), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Stops after imageDepth; the model type and everything after it are not passed.
  /// </summary>
  public DetectionTrainConfig(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, Int32Array dataRatio, int imageHeight, int imageWidth, int imageChannel, FloatArray anchors, AugmentationConfig augmentationConfig, InputDataType inputDataType, int multiImgCount, DepthType imageDepth) : this(SuaKITPINVOKE.new_DetectionTrainConfig__SWIG_4(numberOfClasses, validationRatio, epochs, modelCapacity, Int32Array.getCPtr(dataRatio), imageHeight, imageWidth, imageChannel, FloatArray.getCPtr(anchors), AugmentationConfig.getCPtr(augmentationConfig), (int)inputDataType, multiImgCount, (int)imageDepth), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  public DetectionTrainConfig(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, Int32Array dataRatio, int imageHeight, int imageWidth, int imageChannel, FloatArray anchors, AugmentationConfig augmentationConfig, InputDataType inputDataType, int multiImgCount) : this(SuaKITPINVOKE.new_DetectionTrainConfig__SWIG_5(numberOfClasses, validationRatio, epochs, modelCapacity, Int32Array.getCPtr(dataRatio), imageHeight, imageWidth, imageChannel, FloatArray.getCPtr(anchors), AugmentationConfig.getCPtr(augmentationConfig), (int)inputDataType, multiImgCount), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Stops after inputDataType; the multi-image count and all later settings are not passed.
  /// </summary>
  public DetectionTrainConfig(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, Int32Array dataRatio, int imageHeight, int imageWidth, int imageChannel, FloatArray anchors, AugmentationConfig augmentationConfig, InputDataType inputDataType) : this(SuaKITPINVOKE.new_DetectionTrainConfig__SWIG_6(numberOfClasses, validationRatio, epochs, modelCapacity, Int32Array.getCPtr(dataRatio), imageHeight, imageWidth, imageChannel, FloatArray.getCPtr(anchors), AugmentationConfig.getCPtr(augmentationConfig), (int)inputDataType), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  public DetectionTrainConfig(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, Int32Array dataRatio, int imageHeight, int imageWidth, int imageChannel, FloatArray anchors, AugmentationConfig augmentationConfig) : this(SuaKITPINVOKE.new_DetectionTrainConfig__SWIG_7(numberOfClasses, validationRatio, epochs, modelCapacity, Int32Array.getCPtr(dataRatio), imageHeight, imageWidth, imageChannel, FloatArray.getCPtr(anchors), AugmentationConfig.getCPtr(augmentationConfig)), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This is the shortest form. It ends at anchors, so augmentation, input type, multi-image count,
  /// depth, model type, selection count, minimum epoch and patience are all not passed.
  /// </summary>
  public DetectionTrainConfig(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, Int32Array dataRatio, int imageHeight, int imageWidth, int imageChannel, FloatArray anchors) : this(SuaKITPINVOKE.new_DetectionTrainConfig__SWIG_8(numberOfClasses, validationRatio, epochs, modelCapacity, Int32Array.getCPtr(dataRatio), imageHeight, imageWidth, imageChannel, FloatArray.getCPtr(anchors)), true) {
    // As in every constructor, a queued native error is rethrown after the native object is
    // already owned.
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns null when native code yields a zero pointer. Otherwise it returns a non-owning
  /// wrapper, so disposing that wrapper never frees the object it points at.
  /// </summary>
  public SWIGTYPE_p_void _GetInternal() {
    IntPtr cPtr = SuaKITPINVOKE.DetectionTrainConfig__GetInternal(swigCPtr);
    SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    return ret;
  }

  public Status SetClassName(int classIdx, string className) {
    // className is marshalled with the narrow string marshaller, while the path arguments in the
    // other wrappers use the wide one. Unlike the constructors, this method does not check for a
    // queued native error.
    Status ret = (Status)SuaKITPINVOKE.DetectionTrainConfig_SetClassName(swigCPtr, classIdx, new SuaKITPINVOKE.SWIGStringMarshal(className).swigCPtr);
    return ret;
  }

  public Status GetStatus() {
    // The native int result is cast straight to Status, with no range check.
    Status ret = (Status)SuaKITPINVOKE.DetectionTrainConfig_GetStatus(swigCPtr);
    return ret;
  }

}

}
