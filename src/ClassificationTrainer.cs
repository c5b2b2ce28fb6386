/*
 * Wraps a native classification trainer that trains a model from ClassificationTrainData,
 * forwarding each call through SuaKITPINVOKE. Construction takes the input type, a device, a
 * training configuration and a model save path, optionally with a base model path, and throws if
 * the native side leaves an exception pending. Training starts with StartTrain on training and
 * optional validation data; isTraining, MessageIsEmpty, GetMessage, WaitTrain and StopTrain then
 * query, drain, wait on or end that run. Handle ownership and disposal follow the same pattern as
 * ClassificationTrainData.
 */
using System;
using System.Runtime.InteropServices;

namespace TalmeVo {

public class ClassificationTrainer : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ClassificationTrainer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ClassificationTrainer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ClassificationTrainer() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SuaKITPINVOKE.delete_ClassificationTrainer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Owns the new native trainer. Configuration objects travel as handles, so a null devDesc or
  /// traincfg reaches native code as a null pointer. The pending-exception check runs after the
  /// handle and ownership have been stored.
  /// </summary>
  public ClassificationTrainer(InputDataType inputDataType, DeviceDescriptor devDesc, ClassificationTrainConfig traincfg, string modelSavePath, string baseModelPath) : this(SuaKITPINVOKE.new_ClassificationTrainer__SWIG_0((int)inputDataType, DeviceDescriptor.getCPtr(devDesc), ClassificationTrainConfig.getCPtr(traincfg), new SuaKITPINVOKE.SWIGWStringMarshal(modelSavePath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(baseModelPath).swigCPtr), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  public ClassificationTrainer(InputDataType inputDataType, DeviceDescriptor devDesc, ClassificationTrainConfig traincfg, string modelSavePath) : this(SuaKITPINVOKE.new_ClassificationTrainer__SWIG_1((int)inputDataType, DeviceDescriptor.getCPtr(devDesc), ClassificationTrainConfig.getCPtr(traincfg), new SuaKITPINVOKE.SWIGWStringMarshal(modelSavePath).swigCPtr), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  public Status GetStatus() {
    Status ret = (Status)SuaKITPINVOKE.ClassificationTrainer_GetStatus(swigCPtr);
    return ret;
  }

  public InputDataType GetDataType() {
    InputDataType ret = (InputDataType)SuaKITPINVOKE.ClassificationTrainer_GetDataType(swigCPtr);
    return ret;
  }

  public bool isTraining() {
    bool ret = SuaKITPINVOKE.ClassificationTrainer_isTraining(swigCPtr);
    return ret;
  }

  /// <summary>
  /// A null trainData is sent as a zero handle; exceptions raised natively are rethrown here
  /// instead of being returned.
  /// </summary>
  public Status StartTrain(ClassificationTrainData trainData) {
    Status ret = (Status)SuaKITPINVOKE.ClassificationTrainer_StartTrain__SWIG_0(swigCPtr, ClassificationTrainData.getCPtr(trainData));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as above with a separate validation set, also passed as a handle that is zero for null.
  /// </summary>
  public Status StartTrain(ClassificationTrainData trainData, ClassificationTrainData validationData) {
    Status ret = (Status)SuaKITPINVOKE.ClassificationTrainer_StartTrain__SWIG_1(swigCPtr, ClassificationTrainData.getCPtr(trainData), ClassificationTrainData.getCPtr(validationData));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status WaitTrain() {
    Status ret = (Status)SuaKITPINVOKE.ClassificationTrainer_WaitTrain(swigCPtr);
    return ret;
  }

  public Message GetMessage() {
    // The Message wrapper is created with ownership true, so disposing it deletes the native
    // object returned by this call.
    Message ret = new Message(SuaKITPINVOKE.ClassificationTrainer_GetMessage(swigCPtr), true);
    return ret;
  }

  public bool MessageIsEmpty() {
    bool ret = SuaKITPINVOKE.ClassificationTrainer_MessageIsEmpty(swigCPtr);
    return ret;
  }

  public Status StopTrain() {
    Status ret = (Status)SuaKITPINVOKE.ClassificationTrainer_StopTrain(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Calls the native Destroy but keeps swigCPtr and ownership, so Dispose still deletes the
  /// trainer afterwards.
  /// </summary>
  public Status Destroy() {
    Status ret = (Status)SuaKITPINVOKE.ClassificationTrainer_Destroy(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static query that needs no trainer instance; the count comes from native code given only the
  /// image height, width and channel count.
  /// </summary>
  public static long GetMaxImageCount(int imageHeight, int imageWidth, int imageChannel) {
    long ret = SuaKITPINVOKE.ClassificationTrainer_GetMaxImageCount(imageHeight, imageWidth, imageChannel);
    return ret;
  }

}

}
