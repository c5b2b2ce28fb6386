/*
 * Wraps a native segmentation evaluator that is loaded from a model path for a given device and
 * network height, width and channel count. Thirteen Evaluate overloads fall into three groups. The
 * shortest produce only a result image, the middle ones also fill a RectArray, and the longest
 * also fill probability and uncertainty maps. Each group drops trailing optional inputs one at a
 * time. EvaluateForConfMat adds label comparison outputs. The remaining getters read back class
 * names, device and network settings from the native object. Ownership and disposal follow the
 * same pattern as the other wrappers.
 */
namespace TalmeVo
{
    using System.Runtime.InteropServices;
    
    public class SegmentationEvaluator : global::System.IDisposable {
      private HandleRef swigCPtr;
      protected bool swigCMemOwn;
    
      /// <summary>
      /// Takes an existing native pointer. cMemoryOwn decides whether Dispose deletes it.
      /// </summary>
      internal SegmentationEvaluator(global::System.IntPtr cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new HandleRef(this, cPtr);
      }
    
      /// <summary>
      /// A null wrapper maps to a zero handle, which is how null optional arguments reach native
      /// code.
      /// </summary>
      internal static HandleRef getCPtr(SegmentationEvaluator obj) {
        return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
      }
    
      ~SegmentationEvaluator() {
        Dispose();
      }
    
      public virtual void Dispose() {
        // The handle is zeroed after the first pass, so later calls, including the one from the
        // finalizer, do nothing.
        lock(this) {
          if(swigCPtr.Handle != global::System.IntPtr.Zero) {
            if(swigCMemOwn) {
              swigCMemOwn = false;
              SuaKITPINVOKE.delete_SegmentationEvaluator(swigCPtr);
            }
            swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
          }
          global::System.GC.SuppressFinalize(this);
        }
      }

    /// <summary>
    /// Four constructors differ only in how many trailing arguments they pass. Each shorter form
    /// calls its own native constructor, so the values for omitted arguments are decided natively.
    /// The model path is marshalled as a wide string.
    /// </summary>
    public SegmentationEvaluator(string modelPath, DeviceDescriptor devDesc, ulong networkH, ulong networkW, ulong networkC, InputDataType dataType, ulong multiImgCount, bool warmingup) : this(SuaKITPINVOKE.new_SegmentationEvaluator__SWIG_0(new SuaKITPINVOKE.SWIGWStringMarshal(modelPath).swigCPtr, DeviceDescriptor.getCPtr(devDesc), networkH, networkW, networkC, (int)dataType, multiImgCount, warmingup), true) {
      // If this throws, the caller gets no reference, and only the finalizer can release the
      // native pointer that was already returned.
      if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    }

    public SegmentationEvaluator(string modelPath, DeviceDescriptor devDesc, ulong networkH, ulong networkW, ulong networkC, InputDataType dataType, ulong multiImgCount) : this(SuaKITPINVOKE.new_SegmentationEvaluator__SWIG_1(new SuaKITPINVOKE.SWIGWStringMarshal(modelPath).swigCPtr, DeviceDescriptor.getCPtr(devDesc), networkH, networkW, networkC, (int)dataType, multiImgCount), true) {
      if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    }

    public SegmentationEvaluator(string modelPath, DeviceDescriptor devDesc, ulong networkH, ulong networkW, ulong networkC, InputDataType dataType) : this(SuaKITPINVOKE.new_SegmentationEvaluator__SWIG_2(new SuaKITPINVOKE.SWIGWStringMarshal(modelPath).swigCPtr, DeviceDescriptor.getCPtr(devDesc), networkH, networkW, networkC, (int)dataType), true) {
      if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    }

    public SegmentationEvaluator(string modelPath, DeviceDescriptor devDesc, ulong networkH, ulong networkW, ulong networkC) : this(SuaKITPINVOKE.new_SegmentationEvaluator__SWIG_3(new SuaKITPINVOKE.SWIGWStringMarshal(modelPath).swigCPtr, DeviceDescriptor.getCPtr(devDesc), networkH, networkW, networkC), true) {
      if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// This is the richest form of the group without rectangles. resultImage is passed by handle
    /// for native code to write into, and maskImage is the last optional input.
    /// </summary>
    public Status Evaluate(ImageData image, ImageData resultImage, SizeArray minDetectSizes, FloatArray probThresholds, ImageData maskImage) {
      // A null optional argument is passed as a zero handle, which is a different native call from
      // the shorter overload that omits it.
      Status ret = (Status)SuaKITPINVOKE.SegmentationEvaluator_Evaluate__SWIG_0(swigCPtr, ImageData.getCPtr(image), ImageData.getCPtr(resultImage), SizeArray.getCPtr(minDetectSizes), FloatArray.getCPtr(probThresholds), ImageData.getCPtr(maskImage));
      if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Status Evaluate(ImageData image, ImageData resultImage, SizeArray minDetectSizes, FloatArray probThresholds) {
      Status ret = (Status)SuaKITPINVOKE.SegmentationEvaluator_Evaluate__SWIG_1(swigCPtr, ImageData.getCPtr(image), ImageData.getCPtr(resultImage), SizeArray.getCPtr(minDetectSizes), FloatArray.getCPtr(probThresholds));
      if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Status Evaluate(ImageData image, ImageData resultImage, SizeArray minDetectSizes) {
      Status ret = (Status)SuaKITPINVOKE.SegmentationEvaluator_Evaluate__SWIG_2(swigCPtr, ImageData.getCPtr(image), ImageData.getCPtr(resultImage), SizeArray.getCPtr(minDetectSizes));
      if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// This is the minimal form, passing only the input and output images.
    /// </summary>
    public Status Evaluate(ImageData image, ImageData resultImage) {
      Status ret = (Status)SuaKITPINVOKE.SegmentationEvaluator_Evaluate__SWIG_3(swigCPtr, ImageData.getCPtr(image), ImageData.getCPtr(resultImage));
      if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The middle group is the same as the four forms above, but each also passes resultRects as an
    /// output container before the optional inputs.
    /// </summary>
    public Status Evaluate(ImageData image, ImageData resultImage, RectArray resultRects, SizeArray minDetectSizes, FloatArray probThresholds, ImageData maskImage) {
      Status ret = (Status)SuaKITPINVOKE.SegmentationEvaluator_Evaluate__SWIG_4(swigCPtr, ImageData.getCPtr(image), ImageData.getCPtr(resultImage), RectArray.getCPtr(resultRects), SizeArray.getCPtr(minDetectSizes), FloatArray.getCPtr(probThresholds), ImageData.getCPtr(maskImage));
      if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Status Evaluate(ImageData image, ImageData resultImage, RectArray resultRects, SizeArray minDetectSizes, FloatArray probThresholds) {
      Status ret = (Status)SuaKITPINVOKE.SegmentationEvaluator_Evaluate__SWIG_5(swigCPtr, ImageData.getCPtr(image), ImageData.getCPtr(resultImage), RectArray.getCPtr(resultRects), SizeArray.getCPtr(minDetectSizes), FloatArray.getCPtr(probThresholds));
      if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Status Evaluate(ImageData image, ImageData resultImage, RectArray resultRects, SizeArray minDetectSizes) {
      Status ret = (Status)SuaKITPINVOKE.SegmentationEvaluator_Evaluate__SWIG_6(swigCPtr, ImageData.getCPtr(image), ImageData.getCPtr(resultImage), RectArray.getCPtr(resultRects), SizeArray.getCPtr(minDetectSizes));
      if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// This is the shortest form that still fills rectangles. It has no size, threshold or mask
    /// inputs.
    /// </summary>
    public Status Evaluate(ImageData image, ImageData resultImage, RectArray resultRects) {
      Status ret = (Status)SuaKITPINVOKE.SegmentationEvaluator_Evaluate__SWIG_7(swigCPtr, ImageData.getCPtr(image), ImageData.getCPtr(resultImage), RectArray.getCPtr(resultRects));
      if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The longest group adds caller-supplied probability and uncertainty map arrays right after
    /// resultRects. It also accepts uncertainty thresholds alongside probability thresholds.
    /// </summary>
    public Status Evaluate(ImageData image, ImageData resultImage, RectArray resultRects, FloatArray resultProbMap, FloatArray resultUncertaintyMap, SizeArray minDetectSizes, FloatArray probThresholds, FloatArray uncertaintyThresholds, ImageData maskImage) {
      Status ret = (Status)SuaKITPINVOKE.SegmentationEvaluator_Evaluate__SWIG_8(swigCPtr, ImageData.getCPtr(image), ImageData.getCPtr(resultImage), RectArray.getCPtr(resultRects), FloatArray.getCPtr(resultProbMap), FloatArray.getCPtr(resultUncertaintyMap), SizeArray.getCPtr(minDetectSizes), FloatArray.getCPtr(probThresholds), FloatArray.getCPtr(uncertaintyThresholds), ImageData.getCPtr(maskImage));
      if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Status Evaluate(ImageData image, ImageData resultImage, RectArray resultRects, FloatArray resultProbMap, FloatArray resultUncertaintyMap, SizeArray minDetectSizes, FloatArray probThresholds, FloatArray uncertaintyThresholds) {
      Status ret = (Status)SuaKITPINVOKE.SegmentationEvaluator_Evaluate__SWIG_9(swigCPtr, ImageData.getCPtr(image), ImageData.getCPtr(resultImage), RectArray.getCPtr(resultRects), FloatArray.getCPtr(resultProbMap), FloatArray.getCPtr(resultUncertaintyMap), SizeArray.getCPtr(minDetectSizes), FloatArray.getCPtr(probThresholds), FloatArray.getCPtr(uncertaintyThresholds));
      if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Status Evaluate(ImageData image, ImageData resultImage, RectArray resultRects, FloatArray resultProbMap, FloatArray resultUncertaintyMap, SizeArray minDetectSizes, FloatArray probThresholds) {
      Status ret = (Status)SuaKITPINVOKE.SegmentationEvaluator_Evaluate__SWIG_10(swigCPtr, ImageData.getCPtr(image), ImageData.getCPtr(resultImage), RectArray.getCPtr(resultRects), FloatArray.getCPtr(resultProbMap), FloatArray.getCPtr(resultUncertaintyMap), SizeArray.getCPtr(minDetectSizes), FloatArray.getCPtr(probThresholds));
      if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Status Evaluate(ImageData image, ImageData resultImage, RectArray resultRects, FloatArray resultProbMap, FloatArray resultUncertaintyMap, SizeArray minDetectSizes) {
      Status ret = (Status)SuaKITPINVOKE.SegmentationEvaluator_Evaluate__SWIG_11(swigCPtr, ImageData.getCPtr(image), ImageData.getCPtr(resultImage), RectArray.getCPtr(resultRects), FloatArray.getCPtr(resultProbMap), FloatArray.getCPtr(resultUncertaintyMap), SizeArray.getCPtr(minDetectSizes));
      if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// This is the shortest map-producing form. All outputs are passed, but none of the optional
    /// inputs are.
    /// </summary>
    public Status Evaluate(ImageData image, ImageData resultImage, RectArray resultRects, FloatArray resultProbMap, FloatArray resultUncertaintyMap) {
      Status ret = (Status)SuaKITPINVOKE.SegmentationEvaluator_Evaluate__SWIG_12(swigCPtr, ImageData.getCPtr(image), ImageData.getCPtr(resultImage), RectArray.getCPtr(resultRects), FloatArray.getCPtr(resultProbMap), FloatArray.getCPtr(resultUncertaintyMap));
      if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// This is static, so it needs no evaluator instance. It takes a model path and device, and
    /// rethrows native exceptions like the constructors do.
    /// </summary>
    public static ulong GetMaxNetworkSize(string networkPath, DeviceDescriptor devDesc) {
      ulong ret = SuaKITPINVOKE.SegmentationEvaluator_GetMaxNetworkSize(new SuaKITPINVOKE.SWIGWStringMarshal(networkPath).swigCPtr, DeviceDescriptor.getCPtr(devDesc));
      if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
      return ret;
  }

    /// <summary>
    /// The returned Message owns its native object, so dispose it to free that memory promptly.
    /// </summary>
    public Message GetContourJson() {
      Message ret = new Message(SuaKITPINVOKE.SegmentationEvaluator_GetContourJson(swigCPtr), true);
      return ret;
    }

    /// <summary>
    /// This is the one evaluation entry point with no shorter overloads. Labels arrive as a JSON
    /// string, and every result, IoU and confusion-matrix container is supplied by the caller and
    /// passed by handle.
    /// </summary>
    public Status EvaluateForConfMat(ImageData image, string labelJson, SizeArray minDetectSizes, FloatArray probThresholds, FloatArray uncertaintyThresholds, ImageData maskImage, ImageData resultImage, RectArray resultRects, Int32Array iouIndexList, FloatArray iouList, Int32Array confMat, FloatArray iouPerClass, FloatArray probMap, FloatArray uncertaintyMap) {
      Status ret = (Status)SuaKITPINVOKE.SegmentationEvaluator_EvaluateForConfMat(swigCPtr, ImageData.getCPtr(image), new SuaKITPINVOKE.SWIGWStringMarshal(labelJson).swigCPtr, SizeArray.getCPtr(minDetectSizes), FloatArray.getCPtr(probThresholds), FloatArray.getCPtr(uncertaintyThresholds), ImageData.getCPtr(maskImage), ImageData.getCPtr(resultImage), RectArray.getCPtr(resultRects), Int32Array.getCPtr(iouIndexList), FloatArray.getCPtr(iouList), Int32Array.getCPtr(confMat), FloatArray.getCPtr(iouPerClass), FloatArray.getCPtr(probMap), FloatArray.getCPtr(uncertaintyMap));
      if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public ulong GetClassTotalNum() {
      ulong ret = SuaKITPINVOKE.SegmentationEvaluator_GetClassTotalNum(swigCPtr);
      return ret;
    }

    /// <summary>
    /// PtrToStringAnsi copies the native characters into a managed string and returns null for a
    /// null pointer. This wrapper does not free the native pointer.
    /// </summary>
    public string GetClassName(ulong i) {
      string ret = Marshal.PtrToStringAnsi(SuaKITPINVOKE.SegmentationEvaluator_GetClassName(swigCPtr, i));
      return ret;
    }

    public DeviceDescriptor GetDeviceDescriptor() {
      // The returned descriptor is created with ownership true, so it deletes its own native
      // object on Dispose.
      DeviceDescriptor ret = new DeviceDescriptor(SuaKITPINVOKE.SegmentationEvaluator_GetDeviceDescriptor(swigCPtr), true);
      return ret;
    }

    public ulong GetDeviceId() {
      ulong ret = SuaKITPINVOKE.SegmentationEvaluator_GetDeviceId(swigCPtr);
      return ret;
  }

    /// <summary>
    /// The native integer result is cast straight to DeviceKind, and the same cast pattern is used
    /// for Status and InputDataType.
    /// </summary>
    public DeviceKind GetDeviceKind() {
      DeviceKind ret = (DeviceKind)SuaKITPINVOKE.SegmentationEvaluator_GetDeviceKind(swigCPtr);
      return ret;
    }

    public Status GetStatus() {
      Status ret = (Status)SuaKITPINVOKE.SegmentationEvaluator_GetStatus(swigCPtr);
      return ret;
    }

    /// <summary>
    /// This leaves the handle and ownership flag unchanged, so Dispose still deletes the native
    /// object.
    /// </summary>
    public Status Destroy() {
      Status ret = (Status)SuaKITPINVOKE.SegmentationEvaluator_Destroy(swigCPtr);
      return ret;
    }

    /// <summary>
    /// These getters query the native object on every call. Nothing from construction is kept in
    /// this wrapper.
    /// </summary>
    public ulong GetNetworkH() {
      ulong ret = SuaKITPINVOKE.SegmentationEvaluator_GetNetworkH(swigCPtr);
      return ret;
  }

    public ulong GetNetworkW() {
      ulong ret = SuaKITPINVOKE.SegmentationEvaluator_GetNetworkW(swigCPtr);
      return ret;
  }

    public ulong GetNetworkC() {
      ulong ret = SuaKITPINVOKE.SegmentationEvaluator_GetNetworkC(swigCPtr);
      return ret;
  }

    public ulong GetMultiImageCount() {
      ulong ret = SuaKITPINVOKE.SegmentationEvaluator_GetMultiImageCount(swigCPtr);
      return ret;
  }

    public InputDataType GetDataType() {
      InputDataType ret = (InputDataType)SuaKITPINVOKE.SegmentationEvaluator_GetDataType(swigCPtr);
      return ret;
    }

  }
}
