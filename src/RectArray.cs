/*
 * Wraps a native array of rectangles that can be created empty or with a given size. It gives
 * element access in two ownership modes and reports its length and byte size. Elements are read
 * either as borrowed wrappers or as wrappers that own their native object. SetAt writes an element
 * and rethrows any native exception.
 */
namespace TalmeVo
{
    using System.Runtime.InteropServices;
    
    public class RectArray : global::System.IDisposable {
      private HandleRef swigCPtr;
      protected bool swigCMemOwn;
    
      internal RectArray(global::System.IntPtr cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new HandleRef(this, cPtr);
      }
    
      internal static HandleRef getCPtr(RectArray obj) {
        return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
      }
    
      ~RectArray() {
        Dispose();
      }
    
      public virtual void Dispose() {
        lock(this) {
          if(swigCPtr.Handle != global::System.IntPtr.Zero) {
            if(swigCMemOwn) {
              swigCMemOwn = false;
              SuaKITPINVOKE.delete_RectArray(swigCPtr);
            }
            swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
          }
          global::System.GC.SuppressFinalize(this);
        }
      }
    
      /// <summary>
      /// Two constructors: an empty native array, or one created with size elements.
      /// </summary>
      public RectArray() : this(SuaKITPINVOKE.new_RectArray__SWIG_0(), true) {
        }

      public RectArray(ulong size) : this(SuaKITPINVOKE.new_RectArray__SWIG_1(size), true) {
        }

    public Rect GetAt(ulong idx) {
      // The wrapper is created with ownership false, so disposing the returned Rect never deletes
      // its native object. That object's lifetime is governed natively, not by this wrapper.
      Rect ret = new Rect(SuaKITPINVOKE.RectArray_GetAt(swigCPtr, idx), false);
      return ret;
    }

    public Rect GetValue(ulong idx) {
      // The wrapper is created with ownership true, so the returned Rect deletes its native object
      // on Dispose.
      Rect ret = new Rect(SuaKITPINVOKE.RectArray_GetValue(swigCPtr, idx), true);
      return ret;
    }

    /// <summary>
    /// This is reported separately from GetLength; both come from the native array.
    /// </summary>
    public ulong GetByteSize() {
      ulong ret = SuaKITPINVOKE.RectArray_GetByteSize(swigCPtr);
      return ret;
    }

    public ulong GetLength() {
      ulong ret = SuaKITPINVOKE.RectArray_GetLength(swigCPtr);
      return ret;
    }

    /// <summary>
    /// This is the only member here that checks for a pending native exception, so errors raised
    /// natively during the write reach the caller as exceptions as well as through the status.
    /// </summary>
    public Status SetAt(ulong idx, Rect item) {
      Status ret = (Status)SuaKITPINVOKE.RectArray_SetAt(swigCPtr, idx, Rect.getCPtr(item));
      if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }
}
