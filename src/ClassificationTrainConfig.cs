/*
 * Wraps a native training configuration for a classification model. Its constructors pass class
 * count, validation ratio, epochs, capacity, data ratios, image shape, augmentation and the
 * optional early-stopping settings to native code. The instance owns the native object and frees
 * it in Dispose or the finalizer, using the same single-delete guard as the evaluator wrapper.
 * After creation, class names can be set by index and the native status or internal pointer can be
 * read.
 */
namespace TalmeVo {

using System;
using System.Runtime.InteropServices;

public class ClassificationTrainConfig : IDisposable {
  /// <summary>
  /// Holds the native pointer; it becomes IntPtr.Zero after Dispose so later calls pass a null
  /// pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native configuration; every public constructor passes
  /// true.
  /// </summary>
  protected bool swigCMemOwn;

  internal ClassificationTrainConfig(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ClassificationTrainConfig obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ClassificationTrainConfig() {
    Dispose();
  }

  /// <summary>
  /// It is idempotent and locked on the instance. Ownership is cleared before the delete, and the
  /// handle is then zeroed so a repeated call does nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SuaKITPINVOKE.delete_ClassificationTrainConfig(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Full form with fifteen arguments. The enums inputDataType and imageDepth go as ints, and
  /// dataRatio and augmentationConfig go as native handles, where null becomes a zero pointer. A
  /// pending native exception is thrown after the pointer has already been stored.
  /// </summary>
  public ClassificationTrainConfig(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, Int32Array dataRatio, int imageHeight, int imageWidth, int imageChannel, AugmentationConfig augmentationConfig, InputDataType inputDataType, int multiImgCount, DepthType imageDepth, int numModelSelection, float minimumEpoch, long patience) : this(SuaKITPINVOKE.new_ClassificationTrainConfig__SWIG_0(numberOfClasses, validationRatio, epochs, modelCapacity, Int32Array.getCPtr(dataRatio), imageHeight, imageWidth, imageChannel, AugmentationConfig.getCPtr(augmentationConfig), (int)inputDataType, multiImgCount, (int)imageDepth, numModelSelection, minimumEpoch, patience), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each shorter overload removes one trailing argument, down to eight. The values for removed
  /// arguments are decided by the matching numbered native entry point.
  /// </summary>
  public ClassificationTrainConfig(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, Int32Array dataRatio, int imageHeight, int imageWidth, int imageChannel, AugmentationConfig augmentationConfig, InputDataType inputDataType, int multiImgCount, DepthType imageDepth, int numModelSelection, float minimumEpoch) : this(SuaKITPINVOKE.new_ClassificationTrainConfig__SWIG_1(numberOfClasses, validationRatio, epochs, modelCapacity, Int32Array.getCPtr(dataRatio), imageHeight, imageWidth, imageChannel, AugmentationConfig.getCPtr(augmentationConfig), (int)inputDataType, multiImgCount, (int)imageDepth, numModelSelection, minimumEpoch), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  public ClassificationTrainConfig(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, Int32Array dataRatio, int imageHeight, int imageWidth, int imageChannel, AugmentationConfig augmentationConfig, InputDataType inputDataType, int multiImgCount, DepthType imageDepth, int numModelSelection) : this(SuaKITPINVOKE.new_ClassificationTrainConfig__SWIG_2(numberOfClasses, validationRatio, epochs, modelCapacity, Int32Array.getCPtr(dataRatio), imageHeight, imageWidth, imageChannel, AugmentationConfig.getCPtr(augmentationConfig), (int)inputDataType, multiImgCount, (int)imageDepth, numModelSelection), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  public ClassificationTrainConfig(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, Int32Array dataRatio, int imageHeight, int imageWidth, int imageChannel, AugmentationConfig augmentationConfig, InputDataType inputDataType, int multiImgCount, DepthType imageDepth) : this(SuaKITPINVOKE.new_ClassificationTrainConfig__SWIG_3(numberOfClasses, validationRatio, epochs, modelCapacity, Int32Array.getCPtr(dataRatio), imageHeight, imageWidth, imageChannel, AugmentationConfig.getCPtr(augmentationConfig), (int)inputDataType, multiImgCount, (int)imageDepth), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  public ClassificationTrainConfig(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, Int32Array dataRatio, int imageHeight, int imageWidth, int imageChannel, AugmentationConfig augmentationConfig, InputDataType inputDataType, int multiImgCount) : this(SuaKITPINVOKE.new_ClassificationTrainConfig__SWIG_4(numberOfClasses, validationRatio, epochs, modelCapacity, Int32Array.getCPtr(dataRatio), imageHeight, imageWidth, imageChannel, AugmentationConfig.getCPtr(augmentationConfig), (int)inputDataType, multiImgCount), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  public ClassificationTrainConfig(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, Int32Array dataRatio, int imageHeight, int imageWidth, int imageChannel, AugmentationConfig augmentationConfig, InputDataType inputDataType) : this(SuaKITPINVOKE.new_ClassificationTrainConfig__SWIG_5(numberOfClasses, validationRatio, epochs, modelCapacity, Int32Array.getCPtr(dataRatio), imageHeight, imageWidth, imageChannel, AugmentationConfig.getCPtr(augmentationConfig), (int)inputDataType), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  public ClassificationTrainConfig(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, Int32Array dataRatio, int imageHeight, int imageWidth, int imageChannel, AugmentationConfig augmentationConfig) : this(SuaKITPINVOKE.new_ClassificationTrainConfig__SWIG_6(numberOfClasses, validationRatio, epochs, modelCapacity, Int32Array.getCPtr(dataRatio), imageHeight, imageWidth, imageChannel, AugmentationConfig.getCPtr(augmentationConfig)), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Minimal form with no augmentation config, input data type, multi-image count, depth or
  /// model-selection settings.
  /// </summary>
  public ClassificationTrainConfig(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, Int32Array dataRatio, int imageHeight, int imageWidth, int imageChannel) : this(SuaKITPINVOKE.new_ClassificationTrainConfig__SWIG_7(numberOfClasses, validationRatio, epochs, modelCapacity, Int32Array.getCPtr(dataRatio), imageHeight, imageWidth, imageChannel), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero native pointer gives null. Otherwise the wrapper is built with ownership false, so
  /// disposing it never frees the configuration's internal data.
  /// </summary>
  public SWIGTYPE_p_void _GetInternal() {
    IntPtr cPtr = SuaKITPINVOKE.ClassificationTrainConfig__GetInternal(swigCPtr);
    SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The class name is marshalled through SWIGStringMarshal, not the wide SWIGWStringMarshal used
  /// for evaluator paths. No pending-exception check follows, so the Status result is the only
  /// failure signal.
  /// </summary>
  public Status SetClassName(int classIdx, string className) {
    Status ret = (Status)SuaKITPINVOKE.ClassificationTrainConfig_SetClassName(swigCPtr, classIdx, new SuaKITPINVOKE.SWIGStringMarshal(className).swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns the configuration's native status cast to Status, without checking for a pending
  /// exception.
  /// </summary>
  public Status GetStatus() {
    Status ret = (Status)SuaKITPINVOKE.ClassificationTrainConfig_GetStatus(swigCPtr);
    return ret;
  }
}

}
