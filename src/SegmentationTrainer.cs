/*
 * Runs native segmentation training. The constructor binds an input type, a device, a
 * SegmentationTrainConfig and a model save path, plus an optional base model path. StartTrain then
 * hands over one or two SegmentationTrainData containers by handle. While training runs,
 * isTraining, MessageIsEmpty and GetMessage poll progress, WaitTrain blocks on the native side,
 * and StopTrain asks it to halt. The config and data wrappers must not be disposed before they are
 * passed, because a disposed wrapper yields a zero handle.
 */
using System;
using System.Runtime.InteropServices;

namespace TalmeVo
{
public class SegmentationTrainer : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SegmentationTrainer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SegmentationTrainer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SegmentationTrainer() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SuaKITPINVOKE.delete_SegmentationTrainer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Also passes baseModelPath. Both paths go through SWIGWStringMarshal, and a null devDesc or
  /// traincfg crosses as a zero handle.
  /// </summary>
  public SegmentationTrainer(InputDataType inputDataType, DeviceDescriptor devDesc, SegmentationTrainConfig traincfg, string modelSavePath, string baseModelPath) : this(SuaKITPINVOKE.new_SegmentationTrainer__SWIG_0((int)inputDataType, DeviceDescriptor.getCPtr(devDesc), SegmentationTrainConfig.getCPtr(traincfg), new SuaKITPINVOKE.SWIGWStringMarshal(modelSavePath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(baseModelPath).swigCPtr), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Without a base model path, so the native factory decides what training starts from.
  /// </summary>
  public SegmentationTrainer(InputDataType inputDataType, DeviceDescriptor devDesc, SegmentationTrainConfig traincfg, string modelSavePath) : this(SuaKITPINVOKE.new_SegmentationTrainer__SWIG_1((int)inputDataType, DeviceDescriptor.getCPtr(devDesc), SegmentationTrainConfig.getCPtr(traincfg), new SuaKITPINVOKE.SWIGWStringMarshal(modelSavePath).swigCPtr), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  public Status GetStatus() {
    Status ret = (Status)SuaKITPINVOKE.SegmentationTrainer_GetStatus(swigCPtr);
    return ret;
  }

  public InputDataType GetDataType() {
    InputDataType ret = (InputDataType)SuaKITPINVOKE.SegmentationTrainer_GetDataType(swigCPtr);
    return ret;
  }

  public bool isTraining() {
    bool ret = SuaKITPINVOKE.SegmentationTrainer_isTraining(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Training data only, passed by handle. A pending native error is rethrown; otherwise the Status
  /// is returned.
  /// </summary>
  public Status StartTrain(SegmentationTrainData trainData) {
    Status ret = (Status)SuaKITPINVOKE.SegmentationTrainer_StartTrain__SWIG_0(swigCPtr, SegmentationTrainData.getCPtr(trainData));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds a separate validation container. Passing null here sends a zero handle rather than
  /// selecting the single-argument overload.
  /// </summary>
  public Status StartTrain(SegmentationTrainData trainData, SegmentationTrainData validationData) {
    Status ret = (Status)SuaKITPINVOKE.SegmentationTrainer_StartTrain__SWIG_1(swigCPtr, SegmentationTrainData.getCPtr(trainData), SegmentationTrainData.getCPtr(validationData));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status WaitTrain() {
    Status ret = (Status)SuaKITPINVOKE.SegmentationTrainer_WaitTrain(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The returned Message owns its native object, so disposing it deletes that object. Check
  /// MessageIsEmpty first to avoid taking an empty one.
  /// </summary>
  public Message GetMessage() {
    Message ret = new Message(SuaKITPINVOKE.SegmentationTrainer_GetMessage(swigCPtr), true);
    return ret;
  }

  public bool MessageIsEmpty() {
    bool ret = SuaKITPINVOKE.SegmentationTrainer_MessageIsEmpty(swigCPtr);
    return ret;
  }

  public Status StopTrain() {
    Status ret = (Status)SuaKITPINVOKE.SegmentationTrainer_StopTrain(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Native cleanup that returns a Status. The handle and ownership flag stay set, so Dispose still
  /// deletes the trainer later.
  /// </summary>
  public Status Destroy() {
    Status ret = (Status)SuaKITPINVOKE.SegmentationTrainer_Destroy(swigCPtr);
    return ret;
  }
}
}
