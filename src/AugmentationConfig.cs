/*
 * Wraps a native augmentation-settings object in a managed class. Every property reads or writes
 * one field of that native object through a P/Invoke call on the stored handle, so no value is
 * cached on the managed side. The public constructors allocate a new native object and mark this
 * wrapper as its owner. The internal constructor instead adopts an existing pointer, and the
 * caller decides who owns it. Dispose, whether called directly or by the finalizer, frees the
 * native object only when it is owned and then zeroes the handle, so every property access belongs
 * before Dispose.
 */
namespace TalmeVo {

using System;
using System.Runtime.InteropServices;

public class AugmentationConfig : IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper so the garbage collector keeps the wrapper alive
  /// while a native call that uses the handle is running; IntPtr.Zero marks a disposed or null
  /// object.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper must delete the native object. Dispose clears it before deleting,
  /// so a second Dispose can never free the same pointer twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts cPtr as is. With cMemoryOwn false, Dispose only drops the handle and leaves the native
  /// object alive for whoever owns it.
  /// </summary>
  internal AugmentationConfig(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives other native calls the raw handle. A null wrapper maps to a zero handle instead of
  /// throwing.
  /// </summary>
  internal static HandleRef getCPtr(AugmentationConfig obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose if the caller never did. Dispose suppresses finalization, so an explicit Dispose
  /// keeps this from running again.
  /// </summary>
  ~AugmentationConfig() {
    Dispose();
  }

  /// <summary>
  /// Locking on this serializes Dispose with a concurrent call or the finalizer, and the
  /// zero-handle check turns repeat calls into no-ops. For example, the first call on an owned
  /// object deletes it and zeroes the handle; a second call finds Zero and only suppresses
  /// finalization.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the native delete, so a repeated Dispose cannot reach the
          // delete a second time.
          swigCMemOwn = false;
          SuaKITPINVOKE.delete_AugmentationConfig(swigCPtr);
        }
        // The handle is zeroed even when not owned, so getCPtr and the properties afterwards see
        // Zero instead of a pointer that someone else may free.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a native object using the native default constructor and takes ownership of it.
  /// </summary>
  public AugmentationConfig() : this(SuaKITPINVOKE.new_AugmentationConfig__SWIG_0(), true) {
  }

  /// <summary>
  /// Each overload below drops one trailing parameter and calls a different native constructor,
  /// leaving the omitted trailing values to that constructor. The three reserve flags are taken by
  /// no overload and can only be set through their properties.
  /// </summary>
  public AugmentationConfig(bool lrFlip, bool udFlip, bool rotation90, bool contrast, bool brightness, bool crop, bool sharpen, bool blur, bool colorwise, bool gradation, bool distortion, bool rotation, bool noise, int brightnessMin, int brightnessMax, double sharpenKernelMin, double sharpenKernelMax, double gaussianBlurKernelMin, double gaussianBlurKernelMax) : this(SuaKITPINVOKE.new_AugmentationConfig__SWIG_1(lrFlip, udFlip, rotation90, contrast, brightness, crop, sharpen, blur, colorwise, gradation, distortion, rotation, noise, brightnessMin, brightnessMax, sharpenKernelMin, sharpenKernelMax, gaussianBlurKernelMin, gaussianBlurKernelMax), true) {
  }

  public AugmentationConfig(bool lrFlip, bool udFlip, bool rotation90, bool contrast, bool brightness, bool crop, bool sharpen, bool blur, bool colorwise, bool gradation, bool distortion, bool rotation, bool noise, int brightnessMin, int brightnessMax, double sharpenKernelMin, double sharpenKernelMax, double gaussianBlurKernelMin) : this(SuaKITPINVOKE.new_AugmentationConfig__SWIG_2(lrFlip, udFlip, rotation90, contrast, brightness, crop, sharpen, blur, colorwise, gradation, distortion, rotation, noise, brightnessMin, brightnessMax, sharpenKernelMin, sharpenKernelMax, gaussianBlurKernelMin), true) {
  }

  public AugmentationConfig(bool lrFlip, bool udFlip, bool rotation90, bool contrast, bool brightness, bool crop, bool sharpen, bool blur, bool colorwise, bool gradation, bool distortion, bool rotation, bool noise, int brightnessMin, int brightnessMax, double sharpenKernelMin, double sharpenKernelMax) : this(SuaKITPINVOKE.new_AugmentationConfig__SWIG_3(lrFlip, udFlip, rotation90, contrast, brightness, crop, sharpen, blur, colorwise, gradation, distortion, rotation, noise, brightnessMin, brightnessMax, sharpenKernelMin, sharpenKernelMax), true) {
  }

  public AugmentationConfig(bool lrFlip, bool udFlip, bool rotation90, bool contrast, bool brightness, bool crop, bool sharpen, bool blur, bool colorwise, bool gradation, bool distortion, bool rotation, bool noise, int brightnessMin, int brightnessMax, double sharpenKernelMin) : this(SuaKITPINVOKE.new_AugmentationConfig__SWIG_4(lrFlip, udFlip, rotation90, contrast, brightness, crop, sharpen, blur, colorwise, gradation, distortion, rotation, noise, brightnessMin, brightnessMax, sharpenKernelMin), true) {
  }

  public AugmentationConfig(bool lrFlip, bool udFlip, bool rotation90, bool contrast, bool brightness, bool crop, bool sharpen, bool blur, bool colorwise, bool gradation, bool distortion, bool rotation, bool noise, int brightnessMin, int brightnessMax) : this(SuaKITPINVOKE.new_AugmentationConfig__SWIG_5(lrFlip, udFlip, rotation90, contrast, brightness, crop, sharpen, blur, colorwise, gradation, distortion, rotation, noise, brightnessMin, brightnessMax), true) {
  }

  public AugmentationConfig(bool lrFlip, bool udFlip, bool rotation90, bool contrast, bool brightness, bool crop, bool sharpen, bool blur, bool colorwise, bool gradation, bool distortion, bool rotation, bool noise, int brightnessMin) : this(SuaKITPINVOKE.new_AugmentationConfig__SWIG_6(lrFlip, udFlip, rotation90, contrast, brightness, crop, sharpen, blur, colorwise, gradation, distortion, rotation, noise, brightnessMin), true) {
  }

  /// <summary>
  /// The shortest overload passes only the thirteen on/off switches.
  /// </summary>
  public AugmentationConfig(bool lrFlip, bool udFlip, bool rotation90, bool contrast, bool brightness, bool crop, bool sharpen, bool blur, bool colorwise, bool gradation, bool distortion, bool rotation, bool noise) : this(SuaKITPINVOKE.new_AugmentationConfig__SWIG_7(lrFlip, udFlip, rotation90, contrast, brightness, crop, sharpen, blur, colorwise, gradation, distortion, rotation, noise), true) {
  }

  /// <summary>
  /// Each get or set crosses into native code on every access, so reading a property twice makes
  /// two native calls.
  /// </summary>
  public bool m_lrFlip {
    set {
      SuaKITPINVOKE.AugmentationConfig_m_lrFlip_set(swigCPtr, value);
    } 
    get {
      bool ret = SuaKITPINVOKE.AugmentationConfig_m_lrFlip_get(swigCPtr);
      return ret;
    } 
  }

  public bool m_udFlip {
    set {
      SuaKITPINVOKE.AugmentationConfig_m_udFlip_set(swigCPtr, value);
    } 
    get {
      bool ret = SuaKITPINVOKE.AugmentationConfig_m_udFlip_get(swigCPtr);
      return ret;
    } 
  }

  public bool m_rotation90 {
    set {
      SuaKITPINVOKE.AugmentationConfig_m_rotation90_set(swigCPtr, value);
    } 
    get {
      bool ret = SuaKITPINVOKE.AugmentationConfig_m_rotation90_get(swigCPtr);
      return ret;
    } 
  }

  public bool m_contrast {
    set {
      SuaKITPINVOKE.AugmentationConfig_m_contrast_set(swigCPtr, value);
    } 
    get {
      bool ret = SuaKITPINVOKE.AugmentationConfig_m_contrast_get(swigCPtr);
      return ret;
    } 
  }

  public bool m_brightness {
    set {
      SuaKITPINVOKE.AugmentationConfig_m_brightness_set(swigCPtr, value);
    } 
    get {
      bool ret = SuaKITPINVOKE.AugmentationConfig_m_brightness_get(swigCPtr);
      return ret;
    } 
  }

  public bool m_crop {
    set {
      SuaKITPINVOKE.AugmentationConfig_m_crop_set(swigCPtr, value);
    } 
    get {
      bool ret = SuaKITPINVOKE.AugmentationConfig_m_crop_get(swigCPtr);
      return ret;
    } 
  }

  public bool m_sharpen {
    set {
      SuaKITPINVOKE.AugmentationConfig_m_sharpen_set(swigCPtr, value);
    } 
    get {
      bool ret = SuaKITPINVOKE.AugmentationConfig_m_sharpen_get(swigCPtr);
      return ret;
    } 
  }

  public bool m_blur {
    set {
      SuaKITPINVOKE.AugmentationConfig_m_blur_set(swigCPtr, value);
    } 
    get {
      bool ret = SuaKITPINVOKE.AugmentationConfig_m_blur_get(swigCPtr);
      return ret;
    } 
  }

  public bool m_colorwise {
    set {
      SuaKITPINVOKE.AugmentationConfig_m_colorwise_set(swigCPtr, value);
    } 
    get {
      bool ret = SuaKITPINVOKE.AugmentationConfig_m_colorwise_get(swigCPtr);
      return ret;
    } 
  }

  public bool m_gradation {
    set {
      SuaKITPINVOKE.AugmentationConfig_m_gradation_set(swigCPtr, value);
    } 
    get {
      bool ret = SuaKITPINVOKE.AugmentationConfig_m_gradation_get(swigCPtr);
      return ret;
    } 
  }

  public bool m_distortion {
    set {
      SuaKITPINVOKE.AugmentationConfig_m_distortion_set(swigCPtr, value);
    } 
    get {
      bool ret = SuaKITPINVOKE.AugmentationConfig_m_distortion_get(swigCPtr);
      return ret;
    } 
  }

  public bool m_rotation {
    set {
      SuaKITPINVOKE.AugmentationConfig_m_rotation_set(swigCPtr, value);
    } 
    get {
      bool ret = SuaKITPINVOKE.AugmentationConfig_m_rotation_get(swigCPtr);
      return ret;
    } 
  }

  public bool m_noise {
    set {
      SuaKITPINVOKE.AugmentationConfig_m_noise_set(swigCPtr, value);
    } 
    get {
      bool ret = SuaKITPINVOKE.AugmentationConfig_m_noise_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// No constructor sets this flag or the next two; only these setters write them.
  /// </summary>
  public bool m_reserve1 {
    set {
      SuaKITPINVOKE.AugmentationConfig_m_reserve1_set(swigCPtr, value);
    } 
    get {
      bool ret = SuaKITPINVOKE.AugmentationConfig_m_reserve1_get(swigCPtr);
      return ret;
    } 
  }

  public bool m_reserve2 {
    set {
      SuaKITPINVOKE.AugmentationConfig_m_reserve2_set(swigCPtr, value);
    } 
    get {
      bool ret = SuaKITPINVOKE.AugmentationConfig_m_reserve2_get(swigCPtr);
      return ret;
    } 
  }

  public bool m_reserve3 {
    set {
      SuaKITPINVOKE.AugmentationConfig_m_reserve3_set(swigCPtr, value);
    } 
    get {
      bool ret = SuaKITPINVOKE.AugmentationConfig_m_reserve3_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Neither brightness setter checks the other bound, so a minimum above the maximum (say 40 and
  /// 10) is stored as given.
  /// </summary>
  public int m_brightnessMin {
    set {
      SuaKITPINVOKE.AugmentationConfig_m_brightnessMin_set(swigCPtr, value);
    } 
    get {
      int ret = SuaKITPINVOKE.AugmentationConfig_m_brightnessMin_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Pairs with m_brightnessMin as the upper bound of the brightness range; the value is sent to
  /// native code unchanged.
  /// </summary>
  public int m_brightnessMax {
    set {
      SuaKITPINVOKE.AugmentationConfig_m_brightnessMax_set(swigCPtr, value);
    } 
    get {
      int ret = SuaKITPINVOKE.AugmentationConfig_m_brightnessMax_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The sharpen kernel bounds are doubles and, like the brightness pair, are not checked against
  /// each other here.
  /// </summary>
  public double m_sharpenKernelMin {
    set {
      SuaKITPINVOKE.AugmentationConfig_m_sharpenKernelMin_set(swigCPtr, value);
    } 
    get {
      double ret = SuaKITPINVOKE.AugmentationConfig_m_sharpenKernelMin_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Upper sharpen kernel bound, passed through unchanged on each set.
  /// </summary>
  public double m_sharpenKernelMax {
    set {
      SuaKITPINVOKE.AugmentationConfig_m_sharpenKernelMax_set(swigCPtr, value);
    } 
    get {
      double ret = SuaKITPINVOKE.AugmentationConfig_m_sharpenKernelMax_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The blur constructor parameters are named gaussianBlurKernelMin and Max, while these
  /// properties are named Sigma; the code shown does not link the two.
  /// </summary>
  public double m_gaussianBlurSigmaMin {
    set {
      SuaKITPINVOKE.AugmentationConfig_m_gaussianBlurSigmaMin_set(swigCPtr, value);
    } 
    get {
      double ret = SuaKITPINVOKE.AugmentationConfig_m_gaussianBlurSigmaMin_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Upper blur bound, read and written straight through the native handle like every other
  /// property.
  /// </summary>
  public double m_gaussianBlurSigmaMax {
    set {
      SuaKITPINVOKE.AugmentationConfig_m_gaussianBlurSigmaMax_set(swigCPtr, value);
    } 
    get {
      double ret = SuaKITPINVOKE.AugmentationConfig_m_gaussianBlurSigmaMax_get(swigCPtr);
      return ret;
    } 
  }

}

}
