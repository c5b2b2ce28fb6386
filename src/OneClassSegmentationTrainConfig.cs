/*
 * Wraps a native training configuration for one-class segmentation, built once from its
 * constructor arguments and then handed to other native code through its internal pointer. The
 * constructors form a chain of overloads in which each one drops the last optional argument of the
 * one before: patience, minimumEpoch, numModelSelection, imageDepth, multiImgCount, inputDataType
 * and augmentationConfig. Enum arguments are passed to the native side as ints. Ownership and
 * release of the native object follow the same handle and Dispose pattern as the other wrappers.
 */
namespace TalmeVo {
using System;
using System.Runtime.InteropServices;

public class OneClassSegmentationTrainConfig : IDisposable {
  /// <summary>
  /// Pointer to the native config; a zero handle means the object has been released.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native object; the public constructors always set it.
  /// </summary>
  protected bool swigCMemOwn;

  internal OneClassSegmentationTrainConfig(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Maps null to a zero pointer so other wrappers can pass an absent config through.
  /// </summary>
  internal static HandleRef getCPtr(OneClassSegmentationTrainConfig obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OneClassSegmentationTrainConfig() {
    Dispose();
  }

  /// <summary>
  /// Clears ownership before the delete so that repeated calls, or the finalizer after a manual
  /// call, cannot free the object twice.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          SuaKITPINVOKE.delete_OneClassSegmentationTrainConfig(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// This is the full form. A null augmentationConfig reaches the native side as a zero pointer
  /// through getCPtr, and if the native side reports a failure the recorded error is thrown after
  /// construction.
  /// </summary>
  public OneClassSegmentationTrainConfig(int validationRatio, int epochs, int modelCapacity, int strideRatio, int patchSize, int imageChannel, AugmentationConfig augmentationConfig, InputDataType inputDataType, int multiImgCount, DepthType imageDepth, int numModelSelection, float minimumEpoch, long patience) : this(SuaKITPINVOKE.new_OneClassSegmentationTrainConfig__SWIG_0(validationRatio, epochs, modelCapacity, strideRatio, patchSize, imageChannel, AugmentationConfig.getCPtr(augmentationConfig), (int)inputDataType, multiImgCount, (int)imageDepth, numModelSelection, minimumEpoch, patience), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  public OneClassSegmentationTrainConfig(int validationRatio, int epochs, int modelCapacity, int strideRatio, int patchSize, int imageChannel, AugmentationConfig augmentationConfig, InputDataType inputDataType, int multiImgCount, DepthType imageDepth, int numModelSelection, float minimumEpoch) : this(SuaKITPINVOKE.new_OneClassSegmentationTrainConfig__SWIG_1(validationRatio, epochs, modelCapacity, strideRatio, patchSize, imageChannel, AugmentationConfig.getCPtr(augmentationConfig), (int)inputDataType, multiImgCount, (int)imageDepth, numModelSelection, minimumEpoch), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  public OneClassSegmentationTrainConfig(int validationRatio, int epochs, int modelCapacity, int strideRatio, int patchSize, int imageChannel, AugmentationConfig augmentationConfig, InputDataType inputDataType, int multiImgCount, DepthType imageDepth, int numModelSelection) : this(SuaKITPINVOKE.new_OneClassSegmentationTrainConfig__SWIG_2(validationRatio, epochs, modelCapacity, strideRatio, patchSize, imageChannel, AugmentationConfig.getCPtr(augmentationConfig), (int)inputDataType, multiImgCount, (int)imageDepth, numModelSelection), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  public OneClassSegmentationTrainConfig(int validationRatio, int epochs, int modelCapacity, int strideRatio, int patchSize, int imageChannel, AugmentationConfig augmentationConfig, InputDataType inputDataType, int multiImgCount, DepthType imageDepth) : this(SuaKITPINVOKE.new_OneClassSegmentationTrainConfig__SWIG_3(validationRatio, epochs, modelCapacity, strideRatio, patchSize, imageChannel, AugmentationConfig.getCPtr(augmentationConfig), (int)inputDataType, multiImgCount, (int)imageDepth), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  public OneClassSegmentationTrainConfig(int validationRatio, int epochs, int modelCapacity, int strideRatio, int patchSize, int imageChannel, AugmentationConfig augmentationConfig, InputDataType inputDataType, int multiImgCount) : this(SuaKITPINVOKE.new_OneClassSegmentationTrainConfig__SWIG_4(validationRatio, epochs, modelCapacity, strideRatio, patchSize, imageChannel, AugmentationConfig.getCPtr(augmentationConfig), (int)inputDataType, multiImgCount), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  public OneClassSegmentationTrainConfig(int validationRatio, int epochs, int modelCapacity, int strideRatio, int patchSize, int imageChannel, AugmentationConfig augmentationConfig, InputDataType inputDataType) : this(SuaKITPINVOKE.new_OneClassSegmentationTrainConfig__SWIG_5(validationRatio, epochs, modelCapacity, strideRatio, patchSize, imageChannel, AugmentationConfig.getCPtr(augmentationConfig), (int)inputDataType), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Stops after augmentationConfig, so inputDataType and every later setting take their native
  /// defaults.
  /// </summary>
  public OneClassSegmentationTrainConfig(int validationRatio, int epochs, int modelCapacity, int strideRatio, int patchSize, int imageChannel, AugmentationConfig augmentationConfig) : this(SuaKITPINVOKE.new_OneClassSegmentationTrainConfig__SWIG_6(validationRatio, epochs, modelCapacity, strideRatio, patchSize, imageChannel, AugmentationConfig.getCPtr(augmentationConfig)), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes only the six integer settings and, unlike the other overloads, does not check for a
  /// pending native error.
  /// </summary>
  public OneClassSegmentationTrainConfig(int validationRatio, int epochs, int modelCapacity, int strideRatio, int patchSize, int imageChannel) : this(SuaKITPINVOKE.new_OneClassSegmentationTrainConfig__SWIG_7(validationRatio, epochs, modelCapacity, strideRatio, patchSize, imageChannel), true) {
  }

  /// <summary>
  /// Returns a non-owning wrapper, or null for a zero pointer, so the raw pointer is valid only
  /// while this config is alive and undisposed.
  /// </summary>
  public SWIGTYPE_p_void _GetInternal() {
    IntPtr cPtr = SuaKITPINVOKE.OneClassSegmentationTrainConfig__GetInternal(swigCPtr);
    SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Reads the status held by the native config.
  /// </summary>
  public Status GetStatus() {
    Status ret = (Status)SuaKITPINVOKE.OneClassSegmentationTrainConfig_GetStatus(swigCPtr);
    return ret;
  }
}
}
