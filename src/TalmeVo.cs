/*
 * Static wrappers that forward each call to a native entry point in SuaKITPINVOKE and cast its
 * integer result to a Status. Managed wrapper objects cross the boundary as native handles from
 * their getCPtr methods, and strings go through a marshalling helper. After several calls the code
 * checks SWIG's pending-exception slot and throws what the native side recorded, so a failure can
 * reach the caller as an exception rather than a Status. Memory from TalmeVo_Malloc is released
 * with TalmeVo_Free.
 */
using System;
using System.Runtime.InteropServices;

namespace TalmeVo {

public class TalmeVo {
  public static string GetErrorMessage() {
    // Reads a null-terminated ANSI string at the returned native pointer; a zero pointer yields
    // null.
    string ret = Marshal.PtrToStringAnsi(SuaKITPINVOKE.GetErrorMessage());
    return ret;
  }

  public static Status ResizeImage(ImageData src, ImageData dst) {
    Status ret = (Status)SuaKITPINVOKE.ResizeImage(ImageData.getCPtr(src), ImageData.getCPtr(dst));
    // The native side can record an exception during the call; it is rethrown here after the
    // status is captured, so the caller gets the exception instead of ret.
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_void TalmeVo_Malloc(ulong byteSize) {
    IntPtr cPtr = SuaKITPINVOKE.TalmeVo_Malloc(byteSize);
    // A zero native pointer becomes null rather than a wrapper, so callers must test for null. The
    // wrapper is created with ownership false, so disposing it never frees the block; release it
    // through TalmeVo_Free.
    SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    return ret;
  }

  public static void TalmeVo_Free(SWIGTYPE_p_void m_startp) {
    // Takes the raw handle out of the wrapper so the native side frees the same block that
    // TalmeVo_Malloc handed out.
    SuaKITPINVOKE.TalmeVo_Free(SWIGTYPE_p_void.getCPtr(m_startp));
  }

  public static Status GetFrequencyDistribution(FloatArray inputArr, ulong classN, float minVal, float maxVal, ulong ranks, Int64Array resultFreqDist) {
    Status ret = (Status)SuaKITPINVOKE.GetFrequencyDistribution(FloatArray.getCPtr(inputArr), classN, minVal, maxVal, ranks, Int64Array.getCPtr(resultFreqDist));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Status GetMaxScore(FloatArray inputArr, ulong classN, ulong totalClassN, Int64Array resultMaxScore) {
    Status ret = (Status)SuaKITPINVOKE.GetMaxScore(FloatArray.getCPtr(inputArr), classN, totalClassN, Int64Array.getCPtr(resultMaxScore));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Status TurnOnLogger() {
    Status ret = (Status)SuaKITPINVOKE.TurnOnLogger();
    return ret;
  }

  public static Status TurnOnConsoleLogger() {
    Status ret = (Status)SuaKITPINVOKE.TurnOnConsoleLogger();
    return ret;
  }

  public static Status TalmeVo_ExtraFacilitiesInit() {
    Status ret = (Status)SuaKITPINVOKE.TalmeVo_ExtraFacilitiesInit();
    return ret;
  }

  public static Status GetTrainedModelInfo(TrainedModelInfo trainedModelInfo, string modelPath) {
    // The path is converted to a native wide string, and only its pointer is passed.
    Status ret = (Status)SuaKITPINVOKE.GetTrainedModelInfo(TrainedModelInfo.getCPtr(trainedModelInfo), new SuaKITPINVOKE.SWIGWStringMarshal(modelPath).swigCPtr);
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Status isContinueTrainableBaseModel(ModelType modelType, int imgCnt, int numberOfClasses, string modelPath) {
    // The enum crosses the boundary as its underlying int value.
    Status ret = (Status)SuaKITPINVOKE.isContinueTrainableBaseModel((int)modelType, imgCnt, numberOfClasses, new SuaKITPINVOKE.SWIGWStringMarshal(modelPath).swigCPtr);
    return ret;
  }

}

}
