/*
 * Wraps a native one-class segmentation trainer behind a pointer that this object may own. A
 * public constructor creates the native trainer from a device, a configuration and one or two
 * paths, and takes ownership of it. After that, StartTrain, StopTrain, WaitTrain and the status
 * and message queries all forward the stored handle to the native interop class. Training state
 * lives on the native side, and nothing is cached here. Dispose deletes the native object only
 * while this wrapper still owns it, and the finalizer calls Dispose as a fallback.
 */
namespace TalmeVo
{
    using System.Runtime.InteropServices;
    
    public class OneClassSegmentationTrainer : global::System.IDisposable {
      /// <summary>
      /// Native object address paired with this wrapper. HandleRef keeps the wrapper from being
      /// collected while a native call that received it is still running. Dispose resets it to a
      /// zero handle.
      /// </summary>
      private HandleRef swigCPtr;
      /// <summary>
      /// True while this wrapper must delete the native object. It is cleared before the delete
      /// call, so a repeated Dispose can never delete twice.
      /// </summary>
      protected bool swigCMemOwn;
    
      internal OneClassSegmentationTrainer(global::System.IntPtr cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new HandleRef(this, cPtr);
      }
    
      /// <summary>
      /// A null wrapper maps to a zero handle, so a null argument reaches native code as a null
      /// pointer instead of throwing here.
      /// </summary>
      internal static HandleRef getCPtr(OneClassSegmentationTrainer obj) {
        return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
      }
    
      /// <summary>
      /// Runs only if the caller never disposed this object, because Dispose suppresses
      /// finalization once it has run.
      /// </summary>
      ~OneClassSegmentationTrainer() {
        Dispose();
      }
    
      public virtual void Dispose() {
        // The lock serializes an explicit Dispose with one from the finalizer thread. The
        // zero-handle check turns every call after the first into a no-op.
        lock(this) {
          if(swigCPtr.Handle != global::System.IntPtr.Zero) {
            if(swigCMemOwn) {
              swigCMemOwn = false;
              SuaKITPINVOKE.delete_OneClassSegmentationTrainer(swigCPtr);
            }
            swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
          }
          global::System.GC.SuppressFinalize(this);
        }
      }

    /// <summary>
    /// Both public constructors pass the new native pointer to the internal constructor with
    /// ownership true. They then rethrow any exception the native side recorded while constructing.
    /// The two-path and one-path forms call different native constructors.
    /// </summary>
    public OneClassSegmentationTrainer(InputDataType inputDataType, DeviceDescriptor devDesc, OneClassSegmentationTrainConfig traincfg, string modelSavePath, string baseModelPath) : this(SuaKITPINVOKE.new_OneClassSegmentationTrainer__SWIG_0((int)inputDataType, DeviceDescriptor.getCPtr(devDesc), OneClassSegmentationTrainConfig.getCPtr(traincfg), new SuaKITPINVOKE.SWIGWStringMarshal(modelSavePath).swigCPtr, new SuaKITPINVOKE.SWIGWStringMarshal(baseModelPath).swigCPtr), true) {
      if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    }

    public OneClassSegmentationTrainer(InputDataType inputDataType, DeviceDescriptor devDesc, OneClassSegmentationTrainConfig traincfg, string modelSavePath) : this(SuaKITPINVOKE.new_OneClassSegmentationTrainer__SWIG_1((int)inputDataType, DeviceDescriptor.getCPtr(devDesc), OneClassSegmentationTrainConfig.getCPtr(traincfg), new SuaKITPINVOKE.SWIGWStringMarshal(modelSavePath).swigCPtr), true) {
      if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    }

    public Status GetStatus() {
      Status ret = (Status)SuaKITPINVOKE.OneClassSegmentationTrainer_GetStatus(swigCPtr);
      return ret;
    }

    public InputDataType GetDataType() {
      InputDataType ret = (InputDataType)SuaKITPINVOKE.OneClassSegmentationTrainer_GetDataType(swigCPtr);
      return ret;
    }

    public bool isTraining() {
      bool ret = SuaKITPINVOKE.OneClassSegmentationTrainer_isTraining(swigCPtr);
      return ret;
    }

    /// <summary>
    /// Besides the returned status, this rethrows an exception recorded natively during the call. A
    /// null trainData is passed as a zero handle.
    /// </summary>
    public Status StartTrain(OneClassSegmentationTrainData trainData) {
      Status ret = (Status)SuaKITPINVOKE.OneClassSegmentationTrainer_StartTrain__SWIG_0(swigCPtr, OneClassSegmentationTrainData.getCPtr(trainData));
      if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// This is the same as the single-argument form but also passes validation data. Passing null
    /// here is not the same native call as using the shorter overload.
    /// </summary>
    public Status StartTrain(OneClassSegmentationTrainData trainData, OneClassSegmentationTrainData validationData) {
      Status ret = (Status)SuaKITPINVOKE.OneClassSegmentationTrainer_StartTrain__SWIG_1(swigCPtr, OneClassSegmentationTrainData.getCPtr(trainData), OneClassSegmentationTrainData.getCPtr(validationData));
      if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// This returns only the native status. Unlike StartTrain, it does not check for a pending
    /// native exception.
    /// </summary>
    public Status WaitTrain() {
      Status ret = (Status)SuaKITPINVOKE.OneClassSegmentationTrainer_WaitTrain(swigCPtr);
      return ret;
    }

    public Message GetMessage() {
      // The returned Message is created with ownership true, so disposing it, or letting it be
      // finalized, deletes its native object.
      Message ret = new Message(SuaKITPINVOKE.OneClassSegmentationTrainer_GetMessage(swigCPtr), true);
      return ret;
    }

    public bool MessageIsEmpty() {
      bool ret = SuaKITPINVOKE.OneClassSegmentationTrainer_MessageIsEmpty(swigCPtr);
      return ret;
    }

    public Status StopTrain() {
      Status ret = (Status)SuaKITPINVOKE.OneClassSegmentationTrainer_StopTrain(swigCPtr);
      return ret;
    }

    /// <summary>
    /// This calls the native Destroy but leaves the handle and ownership flag unchanged, so Dispose
    /// still deletes the native object afterwards.
    /// </summary>
    public Status Destroy() {
      Status ret = (Status)SuaKITPINVOKE.OneClassSegmentationTrainer_Destroy(swigCPtr);
      return ret;
    }

    }
}
