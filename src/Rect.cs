/*
 * Exposes a native rectangle made of x, y, width, height and a class number. The rectangle is
 * created natively in one of three ways, or wrapped from an existing pointer. Every property
 * getter and setter goes straight to the native object, so this wrapper stores nothing but the
 * pointer and an ownership flag. Dispose deletes the native rectangle only when this wrapper owns
 * it.
 */
namespace TalmeVo
{
    using System.Runtime.InteropServices;
    
    public class Rect : global::System.IDisposable {
      private HandleRef swigCPtr;
      protected bool swigCMemOwn;
    
      /// <summary>
      /// The ownership flag passed here lets RectArray hand out both borrowed and owned rectangles.
      /// </summary>
      internal Rect(global::System.IntPtr cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new HandleRef(this, cPtr);
      }
    
      internal static HandleRef getCPtr(Rect obj) {
        return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
      }
    
      ~Rect() {
        Dispose();
      }
    
      public virtual void Dispose() {
        // The delete happens once at most. Afterwards the handle is zero, and later calls do
        // nothing.
        lock(this) {
          if(swigCPtr.Handle != global::System.IntPtr.Zero) {
            if(swigCMemOwn) {
              swigCMemOwn = false;
              SuaKITPINVOKE.delete_Rect(swigCPtr);
            }
            swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
          }
          global::System.GC.SuppressFinalize(this);
        }
      }

    /// <summary>
    /// Three constructors call separate native constructors: with a class number, without one, and
    /// with no arguments. The values a shorter form leaves unset are decided natively.
    /// </summary>
    public Rect(ulong _x, ulong _y, ulong _width, ulong _height, ulong classNum) : this(SuaKITPINVOKE.new_Rect__SWIG_0(_x, _y, _width, _height, classNum), true) {
      }

    public Rect(ulong _x, ulong _y, ulong _width, ulong _height) : this(SuaKITPINVOKE.new_Rect__SWIG_1(_x, _y, _width, _height), true) {
      }

    public Rect() : this(SuaKITPINVOKE.new_Rect__SWIG_2(), true) {
      }

    /// <summary>
    /// The emptiness test is made natively, not computed here from width and height.
    /// </summary>
    public bool IsEmpty() {
      bool ret = SuaKITPINVOKE.Rect_IsEmpty(swigCPtr);
      return ret;
    }

    /// <summary>
    /// Each access reads or writes the native field directly. A value set here is therefore seen by
    /// any other wrapper holding the same native pointer.
    /// </summary>
    public ulong x { 
      set {
        SuaKITPINVOKE.Rect_x_set(swigCPtr, value);
      } 
      get {
        ulong ret = SuaKITPINVOKE.Rect_x_get(swigCPtr);
        return ret;
      } 
    }

    public ulong y { 
      set {
        SuaKITPINVOKE.Rect_y_set(swigCPtr, value);
      } 
      get {
        ulong ret = SuaKITPINVOKE.Rect_y_get(swigCPtr);
        return ret;
      } 
    }

    public ulong width { 
      set {
        SuaKITPINVOKE.Rect_width_set(swigCPtr, value);
      } 
      get {
        ulong ret = SuaKITPINVOKE.Rect_width_get(swigCPtr);
        return ret;
      } 
    }

    public ulong height { 
      set {
        SuaKITPINVOKE.Rect_height_set(swigCPtr, value);
      } 
      get {
        ulong ret = SuaKITPINVOKE.Rect_height_get(swigCPtr);
        return ret;
      } 
    }

    public ulong classNumber { 
      set {
        SuaKITPINVOKE.Rect_classNumber_set(swigCPtr, value);
      } 
      get {
        ulong ret = SuaKITPINVOKE.Rect_classNumber_get(swigCPtr);
        return ret;
      } 
    }

  }
}
