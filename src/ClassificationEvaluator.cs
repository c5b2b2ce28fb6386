/*
 * Wraps a native classification evaluator so managed code can load a model onto a device, classify
 * single images or batches, and read back the evaluator's settings. Each instance holds a pointer
 * to one native object and a flag saying whether this wrapper must delete it. Every operation
 * forwards that pointer, with the handles of its arguments, to an entry point in SuaKITPINVOKE.
 * Most forwarding calls then check SuaKITPINVOKE.SWIGPendingException after the native call, so a
 * native failure becomes a managed exception instead of a Status value. Dispose, called directly
 * or from the finalizer, deletes the native object exactly once when this wrapper owns it.
 */
namespace TalmeVo {

using System;
using System.Runtime.InteropServices;

public class ClassificationEvaluator : IDisposable {
  /// <summary>
  /// The native pointer is kept in a HandleRef so the wrapper stays reachable until a platform call
  /// using it returns; it becomes IntPtr.Zero once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; wrappers built with false only borrow a pointer
  /// whose owner frees it elsewhere.
  /// </summary>
  protected bool swigCMemOwn;

  internal ClassificationEvaluator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so passing null for an argument such as maskImage hands
  /// the native side a null pointer rather than throwing here.
  /// </summary>
  internal static HandleRef getCPtr(ClassificationEvaluator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer is the fallback release path: an evaluator that is never disposed has its native
  /// object deleted on the finalizer thread.
  /// </summary>
  ~ClassificationEvaluator() {
    Dispose();
  }

  /// <summary>
  /// Calling this more than once is harmless: the first call zeroes the handle, so later calls skip
  /// the delete and only repeat SuppressFinalize.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete so no path through this object can delete the
          // same native object twice.
          swigCMemOwn = false;
          SuaKITPINVOKE.delete_ClassificationEvaluator(swigCPtr);
        }
        // The handle is zeroed even for non-owning wrappers, so a disposed wrapper passes a null
        // pointer to any later native call.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // After an explicit Dispose the finalizer would have nothing left to free, so it is turned
      // off.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The model path goes through SuaKITPINVOKE.SWIGWStringMarshal as a wide string, and the data
  /// type enum goes as its int value. The chained constructor records the returned pointer with
  /// ownership set to true before this body runs. So if the pending-exception check throws, the
  /// pointer is already stored and only the finalizer can release it.
  /// </summary>
  public ClassificationEvaluator(string modelPath, DeviceDescriptor devDesc, ulong networkH, ulong networkW, ulong networkC, ulong batchSize, InputDataType dataType, ulong multiImgCount, bool warmingup) : this(SuaKITPINVOKE.new_ClassificationEvaluator__SWIG_0(new SuaKITPINVOKE.SWIGWStringMarshal(modelPath).swigCPtr, DeviceDescriptor.getCPtr(devDesc), networkH, networkW, networkC, batchSize, (int)dataType, multiImgCount, warmingup), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The shorter overloads drop trailing parameters from the end and call their own numbered native
  /// entry point. The values used for the omitted arguments come from that native entry, not from
  /// this class.
  /// </summary>
  public ClassificationEvaluator(string modelPath, DeviceDescriptor devDesc, ulong networkH, ulong networkW, ulong networkC, ulong batchSize, InputDataType dataType, ulong multiImgCount) : this(SuaKITPINVOKE.new_ClassificationEvaluator__SWIG_1(new SuaKITPINVOKE.SWIGWStringMarshal(modelPath).swigCPtr, DeviceDescriptor.getCPtr(devDesc), networkH, networkW, networkC, batchSize, (int)dataType, multiImgCount), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  public ClassificationEvaluator(string modelPath, DeviceDescriptor devDesc, ulong networkH, ulong networkW, ulong networkC, ulong batchSize, InputDataType dataType) : this(SuaKITPINVOKE.new_ClassificationEvaluator__SWIG_2(new SuaKITPINVOKE.SWIGWStringMarshal(modelPath).swigCPtr, DeviceDescriptor.getCPtr(devDesc), networkH, networkW, networkC, batchSize, (int)dataType), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This overload omits the data type, multi-image count and warm-up flag; the native entry point
  /// for it decides their values.
  /// </summary>
  public ClassificationEvaluator(string modelPath, DeviceDescriptor devDesc, ulong networkH, ulong networkW, ulong networkC, ulong batchSize) : this(SuaKITPINVOKE.new_ClassificationEvaluator__SWIG_3(new SuaKITPINVOKE.SWIGWStringMarshal(modelPath).swigCPtr, DeviceDescriptor.getCPtr(devDesc), networkH, networkW, networkC, batchSize), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  public ClassificationEvaluator(string modelPath, DeviceDescriptor devDesc, ulong networkH, ulong networkW, ulong networkC) : this(SuaKITPINVOKE.new_ClassificationEvaluator__SWIG_4(new SuaKITPINVOKE.SWIGWStringMarshal(modelPath).swigCPtr, DeviceDescriptor.getCPtr(devDesc), networkH, networkW, networkC), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Classifies one image. The class is written into resultClass through the ref, the native int
  /// result is cast to Status, and a pending native exception is thrown before that status can be
  /// returned.
  /// </summary>
  public Status Evaluate(ImageData image, ref long resultClass, FloatArray probThresholds, ImageData maskImage) {
    Status ret = (Status)SuaKITPINVOKE.ClassificationEvaluator_Evaluate__SWIG_0(swigCPtr, ImageData.getCPtr(image), ref resultClass, FloatArray.getCPtr(probThresholds), ImageData.getCPtr(maskImage));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the overload above but without a mask image; the chosen native entry decides how
  /// masking is handled.
  /// </summary>
  public Status Evaluate(ImageData image, ref long resultClass, FloatArray probThresholds) {
    Status ret = (Status)SuaKITPINVOKE.ClassificationEvaluator_Evaluate__SWIG_1(swigCPtr, ImageData.getCPtr(image), ref resultClass, FloatArray.getCPtr(probThresholds));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Simplest single-image form: only the image goes in, and the class comes back through
  /// resultClass.
  /// </summary>
  public Status Evaluate(ImageData image, ref long resultClass) {
    Status ret = (Status)SuaKITPINVOKE.ClassificationEvaluator_Evaluate__SWIG_2(swigCPtr, ImageData.getCPtr(image), ref resultClass);
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Extended form that also returns a probability map through the resultProbMap handle and an
  /// uncertainty value through the resultUncertainty ref. It takes separate threshold arrays for
  /// probability and for uncertainty.
  /// </summary>
  public Status Evaluate(ImageData image, ref long resultClass, FloatArray resultProbMap, ref float resultUncertainty, FloatArray probThresholds, FloatArray uncertaintyThresholds, ImageData maskImage) {
    Status ret = (Status)SuaKITPINVOKE.ClassificationEvaluator_Evaluate__SWIG_3(swigCPtr, ImageData.getCPtr(image), ref resultClass, FloatArray.getCPtr(resultProbMap), ref resultUncertainty, FloatArray.getCPtr(probThresholds), FloatArray.getCPtr(uncertaintyThresholds), ImageData.getCPtr(maskImage));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status Evaluate(ImageData image, ref long resultClass, FloatArray resultProbMap, ref float resultUncertainty, FloatArray probThresholds, FloatArray uncertaintyThresholds) {
    Status ret = (Status)SuaKITPINVOKE.ClassificationEvaluator_Evaluate__SWIG_4(swigCPtr, ImageData.getCPtr(image), ref resultClass, FloatArray.getCPtr(resultProbMap), ref resultUncertainty, FloatArray.getCPtr(probThresholds), FloatArray.getCPtr(uncertaintyThresholds));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status Evaluate(ImageData image, ref long resultClass, FloatArray resultProbMap, ref float resultUncertainty, FloatArray probThresholds) {
    Status ret = (Status)SuaKITPINVOKE.ClassificationEvaluator_Evaluate__SWIG_5(swigCPtr, ImageData.getCPtr(image), ref resultClass, FloatArray.getCPtr(resultProbMap), ref resultUncertainty, FloatArray.getCPtr(probThresholds));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Shortest form of the probability and uncertainty family; no thresholds or mask are passed.
  /// </summary>
  public Status Evaluate(ImageData image, ref long resultClass, FloatArray resultProbMap, ref float resultUncertainty) {
    Status ret = (Status)SuaKITPINVOKE.ClassificationEvaluator_Evaluate__SWIG_6(swigCPtr, ImageData.getCPtr(image), ref resultClass, FloatArray.getCPtr(resultProbMap), ref resultUncertainty);
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Largest single-image form: it adds a debugProbMap image handle alongside the probability map,
  /// uncertainty, both threshold arrays and the mask.
  /// </summary>
  public Status Evaluate(ImageData image, ref long resultClass, FloatArray resultProbMap, ref float resultUncertainty, ImageData debugProbMap, FloatArray probThresholds, FloatArray uncertaintyThresholds, ImageData maskImage) {
    Status ret = (Status)SuaKITPINVOKE.ClassificationEvaluator_Evaluate__SWIG_7(swigCPtr, ImageData.getCPtr(image), ref resultClass, FloatArray.getCPtr(resultProbMap), ref resultUncertainty, ImageData.getCPtr(debugProbMap), FloatArray.getCPtr(probThresholds), FloatArray.getCPtr(uncertaintyThresholds), ImageData.getCPtr(maskImage));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status Evaluate(ImageData image, ref long resultClass, FloatArray resultProbMap, ref float resultUncertainty, ImageData debugProbMap, FloatArray probThresholds, FloatArray uncertaintyThresholds) {
    Status ret = (Status)SuaKITPINVOKE.ClassificationEvaluator_Evaluate__SWIG_8(swigCPtr, ImageData.getCPtr(image), ref resultClass, FloatArray.getCPtr(resultProbMap), ref resultUncertainty, ImageData.getCPtr(debugProbMap), FloatArray.getCPtr(probThresholds), FloatArray.getCPtr(uncertaintyThresholds));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status Evaluate(ImageData image, ref long resultClass, FloatArray resultProbMap, ref float resultUncertainty, ImageData debugProbMap, FloatArray probThresholds) {
    Status ret = (Status)SuaKITPINVOKE.ClassificationEvaluator_Evaluate__SWIG_9(swigCPtr, ImageData.getCPtr(image), ref resultClass, FloatArray.getCPtr(resultProbMap), ref resultUncertainty, ImageData.getCPtr(debugProbMap), FloatArray.getCPtr(probThresholds));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Shortest form of the debugProbMap family; thresholds and mask are left to the native entry
  /// point.
  /// </summary>
  public Status Evaluate(ImageData image, ref long resultClass, FloatArray resultProbMap, ref float resultUncertainty, ImageData debugProbMap) {
    Status ret = (Status)SuaKITPINVOKE.ClassificationEvaluator_Evaluate__SWIG_10(swigCPtr, ImageData.getCPtr(image), ref resultClass, FloatArray.getCPtr(resultProbMap), ref resultUncertainty, ImageData.getCPtr(debugProbMap));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static query that needs no evaluator instance. It takes a network path and device plus an
  /// input height, width and channel count, and returns the native value as ulong. A pending native
  /// exception is thrown instead of returning a value.
  /// </summary>
  public static ulong GetMaxBatchSize(string networkPath, DeviceDescriptor devDesc, ulong height, ulong width, ulong channel) {
    ulong ret = SuaKITPINVOKE.ClassificationEvaluator_GetMaxBatchSize(new SuaKITPINVOKE.SWIGWStringMarshal(networkPath).swigCPtr, DeviceDescriptor.getCPtr(devDesc), height, width, channel);
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static like GetMaxBatchSize, but it takes only the network path and device.
  /// </summary>
  public static ulong GetMaxNetworkSize(string networkPath, DeviceDescriptor devDesc) {
    ulong ret = SuaKITPINVOKE.ClassificationEvaluator_GetMaxNetworkSize(new SuaKITPINVOKE.SWIGWStringMarshal(networkPath).swigCPtr, DeviceDescriptor.getCPtr(devDesc));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Batch counterpart of the single-image Evaluate. Images, masks and results travel as array
  /// handles, and classes come back in an Int32Array rather than a ref long.
  /// </summary>
  public Status EvaluateWithBatch(ImageArray images, Int32Array resultClasses, FloatArray probThresholds, ImageArray maskImages) {
    Status ret = (Status)SuaKITPINVOKE.ClassificationEvaluator_EvaluateWithBatch__SWIG_0(swigCPtr, ImageArray.getCPtr(images), Int32Array.getCPtr(resultClasses), FloatArray.getCPtr(probThresholds), ImageArray.getCPtr(maskImages));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status EvaluateWithBatch(ImageArray images, Int32Array resultClasses, FloatArray probThresholds) {
    Status ret = (Status)SuaKITPINVOKE.ClassificationEvaluator_EvaluateWithBatch__SWIG_1(swigCPtr, ImageArray.getCPtr(images), Int32Array.getCPtr(resultClasses), FloatArray.getCPtr(probThresholds));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status EvaluateWithBatch(ImageArray images, Int32Array resultClasses) {
    Status ret = (Status)SuaKITPINVOKE.ClassificationEvaluator_EvaluateWithBatch__SWIG_2(swigCPtr, ImageArray.getCPtr(images), Int32Array.getCPtr(resultClasses));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Batch form that also fills per-image probability maps and uncertainties, with both kinds of
  /// threshold and the masks.
  /// </summary>
  public Status EvaluateWithBatch(ImageArray images, Int32Array resultClasses, FloatArray resultProbMaps, FloatArray resultUncertainties, FloatArray probThresholds, FloatArray uncertaintyThresholds, ImageArray maskImages) {
    Status ret = (Status)SuaKITPINVOKE.ClassificationEvaluator_EvaluateWithBatch__SWIG_3(swigCPtr, ImageArray.getCPtr(images), Int32Array.getCPtr(resultClasses), FloatArray.getCPtr(resultProbMaps), FloatArray.getCPtr(resultUncertainties), FloatArray.getCPtr(probThresholds), FloatArray.getCPtr(uncertaintyThresholds), ImageArray.getCPtr(maskImages));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status EvaluateWithBatch(ImageArray images, Int32Array resultClasses, FloatArray resultProbMaps, FloatArray resultUncertainties, FloatArray probThresholds, FloatArray uncertaintyThresholds) {
    Status ret = (Status)SuaKITPINVOKE.ClassificationEvaluator_EvaluateWithBatch__SWIG_4(swigCPtr, ImageArray.getCPtr(images), Int32Array.getCPtr(resultClasses), FloatArray.getCPtr(resultProbMaps), FloatArray.getCPtr(resultUncertainties), FloatArray.getCPtr(probThresholds), FloatArray.getCPtr(uncertaintyThresholds));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status EvaluateWithBatch(ImageArray images, Int32Array resultClasses, FloatArray resultProbMaps, FloatArray resultUncertainties, FloatArray probThresholds) {
    Status ret = (Status)SuaKITPINVOKE.ClassificationEvaluator_EvaluateWithBatch__SWIG_5(swigCPtr, ImageArray.getCPtr(images), Int32Array.getCPtr(resultClasses), FloatArray.getCPtr(resultProbMaps), FloatArray.getCPtr(resultUncertainties), FloatArray.getCPtr(probThresholds));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status EvaluateWithBatch(ImageArray images, Int32Array resultClasses, FloatArray resultProbMaps, FloatArray resultUncertainties) {
    Status ret = (Status)SuaKITPINVOKE.ClassificationEvaluator_EvaluateWithBatch__SWIG_6(swigCPtr, ImageArray.getCPtr(images), Int32Array.getCPtr(resultClasses), FloatArray.getCPtr(resultProbMaps), FloatArray.getCPtr(resultUncertainties));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Largest batch form, adding debugProbMaps images to the probability and uncertainty outputs.
  /// </summary>
  public Status EvaluateWithBatch(ImageArray images, Int32Array resultClasses, FloatArray resultProbMaps, FloatArray resultUncertainties, ImageArray debugProbMaps, FloatArray probThresholds, FloatArray uncertaintyThresholds, ImageArray maskImages) {
    Status ret = (Status)SuaKITPINVOKE.ClassificationEvaluator_EvaluateWithBatch__SWIG_7(swigCPtr, ImageArray.getCPtr(images), Int32Array.getCPtr(resultClasses), FloatArray.getCPtr(resultProbMaps), FloatArray.getCPtr(resultUncertainties), ImageArray.getCPtr(debugProbMaps), FloatArray.getCPtr(probThresholds), FloatArray.getCPtr(uncertaintyThresholds), ImageArray.getCPtr(maskImages));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status EvaluateWithBatch(ImageArray images, Int32Array resultClasses, FloatArray resultProbMaps, FloatArray resultUncertainties, ImageArray debugProbMaps, FloatArray probThresholds, FloatArray uncertaintyThresholds) {
    Status ret = (Status)SuaKITPINVOKE.ClassificationEvaluator_EvaluateWithBatch__SWIG_8(swigCPtr, ImageArray.getCPtr(images), Int32Array.getCPtr(resultClasses), FloatArray.getCPtr(resultProbMaps), FloatArray.getCPtr(resultUncertainties), ImageArray.getCPtr(debugProbMaps), FloatArray.getCPtr(probThresholds), FloatArray.getCPtr(uncertaintyThresholds));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status EvaluateWithBatch(ImageArray images, Int32Array resultClasses, FloatArray resultProbMaps, FloatArray resultUncertainties, ImageArray debugProbMaps, FloatArray probThresholds) {
    Status ret = (Status)SuaKITPINVOKE.ClassificationEvaluator_EvaluateWithBatch__SWIG_9(swigCPtr, ImageArray.getCPtr(images), Int32Array.getCPtr(resultClasses), FloatArray.getCPtr(resultProbMaps), FloatArray.getCPtr(resultUncertainties), ImageArray.getCPtr(debugProbMaps), FloatArray.getCPtr(probThresholds));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status EvaluateWithBatch(ImageArray images, Int32Array resultClasses, FloatArray resultProbMaps, FloatArray resultUncertainties, ImageArray debugProbMaps) {
    Status ret = (Status)SuaKITPINVOKE.ClassificationEvaluator_EvaluateWithBatch__SWIG_10(swigCPtr, ImageArray.getCPtr(images), Int32Array.getCPtr(resultClasses), FloatArray.getCPtr(resultProbMaps), FloatArray.getCPtr(resultUncertainties), ImageArray.getCPtr(debugProbMaps));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the other batch overloads, this one takes a node name, passed as a wide string, and a
  /// feature-map output array instead of class results.
  /// </summary>
  public Status EvaluateWithBatch(ImageArray images, string targetNodeName, FloatArray resultFeatureMaps) {
    Status ret = (Status)SuaKITPINVOKE.ClassificationEvaluator_EvaluateWithBatch__SWIG_11(swigCPtr, ImageArray.getCPtr(images), new SuaKITPINVOKE.SWIGWStringMarshal(targetNodeName).swigCPtr, FloatArray.getCPtr(resultFeatureMaps));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the evaluate calls, this accessor and those after it do not check for a pending native
  /// exception, so they return whatever the native call gives.
  /// </summary>
  public ulong GetClassTotalNum() {
    ulong ret = SuaKITPINVOKE.ClassificationEvaluator_GetClassTotalNum(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The native char pointer is read as an ANSI string, while paths and node names are sent as wide
  /// strings. A zero pointer from the native side yields null.
  /// </summary>
  public string GetClassName(ulong i) {
    string ret = Marshal.PtrToStringAnsi(SuaKITPINVOKE.ClassificationEvaluator_GetClassName(swigCPtr, i));
    return ret;
  }

  public DeviceDescriptor GetDeviceDescriptor() {
    // The returned descriptor is created as the owner of its native object, so disposing or
    // finalizing it deletes that object.
    DeviceDescriptor ret = new DeviceDescriptor(SuaKITPINVOKE.ClassificationEvaluator_GetDeviceDescriptor(swigCPtr), true);
    return ret;
  }

  public ulong GetDeviceId() {
    ulong ret = SuaKITPINVOKE.ClassificationEvaluator_GetDeviceId(swigCPtr);
    return ret;
  }

  public DeviceKind GetDeviceKind() {
    DeviceKind ret = (DeviceKind)SuaKITPINVOKE.ClassificationEvaluator_GetDeviceKind(swigCPtr);
    return ret;
  }

  public Status GetStatus() {
    Status ret = (Status)SuaKITPINVOKE.ClassificationEvaluator_GetStatus(swigCPtr);
    return ret;
  }

  public ulong GetNetworkH() {
    ulong ret = SuaKITPINVOKE.ClassificationEvaluator_GetNetworkH(swigCPtr);
    return ret;
  }

  public ulong GetNetworkW() {
    ulong ret = SuaKITPINVOKE.ClassificationEvaluator_GetNetworkW(swigCPtr);
    return ret;
  }

  public ulong GetNetworkC() {
    ulong ret = SuaKITPINVOKE.ClassificationEvaluator_GetNetworkC(swigCPtr);
    return ret;
  }

  public ulong GetBatchSize() {
    ulong ret = SuaKITPINVOKE.ClassificationEvaluator_GetBatchSize(swigCPtr);
    return ret;
  }

  public ulong GetMultiImageCount() {
    ulong ret = SuaKITPINVOKE.ClassificationEvaluator_GetMultiImageCount(swigCPtr);
    return ret;
  }

  public InputDataType GetDataType() {
    InputDataType ret = (InputDataType)SuaKITPINVOKE.ClassificationEvaluator_GetDataType(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The native status is returned as is. The handle and the ownership flag stay unchanged, so a
  /// later Dispose on an owning wrapper still calls delete_ClassificationEvaluator.
  /// </summary>
  public Status Destroy() {
    Status ret = (Status)SuaKITPINVOKE.ClassificationEvaluator_Destroy(swigCPtr);
    return ret;
  }
}

}
