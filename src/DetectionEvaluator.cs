/*
 * Wraps a native object detector in a managed class. Each public constructor creates a native
 * evaluator through SuaKITPINVOKE and keeps the returned pointer. Every instance method passes
 * that pointer, plus the native pointers of its wrapper arguments, to a matching native entry
 * point. Most calls then rethrow any exception the native side left pending; the plain getters and
 * Destroy do not check. The native object is freed at most once, by Dispose or by the finalizer,
 * and only when this wrapper owns it.
 */
namespace TalmeVo {
using System;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;




public class DetectionEvaluator : IDisposable {
  /// <summary>
  /// Native pointer to the evaluator. HandleRef keeps this wrapper reachable until each
  /// platform-invoke call that receives it returns. After Dispose it holds IntPtr.Zero, and later
  /// calls pass a null pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; the public constructors always set
  /// it. Dispose clears it before deleting, so a second Dispose cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;



  /// <summary>
  /// Adopts an existing native pointer. With cMemoryOwn false, Dispose drops the pointer without
  /// deleting, leaving the native object to code outside this wrapper.
  /// </summary>
  internal DetectionEvaluator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Maps a null wrapper to a zero handle, so native entry points receive a null pointer instead of
  /// managed code throwing NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(DetectionEvaluator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, since Dispose suppresses finalization.
  /// </summary>
  ~DetectionEvaluator() {
    Dispose();
  }

  /// <summary>
  /// The lock serializes a user Dispose against the finalizer thread. Zeroing the handle makes
  /// repeat calls harmless: a second call finds a zero handle and only suppresses finalization.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          SuaKITPINVOKE.delete_DetectionEvaluator(swigCPtr);
        }
        // Reset whether or not the object was deleted, so no later call passes a freed or borrowed
        // address.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The chained this(...) stores the native pointer first, with ownership true; only then is the
  /// pending-exception check made. modelPath is marshalled as a wide string. A null devDesc becomes
  /// a zero pointer, and dataType is passed as its int value.
  /// </summary>
  public DetectionEvaluator(string modelPath, DeviceDescriptor devDesc, ulong networkH, ulong networkW, ulong networkC, ulong batchSize, InputDataType dataType, ulong multiImgCount, bool warmingup) : this(SuaKITPINVOKE.new_DetectionEvaluator__SWIG_0(new SuaKITPINVOKE.SWIGWStringMarshal(modelPath).swigCPtr, DeviceDescriptor.getCPtr(devDesc), networkH, networkW, networkC, batchSize, (int)dataType, multiImgCount, warmingup), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Omits warmingup and calls a separate native constructor, so that value is chosen on the native
  /// side rather than defaulted in C#.
  /// </summary>
  public DetectionEvaluator(string modelPath, DeviceDescriptor devDesc, ulong networkH, ulong networkW, ulong networkC, ulong batchSize, InputDataType dataType, ulong multiImgCount) : this(SuaKITPINVOKE.new_DetectionEvaluator__SWIG_1(new SuaKITPINVOKE.SWIGWStringMarshal(modelPath).swigCPtr, DeviceDescriptor.getCPtr(devDesc), networkH, networkW, networkC, batchSize, (int)dataType, multiImgCount), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Omits warmingup and multiImgCount; each constructor overload maps to its own native variant.
  /// </summary>
  public DetectionEvaluator(string modelPath, DeviceDescriptor devDesc, ulong networkH, ulong networkW, ulong networkC, ulong batchSize, InputDataType dataType) : this(SuaKITPINVOKE.new_DetectionEvaluator__SWIG_2(new SuaKITPINVOKE.SWIGWStringMarshal(modelPath).swigCPtr, DeviceDescriptor.getCPtr(devDesc), networkH, networkW, networkC, batchSize, (int)dataType), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Also omits dataType.
  /// </summary>
  public DetectionEvaluator(string modelPath, DeviceDescriptor devDesc, ulong networkH, ulong networkW, ulong networkC, ulong batchSize) : this(SuaKITPINVOKE.new_DetectionEvaluator__SWIG_3(new SuaKITPINVOKE.SWIGWStringMarshal(modelPath).swigCPtr, DeviceDescriptor.getCPtr(devDesc), networkH, networkW, networkC, batchSize), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Shortest form: only the model path, the device and the network height, width and channel
  /// count.
  /// </summary>
  public DetectionEvaluator(string modelPath, DeviceDescriptor devDesc, ulong networkH, ulong networkW, ulong networkC) : this(SuaKITPINVOKE.new_DetectionEvaluator__SWIG_4(new SuaKITPINVOKE.SWIGWStringMarshal(modelPath).swigCPtr, DeviceDescriptor.getCPtr(devDesc), networkH, networkW, networkC), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Runs detection on one image. resultRects is passed by pointer, so the native side can write
  /// into the caller's container. Any optional wrapper left null reaches native code as a zero
  /// pointer through getCPtr. The native int result is cast to Status.
  /// </summary>
  public Status Evaluate(ImageData image, DetRectArrayOfArray resultRects, ImageData maskImage, SizeArray minRectSizes, FloatArray clsProbThresholds, FloatArray clsUncertaintyThresholds) {
    Status ret = (Status)SuaKITPINVOKE.DetectionEvaluator_Evaluate__SWIG_0(swigCPtr, ImageData.getCPtr(image), DetRectArrayOfArray.getCPtr(resultRects), ImageData.getCPtr(maskImage), SizeArray.getCPtr(minRectSizes), FloatArray.getCPtr(clsProbThresholds), FloatArray.getCPtr(clsUncertaintyThresholds));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the six-argument form without clsUncertaintyThresholds; it calls its own native
  /// variant.
  /// </summary>
  public Status Evaluate(ImageData image, DetRectArrayOfArray resultRects, ImageData maskImage, SizeArray minRectSizes, FloatArray clsProbThresholds) {
    Status ret = (Status)SuaKITPINVOKE.DetectionEvaluator_Evaluate__SWIG_1(swigCPtr, ImageData.getCPtr(image), DetRectArrayOfArray.getCPtr(resultRects), ImageData.getCPtr(maskImage), SizeArray.getCPtr(minRectSizes), FloatArray.getCPtr(clsProbThresholds));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Also drops the per-class probability thresholds.
  /// </summary>
  public Status Evaluate(ImageData image, DetRectArrayOfArray resultRects, ImageData maskImage, SizeArray minRectSizes) {
    Status ret = (Status)SuaKITPINVOKE.DetectionEvaluator_Evaluate__SWIG_2(swigCPtr, ImageData.getCPtr(image), DetRectArrayOfArray.getCPtr(resultRects), ImageData.getCPtr(maskImage), SizeArray.getCPtr(minRectSizes));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Keeps only the image, the result container and the mask image.
  /// </summary>
  public Status Evaluate(ImageData image, DetRectArrayOfArray resultRects, ImageData maskImage) {
    Status ret = (Status)SuaKITPINVOKE.DetectionEvaluator_Evaluate__SWIG_3(swigCPtr, ImageData.getCPtr(image), DetRectArrayOfArray.getCPtr(resultRects), ImageData.getCPtr(maskImage));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Minimal form: one image and the container that receives the rectangles.
  /// </summary>
  public Status Evaluate(ImageData image, DetRectArrayOfArray resultRects) {
    Status ret = (Status)SuaKITPINVOKE.DetectionEvaluator_Evaluate__SWIG_4(swigCPtr, ImageData.getCPtr(image), DetRectArrayOfArray.getCPtr(resultRects));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Batch form of Evaluate: it takes an ImageArray of inputs and an ImageArray of masks, with the
  /// same result container type and threshold arrays.
  /// </summary>
  public Status EvaluateWithBatch(ImageArray images, DetRectArrayOfArray resultRects, ImageArray maskImages, SizeArray minRectSizes, FloatArray clsProbThresholds, FloatArray clsUncertaintyThresholds) {
    Status ret = (Status)SuaKITPINVOKE.DetectionEvaluator_EvaluateWithBatch__SWIG_0(swigCPtr, ImageArray.getCPtr(images), DetRectArrayOfArray.getCPtr(resultRects), ImageArray.getCPtr(maskImages), SizeArray.getCPtr(minRectSizes), FloatArray.getCPtr(clsProbThresholds), FloatArray.getCPtr(clsUncertaintyThresholds));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Batch form without clsUncertaintyThresholds.
  /// </summary>
  public Status EvaluateWithBatch(ImageArray images, DetRectArrayOfArray resultRects, ImageArray maskImages, SizeArray minRectSizes, FloatArray clsProbThresholds) {
    Status ret = (Status)SuaKITPINVOKE.DetectionEvaluator_EvaluateWithBatch__SWIG_1(swigCPtr, ImageArray.getCPtr(images), DetRectArrayOfArray.getCPtr(resultRects), ImageArray.getCPtr(maskImages), SizeArray.getCPtr(minRectSizes), FloatArray.getCPtr(clsProbThresholds));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Batch form without any per-class thresholds.
  /// </summary>
  public Status EvaluateWithBatch(ImageArray images, DetRectArrayOfArray resultRects, ImageArray maskImages, SizeArray minRectSizes) {
    Status ret = (Status)SuaKITPINVOKE.DetectionEvaluator_EvaluateWithBatch__SWIG_2(swigCPtr, ImageArray.getCPtr(images), DetRectArrayOfArray.getCPtr(resultRects), ImageArray.getCPtr(maskImages), SizeArray.getCPtr(minRectSizes));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Batch form with images, results and masks only.
  /// </summary>
  public Status EvaluateWithBatch(ImageArray images, DetRectArrayOfArray resultRects, ImageArray maskImages) {
    Status ret = (Status)SuaKITPINVOKE.DetectionEvaluator_EvaluateWithBatch__SWIG_3(swigCPtr, ImageArray.getCPtr(images), DetRectArrayOfArray.getCPtr(resultRects), ImageArray.getCPtr(maskImages));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Minimal batch form: the image array and the result container.
  /// </summary>
  public Status EvaluateWithBatch(ImageArray images, DetRectArrayOfArray resultRects) {
    Status ret = (Status)SuaKITPINVOKE.DetectionEvaluator_EvaluateWithBatch__SWIG_4(swigCPtr, ImageArray.getCPtr(images), DetRectArrayOfArray.getCPtr(resultRects));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Evaluates one image against gtRects. maxIouIndexList, maxIouList, confMat and iouPerClass are
  /// passed by pointer next to resultRects, so the native side can fill them. iouThreshold and
  /// confidenceThreshold are passed by value.
  /// </summary>
  public Status EvaluateForConfMat(ImageData image, DetRectArrayOfArray gtRects, DetRectArrayOfArray resultRects, Int32Array maxIouIndexList, FloatArray maxIouList, Int32Array confMat, FloatArray iouPerClass, ImageData maskImage, SizeArray minRectSizes, FloatArray clsProbThresholds, FloatArray clsUncertaintyThresholds, float iouThreshold, float confidenceThreshold) {
    Status ret = (Status)SuaKITPINVOKE.DetectionEvaluator_EvaluateForConfMat__SWIG_0(swigCPtr, ImageData.getCPtr(image), DetRectArrayOfArray.getCPtr(gtRects), DetRectArrayOfArray.getCPtr(resultRects), Int32Array.getCPtr(maxIouIndexList), FloatArray.getCPtr(maxIouList), Int32Array.getCPtr(confMat), FloatArray.getCPtr(iouPerClass), ImageData.getCPtr(maskImage), SizeArray.getCPtr(minRectSizes), FloatArray.getCPtr(clsProbThresholds), FloatArray.getCPtr(clsUncertaintyThresholds), iouThreshold, confidenceThreshold);
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Drops confidenceThreshold. Each shorter overload removes the last trailing argument, down to
  /// the seven-argument form.
  /// </summary>
  public Status EvaluateForConfMat(ImageData image, DetRectArrayOfArray gtRects, DetRectArrayOfArray resultRects, Int32Array maxIouIndexList, FloatArray maxIouList, Int32Array confMat, FloatArray iouPerClass, ImageData maskImage, SizeArray minRectSizes, FloatArray clsProbThresholds, FloatArray clsUncertaintyThresholds, float iouThreshold) {
    Status ret = (Status)SuaKITPINVOKE.DetectionEvaluator_EvaluateForConfMat__SWIG_1(swigCPtr, ImageData.getCPtr(image), DetRectArrayOfArray.getCPtr(gtRects), DetRectArrayOfArray.getCPtr(resultRects), Int32Array.getCPtr(maxIouIndexList), FloatArray.getCPtr(maxIouList), Int32Array.getCPtr(confMat), FloatArray.getCPtr(iouPerClass), ImageData.getCPtr(maskImage), SizeArray.getCPtr(minRectSizes), FloatArray.getCPtr(clsProbThresholds), FloatArray.getCPtr(clsUncertaintyThresholds), iouThreshold);
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Drops both float thresholds.
  /// </summary>
  public Status EvaluateForConfMat(ImageData image, DetRectArrayOfArray gtRects, DetRectArrayOfArray resultRects, Int32Array maxIouIndexList, FloatArray maxIouList, Int32Array confMat, FloatArray iouPerClass, ImageData maskImage, SizeArray minRectSizes, FloatArray clsProbThresholds, FloatArray clsUncertaintyThresholds) {
    Status ret = (Status)SuaKITPINVOKE.DetectionEvaluator_EvaluateForConfMat__SWIG_2(swigCPtr, ImageData.getCPtr(image), DetRectArrayOfArray.getCPtr(gtRects), DetRectArrayOfArray.getCPtr(resultRects), Int32Array.getCPtr(maxIouIndexList), FloatArray.getCPtr(maxIouList), Int32Array.getCPtr(confMat), FloatArray.getCPtr(iouPerClass), ImageData.getCPtr(maskImage), SizeArray.getCPtr(minRectSizes), FloatArray.getCPtr(clsProbThresholds), FloatArray.getCPtr(clsUncertaintyThresholds));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Also drops clsUncertaintyThresholds.
  /// </summary>
  public Status EvaluateForConfMat(ImageData image, DetRectArrayOfArray gtRects, DetRectArrayOfArray resultRects, Int32Array maxIouIndexList, FloatArray maxIouList, Int32Array confMat, FloatArray iouPerClass, ImageData maskImage, SizeArray minRectSizes, FloatArray clsProbThresholds) {
    Status ret = (Status)SuaKITPINVOKE.DetectionEvaluator_EvaluateForConfMat__SWIG_3(swigCPtr, ImageData.getCPtr(image), DetRectArrayOfArray.getCPtr(gtRects), DetRectArrayOfArray.getCPtr(resultRects), Int32Array.getCPtr(maxIouIndexList), FloatArray.getCPtr(maxIouList), Int32Array.getCPtr(confMat), FloatArray.getCPtr(iouPerClass), ImageData.getCPtr(maskImage), SizeArray.getCPtr(minRectSizes), FloatArray.getCPtr(clsProbThresholds));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Also drops clsProbThresholds.
  /// </summary>
  public Status EvaluateForConfMat(ImageData image, DetRectArrayOfArray gtRects, DetRectArrayOfArray resultRects, Int32Array maxIouIndexList, FloatArray maxIouList, Int32Array confMat, FloatArray iouPerClass, ImageData maskImage, SizeArray minRectSizes) {
    Status ret = (Status)SuaKITPINVOKE.DetectionEvaluator_EvaluateForConfMat__SWIG_4(swigCPtr, ImageData.getCPtr(image), DetRectArrayOfArray.getCPtr(gtRects), DetRectArrayOfArray.getCPtr(resultRects), Int32Array.getCPtr(maxIouIndexList), FloatArray.getCPtr(maxIouList), Int32Array.getCPtr(confMat), FloatArray.getCPtr(iouPerClass), ImageData.getCPtr(maskImage), SizeArray.getCPtr(minRectSizes));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Also drops minRectSizes, keeping the mask image.
  /// </summary>
  public Status EvaluateForConfMat(ImageData image, DetRectArrayOfArray gtRects, DetRectArrayOfArray resultRects, Int32Array maxIouIndexList, FloatArray maxIouList, Int32Array confMat, FloatArray iouPerClass, ImageData maskImage) {
    Status ret = (Status)SuaKITPINVOKE.DetectionEvaluator_EvaluateForConfMat__SWIG_5(swigCPtr, ImageData.getCPtr(image), DetRectArrayOfArray.getCPtr(gtRects), DetRectArrayOfArray.getCPtr(resultRects), Int32Array.getCPtr(maxIouIndexList), FloatArray.getCPtr(maxIouList), Int32Array.getCPtr(confMat), FloatArray.getCPtr(iouPerClass), ImageData.getCPtr(maskImage));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Shortest form, with no mask or thresholds; all of the first seven arguments are still
  /// required.
  /// </summary>
  public Status EvaluateForConfMat(ImageData image, DetRectArrayOfArray gtRects, DetRectArrayOfArray resultRects, Int32Array maxIouIndexList, FloatArray maxIouList, Int32Array confMat, FloatArray iouPerClass) {
    Status ret = (Status)SuaKITPINVOKE.DetectionEvaluator_EvaluateForConfMat__SWIG_6(swigCPtr, ImageData.getCPtr(image), DetRectArrayOfArray.getCPtr(gtRects), DetRectArrayOfArray.getCPtr(resultRects), Int32Array.getCPtr(maxIouIndexList), FloatArray.getCPtr(maxIouList), Int32Array.getCPtr(confMat), FloatArray.getCPtr(iouPerClass));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static and needs no instance. It takes the same path, device and shape values that the
  /// constructors take and returns the native answer as ulong.
  /// </summary>
  public static ulong GetMaxBatchSize(string networkPath, DeviceDescriptor devDesc, ulong height, ulong width, ulong channel) {
    ulong ret = SuaKITPINVOKE.DetectionEvaluator_GetMaxBatchSize(new SuaKITPINVOKE.SWIGWStringMarshal(networkPath).swigCPtr, DeviceDescriptor.getCPtr(devDesc), height, width, channel);
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static like GetMaxBatchSize. It marshals networkPath the same way and rethrows any pending
  /// native exception.
  /// </summary>
  public static ulong GetMaxNetworkSize(string networkPath, DeviceDescriptor devDesc) {
    ulong ret = SuaKITPINVOKE.DetectionEvaluator_GetMaxNetworkSize(new SuaKITPINVOKE.SWIGWStringMarshal(networkPath).swigCPtr, DeviceDescriptor.getCPtr(devDesc));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This getter and the ones after it return the native value with no pending-exception check.
  /// </summary>
  public ulong GetClassTotalNum() {
    ulong ret = SuaKITPINVOKE.DetectionEvaluator_GetClassTotalNum(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The native call returns a char pointer, and PtrToStringAnsi copies it into a new managed
  /// string; a zero pointer yields null. The index i is not range-checked here.
  /// </summary>
  public string GetClassName(ulong i) {
    string ret = Marshal.PtrToStringAnsi(SuaKITPINVOKE.DetectionEvaluator_GetClassName(swigCPtr, i));
    return ret;
  }

  public DeviceDescriptor GetDeviceDescriptor() {
    // The result is wrapped with ownership true, so disposing the returned DeviceDescriptor
    // deletes that native object; each call returns a new wrapper.
    DeviceDescriptor ret = new DeviceDescriptor(SuaKITPINVOKE.DetectionEvaluator_GetDeviceDescriptor(swigCPtr), true);
    return ret;
  }

  public ulong GetDeviceId() {
    ulong ret = SuaKITPINVOKE.DetectionEvaluator_GetDeviceId(swigCPtr);
    return ret;
  }

  public DeviceKind GetDeviceKind() {
    DeviceKind ret = (DeviceKind)SuaKITPINVOKE.DetectionEvaluator_GetDeviceKind(swigCPtr);
    return ret;
  }

  public Status GetStatus() {
    Status ret = (Status)SuaKITPINVOKE.DetectionEvaluator_GetStatus(swigCPtr);
    return ret;
  }

  public ulong GetNetworkH() {
    ulong ret = SuaKITPINVOKE.DetectionEvaluator_GetNetworkH(swigCPtr);
    return ret;
  }

  public ulong GetNetworkW() {
    ulong ret = SuaKITPINVOKE.DetectionEvaluator_GetNetworkW(swigCPtr);
    return ret;
  }

  public ulong GetNetworkC() {
    ulong ret = SuaKITPINVOKE.DetectionEvaluator_GetNetworkC(swigCPtr);
    return ret;
  }

  public ulong GetBatchSize() {
    ulong ret = SuaKITPINVOKE.DetectionEvaluator_GetBatchSize(swigCPtr);
    return ret;
  }

  public InputDataType GetDataType() {
    InputDataType ret = (InputDataType)SuaKITPINVOKE.DetectionEvaluator_GetDataType(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Leaves swigCPtr and swigCMemOwn unchanged, so a later Dispose still sends the same pointer to
  /// delete_DetectionEvaluator.
  /// </summary>
  public Status Destroy() {
    Status ret = (Status)SuaKITPINVOKE.DetectionEvaluator_Destroy(swigCPtr);
    return ret;
  }

}

}
