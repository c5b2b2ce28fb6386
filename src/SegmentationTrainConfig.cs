/*
 * Wraps a native segmentation training configuration behind a disposable handle. Each public
 * constructor passes its values to a matching native factory and takes ownership of the pointer it
 * returns. InputDataType and DepthType are cast to int, and Int32Array and AugmentationConfig are
 * passed as raw handles. Later calls such as SetClassName and GetStatus pass that same handle
 * back, and Dispose releases the native object once. A SegmentationTrainer reads the configuration
 * through getCPtr, so disposing it first would hand the trainer a zero handle.
 */
using System;
using System.Runtime.InteropServices;

namespace TalmeVo
{
public class SegmentationTrainConfig : IDisposable {
  /// <summary>
  /// Holds the native pointer together with this wrapper, so the GC keeps the wrapper alive for the
  /// length of each P/Invoke call that receives it. Dispose resets it to a zero handle, and every
  /// later call then passes zero to the native side.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Set when this wrapper must delete the native object. The public constructors always pass true.
  /// The internal constructor lets callers pass false for pointers the wrapper only borrows.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Takes an existing native pointer as is. Passing cMemoryOwn false means Dispose only clears the
  /// handle and never calls the native delete.
  /// </summary>
  internal SegmentationTrainConfig(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives other wrappers the raw handle. A null object becomes a zero handle instead of a
  /// NullReferenceException, so a null config reaches the native side as a zero pointer.
  /// </summary>
  internal static HandleRef getCPtr(SegmentationTrainConfig obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs the same Dispose path. If Dispose was already called, the zero handle makes this a no-op.
  /// </summary>
  ~SegmentationTrainConfig() {
    Dispose();
  }

  /// <summary>
  /// The ownership flag is cleared before the native delete runs, so a repeated call cannot delete
  /// twice. The handle is zeroed even for non-owning wrappers, and finalization is suppressed
  /// because nothing is left to release.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SuaKITPINVOKE.delete_SegmentationTrainConfig(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Longest overload. Each overload below drops the last parameter of the one above it, from
  /// patience down to augmentationConfig and beyond, and calls a differently numbered native
  /// factory. Any value that is left out is not passed across, so the native factory has to supply
  /// it. A null dataRatio or augmentationConfig crosses as a zero handle.
  /// </summary>
  public SegmentationTrainConfig(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, Int32Array dataRatio, int unlabeledRatio, int strideRatio, int patchSize, int imageChannel, AugmentationConfig augmentationConfig, InputDataType inputDataType, int multiImgCount, DepthType imageDepth, int numModelSelection, float minimumEpoch, long patience) : this(SuaKITPINVOKE.new_SegmentationTrainConfig__SWIG_0(numberOfClasses, validationRatio, epochs, modelCapacity, Int32Array.getCPtr(dataRatio), unlabeledRatio, strideRatio, patchSize, imageChannel, AugmentationConfig.getCPtr(augmentationConfig), (int)inputDataType, multiImgCount, (int)imageDepth, numModelSelection, minimumEpoch, patience), true) {
    // The wrapper already owns the native object at this point. If the pending native error is
    // rethrown here, the caller never receives the wrapper, and its native object is left to the
    // finalizer's Dispose.
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same as the longest overload but without patience, so the native factory must supply that
  /// value.
  /// </summary>
  public SegmentationTrainConfig(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, Int32Array dataRatio, int unlabeledRatio, int strideRatio, int patchSize, int imageChannel, AugmentationConfig augmentationConfig, InputDataType inputDataType, int multiImgCount, DepthType imageDepth, int numModelSelection, float minimumEpoch) : this(SuaKITPINVOKE.new_SegmentationTrainConfig__SWIG_1(numberOfClasses, validationRatio, epochs, modelCapacity, Int32Array.getCPtr(dataRatio), unlabeledRatio, strideRatio, patchSize, imageChannel, AugmentationConfig.getCPtr(augmentationConfig), (int)inputDataType, multiImgCount, (int)imageDepth, numModelSelection, minimumEpoch), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  public SegmentationTrainConfig(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, Int32Array dataRatio, int unlabeledRatio, int strideRatio, int patchSize, int imageChannel, AugmentationConfig augmentationConfig, InputDataType inputDataType, int multiImgCount, DepthType imageDepth, int numModelSelection) : this(SuaKITPINVOKE.new_SegmentationTrainConfig__SWIG_2(numberOfClasses, validationRatio, epochs, modelCapacity, Int32Array.getCPtr(dataRatio), unlabeledRatio, strideRatio, patchSize, imageChannel, AugmentationConfig.getCPtr(augmentationConfig), (int)inputDataType, multiImgCount, (int)imageDepth, numModelSelection), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Ends at imageDepth. numModelSelection, minimumEpoch and patience are not passed.
  /// </summary>
  public SegmentationTrainConfig(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, Int32Array dataRatio, int unlabeledRatio, int strideRatio, int patchSize, int imageChannel, AugmentationConfig augmentationConfig, InputDataType inputDataType, int multiImgCount, DepthType imageDepth) : this(SuaKITPINVOKE.new_SegmentationTrainConfig__SWIG_3(numberOfClasses, validationRatio, epochs, modelCapacity, Int32Array.getCPtr(dataRatio), unlabeledRatio, strideRatio, patchSize, imageChannel, AugmentationConfig.getCPtr(augmentationConfig), (int)inputDataType, multiImgCount, (int)imageDepth), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  public SegmentationTrainConfig(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, Int32Array dataRatio, int unlabeledRatio, int strideRatio, int patchSize, int imageChannel, AugmentationConfig augmentationConfig, InputDataType inputDataType, int multiImgCount) : this(SuaKITPINVOKE.new_SegmentationTrainConfig__SWIG_4(numberOfClasses, validationRatio, epochs, modelCapacity, Int32Array.getCPtr(dataRatio), unlabeledRatio, strideRatio, patchSize, imageChannel, AugmentationConfig.getCPtr(augmentationConfig), (int)inputDataType, multiImgCount), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Ends at inputDataType. multiImgCount and imageDepth are not passed either.
  /// </summary>
  public SegmentationTrainConfig(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, Int32Array dataRatio, int unlabeledRatio, int strideRatio, int patchSize, int imageChannel, AugmentationConfig augmentationConfig, InputDataType inputDataType) : this(SuaKITPINVOKE.new_SegmentationTrainConfig__SWIG_5(numberOfClasses, validationRatio, epochs, modelCapacity, Int32Array.getCPtr(dataRatio), unlabeledRatio, strideRatio, patchSize, imageChannel, AugmentationConfig.getCPtr(augmentationConfig), (int)inputDataType), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  public SegmentationTrainConfig(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, Int32Array dataRatio, int unlabeledRatio, int strideRatio, int patchSize, int imageChannel, AugmentationConfig augmentationConfig) : this(SuaKITPINVOKE.new_SegmentationTrainConfig__SWIG_6(numberOfClasses, validationRatio, epochs, modelCapacity, Int32Array.getCPtr(dataRatio), unlabeledRatio, strideRatio, patchSize, imageChannel, AugmentationConfig.getCPtr(augmentationConfig)), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Shortest overload. No AugmentationConfig or InputDataType crosses, only the nine leading
  /// values plus the dataRatio handle.
  /// </summary>
  public SegmentationTrainConfig(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, Int32Array dataRatio, int unlabeledRatio, int strideRatio, int patchSize, int imageChannel) : this(SuaKITPINVOKE.new_SegmentationTrainConfig__SWIG_7(numberOfClasses, validationRatio, epochs, modelCapacity, Int32Array.getCPtr(dataRatio), unlabeledRatio, strideRatio, patchSize, imageChannel), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a non-owning view of a native pointer. It is null when the native call returns zero,
  /// and disposing the view never deletes anything.
  /// </summary>
  public SWIGTYPE_p_void _GetInternal() {
    IntPtr cPtr = SuaKITPINVOKE.SegmentationTrainConfig__GetInternal(swigCPtr);
    SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Returns the native Status directly and does not check for a pending exception. The class name
  /// goes through SWIGStringMarshal, whereas the path arguments in the data and trainer classes use
  /// SWIGWStringMarshal.
  /// </summary>
  public Status SetClassName(int classIdx, string className) {
    Status ret = (Status)SuaKITPINVOKE.SegmentationTrainConfig_SetClassName(swigCPtr, classIdx, new SuaKITPINVOKE.SWIGStringMarshal(className).swigCPtr);
    return ret;
  }

  /// <summary>
  /// Reads the status held by the native object. Callers can check it after construction, since the
  /// constructors only throw on a pending native error.
  /// </summary>
  public Status GetStatus() {
    Status ret = (Status)SuaKITPINVOKE.SegmentationTrainConfig_GetStatus(swigCPtr);
    return ret;
  }
}
}
