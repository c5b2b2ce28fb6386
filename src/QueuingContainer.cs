/*
 * Wraps a native queue that feeds images to a classification evaluator and hands back results in
 * caller-supplied arrays. Construction takes the evaluator's native handle and, optionally, a flag
 * for debug probability maps. Callers push images tagged with an integer id, then collect classes
 * and ids through one of two result calls; the longer one also returns debug maps. Native
 * exceptions raised by these calls are rethrown here, while the length and status queries only
 * return values.
 */
namespace TalmeVo
{
    using System.Runtime.InteropServices;
    
    public class QueuingContainer : global::System.IDisposable {
      private HandleRef swigCPtr;
      protected bool swigCMemOwn;
    
      /// <summary>
      /// Takes an existing native pointer. cMemoryOwn decides whether Dispose will delete it.
      /// </summary>
      internal QueuingContainer(global::System.IntPtr cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new HandleRef(this, cPtr);
      }
    
      internal static HandleRef getCPtr(QueuingContainer obj) {
        // A null wrapper maps to a zero handle, so native code receives a null pointer.
        return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
      }
    
      ~QueuingContainer() {
        Dispose();
      }
    
      public virtual void Dispose() {
        // The zero-handle check makes repeated or finalizer-triggered calls harmless, and the
        // delete happens only while ownership is still held.
        lock(this) {
          if(swigCPtr.Handle != global::System.IntPtr.Zero) {
            if(swigCMemOwn) {
              swigCMemOwn = false;
              SuaKITPINVOKE.delete_QueuingContainer(swigCPtr);
            }
            swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
          }
          global::System.GC.SuppressFinalize(this);
        }
      }
    
      /// <summary>
      /// Only the evaluator's native handle is passed. This wrapper keeps no managed reference to
      /// the evaluator, so keeping it alive is up to the caller.
      /// </summary>
      public QueuingContainer(ClassificationEvaluator classificationEvaluatorPtr, bool useDebugProbMap) : this(SuaKITPINVOKE.new_QueuingContainer__SWIG_0(ClassificationEvaluator.getCPtr(classificationEvaluatorPtr), useDebugProbMap), true) {
        }

      public QueuingContainer(ClassificationEvaluator classificationEvaluatorPtr) : this(SuaKITPINVOKE.new_QueuingContainer__SWIG_1(ClassificationEvaluator.getCPtr(classificationEvaluatorPtr)), true) {
        }

    /// <summary>
    /// The image is passed by handle and imageId as a plain int. An exception recorded natively is
    /// rethrown after the call returns.
    /// </summary>
    public Status PushImageForEvaluate(ImageData image, int imageId) {
      Status ret = (Status)SuaKITPINVOKE.QueuingContainer_PushImageForEvaluate(swigCPtr, ImageData.getCPtr(image), imageId);
      if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The caller's arrays are passed by handle for native code to write into. This overload omits
    /// the debug-map array, while the next one adds an ImageArray for it.
    /// </summary>
    public Status GetResultOfEvaluation(Int32Array resultClasses, Int32Array resultIds) {
      Status ret = (Status)SuaKITPINVOKE.QueuingContainer_GetResultOfEvaluation__SWIG_0(swigCPtr, Int32Array.getCPtr(resultClasses), Int32Array.getCPtr(resultIds));
      if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Status GetResultOfEvaluation(Int32Array resultClasses, Int32Array resultIds, ImageArray resultDebugProbMaps) {
      Status ret = (Status)SuaKITPINVOKE.QueuingContainer_GetResultOfEvaluation__SWIG_1(swigCPtr, Int32Array.getCPtr(resultClasses), Int32Array.getCPtr(resultIds), ImageArray.getCPtr(resultDebugProbMaps));
      if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// This queries the native queue on every call, so the value can change between calls.
    /// </summary>
    public ulong GetQueueLength() {
      ulong ret = SuaKITPINVOKE.QueuingContainer_GetQueueLength(swigCPtr);
      return ret;
  }

    public Status GetStatus() {
      Status ret = (Status)SuaKITPINVOKE.QueuingContainer_GetStatus(swigCPtr);
      return ret;
    }

    /// <summary>
    /// This leaves the handle and ownership flag unchanged, so Dispose still deletes the native
    /// object.
    /// </summary>
    public Status Destroy() {
      Status ret = (Status)SuaKITPINVOKE.QueuingContainer_Destroy(swigCPtr);
      return ret;
    }

  }
}
