/*
 * Runs a native detection training job. A constructor binds the input type, device,
 * DetectionTrainConfig, save path and an optional base model path. StartTrain then hands one or
 * two DetectionTrainData sets to native code. isTraining, WaitTrain, StopTrain and the message
 * calls observe the run or end it. Config, device and data are passed by handle only, so their
 * wrappers keep ownership and still delete those native objects when disposed.
 */
namespace TalmeVo {

using System;
using System.Runtime.InteropServices;

public class DetectionTrainer : IDisposable {
	private HandleRef swigCPtr;
	/// <summary>
	/// Set to true by both public constructors. It is cleared before delete_DetectionTrainer, so
	/// the native trainer is deleted at most once.
	/// </summary>
	protected bool swigCMemOwn;

	internal DetectionTrainer(IntPtr cPtr, bool cMemoryOwn) {
		swigCMemOwn = cMemoryOwn;
		swigCPtr = new HandleRef(this, cPtr);
	}

	internal static HandleRef getCPtr(DetectionTrainer obj) {
		return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	}

  ~DetectionTrainer() {
    Dispose();
  }

	public virtual void Dispose() {
    lock(this) {
		  if(swigCPtr.Handle != IntPtr.Zero) {
			  if (swigCMemOwn) {
				  swigCMemOwn = false;
				  SuaKITPINVOKE.delete_DetectionTrainer(swigCPtr);
			  }
			  swigCPtr = new HandleRef(null, IntPtr.Zero);
		  }
		  GC.SuppressFinalize(this);
    }
	}

  /// <summary>
  /// baseModelPath is sent as a wide string; the four-argument form leaves it out.
  /// </summary>
  public DetectionTrainer(InputDataType inputDataType, DeviceDescriptor devDesc, DetectionTrainConfig traincfg, string modelSavePath, string baseModelPath) : this(SuaKITPINVOKE.new_DetectionTrainer__SWIG_0((int)inputDataType, DeviceDescriptor.getCPtr(devDesc), DetectionTrainConfig.getCPtr(traincfg), new SuaKITPINVOKE.SWIGWStringMarshal(modelSavePath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(baseModelPath).swigCPtr), true) {
    // A queued native error is rethrown after the wrapper already owns the native trainer, so the
    // finalizer still deletes it.
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  public DetectionTrainer(InputDataType inputDataType, DeviceDescriptor devDesc, DetectionTrainConfig traincfg, string modelSavePath) : this(SuaKITPINVOKE.new_DetectionTrainer__SWIG_1((int)inputDataType, DeviceDescriptor.getCPtr(devDesc), DetectionTrainConfig.getCPtr(traincfg), new SuaKITPINVOKE.SWIGWStringMarshal(modelSavePath).swigCPtr), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

  public Status GetStatus() {
    Status ret = (Status)SuaKITPINVOKE.DetectionTrainer_GetStatus(swigCPtr);
    return ret;
  }

  public InputDataType GetDataType() {
    InputDataType ret = (InputDataType)SuaKITPINVOKE.DetectionTrainer_GetDataType(swigCPtr);
    return ret;
  }

  public bool isTraining() {
    bool ret = SuaKITPINVOKE.DetectionTrainer_isTraining(swigCPtr);
    return ret;
  }

  public Status StartTrain(DetectionTrainData trainData) {
    // A null trainData becomes a zero pointer. Any queued native error is rethrown before the
    // Status returns.
    Status ret = (Status)SuaKITPINVOKE.DetectionTrainer_StartTrain__SWIG_0(swigCPtr, DetectionTrainData.getCPtr(trainData));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status StartTrain(DetectionTrainData trainData, DetectionTrainData validationData) {
    // The second set goes to native code as validationData, and a null one is sent as a zero
    // pointer.
    Status ret = (Status)SuaKITPINVOKE.DetectionTrainer_StartTrain__SWIG_1(swigCPtr, DetectionTrainData.getCPtr(trainData), DetectionTrainData.getCPtr(validationData));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Status WaitTrain() {
    Status ret = (Status)SuaKITPINVOKE.DetectionTrainer_WaitTrain(swigCPtr);
    return ret;
  }

  public Message GetMessage() {
    // The Message wrapper owns its native object, so each call yields a new object that the caller
    // should dispose.
    Message ret = new Message(SuaKITPINVOKE.DetectionTrainer_GetMessage(swigCPtr), true);
    return ret;
  }

  public bool MessageIsEmpty() {
    bool ret = SuaKITPINVOKE.DetectionTrainer_MessageIsEmpty(swigCPtr);
    return ret;
  }

  public Status StopTrain() {
    Status ret = (Status)SuaKITPINVOKE.DetectionTrainer_StopTrain(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Calls only the native Destroy. The handle stays set, so Dispose or the finalizer still deletes
  /// the native trainer afterwards.
  /// </summary>
  public Status Destroy() {
    Status ret = (Status)SuaKITPINVOKE.DetectionTrainer_Destroy(swigCPtr);
    return ret;
  }

}

}
