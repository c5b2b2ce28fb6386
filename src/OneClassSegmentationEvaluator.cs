/*
 * Wraps a native one-class segmentation evaluator so managed code can load a model, run inference
 * and read model and device properties. Each instance holds a pointer to one native object, and
 * every instance method forwards that pointer together with the handles of its wrapper arguments
 * to a matching native entry point. After a native call, most methods check for an error recorded
 * by the native side and rethrow it as a managed exception. The native object is released by
 * Dispose, or by the finalizer if Dispose was never called.
 */
namespace TalmeVo {
using System;
using System.Runtime.InteropServices;

public class OneClassSegmentationEvaluator : IDisposable {
  /// <summary>
  /// Handle to the native evaluator; HandleRef keeps this wrapper reachable while a native call
  /// that uses the pointer is still running, and a zero handle marks an instance whose native
  /// object has been released.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; when false, the native memory belongs to
  /// something else and only the handle is cleared.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Used by the public constructors, which pass true so that this wrapper owns the object they
  /// create.
  /// </summary>
  internal OneClassSegmentationEvaluator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero pointer, so null arguments reach the native side as null
  /// pointers instead of throwing here.
  /// </summary>
  internal static HandleRef getCPtr(OneClassSegmentationEvaluator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~OneClassSegmentationEvaluator() {
    Dispose();
  }

  /// <summary>
  /// The lock and the zero-handle check make repeated or concurrent calls harmless. The ownership
  /// flag is cleared before the delete call so that a second call cannot free the object twice, and
  /// the handle is reset even for non-owned objects.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          SuaKITPINVOKE.delete_OneClassSegmentationEvaluator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The path is marshalled as a wide string and the new native pointer is passed to the internal
  /// constructor with ownership set. The overload below is the same call without the warmingup
  /// argument.
  /// </summary>
  public OneClassSegmentationEvaluator(string modelPath, DeviceDescriptor devDesc, ulong networkH, ulong networkW, ulong networkC, bool warmingup) : this(SuaKITPINVOKE.new_OneClassSegmentationEvaluator__SWIG_0(new SuaKITPINVOKE.SWIGWStringMarshal(modelPath).swigCPtr, DeviceDescriptor.getCPtr(devDesc), networkH, networkW, networkC, warmingup), true) {
    // If construction failed natively, the recorded error is thrown here, after the wrapper has
    // already taken the pointer.
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  public OneClassSegmentationEvaluator(string modelPath, DeviceDescriptor devDesc, ulong networkH, ulong networkW, ulong networkC) : this(SuaKITPINVOKE.new_OneClassSegmentationEvaluator__SWIG_1(new SuaKITPINVOKE.SWIGWStringMarshal(modelPath).swigCPtr, DeviceDescriptor.getCPtr(devDesc), networkH, networkW, networkC), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The image, kernel size, stride and threshold are inputs, while resultImage and the variable
  /// behind resultScore are filled by the native call. The nine overloads differ only in their
  /// trailing optional arguments, and each one calls its own native entry point.
  /// </summary>
  public Status Evaluate(ImageData image, float threshold, Size kernelSize, ulong strides, ImageData resultImage, ref float resultScore, SizeArray minDetectSizes, ImageData maskImage) {
    Status ret = (Status)SuaKITPINVOKE.OneClassSegmentationEvaluator_Evaluate__SWIG_0(swigCPtr, ImageData.getCPtr(image), threshold, Size.getCPtr(kernelSize), strides, ImageData.getCPtr(resultImage), ref resultScore, SizeArray.getCPtr(minDetectSizes), ImageData.getCPtr(maskImage));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status Evaluate(ImageData image, float threshold, Size kernelSize, ulong strides, ImageData resultImage, ref float resultScore, SizeArray minDetectSizes) {
    Status ret = (Status)SuaKITPINVOKE.OneClassSegmentationEvaluator_Evaluate__SWIG_1(swigCPtr, ImageData.getCPtr(image), threshold, Size.getCPtr(kernelSize), strides, ImageData.getCPtr(resultImage), ref resultScore, SizeArray.getCPtr(minDetectSizes));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the shortest form: it returns only the result image and the score. For example,
  /// Evaluate(img, 0.5f, k, 1, outImg, ref score) leaves the caller's score variable holding the
  /// value the native side wrote.
  /// </summary>
  public Status Evaluate(ImageData image, float threshold, Size kernelSize, ulong strides, ImageData resultImage, ref float resultScore) {
    Status ret = (Status)SuaKITPINVOKE.OneClassSegmentationEvaluator_Evaluate__SWIG_2(swigCPtr, ImageData.getCPtr(image), threshold, Size.getCPtr(kernelSize), strides, ImageData.getCPtr(resultImage), ref resultScore);
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds resultRects as an output list, so the caller should pass an allocated RectArray.
  /// </summary>
  public Status Evaluate(ImageData image, float threshold, Size kernelSize, ulong strides, ImageData resultImage, ref float resultScore, RectArray resultRects, SizeArray minDetectSizes, ImageData maskImage) {
    Status ret = (Status)SuaKITPINVOKE.OneClassSegmentationEvaluator_Evaluate__SWIG_3(swigCPtr, ImageData.getCPtr(image), threshold, Size.getCPtr(kernelSize), strides, ImageData.getCPtr(resultImage), ref resultScore, RectArray.getCPtr(resultRects), SizeArray.getCPtr(minDetectSizes), ImageData.getCPtr(maskImage));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status Evaluate(ImageData image, float threshold, Size kernelSize, ulong strides, ImageData resultImage, ref float resultScore, RectArray resultRects, SizeArray minDetectSizes) {
    Status ret = (Status)SuaKITPINVOKE.OneClassSegmentationEvaluator_Evaluate__SWIG_4(swigCPtr, ImageData.getCPtr(image), threshold, Size.getCPtr(kernelSize), strides, ImageData.getCPtr(resultImage), ref resultScore, RectArray.getCPtr(resultRects), SizeArray.getCPtr(minDetectSizes));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status Evaluate(ImageData image, float threshold, Size kernelSize, ulong strides, ImageData resultImage, ref float resultScore, RectArray resultRects) {
    Status ret = (Status)SuaKITPINVOKE.OneClassSegmentationEvaluator_Evaluate__SWIG_5(swigCPtr, ImageData.getCPtr(image), threshold, Size.getCPtr(kernelSize), strides, ImageData.getCPtr(resultImage), ref resultScore, RectArray.getCPtr(resultRects));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds resultProbMap, a FloatArray output, as well as the rectangles.
  /// </summary>
  public Status Evaluate(ImageData image, float threshold, Size kernelSize, ulong strides, ImageData resultImage, ref float resultScore, RectArray resultRects, FloatArray resultProbMap, SizeArray minDetectSizes, ImageData maskImage) {
    Status ret = (Status)SuaKITPINVOKE.OneClassSegmentationEvaluator_Evaluate__SWIG_6(swigCPtr, ImageData.getCPtr(image), threshold, Size.getCPtr(kernelSize), strides, ImageData.getCPtr(resultImage), ref resultScore, RectArray.getCPtr(resultRects), FloatArray.getCPtr(resultProbMap), SizeArray.getCPtr(minDetectSizes), ImageData.getCPtr(maskImage));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status Evaluate(ImageData image, float threshold, Size kernelSize, ulong strides, ImageData resultImage, ref float resultScore, RectArray resultRects, FloatArray resultProbMap, SizeArray minDetectSizes) {
    Status ret = (Status)SuaKITPINVOKE.OneClassSegmentationEvaluator_Evaluate__SWIG_7(swigCPtr, ImageData.getCPtr(image), threshold, Size.getCPtr(kernelSize), strides, ImageData.getCPtr(resultImage), ref resultScore, RectArray.getCPtr(resultRects), FloatArray.getCPtr(resultProbMap), SizeArray.getCPtr(minDetectSizes));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status Evaluate(ImageData image, float threshold, Size kernelSize, ulong strides, ImageData resultImage, ref float resultScore, RectArray resultRects, FloatArray resultProbMap) {
    Status ret = (Status)SuaKITPINVOKE.OneClassSegmentationEvaluator_Evaluate__SWIG_8(swigCPtr, ImageData.getCPtr(image), threshold, Size.getCPtr(kernelSize), strides, ImageData.getCPtr(resultImage), ref resultScore, RectArray.getCPtr(resultRects), FloatArray.getCPtr(resultProbMap));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static, so no evaluator needs to exist; the model path and device are sent straight to the
  /// native query.
  /// </summary>
  public static ulong GetMaxNetworkSize(string networkPath, DeviceDescriptor devDesc) {
    ulong ret = SuaKITPINVOKE.OneClassSegmentationEvaluator_GetMaxNetworkSize(new SuaKITPINVOKE.SWIGWStringMarshal(networkPath).swigCPtr, DeviceDescriptor.getCPtr(devDesc));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned Message owns its native memory, so disposing it frees the contour data.
  /// </summary>
  public Message GetContourJson() {
    Message ret = new Message(SuaKITPINVOKE.OneClassSegmentationEvaluator_GetContourJson(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// labelJson and thresholds are inputs. The remaining array and image arguments are outputs the
  /// native side fills, including the confusion matrix and per-class IoU values.
  /// </summary>
  public Status EvaluateForConfMat(ImageData image, string labelJson, SizeArray minDetectSizes, FloatArray thresholds, ImageData maskImage, ImageData resultImage, RectArray resultRects, Int32Array iouIndexList, FloatArray iouList, Int32Array confMat, FloatArray iouPerClass, FloatArray probMap) {
    Status ret = (Status)SuaKITPINVOKE.OneClassSegmentationEvaluator_EvaluateForConfMat(swigCPtr, ImageData.getCPtr(image), new SuaKITPINVOKE.SWIGWStringMarshal(labelJson).swigCPtr, SizeArray.getCPtr(minDetectSizes), FloatArray.getCPtr(thresholds), ImageData.getCPtr(maskImage), ImageData.getCPtr(resultImage), RectArray.getCPtr(resultRects), Int32Array.getCPtr(iouIndexList), FloatArray.getCPtr(iouList), Int32Array.getCPtr(confMat), FloatArray.getCPtr(iouPerClass), FloatArray.getCPtr(probMap));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ulong GetClassTotalNum() {
    ulong ret = SuaKITPINVOKE.OneClassSegmentationEvaluator_GetClassTotalNum(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Marshal.PtrToStringAnsi copies the returned native string into a managed string, and a zero
  /// pointer yields null.
  /// </summary>
  public string GetClassName(ulong i) {
    string ret = Marshal.PtrToStringAnsi(SuaKITPINVOKE.OneClassSegmentationEvaluator_GetClassName(swigCPtr, i));
    return ret;
  }

  /// <summary>
  /// Returns a new wrapper that owns its own native object, which the caller should dispose.
  /// </summary>
  public DeviceDescriptor GetDeviceDescriptor() {
    DeviceDescriptor ret = new DeviceDescriptor(SuaKITPINVOKE.OneClassSegmentationEvaluator_GetDeviceDescriptor(swigCPtr), true);
    return ret;
  }

  public ulong GetDeviceId() {
    ulong ret = SuaKITPINVOKE.OneClassSegmentationEvaluator_GetDeviceId(swigCPtr);
    return ret;
  }

  public DeviceKind GetDeviceKind() {
    DeviceKind ret = (DeviceKind)SuaKITPINVOKE.OneClassSegmentationEvaluator_GetDeviceKind(swigCPtr);
    return ret;
  }

  public Status GetStatus() {
    Status ret = (Status)SuaKITPINVOKE.OneClassSegmentationEvaluator_GetStatus(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Calls the native destroy routine but leaves the handle and the ownership flag unchanged, so
  /// Dispose still calls delete afterwards.
  /// </summary>
  public Status Destroy() {
    Status ret = (Status)SuaKITPINVOKE.OneClassSegmentationEvaluator_Destroy(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Reports the network height.
  /// </summary>
  public ulong GetNetworkH() {
    ulong ret = SuaKITPINVOKE.OneClassSegmentationEvaluator_GetNetworkH(swigCPtr);
    return ret;
  }

  public ulong GetNetworkW() {
    ulong ret = SuaKITPINVOKE.OneClassSegmentationEvaluator_GetNetworkW(swigCPtr);
    return ret;
  }

  public ulong GetNetworkC() {
    ulong ret = SuaKITPINVOKE.OneClassSegmentationEvaluator_GetNetworkC(swigCPtr);
    return ret;
  }

  public ulong GetMultiImageCount() {
    ulong ret = SuaKITPINVOKE.OneClassSegmentationEvaluator_GetMultiImageCount(swigCPtr);
    return ret;
  }

  public InputDataType GetDataType() {
    InputDataType ret = (InputDataType)SuaKITPINVOKE.OneClassSegmentationEvaluator_GetDataType(swigCPtr);
    return ret;
  }
}
}
