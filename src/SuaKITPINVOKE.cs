/*
 * Declares one extern for each native TalmeVo entry point behind the configuration, training-data,
 * trainer, evaluator, array and utility objects, plus the helpers that carry strings and errors
 * across the boundary. A new_ function returns a native object as a bare IntPtr, and later calls
 * take it back as a HandleRef, which keeps the managed holder reachable until the call returns.
 * Native code reports null arguments through a delegate registered when this class is first used.
 * The delegate leaves an exception in a per-thread slot of SWIGPendingException for the caller to
 * check with Pending or collect with Retrieve. String arguments are HandleRef pointers to native
 * copies made by the two marshaller classes.
 */
namespace TalmeVo {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// The P/Invoke layer: one extern per native entry point that the wrappers call, the pending
/// exception that native code raises through a registered callback, and the string marshallers.
/// </summary>
class SuaKITPINVOKE {

  /// <summary>
  /// Connects the native argument-null callback to managed code. All of its work happens in its
  /// static constructor, so creating one instance is enough to register the callback.
  /// </summary>
  protected class SWIGExceptionHelper {
    /// <summary>
    /// Signature that native code calls back with an error message and the name of the offending
    /// parameter. Both arrive as managed strings.
    /// </summary>
    public delegate void ExceptionArgumentDelegate(string message, string paramName);

    /// <summary>
    /// The delegate sits in a static field so it stays reachable for the life of the process.
    /// Native code holds only a function pointer to it, and a collected delegate would leave that
    /// pointer dangling.
    /// </summary>
    static ExceptionArgumentDelegate argumentNullDelegate = new ExceptionArgumentDelegate(SetPendingArgumentNullException);

    /// <summary>
    /// Gives the delegate to native code, which can then call it to report a null argument.
    /// </summary>
    [DllImport("TalmeVo")] public static extern void SWIGRegisterExceptionCallbacks_TalmeVo(ExceptionArgumentDelegate argumentNullDelegate);

    /// <summary>
    /// Runs on the thread that made the failing native call. If that thread still holds an
    /// uncollected exception, it is removed first and its message appended, for example "x is null
    /// Inner Exception: earlier text". Set below therefore always finds the slot empty and does not
    /// throw.
    /// </summary>
    static void SetPendingArgumentNullException(string message, string paramName) {
      Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new ArgumentNullException(paramName, message));
    }

    /// <summary>
    /// A static constructor runs once per application domain, so registration happens once however
    /// many helper instances are created.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_TalmeVo(argumentNullDelegate);
    }
  }

  /// <summary>
  /// Creating this instance forces the helper's static constructor to run, so the callback is
  /// registered when SuaKITPINVOKE is first used, before any extern declared here runs.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// An explicit static constructor, even an empty one, keeps the type from being beforefieldinit.
  /// The field initializer above then runs exactly at first access to the class, not at an earlier
  /// or later point the runtime chooses.
  /// </summary>
  static SuaKITPINVOKE() {
  }

  /// <summary>
  /// The exception raised by native code during the current call on this thread, if any.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// ThreadStatic gives each thread its own slot, so an exception raised during a native call on
    /// one thread is never collected by another. The null initializer runs only on the first
    /// thread, but null is also the default on every other thread.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;
    /// <summary>
    /// Shared by all threads, unlike the slot above. It counts the threads holding an uncollected
    /// exception and lets Pending and Retrieve return at once when the count is zero.
    /// </summary>
    private static int numExceptionsPending = 0;
    /// <summary>
    /// Only the writes to the shared count take this lock. The per-thread slot needs no lock.
    /// </summary>
    private static object exceptionsLock = new object();

    /// <summary>
    /// True only when the shared count is positive and this thread's own slot is set. A positive
    /// count caused by another thread still gives false here.
    /// </summary>
    public static bool Pending {
      get {
        bool pending = false;
        if (numExceptionsPending > 0)
          if (pendingException != null)
            pending = true;
        return pending;
      }
    }

    /// <summary>
    /// Stores e as this thread's pending exception. If the slot is still occupied, it throws an
    /// ApplicationException that carries the earlier exception's text and has e as its inner
    /// exception, and the slot and the count stay unchanged. Each Set must therefore be matched by
    /// a Retrieve on the same thread.
    /// </summary>
    public static void Set(Exception e) {
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      // The slot is filled before the count is raised. Both happen on the calling thread, so a
      // Retrieve on that thread never sees one without the other.
      pendingException = e;
      lock(exceptionsLock) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Returns this thread's pending exception, clears the slot and lowers the shared count by one.
    /// With nothing pending it returns null. Two calls in a row give the exception and then null,
    /// so the count is lowered only once.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = null;
      // With a count of zero no thread can hold an exception, because Set raises the count each
      // time it fills a slot. The per-thread slot is read only after that cheap test.
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          lock(exceptionsLock) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }
  }

  /// <summary>
  /// A UTF-16 copy of a string in native memory; a null string gives a zero pointer.
  /// </summary>
  public class SWIGWStringMarshal : IDisposable {
    /// <summary>
    /// The pointer passed to native string parameters. It is wrapped in a HandleRef that refers
    /// back to this marshaller, so the marshaller and its buffer stay alive until a call that uses
    /// them returns.
    /// </summary>
    public readonly HandleRef swigCPtr;

    /// <summary>
    /// StringToHGlobalUni copies the string as UTF-16 with a two-byte terminator, so "ab" takes 6
    /// bytes. A null string gives IntPtr.Zero, and no memory is allocated.
    /// </summary>
    public SWIGWStringMarshal(string str) {
      swigCPtr = new HandleRef(this, str == null ? IntPtr.Zero : Marshal.StringToHGlobalUni(str));
    }

    /// <summary>
    /// If Dispose is never called, the finalizer frees the buffer, but the native memory is held
    /// until the finalizer thread gets to this object.
    /// </summary>
    ~SWIGWStringMarshal() {
      Dispose();
    }

    /// <summary>
    /// Releases the native buffer. FreeHGlobal does nothing for IntPtr.Zero, so a marshaller built
    /// from null disposes without error. SuppressFinalize stops the finalizer from running again
    /// after an explicit Dispose.
    /// </summary>
    public virtual void Dispose() {
      lock(this) {
        Marshal.FreeHGlobal(swigCPtr.Handle);
        GC.SuppressFinalize(this);
      }
    }
  }

  /// <summary>
  /// A narrow (UTF-8) copy of a string in native memory; a null string gives a zero pointer.
  /// </summary>
  public class SWIGStringMarshal : IDisposable {
    /// <summary>
    /// Same role as the UTF-16 marshaller's pointer, but the buffer holds UTF-8 bytes followed by
    /// one zero byte.
    /// </summary>
    public readonly HandleRef swigCPtr;

    /// <summary>
    /// Builds a null-terminated UTF-8 copy in four steps: encode, allocate one byte more than the
    /// encoding, copy, then write the terminator. For "héllo" the encoding takes 6 bytes because é
    /// needs two, so 7 bytes are allocated and byte 6 is set to zero. An empty string still gets a
    /// one-byte buffer holding only the terminator, unlike null, which gives IntPtr.Zero.
    /// </summary>
    public SWIGStringMarshal(string str) {
      IntPtr p = IntPtr.Zero;
      if (str != null) {
        // A U+0000 character inside str encodes as a zero byte, so a reader that stops at the
        // first zero sees the string cut short at that point.
        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(str);
        // AllocHGlobal throws OutOfMemoryException when the allocation fails. That happens before
        // swigCPtr is assigned, so no half-built marshaller escapes.
        p = Marshal.AllocHGlobal(bytes.Length + 1);
        Marshal.Copy(bytes, 0, p, bytes.Length);
        // The byte length is never passed along with the pointer, so this zero byte is the only
        // end marker the receiver gets.
        Marshal.WriteByte(p, bytes.Length, 0);
      }
      swigCPtr = new HandleRef(this, p);
    }

    /// <summary>
    /// Frees the UTF-8 buffer on finalization when Dispose was never called, as for the UTF-16
    /// marshaller.
    /// </summary>
    ~SWIGStringMarshal() {
      Dispose();
    }

    /// <summary>
    /// Frees the UTF-8 buffer. FreeHGlobal accepts the zero pointer that a null string produces and
    /// does nothing with it.
    /// </summary>
    public virtual void Dispose() {
      lock(this) {
        Marshal.FreeHGlobal(swigCPtr.Handle);
        GC.SuppressFinalize(this);
      }
    }
  }

  /// <summary>
  /// Each extern from here on binds one TalmeVo export by its exact name. A name the library does
  /// not export fails with EntryPointNotFoundException on the first call, and a library that cannot
  /// be loaded fails with DllNotFoundException. Each delete_ function takes the HandleRef of an
  /// object that the matching new_ functions returned as a bare IntPtr.
  /// </summary>
  [DllImport("TalmeVo")] public static extern void delete_AugmentationConfig(HandleRef swigCPtr);
  /// <summary>
  /// The form without arguments. The flag values it sets can be read back through the getters
  /// below.
  /// </summary>
  [DllImport("TalmeVo")] public static extern IntPtr new_AugmentationConfig__SWIG_0();
  /// <summary>
  /// The full form takes thirteen on/off switches, two int brightness bounds and four double
  /// bounds. No bool parameter carries MarshalAs, so each crosses as the 4-byte Win32 BOOL, which
  /// is the platform-invoke default for bool.
  /// </summary>
  [DllImport("TalmeVo")] public static extern IntPtr new_AugmentationConfig__SWIG_1(bool lrFlip, bool udFlip, bool rotation90, bool contrast, bool brightness, bool crop, bool sharpen, bool blur, bool colorwise, bool gradation, bool distortion, bool rotation, bool noise, int brightnessMin, int brightnessMax, double sharpenKernelMin, double sharpenKernelMax, double gaussianBlurKernelMin, double gaussianBlurKernelMax);
  /// <summary>
  /// Overloads _2 to _7 each drop the last parameter of the one before. _1 has 19 parameters, _2
  /// has 18, and so on down to _7, which has only the 13 flags. A caller picks the entry point by
  /// how many trailing bounds it supplies.
  /// </summary>
  [DllImport("TalmeVo")] public static extern IntPtr new_AugmentationConfig__SWIG_2(bool lrFlip, bool udFlip, bool rotation90, bool contrast, bool brightness, bool crop, bool sharpen, bool blur, bool colorwise, bool gradation, bool distortion, bool rotation, bool noise, int brightnessMin, int brightnessMax, double sharpenKernelMin, double sharpenKernelMax, double gaussianBlurKernelMin);
  [DllImport("TalmeVo")] public static extern IntPtr new_AugmentationConfig__SWIG_3(bool lrFlip, bool udFlip, bool rotation90, bool contrast, bool brightness, bool crop, bool sharpen, bool blur, bool colorwise, bool gradation, bool distortion, bool rotation, bool noise, int brightnessMin, int brightnessMax, double sharpenKernelMin, double sharpenKernelMax);
  [DllImport("TalmeVo")] public static extern IntPtr new_AugmentationConfig__SWIG_4(bool lrFlip, bool udFlip, bool rotation90, bool contrast, bool brightness, bool crop, bool sharpen, bool blur, bool colorwise, bool gradation, bool distortion, bool rotation, bool noise, int brightnessMin, int brightnessMax, double sharpenKernelMin);
  [DllImport("TalmeVo")] public static extern IntPtr new_AugmentationConfig__SWIG_5(bool lrFlip, bool udFlip, bool rotation90, bool contrast, bool brightness, bool crop, bool sharpen, bool blur, bool colorwise, bool gradation, bool distortion, bool rotation, bool noise, int brightnessMin, int brightnessMax);
  [DllImport("TalmeVo")] public static extern IntPtr new_AugmentationConfig__SWIG_6(bool lrFlip, bool udFlip, bool rotation90, bool contrast, bool brightness, bool crop, bool sharpen, bool blur, bool colorwise, bool gradation, bool distortion, bool rotation, bool noise, int brightnessMin);
  [DllImport("TalmeVo")] public static extern IntPtr new_AugmentationConfig__SWIG_7(bool lrFlip, bool udFlip, bool rotation90, bool contrast, bool brightness, bool crop, bool sharpen, bool blur, bool colorwise, bool gradation, bool distortion, bool rotation, bool noise);
  /// <summary>
  /// Each field has a setter and getter pair that takes the object's HandleRef and moves one value
  /// per native call, so changing N fields costs N calls.
  /// </summary>
  [DllImport("TalmeVo")] public static extern void AugmentationConfig_m_lrFlip_set(HandleRef swigCPtr, bool value);
  /// <summary>
  /// Getter results are bool by the same 4-byte BOOL default, and any non-zero native value reads
  /// as true.
  /// </summary>
  [DllImport("TalmeVo")] public static extern bool AugmentationConfig_m_lrFlip_get(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void AugmentationConfig_m_udFlip_set(HandleRef swigCPtr, bool value);
  [DllImport("TalmeVo")] public static extern bool AugmentationConfig_m_udFlip_get(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void AugmentationConfig_m_rotation90_set(HandleRef swigCPtr, bool value);
  [DllImport("TalmeVo")] public static extern bool AugmentationConfig_m_rotation90_get(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void AugmentationConfig_m_contrast_set(HandleRef swigCPtr, bool value);
  [DllImport("TalmeVo")] public static extern bool AugmentationConfig_m_contrast_get(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void AugmentationConfig_m_brightness_set(HandleRef swigCPtr, bool value);
  [DllImport("TalmeVo")] public static extern bool AugmentationConfig_m_brightness_get(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void AugmentationConfig_m_crop_set(HandleRef swigCPtr, bool value);
  [DllImport("TalmeVo")] public static extern bool AugmentationConfig_m_crop_get(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void AugmentationConfig_m_sharpen_set(HandleRef swigCPtr, bool value);
  [DllImport("TalmeVo")] public static extern bool AugmentationConfig_m_sharpen_get(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void AugmentationConfig_m_blur_set(HandleRef swigCPtr, bool value);
  [DllImport("TalmeVo")] public static extern bool AugmentationConfig_m_blur_get(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void AugmentationConfig_m_colorwise_set(HandleRef swigCPtr, bool value);
  [DllImport("TalmeVo")] public static extern bool AugmentationConfig_m_colorwise_get(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void AugmentationConfig_m_gradation_set(HandleRef swigCPtr, bool value);
  [DllImport("TalmeVo")] public static extern bool AugmentationConfig_m_gradation_get(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void AugmentationConfig_m_distortion_set(HandleRef swigCPtr, bool value);
  [DllImport("TalmeVo")] public static extern bool AugmentationConfig_m_distortion_get(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void AugmentationConfig_m_rotation_set(HandleRef swigCPtr, bool value);
  [DllImport("TalmeVo")] public static extern bool AugmentationConfig_m_rotation_get(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void AugmentationConfig_m_noise_set(HandleRef swigCPtr, bool value);
  [DllImport("TalmeVo")] public static extern bool AugmentationConfig_m_noise_get(HandleRef swigCPtr);
  /// <summary>
  /// The three reserve flags have getters and setters but none of the constructors above takes
  /// them, so they can only be changed through these setters after construction.
  /// </summary>
  [DllImport("TalmeVo")] public static extern void AugmentationConfig_m_reserve1_set(HandleRef swigCPtr, bool value);
  [DllImport("TalmeVo")] public static extern bool AugmentationConfig_m_reserve1_get(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void AugmentationConfig_m_reserve2_set(HandleRef swigCPtr, bool value);
  [DllImport("TalmeVo")] public static extern bool AugmentationConfig_m_reserve2_get(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void AugmentationConfig_m_reserve3_set(HandleRef swigCPtr, bool value);
  [DllImport("TalmeVo")] public static extern bool AugmentationConfig_m_reserve3_get(HandleRef swigCPtr);
  /// <summary>
  /// The brightness bounds are ints, while the sharpen and blur bounds below are doubles.
  /// </summary>
  [DllImport("TalmeVo")] public static extern void AugmentationConfig_m_brightnessMin_set(HandleRef swigCPtr, int value);
  [DllImport("TalmeVo")] public static extern int AugmentationConfig_m_brightnessMin_get(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void AugmentationConfig_m_brightnessMax_set(HandleRef swigCPtr, int value);
  [DllImport("TalmeVo")] public static extern int AugmentationConfig_m_brightnessMax_get(HandleRef swigCPtr);
  /// <summary>
  /// Sharpen bounds cross as 8-byte doubles, in the same min-then-max order that the constructor
  /// uses for them.
  /// </summary>
  [DllImport("TalmeVo")] public static extern void AugmentationConfig_m_sharpenKernelMin_set(HandleRef swigCPtr, double value);
  [DllImport("TalmeVo")] public static extern double AugmentationConfig_m_sharpenKernelMin_get(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void AugmentationConfig_m_sharpenKernelMax_set(HandleRef swigCPtr, double value);
  [DllImport("TalmeVo")] public static extern double AugmentationConfig_m_sharpenKernelMax_get(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void AugmentationConfig_m_gaussianBlurSigmaMin_set(HandleRef swigCPtr, double value);
  [DllImport("TalmeVo")] public static extern double AugmentationConfig_m_gaussianBlurSigmaMin_get(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void AugmentationConfig_m_gaussianBlurSigmaMax_set(HandleRef swigCPtr, double value);
  [DllImport("TalmeVo")] public static extern double AugmentationConfig_m_gaussianBlurSigmaMax_get(HandleRef swigCPtr);
  /// <summary>
  /// Classification evaluator. The model path is a string handle made by one of the marshallers,
  /// and the device is passed as a handle as well.
  /// </summary>
  [DllImport("TalmeVo")] public static extern void delete_ClassificationEvaluator(HandleRef swigCPtr);
  /// <summary>
  /// The full constructor takes the network height, width and channel count and the batch size as
  /// 64-bit unsigned values, dataType as a plain int, then the multi-image count and the warmingup
  /// flag. Overloads _1 to _4 drop warmingup, then multiImgCount, then dataType, then batchSize, so
  /// the three network dimensions are the minimum.
  /// </summary>
  [DllImport("TalmeVo")] public static extern IntPtr new_ClassificationEvaluator__SWIG_0(HandleRef modelPath, HandleRef devDesc, ulong networkH, ulong networkW, ulong networkC, ulong batchSize, int dataType, ulong multiImgCount, bool warmingup);
  [DllImport("TalmeVo")] public static extern IntPtr new_ClassificationEvaluator__SWIG_1(HandleRef modelPath, HandleRef devDesc, ulong networkH, ulong networkW, ulong networkC, ulong batchSize, int dataType, ulong multiImgCount);
  [DllImport("TalmeVo")] public static extern IntPtr new_ClassificationEvaluator__SWIG_2(HandleRef modelPath, HandleRef devDesc, ulong networkH, ulong networkW, ulong networkC, ulong batchSize, int dataType);
  [DllImport("TalmeVo")] public static extern IntPtr new_ClassificationEvaluator__SWIG_3(HandleRef modelPath, HandleRef devDesc, ulong networkH, ulong networkW, ulong networkC, ulong batchSize);
  [DllImport("TalmeVo")] public static extern IntPtr new_ClassificationEvaluator__SWIG_4(HandleRef modelPath, HandleRef devDesc, ulong networkH, ulong networkW, ulong networkC);
  /// <summary>
  /// Single-image evaluation writes the predicted class into resultClass through a ref long, which
  /// passes the address of the caller's variable for the call. In C# that variable must be assigned
  /// before the call. _1 drops maskImage and _2 also drops probThresholds.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int ClassificationEvaluator_Evaluate__SWIG_0(HandleRef swigCPtr, HandleRef image, ref long resultClass, HandleRef probThresholds, HandleRef maskImage);
  [DllImport("TalmeVo")] public static extern int ClassificationEvaluator_Evaluate__SWIG_1(HandleRef swigCPtr, HandleRef image, ref long resultClass, HandleRef probThresholds);
  [DllImport("TalmeVo")] public static extern int ClassificationEvaluator_Evaluate__SWIG_2(HandleRef swigCPtr, HandleRef image, ref long resultClass);
  /// <summary>
  /// A second family, _3 to _6, also fills resultProbMap and writes resultUncertainty through a ref
  /// float. Each later overload drops one trailing input, from maskImage through
  /// uncertaintyThresholds to probThresholds.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int ClassificationEvaluator_Evaluate__SWIG_3(HandleRef swigCPtr, HandleRef image, ref long resultClass, HandleRef resultProbMap, ref float resultUncertainty, HandleRef probThresholds, HandleRef uncertaintyThresholds, HandleRef maskImage);
  [DllImport("TalmeVo")] public static extern int ClassificationEvaluator_Evaluate__SWIG_4(HandleRef swigCPtr, HandleRef image, ref long resultClass, HandleRef resultProbMap, ref float resultUncertainty, HandleRef probThresholds, HandleRef uncertaintyThresholds);
  [DllImport("TalmeVo")] public static extern int ClassificationEvaluator_Evaluate__SWIG_5(HandleRef swigCPtr, HandleRef image, ref long resultClass, HandleRef resultProbMap, ref float resultUncertainty, HandleRef probThresholds);
  [DllImport("TalmeVo")] public static extern int ClassificationEvaluator_Evaluate__SWIG_6(HandleRef swigCPtr, HandleRef image, ref long resultClass, HandleRef resultProbMap, ref float resultUncertainty);
  /// <summary>
  /// A third family, _7 to _10, adds debugProbMap after resultUncertainty and sheds maskImage,
  /// uncertaintyThresholds and probThresholds in turn. The three families differ in which outputs
  /// they fill, not only in length, so choose the overload by the outputs you need.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int ClassificationEvaluator_Evaluate__SWIG_7(HandleRef swigCPtr, HandleRef image, ref long resultClass, HandleRef resultProbMap, ref float resultUncertainty, HandleRef debugProbMap, HandleRef probThresholds, HandleRef uncertaintyThresholds, HandleRef maskImage);
  [DllImport("TalmeVo")] public static extern int ClassificationEvaluator_Evaluate__SWIG_8(HandleRef swigCPtr, HandleRef image, ref long resultClass, HandleRef resultProbMap, ref float resultUncertainty, HandleRef debugProbMap, HandleRef probThresholds, HandleRef uncertaintyThresholds);
  [DllImport("TalmeVo")] public static extern int ClassificationEvaluator_Evaluate__SWIG_9(HandleRef swigCPtr, HandleRef image, ref long resultClass, HandleRef resultProbMap, ref float resultUncertainty, HandleRef debugProbMap, HandleRef probThresholds);
  [DllImport("TalmeVo")] public static extern int ClassificationEvaluator_Evaluate__SWIG_10(HandleRef swigCPtr, HandleRef image, ref long resultClass, HandleRef resultProbMap, ref float resultUncertainty, HandleRef debugProbMap);
  /// <summary>
  /// These two take no object handle, so they can be called before any evaluator exists. Both take
  /// a model path and a device, and the batch-size query also takes the image height, width and
  /// channel count.
  /// </summary>
  [DllImport("TalmeVo")] public static extern ulong ClassificationEvaluator_GetMaxBatchSize(HandleRef networkPath, HandleRef devDesc, ulong height, ulong width, ulong channel);
  [DllImport("TalmeVo")] public static extern ulong ClassificationEvaluator_GetMaxNetworkSize(HandleRef networkPath, HandleRef devDesc);
  /// <summary>
  /// Batch evaluation mirrors the single-image families, but every argument is a collection handle
  /// (images, resultClasses and so on) rather than one image and ref scalars. _0 to _2 fill classes
  /// only.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int ClassificationEvaluator_EvaluateWithBatch__SWIG_0(HandleRef swigCPtr, HandleRef images, HandleRef resultClasses, HandleRef probThresholds, HandleRef maskImages);
  [DllImport("TalmeVo")] public static extern int ClassificationEvaluator_EvaluateWithBatch__SWIG_1(HandleRef swigCPtr, HandleRef images, HandleRef resultClasses, HandleRef probThresholds);
  [DllImport("TalmeVo")] public static extern int ClassificationEvaluator_EvaluateWithBatch__SWIG_2(HandleRef swigCPtr, HandleRef images, HandleRef resultClasses);
  /// <summary>
  /// _3 to _6 add per-image probability maps and uncertainties, shedding maskImages,
  /// uncertaintyThresholds and probThresholds in that order.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int ClassificationEvaluator_EvaluateWithBatch__SWIG_3(HandleRef swigCPtr, HandleRef images, HandleRef resultClasses, HandleRef resultProbMaps, HandleRef resultUncertainties, HandleRef probThresholds, HandleRef uncertaintyThresholds, HandleRef maskImages);
  [DllImport("TalmeVo")] public static extern int ClassificationEvaluator_EvaluateWithBatch__SWIG_4(HandleRef swigCPtr, HandleRef images, HandleRef resultClasses, HandleRef resultProbMaps, HandleRef resultUncertainties, HandleRef probThresholds, HandleRef uncertaintyThresholds);
  [DllImport("TalmeVo")] public static extern int ClassificationEvaluator_EvaluateWithBatch__SWIG_5(HandleRef swigCPtr, HandleRef images, HandleRef resultClasses, HandleRef resultProbMaps, HandleRef resultUncertainties, HandleRef probThresholds);
  [DllImport("TalmeVo")] public static extern int ClassificationEvaluator_EvaluateWithBatch__SWIG_6(HandleRef swigCPtr, HandleRef images, HandleRef resultClasses, HandleRef resultProbMaps, HandleRef resultUncertainties);
  /// <summary>
  /// _7 to _10 also fill debug probability maps, with the same order of optional trailing inputs.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int ClassificationEvaluator_EvaluateWithBatch__SWIG_7(HandleRef swigCPtr, HandleRef images, HandleRef resultClasses, HandleRef resultProbMaps, HandleRef resultUncertainties, HandleRef debugProbMaps, HandleRef probThresholds, HandleRef uncertaintyThresholds, HandleRef maskImages);
  [DllImport("TalmeVo")] public static extern int ClassificationEvaluator_EvaluateWithBatch__SWIG_8(HandleRef swigCPtr, HandleRef images, HandleRef resultClasses, HandleRef resultProbMaps, HandleRef resultUncertainties, HandleRef debugProbMaps, HandleRef probThresholds, HandleRef uncertaintyThresholds);
  [DllImport("TalmeVo")] public static extern int ClassificationEvaluator_EvaluateWithBatch__SWIG_9(HandleRef swigCPtr, HandleRef images, HandleRef resultClasses, HandleRef resultProbMaps, HandleRef resultUncertainties, HandleRef debugProbMaps, HandleRef probThresholds);
  [DllImport("TalmeVo")] public static extern int ClassificationEvaluator_EvaluateWithBatch__SWIG_10(HandleRef swigCPtr, HandleRef images, HandleRef resultClasses, HandleRef resultProbMaps, HandleRef resultUncertainties, HandleRef debugProbMaps);
  /// <summary>
  /// A separate form, not a shorter variant of the others. It takes a node-name string handle,
  /// fills resultFeatureMaps and produces no class output.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int ClassificationEvaluator_EvaluateWithBatch__SWIG_11(HandleRef swigCPtr, HandleRef images, HandleRef targetNodeName, HandleRef resultFeatureMaps);
  /// <summary>
  /// Classes are counted and named by a 64-bit unsigned index. The name comes back as a bare
  /// pointer, which the caller must turn into a managed string itself.
  /// </summary>
  [DllImport("TalmeVo")] public static extern ulong ClassificationEvaluator_GetClassTotalNum(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern IntPtr ClassificationEvaluator_GetClassName(HandleRef swigCPtr, ulong i);
  /// <summary>
  /// Returns the evaluator's device as a bare IntPtr rather than a handle. Nothing in this class
  /// frees it.
  /// </summary>
  [DllImport("TalmeVo")] public static extern IntPtr ClassificationEvaluator_GetDeviceDescriptor(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern ulong ClassificationEvaluator_GetDeviceId(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int ClassificationEvaluator_GetDeviceKind(HandleRef swigCPtr);
  /// <summary>
  /// The config, data, trainer and evaluator types each expose a status getter that returns a plain
  /// int.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int ClassificationEvaluator_GetStatus(HandleRef swigCPtr);
  /// <summary>
  /// These getters read the constructor's network dimensions, batch size, multi-image count and
  /// data type back from the native object.
  /// </summary>
  [DllImport("TalmeVo")] public static extern ulong ClassificationEvaluator_GetNetworkH(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern ulong ClassificationEvaluator_GetNetworkW(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern ulong ClassificationEvaluator_GetNetworkC(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern ulong ClassificationEvaluator_GetBatchSize(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern ulong ClassificationEvaluator_GetMultiImageCount(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int ClassificationEvaluator_GetDataType(HandleRef swigCPtr);
  /// <summary>
  /// Destroy returns an int, unlike delete_, which returns nothing. Both take the same handle.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int ClassificationEvaluator_Destroy(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void delete_ClassificationTrainConfig(HandleRef swigCPtr);
  /// <summary>
  /// The classification training config takes the class count, validation ratio, epochs and model
  /// capacity first, then dataRatio as an object handle, then the image height before the width and
  /// the channel count. The full form continues with the augmentation config handle, input data
  /// type, multi-image count, depth, model-selection count, minimumEpoch as a float and patience as
  /// a 64-bit long.
  /// </summary>
  [DllImport("TalmeVo")] public static extern IntPtr new_ClassificationTrainConfig__SWIG_0(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, HandleRef dataRatio, int imageHeight, int imageWidth, int imageChannel, HandleRef augmentationConfig, int inputDataType, int multiImgCount, int imageDepth, int numModelSelection, float minimumEpoch, long patience);
  /// <summary>
  /// _1 to _7 each drop one trailing parameter. _7 ends at imageChannel with eight parameters, the
  /// same count as the eight values Program.cs passes to ClassificationTrainConfig: 2, 0, 5, 1,
  /// null, 48 (H), 64 (W) and 3.
  /// </summary>
  [DllImport("TalmeVo")] public static extern IntPtr new_ClassificationTrainConfig__SWIG_1(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, HandleRef dataRatio, int imageHeight, int imageWidth, int imageChannel, HandleRef augmentationConfig, int inputDataType, int multiImgCount, int imageDepth, int numModelSelection, float minimumEpoch);
  [DllImport("TalmeVo")] public static extern IntPtr new_ClassificationTrainConfig__SWIG_2(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, HandleRef dataRatio, int imageHeight, int imageWidth, int imageChannel, HandleRef augmentationConfig, int inputDataType, int multiImgCount, int imageDepth, int numModelSelection);
  [DllImport("TalmeVo")] public static extern IntPtr new_ClassificationTrainConfig__SWIG_3(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, HandleRef dataRatio, int imageHeight, int imageWidth, int imageChannel, HandleRef augmentationConfig, int inputDataType, int multiImgCount, int imageDepth);
  [DllImport("TalmeVo")] public static extern IntPtr new_ClassificationTrainConfig__SWIG_4(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, HandleRef dataRatio, int imageHeight, int imageWidth, int imageChannel, HandleRef augmentationConfig, int inputDataType, int multiImgCount);
  [DllImport("TalmeVo")] public static extern IntPtr new_ClassificationTrainConfig__SWIG_5(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, HandleRef dataRatio, int imageHeight, int imageWidth, int imageChannel, HandleRef augmentationConfig, int inputDataType);
  [DllImport("TalmeVo")] public static extern IntPtr new_ClassificationTrainConfig__SWIG_6(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, HandleRef dataRatio, int imageHeight, int imageWidth, int imageChannel, HandleRef augmentationConfig);
  [DllImport("TalmeVo")] public static extern IntPtr new_ClassificationTrainConfig__SWIG_7(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, HandleRef dataRatio, int imageHeight, int imageWidth, int imageChannel);
  /// <summary>
  /// Returns a bare pointer to the config's internal object. The trainer constructors below take
  /// the config itself as a HandleRef.
  /// </summary>
  [DllImport("TalmeVo")] public static extern IntPtr ClassificationTrainConfig__GetInternal(HandleRef swigCPtr);
  /// <summary>
  /// className is a HandleRef, the same type as the string marshallers' swigCPtr, so the caller
  /// passes a marshalled native copy of the name. The example names indices 0 and 1.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int ClassificationTrainConfig_SetClassName(HandleRef swigCPtr, int classIdx, HandleRef className);
  [DllImport("TalmeVo")] public static extern int ClassificationTrainConfig_GetStatus(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void delete_ClassificationTrainData(HandleRef swigCPtr);
  /// <summary>
  /// Training data is created with an input data type passed as an int, or with no argument at all.
  /// The example passes InputDataType.SINGLE.
  /// </summary>
  [DllImport("TalmeVo")] public static extern IntPtr new_ClassificationTrainData__SWIG_0(int inputDataType);
  [DllImport("TalmeVo")] public static extern IntPtr new_ClassificationTrainData__SWIG_1();
  /// <summary>
  /// Each Push call adds one sample and returns an int. The single form takes one image path and a
  /// class number, then optionally a mask image path, then an ROI handle. _1 drops the ROI, and _2
  /// also drops the mask, leaving path and class.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int ClassificationTrainData_PushSingleDataInfo__SWIG_0(HandleRef swigCPtr, HandleRef imgPath, int classNum, HandleRef maskImagePath, HandleRef roi);
  [DllImport("TalmeVo")] public static extern int ClassificationTrainData_PushSingleDataInfo__SWIG_1(HandleRef swigCPtr, HandleRef imgPath, int classNum, HandleRef maskImagePath);
  [DllImport("TalmeVo")] public static extern int ClassificationTrainData_PushSingleDataInfo__SWIG_2(HandleRef swigCPtr, HandleRef imgPath, int classNum);
  /// <summary>
  /// Takes two image paths, master then slave, for one class number, with the same optional mask
  /// path and ROI at the end.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int ClassificationTrainData_PushComparsionDataInfo__SWIG_0(HandleRef swigCPtr, HandleRef masterImagePath, HandleRef slaveImagePath, int classNum, HandleRef maskImagePath, HandleRef roi);
  [DllImport("TalmeVo")] public static extern int ClassificationTrainData_PushComparsionDataInfo__SWIG_1(HandleRef swigCPtr, HandleRef masterImagePath, HandleRef slaveImagePath, int classNum, HandleRef maskImagePath);
  [DllImport("TalmeVo")] public static extern int ClassificationTrainData_PushComparsionDataInfo__SWIG_2(HandleRef swigCPtr, HandleRef masterImagePath, HandleRef slaveImagePath, int classNum);
  /// <summary>
  /// Takes a handle to a collection of image paths instead of a single path, with the same optional
  /// tail.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int ClassificationTrainData_PushMultiDataInfo__SWIG_0(HandleRef swigCPtr, HandleRef imagePaths, int classNum, HandleRef maskImagePath, HandleRef roi);
  [DllImport("TalmeVo")] public static extern int ClassificationTrainData_PushMultiDataInfo__SWIG_1(HandleRef swigCPtr, HandleRef imagePaths, int classNum, HandleRef maskImagePath);
  [DllImport("TalmeVo")] public static extern int ClassificationTrainData_PushMultiDataInfo__SWIG_2(HandleRef swigCPtr, HandleRef imagePaths, int classNum);
  /// <summary>
  /// The WithJson variants take the mask as a JSON string handle instead of a mask file path. They
  /// come in only two arities: the mask JSON is always required and only the ROI is optional.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int ClassificationTrainData_PushSingleDataInfoWithJson__SWIG_0(HandleRef swigCPtr, HandleRef imgPath, int classNum, HandleRef maskImageJson, HandleRef roi);
  [DllImport("TalmeVo")] public static extern int ClassificationTrainData_PushSingleDataInfoWithJson__SWIG_1(HandleRef swigCPtr, HandleRef imgPath, int classNum, HandleRef maskImageJson);
  [DllImport("TalmeVo")] public static extern int ClassificationTrainData_PushComparsionDataInfoWithJson__SWIG_0(HandleRef swigCPtr, HandleRef masterImagePath, HandleRef slaveImagePath, int classNum, HandleRef maskImageJson, HandleRef roi);
  [DllImport("TalmeVo")] public static extern int ClassificationTrainData_PushComparsionDataInfoWithJson__SWIG_1(HandleRef swigCPtr, HandleRef masterImagePath, HandleRef slaveImagePath, int classNum, HandleRef maskImageJson);
  [DllImport("TalmeVo")] public static extern int ClassificationTrainData_PushMultiDataInfoWithJson__SWIG_0(HandleRef swigCPtr, HandleRef imagePaths, int classNum, HandleRef maskImageJson, HandleRef roi);
  [DllImport("TalmeVo")] public static extern int ClassificationTrainData_PushMultiDataInfoWithJson__SWIG_1(HandleRef swigCPtr, HandleRef imagePaths, int classNum, HandleRef maskImageJson);
  /// <summary>
  /// The data type comes back as an int, and the sample count as a signed 64-bit long.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int ClassificationTrainData_GetDataType(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern long ClassificationTrainData_GetTrainDataLength(HandleRef swigCPtr);
  /// <summary>
  /// Returns a bare pointer to the data object's internal state.
  /// </summary>
  [DllImport("TalmeVo")] public static extern IntPtr ClassificationTrainData__getInternal(HandleRef swigCPtr);
  /// <summary>
  /// Destroy and delete_ both exist for training data too. Destroy returns an int.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int ClassificationTrainData_Destroy(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int ClassificationTrainData_GetStatus(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void delete_ClassificationTrainer(HandleRef swigCPtr);
  /// <summary>
  /// Trainer constructor: input data type, device handle, config handle and the path where the
  /// model is saved. _0 adds a base model path after these. The example gives trainer and data the
  /// same SINGLE type.
  /// </summary>
  [DllImport("TalmeVo")] public static extern IntPtr new_ClassificationTrainer__SWIG_0(int inputDataType, HandleRef devDesc, HandleRef traincfg, HandleRef modelSavePath, HandleRef baseModelPath);
  [DllImport("TalmeVo")] public static extern IntPtr new_ClassificationTrainer__SWIG_1(int inputDataType, HandleRef devDesc, HandleRef traincfg, HandleRef modelSavePath);
  [DllImport("TalmeVo")] public static extern int ClassificationTrainer_GetStatus(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int ClassificationTrainer_GetDataType(HandleRef swigCPtr);
  /// <summary>
  /// Returns a 4-byte BOOL that reads as true for any non-zero value.
  /// </summary>
  [DllImport("TalmeVo")] public static extern bool ClassificationTrainer_isTraining(HandleRef swigCPtr);
  /// <summary>
  /// StartTrain takes training data and, in _1, separate validation data. It and WaitTrain both
  /// return an int, and the example calls WaitTrain only after a successful start.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int ClassificationTrainer_StartTrain__SWIG_0(HandleRef swigCPtr, HandleRef trainData);
  [DllImport("TalmeVo")] public static extern int ClassificationTrainer_StartTrain__SWIG_1(HandleRef swigCPtr, HandleRef trainData, HandleRef validationData);
  [DllImport("TalmeVo")] public static extern int ClassificationTrainer_WaitTrain(HandleRef swigCPtr);
  /// <summary>
  /// GetMessage returns a bare pointer to a message object, and MessageIsEmpty is the BOOL query
  /// paired with it.
  /// </summary>
  [DllImport("TalmeVo")] public static extern IntPtr ClassificationTrainer_GetMessage(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern bool ClassificationTrainer_MessageIsEmpty(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int ClassificationTrainer_StopTrain(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int ClassificationTrainer_Destroy(HandleRef swigCPtr);
  /// <summary>
  /// Takes no trainer handle. The image dimensions are plain ints here and the result is a signed
  /// 64-bit long.
  /// </summary>
  [DllImport("TalmeVo")] public static extern long ClassificationTrainer_GetMaxImageCount(int imageHeight, int imageWidth, int imageChannel);
  /// <summary>
  /// A two-level array addressed by idx_first for the outer level and idx_second for the inner one.
  /// </summary>
  [DllImport("TalmeVo")] public static extern void delete_DetRectArrayOfArray(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern IntPtr new_DetRectArrayOfArray();
  /// <summary>
  /// _0 gives the outer length, and _1 gives the inner length of row idx_first.
  /// </summary>
  [DllImport("TalmeVo")] public static extern ulong DetRectArrayOfArray_GetLength__SWIG_0(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern ulong DetRectArrayOfArray_GetLength__SWIG_1(HandleRef swigCPtr, ulong idx_first);
  /// <summary>
  /// GetAt returns a bare pointer to one element, and Remove takes both indices of the element to
  /// remove.
  /// </summary>
  [DllImport("TalmeVo")] public static extern IntPtr DetRectArrayOfArray_GetAt(HandleRef swigCPtr, ulong idx_first, ulong idx_second);
  [DllImport("TalmeVo")] public static extern int DetRectArrayOfArray_Remove(HandleRef swigCPtr, ulong idx_first, ulong idx_second);
  /// <summary>
  /// SetLength _0 sizes the outer level, and _1 sizes one inner row chosen by idx_first.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int DetRectArrayOfArray_SetLength__SWIG_0(HandleRef swigCPtr, ulong len_first);
  [DllImport("TalmeVo")] public static extern int DetRectArrayOfArray_SetLength__SWIG_1(HandleRef swigCPtr, ulong idx_first, ulong len_second);
  [DllImport("TalmeVo")] public static extern int DetRectArrayOfArray_SetAt(HandleRef swigCPtr, ulong idx_first, ulong idx_second, HandleRef item);
  /// <summary>
  /// Detection evaluator constructors take the same five arities as the classification evaluator,
  /// dropping warmingup, multiImgCount, dataType and batchSize in that order.
  /// </summary>
  [DllImport("TalmeVo")] public static extern void delete_DetectionEvaluator(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern IntPtr new_DetectionEvaluator__SWIG_0(HandleRef modelPath, HandleRef devDesc, ulong networkH, ulong networkW, ulong networkC, ulong batchSize, int dataType, ulong multiImgCount, bool warmingup);
  [DllImport("TalmeVo")] public static extern IntPtr new_DetectionEvaluator__SWIG_1(HandleRef modelPath, HandleRef devDesc, ulong networkH, ulong networkW, ulong networkC, ulong batchSize, int dataType, ulong multiImgCount);
  [DllImport("TalmeVo")] public static extern IntPtr new_DetectionEvaluator__SWIG_2(HandleRef modelPath, HandleRef devDesc, ulong networkH, ulong networkW, ulong networkC, ulong batchSize, int dataType);
  [DllImport("TalmeVo")] public static extern IntPtr new_DetectionEvaluator__SWIG_3(HandleRef modelPath, HandleRef devDesc, ulong networkH, ulong networkW, ulong networkC, ulong batchSize);
  [DllImport("TalmeVo")] public static extern IntPtr new_DetectionEvaluator__SWIG_4(HandleRef modelPath, HandleRef devDesc, ulong networkH, ulong networkW, ulong networkC);
  /// <summary>
  /// Single-image detection fills resultRects. Overloads _1 to _4 drop clsUncertaintyThresholds,
  /// clsProbThresholds, minRectSizes and maskImage in turn, so image and result are the minimum.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int DetectionEvaluator_Evaluate__SWIG_0(HandleRef swigCPtr, HandleRef image, HandleRef resultRects, HandleRef maskImage, HandleRef minRectSizes, HandleRef clsProbThresholds, HandleRef clsUncertaintyThresholds);
  [DllImport("TalmeVo")] public static extern int DetectionEvaluator_Evaluate__SWIG_1(HandleRef swigCPtr, HandleRef image, HandleRef resultRects, HandleRef maskImage, HandleRef minRectSizes, HandleRef clsProbThresholds);
  [DllImport("TalmeVo")] public static extern int DetectionEvaluator_Evaluate__SWIG_2(HandleRef swigCPtr, HandleRef image, HandleRef resultRects, HandleRef maskImage, HandleRef minRectSizes);
  [DllImport("TalmeVo")] public static extern int DetectionEvaluator_Evaluate__SWIG_3(HandleRef swigCPtr, HandleRef image, HandleRef resultRects, HandleRef maskImage);
  [DllImport("TalmeVo")] public static extern int DetectionEvaluator_Evaluate__SWIG_4(HandleRef swigCPtr, HandleRef image, HandleRef resultRects);
  /// <summary>
  /// The batch variants take collection handles in the same order and drop the same trailing
  /// inputs.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int DetectionEvaluator_EvaluateWithBatch__SWIG_0(HandleRef swigCPtr, HandleRef images, HandleRef resultRects, HandleRef maskImages, HandleRef minRectSizes, HandleRef clsProbThresholds, HandleRef clsUncertaintyThresholds);
  [DllImport("TalmeVo")] public static extern int DetectionEvaluator_EvaluateWithBatch__SWIG_1(HandleRef swigCPtr, HandleRef images, HandleRef resultRects, HandleRef maskImages, HandleRef minRectSizes, HandleRef clsProbThresholds);
  [DllImport("TalmeVo")] public static extern int DetectionEvaluator_EvaluateWithBatch__SWIG_2(HandleRef swigCPtr, HandleRef images, HandleRef resultRects, HandleRef maskImages, HandleRef minRectSizes);
  [DllImport("TalmeVo")] public static extern int DetectionEvaluator_EvaluateWithBatch__SWIG_3(HandleRef swigCPtr, HandleRef images, HandleRef resultRects, HandleRef maskImages);
  [DllImport("TalmeVo")] public static extern int DetectionEvaluator_EvaluateWithBatch__SWIG_4(HandleRef swigCPtr, HandleRef images, HandleRef resultRects);
  /// <summary>
  /// Takes ground-truth rects as well as the image and fills resultRects, maxIouIndexList,
  /// maxIouList, confMat and iouPerClass. iouThreshold and confidenceThreshold are plain floats at
  /// the end. _1 to _6 drop confidenceThreshold, iouThreshold, clsUncertaintyThresholds,
  /// clsProbThresholds, minRectSizes and maskImage in that order.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int DetectionEvaluator_EvaluateForConfMat__SWIG_0(HandleRef swigCPtr, HandleRef image, HandleRef gtRects, HandleRef resultRects, HandleRef maxIouIndexList, HandleRef maxIouList, HandleRef confMat, HandleRef iouPerClass, HandleRef maskImage, HandleRef minRectSizes, HandleRef clsProbThresholds, HandleRef clsUncertaintyThresholds, float iouThreshold, float confidenceThreshold);
  [DllImport("TalmeVo")] public static extern int DetectionEvaluator_EvaluateForConfMat__SWIG_1(HandleRef swigCPtr, HandleRef image, HandleRef gtRects, HandleRef resultRects, HandleRef maxIouIndexList, HandleRef maxIouList, HandleRef confMat, HandleRef iouPerClass, HandleRef maskImage, HandleRef minRectSizes, HandleRef clsProbThresholds, HandleRef clsUncertaintyThresholds, float iouThreshold);
  [DllImport("TalmeVo")] public static extern int DetectionEvaluator_EvaluateForConfMat__SWIG_2(HandleRef swigCPtr, HandleRef image, HandleRef gtRects, HandleRef resultRects, HandleRef maxIouIndexList, HandleRef maxIouList, HandleRef confMat, HandleRef iouPerClass, HandleRef maskImage, HandleRef minRectSizes, HandleRef clsProbThresholds, HandleRef clsUncertaintyThresholds);
  [DllImport("TalmeVo")] public static extern int DetectionEvaluator_EvaluateForConfMat__SWIG_3(HandleRef swigCPtr, HandleRef image, HandleRef gtRects, HandleRef resultRects, HandleRef maxIouIndexList, HandleRef maxIouList, HandleRef confMat, HandleRef iouPerClass, HandleRef maskImage, HandleRef minRectSizes, HandleRef clsProbThresholds);
  [DllImport("TalmeVo")] public static extern int DetectionEvaluator_EvaluateForConfMat__SWIG_4(HandleRef swigCPtr, HandleRef image, HandleRef gtRects, HandleRef resultRects, HandleRef maxIouIndexList, HandleRef maxIouList, HandleRef confMat, HandleRef iouPerClass, HandleRef maskImage, HandleRef minRectSizes);
  [DllImport("TalmeVo")] public static extern int DetectionEvaluator_EvaluateForConfMat__SWIG_5(HandleRef swigCPtr, HandleRef image, HandleRef gtRects, HandleRef resultRects, HandleRef maxIouIndexList, HandleRef maxIouList, HandleRef confMat, HandleRef iouPerClass, HandleRef maskImage);
  [DllImport("TalmeVo")] public static extern int DetectionEvaluator_EvaluateForConfMat__SWIG_6(HandleRef swigCPtr, HandleRef image, HandleRef gtRects, HandleRef resultRects, HandleRef maxIouIndexList, HandleRef maxIouList, HandleRef confMat, HandleRef iouPerClass);
  /// <summary>
  /// Static queries like the classification evaluator's. They take no object handle, only a path, a
  /// device and, for batch size, the dimensions.
  /// </summary>
  [DllImport("TalmeVo")] public static extern ulong DetectionEvaluator_GetMaxBatchSize(HandleRef networkPath, HandleRef devDesc, ulong height, ulong width, ulong channel);
  [DllImport("TalmeVo")] public static extern ulong DetectionEvaluator_GetMaxNetworkSize(HandleRef networkPath, HandleRef devDesc);
  [DllImport("TalmeVo")] public static extern ulong DetectionEvaluator_GetClassTotalNum(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern IntPtr DetectionEvaluator_GetClassName(HandleRef swigCPtr, ulong i);
  [DllImport("TalmeVo")] public static extern IntPtr DetectionEvaluator_GetDeviceDescriptor(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern ulong DetectionEvaluator_GetDeviceId(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int DetectionEvaluator_GetDeviceKind(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int DetectionEvaluator_GetStatus(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern ulong DetectionEvaluator_GetNetworkH(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern ulong DetectionEvaluator_GetNetworkW(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern ulong DetectionEvaluator_GetNetworkC(HandleRef swigCPtr);
  /// <summary>
  /// Unlike the classification evaluator, there is no multi-image count getter for detection.
  /// </summary>
  [DllImport("TalmeVo")] public static extern ulong DetectionEvaluator_GetBatchSize(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int DetectionEvaluator_GetDataType(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int DetectionEvaluator_Destroy(HandleRef swigCPtr);
  /// <summary>
  /// DetectionRect has position, size and class number as 64-bit unsigned values, plus float prob
  /// and uncertainty. Each field is read or written with one native call.
  /// </summary>
  [DllImport("TalmeVo")] public static extern void delete_DetectionRect(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void DetectionRect_x_set(HandleRef swigCPtr, ulong value);
  [DllImport("TalmeVo")] public static extern ulong DetectionRect_x_get(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void DetectionRect_y_set(HandleRef swigCPtr, ulong value);
  [DllImport("TalmeVo")] public static extern ulong DetectionRect_y_get(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void DetectionRect_width_set(HandleRef swigCPtr, ulong value);
  [DllImport("TalmeVo")] public static extern ulong DetectionRect_width_get(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void DetectionRect_height_set(HandleRef swigCPtr, ulong value);
  [DllImport("TalmeVo")] public static extern ulong DetectionRect_height_get(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void DetectionRect_classNumber_set(HandleRef swigCPtr, ulong value);
  [DllImport("TalmeVo")] public static extern ulong DetectionRect_classNumber_get(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void DetectionRect_prob_set(HandleRef swigCPtr, float value);
  [DllImport("TalmeVo")] public static extern float DetectionRect_prob_get(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void DetectionRect_uncertainty_set(HandleRef swigCPtr, float value);
  [DllImport("TalmeVo")] public static extern float DetectionRect_uncertainty_get(HandleRef swigCPtr);
  /// <summary>
  /// Takes no arguments. The fields are set afterwards through the setters above.
  /// </summary>
  [DllImport("TalmeVo")] public static extern IntPtr new_DetectionRect();
  /// <summary>
  /// Detection config follows the classification config, but adds an anchors handle after
  /// imageChannel and detectionModelType after imageDepth.
  /// </summary>
  [DllImport("TalmeVo")] public static extern void delete_DetectionTrainConfig(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern IntPtr new_DetectionTrainConfig__SWIG_0(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, HandleRef dataRatio, int imageHeight, int imageWidth, int imageChannel, HandleRef anchors, HandleRef augmentationConfig, int inputDataType, int multiImgCount, int imageDepth, int detectionModelType, int numModelSelection, float minimumEpoch, long patience);
  [DllImport("TalmeVo")] public static extern IntPtr new_DetectionTrainConfig__SWIG_1(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, HandleRef dataRatio, int imageHeight, int imageWidth, int imageChannel, HandleRef anchors, HandleRef augmentationConfig, int inputDataType, int multiImgCount, int imageDepth, int detectionModelType, int numModelSelection, float minimumEpoch);
  [DllImport("TalmeVo")] public static extern IntPtr new_DetectionTrainConfig__SWIG_2(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, HandleRef dataRatio, int imageHeight, int imageWidth, int imageChannel, HandleRef anchors, HandleRef augmentationConfig, int inputDataType, int multiImgCount, int imageDepth, int detectionModelType, int numModelSelection);
  [DllImport("TalmeVo")] public static extern IntPtr new_DetectionTrainConfig__SWIG_3(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, HandleRef dataRatio, int imageHeight, int imageWidth, int imageChannel, HandleRef anchors, HandleRef augmentationConfig, int inputDataType, int multiImgCount, int imageDepth, int detectionModelType);
  [DllImport("TalmeVo")] public static extern IntPtr new_DetectionTrainConfig__SWIG_4(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, HandleRef dataRatio, int imageHeight, int imageWidth, int imageChannel, HandleRef anchors, HandleRef augmentationConfig, int inputDataType, int multiImgCount, int imageDepth);
  [DllImport("TalmeVo")] public static extern IntPtr new_DetectionTrainConfig__SWIG_5(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, HandleRef dataRatio, int imageHeight, int imageWidth, int imageChannel, HandleRef anchors, HandleRef augmentationConfig, int inputDataType, int multiImgCount);
  [DllImport("TalmeVo")] public static extern IntPtr new_DetectionTrainConfig__SWIG_6(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, HandleRef dataRatio, int imageHeight, int imageWidth, int imageChannel, HandleRef anchors, HandleRef augmentationConfig, int inputDataType);
  [DllImport("TalmeVo")] public static extern IntPtr new_DetectionTrainConfig__SWIG_7(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, HandleRef dataRatio, int imageHeight, int imageWidth, int imageChannel, HandleRef anchors, HandleRef augmentationConfig);
  /// <summary>
  /// The minimum form, _8, still takes anchors, giving nine parameters in all.
  /// </summary>
  [DllImport("TalmeVo")] public static extern IntPtr new_DetectionTrainConfig__SWIG_8(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, HandleRef dataRatio, int imageHeight, int imageWidth, int imageChannel, HandleRef anchors);
  [DllImport("TalmeVo")] public static extern IntPtr DetectionTrainConfig__GetInternal(HandleRef swigCPtr);
  /// <summary>
  /// Same pattern as the classification SetClassName: an int index and a marshalled string handle.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int DetectionTrainConfig_SetClassName(HandleRef swigCPtr, int classIdx, HandleRef className);
  [DllImport("TalmeVo")] public static extern int DetectionTrainConfig_GetStatus(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void delete_DetectionTrainData(HandleRef swigCPtr);
  /// <summary>
  /// Detection training data is created with or without an input data type passed as an int.
  /// </summary>
  [DllImport("TalmeVo")] public static extern IntPtr new_DetectionTrainData__SWIG_0(int inputDataType);
  [DllImport("TalmeVo")] public static extern IntPtr new_DetectionTrainData__SWIG_1();
  /// <summary>
  /// Detection samples carry a labelRects handle where classification passes a class number. The
  /// optional mask path and ROI trail as before.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int DetectionTrainData_PushSingleDataInfo__SWIG_0(HandleRef swigCPtr, HandleRef imgPath, HandleRef labelRects, HandleRef maskImagePath, HandleRef roi);
  [DllImport("TalmeVo")] public static extern int DetectionTrainData_PushSingleDataInfo__SWIG_1(HandleRef swigCPtr, HandleRef imgPath, HandleRef labelRects, HandleRef maskImagePath);
  [DllImport("TalmeVo")] public static extern int DetectionTrainData_PushSingleDataInfo__SWIG_2(HandleRef swigCPtr, HandleRef imgPath, HandleRef labelRects);
  /// <summary>
  /// The master and slave form, with the same optional tail.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int DetectionTrainData_PushComparsionDataInfo__SWIG_0(HandleRef swigCPtr, HandleRef masterImagePath, HandleRef slaveImagePath, HandleRef labelRects, HandleRef maskImagePath, HandleRef roi);
  [DllImport("TalmeVo")] public static extern int DetectionTrainData_PushComparsionDataInfo__SWIG_1(HandleRef swigCPtr, HandleRef masterImagePath, HandleRef slaveImagePath, HandleRef labelRects, HandleRef maskImagePath);
  [DllImport("TalmeVo")] public static extern int DetectionTrainData_PushComparsionDataInfo__SWIG_2(HandleRef swigCPtr, HandleRef masterImagePath, HandleRef slaveImagePath, HandleRef labelRects);
  /// <summary>
  /// The multi-image form with a path collection handle.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int DetectionTrainData_PushMultiDataInfo__SWIG_0(HandleRef swigCPtr, HandleRef imagePaths, HandleRef labelRects, HandleRef maskImagePath, HandleRef roi);
  [DllImport("TalmeVo")] public static extern int DetectionTrainData_PushMultiDataInfo__SWIG_1(HandleRef swigCPtr, HandleRef imagePaths, HandleRef labelRects, HandleRef maskImagePath);
  [DllImport("TalmeVo")] public static extern int DetectionTrainData_PushMultiDataInfo__SWIG_2(HandleRef swigCPtr, HandleRef imagePaths, HandleRef labelRects);
  /// <summary>
  /// The JSON-mask forms, in which the mask JSON is required and only the ROI is optional.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int DetectionTrainData_PushSingleDataInfoWithJson__SWIG_0(HandleRef swigCPtr, HandleRef imgPath, HandleRef labelRects, HandleRef maskImageJson, HandleRef roi);
  [DllImport("TalmeVo")] public static extern int DetectionTrainData_PushSingleDataInfoWithJson__SWIG_1(HandleRef swigCPtr, HandleRef imgPath, HandleRef labelRects, HandleRef maskImageJson);
  [DllImport("TalmeVo")] public static extern int DetectionTrainData_PushComparsionDataInfoWithJson__SWIG_0(HandleRef swigCPtr, HandleRef masterImagePath, HandleRef slaveImagePath, HandleRef labelRects, HandleRef maskImageJson, HandleRef roi);
  [DllImport("TalmeVo")] public static extern int DetectionTrainData_PushComparsionDataInfoWithJson__SWIG_1(HandleRef swigCPtr, HandleRef masterImagePath, HandleRef slaveImagePath, HandleRef labelRects, HandleRef maskImageJson);
  [DllImport("TalmeVo")] public static extern int DetectionTrainData_PushMultiDataInfoWithJson__SWIG_0(HandleRef swigCPtr, HandleRef imagePaths, HandleRef labelRects, HandleRef maskImageJson, HandleRef roi);
  [DllImport("TalmeVo")] public static extern int DetectionTrainData_PushMultiDataInfoWithJson__SWIG_1(HandleRef swigCPtr, HandleRef imagePaths, HandleRef labelRects, HandleRef maskImageJson);
  /// <summary>
  /// Data type as an int, and length as a signed 64-bit long.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int DetectionTrainData_GetDataType(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern long DetectionTrainData_GetTrainDataLength(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern IntPtr DetectionTrainData__getInternal(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int DetectionTrainData_Destroy(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int DetectionTrainData_GetStatus(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void delete_DetectionTrainer(HandleRef swigCPtr);
  /// <summary>
  /// Constructor with the same shape as the classification trainer's: _0 takes a base model path at
  /// the end and _1 does not.
  /// </summary>
  [DllImport("TalmeVo")] public static extern IntPtr new_DetectionTrainer__SWIG_0(int inputDataType, HandleRef devDesc, HandleRef traincfg, HandleRef modelSavePath, HandleRef baseModelPath);
  [DllImport("TalmeVo")] public static extern IntPtr new_DetectionTrainer__SWIG_1(int inputDataType, HandleRef devDesc, HandleRef traincfg, HandleRef modelSavePath);
  [DllImport("TalmeVo")] public static extern int DetectionTrainer_GetStatus(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int DetectionTrainer_GetDataType(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern bool DetectionTrainer_isTraining(HandleRef swigCPtr);
  /// <summary>
  /// StartTrain takes training data, or training and validation data. WaitTrain, StopTrain and
  /// Destroy each return an int.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int DetectionTrainer_StartTrain__SWIG_0(HandleRef swigCPtr, HandleRef trainData);
  [DllImport("TalmeVo")] public static extern int DetectionTrainer_StartTrain__SWIG_1(HandleRef swigCPtr, HandleRef trainData, HandleRef validationData);
  [DllImport("TalmeVo")] public static extern int DetectionTrainer_WaitTrain(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern IntPtr DetectionTrainer_GetMessage(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern bool DetectionTrainer_MessageIsEmpty(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int DetectionTrainer_StopTrain(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int DetectionTrainer_Destroy(HandleRef swigCPtr);
  /// <summary>
  /// _0 takes no arguments, and _1 picks a device by a 64-bit id and an int kind.
  /// </summary>
  [DllImport("TalmeVo")] public static extern void delete_DeviceDescriptor(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern IntPtr new_DeviceDescriptor__SWIG_0();
  [DllImport("TalmeVo")] public static extern IntPtr new_DeviceDescriptor__SWIG_1(ulong deviceId, int deviceKind);
  /// <summary>
  /// Static functions that return bare pointers to the CPU device and to the default device. The
  /// example starts from the default device.
  /// </summary>
  [DllImport("TalmeVo")] public static extern IntPtr DeviceDescriptor_GetCPUDevice();
  /// <summary>
  /// Both GPU queries fill a DeviceDescriptorArray handle supplied by the caller and return an int
  /// instead of returning an array.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int DeviceDescriptor_GetAllGPUDevices(HandleRef devDescArray);
  [DllImport("TalmeVo")] public static extern int DeviceDescriptor_GetAvailableGPUDevices(HandleRef devDescArray);
  [DllImport("TalmeVo")] public static extern IntPtr DeviceDescriptor_GetDefaultDevice();
  /// <summary>
  /// The device name and the kind string come back as bare pointers. isLocked is a 4-byte BOOL, the
  /// id an unsigned 64-bit value and the kind an int.
  /// </summary>
  [DllImport("TalmeVo")] public static extern IntPtr DeviceDescriptor_GetDeviceName(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern bool DeviceDescriptor_isLocked(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern ulong DeviceDescriptor_GetDeviceId(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int DeviceDescriptor_GetDeviceKind(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern IntPtr DeviceDescriptor_GetDeviceKindStr(HandleRef swigCPtr);
  /// <summary>
  /// Free GPU memory is reported as an unsigned 64-bit value.
  /// </summary>
  [DllImport("TalmeVo")] public static extern ulong DeviceDescriptor_GetFreeGpuMem(HandleRef swigCPtr);
  /// <summary>
  /// The array types from here on (device, float, Int32, Int64, Rect, Size) share one layout: an
  /// empty and a sized constructor, GetAt, GetValue, byte size, length and SetAt. Indices are
  /// 64-bit unsigned, so an int index needs an explicit cast, and a negative one wraps to a huge
  /// value.
  /// </summary>
  [DllImport("TalmeVo")] public static extern void delete_DeviceDescriptorArray(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern IntPtr new_DeviceDescriptorArray__SWIG_0();
  [DllImport("TalmeVo")] public static extern IntPtr new_DeviceDescriptorArray__SWIG_1(ulong size);
  /// <summary>
  /// For this element type, GetAt and GetValue both return a bare pointer. The numeric arrays
  /// return the element value itself.
  /// </summary>
  [DllImport("TalmeVo")] public static extern IntPtr DeviceDescriptorArray_GetAt(HandleRef swigCPtr, ulong idx);
  [DllImport("TalmeVo")] public static extern IntPtr DeviceDescriptorArray_GetValue(HandleRef swigCPtr, ulong idx);
  [DllImport("TalmeVo")] public static extern ulong DeviceDescriptorArray_GetByteSize(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern ulong DeviceDescriptorArray_GetLength(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int DeviceDescriptorArray_SetAt(HandleRef swigCPtr, ulong idx, HandleRef item);
  /// <summary>
  /// Float elements cross by value. SetAt takes a float and returns an int.
  /// </summary>
  [DllImport("TalmeVo")] public static extern void delete_FloatArray(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern IntPtr new_FloatArray__SWIG_0();
  [DllImport("TalmeVo")] public static extern IntPtr new_FloatArray__SWIG_1(ulong size);
  /// <summary>
  /// GetAt and GetValue both return the float itself.
  /// </summary>
  [DllImport("TalmeVo")] public static extern float FloatArray_GetAt(HandleRef swigCPtr, ulong idx);
  [DllImport("TalmeVo")] public static extern float FloatArray_GetValue(HandleRef swigCPtr, ulong idx);
  /// <summary>
  /// The byte size and the element count are separate native queries.
  /// </summary>
  [DllImport("TalmeVo")] public static extern ulong FloatArray_GetByteSize(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern ulong FloatArray_GetLength(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int FloatArray_SetAt(HandleRef swigCPtr, ulong idx, float item);
  /// <summary>
  /// ImageArray has no GetValue and no GetByteSize. Elements are set by handle and read back as
  /// bare pointers.
  /// </summary>
  [DllImport("TalmeVo")] public static extern void delete_ImageArray(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern IntPtr new_ImageArray__SWIG_0();
  [DllImport("TalmeVo")] public static extern IntPtr new_ImageArray__SWIG_1(ulong size);
  [DllImport("TalmeVo")] public static extern IntPtr ImageArray_GetAt(HandleRef swigCPtr, ulong idx);
  [DllImport("TalmeVo")] public static extern ulong ImageArray_GetLength(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int ImageArray_SetAt(HandleRef swigCPtr, ulong idx, HandleRef item);
  /// <summary>
  /// There are three groups of ImageData constructors: from a caller's byte buffer (_1 to _3), from
  /// file paths (_4 to _7), and blank with given dimensions (_8 and _9).
  /// </summary>
  [DllImport("TalmeVo")] public static extern void delete_ImageData(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern IntPtr new_ImageData__SWIG_0();
  /// <summary>
  /// A byte[] is pinned only while the call runs, and its length is not passed. The native side
  /// gets only step, width, height and channel to describe the buffer, so the array must be at
  /// least that large. _1 also takes an ROI handle and an int depth.
  /// </summary>
  [DllImport("TalmeVo")] public static extern IntPtr new_ImageData__SWIG_1(byte[] dataPtr, ulong step, ulong width, ulong height, ulong channel, HandleRef roi, int depth);
  /// <summary>
  /// _2 drops the depth, and _3 also drops the ROI.
  /// </summary>
  [DllImport("TalmeVo")] public static extern IntPtr new_ImageData__SWIG_2(byte[] dataPtr, ulong step, ulong width, ulong height, ulong channel, HandleRef roi);
  [DllImport("TalmeVo")] public static extern IntPtr new_ImageData__SWIG_3(byte[] dataPtr, ulong step, ulong width, ulong height, ulong channel);
  /// <summary>
  /// The path form takes a paths handle, an ROI, a channel count and a depth. _5 to _7 drop the
  /// depth, then the channel count, then the ROI.
  /// </summary>
  [DllImport("TalmeVo")] public static extern IntPtr new_ImageData__SWIG_4(HandleRef paths, HandleRef roi, ulong channel, int depth);
  [DllImport("TalmeVo")] public static extern IntPtr new_ImageData__SWIG_5(HandleRef paths, HandleRef roi, ulong channel);
  [DllImport("TalmeVo")] public static extern IntPtr new_ImageData__SWIG_6(HandleRef paths, HandleRef roi);
  [DllImport("TalmeVo")] public static extern IntPtr new_ImageData__SWIG_7(HandleRef paths);
  /// <summary>
  /// A blank image from step, width, height, channel count and depth. _9 drops the depth.
  /// </summary>
  [DllImport("TalmeVo")] public static extern IntPtr new_ImageData__SWIG_8(ulong step, ulong width, ulong height, ulong channel, int depth);
  [DllImport("TalmeVo")] public static extern IntPtr new_ImageData__SWIG_9(ulong step, ulong width, ulong height, ulong channel);
  /// <summary>
  /// Adds another buffer to an existing ImageData, with the same pinning rule as the buffer
  /// constructors and an explicit copyOption flag. _1 drops the depth.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int ImageData_PushImage__SWIG_0(HandleRef swigCPtr, byte[] dataPtr, ulong step, ulong width, ulong height, ulong channel, bool copyOption, int depth);
  [DllImport("TalmeVo")] public static extern int ImageData_PushImage__SWIG_1(HandleRef swigCPtr, byte[] dataPtr, ulong step, ulong width, ulong height, ulong channel, bool copyOption);
  /// <summary>
  /// Unlike the constructors, this passes the destination buffer's size in bytes. _0 picks an image
  /// by an int index and _1 takes no index.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int ImageData_CopyToBuffer__SWIG_0(HandleRef swigCPtr, byte[] buffer, ulong bufferByteSize, int index);
  [DllImport("TalmeVo")] public static extern int ImageData_CopyToBuffer__SWIG_1(HandleRef swigCPtr, byte[] buffer, ulong bufferByteSize);
  /// <summary>
  /// SetRoi and the getters. Step, width, height and channel count are unsigned 64-bit, depth is an
  /// int, and GetRoi returns a bare pointer.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int ImageData_SetRoi(HandleRef swigCPtr, HandleRef roi);
  [DllImport("TalmeVo")] public static extern ulong ImageData_GetStep(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern ulong ImageData_GetWidth(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern ulong ImageData_GetHeight(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern ulong ImageData_GetChannel(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int ImageData_GetDepth(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern IntPtr ImageData_GetRoi(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int ImageData_GetStatus(HandleRef swigCPtr);
  /// <summary>
  /// The copy option and Empty are 4-byte BOOLs, and the image count is a signed int.
  /// </summary>
  [DllImport("TalmeVo")] public static extern bool ImageData_GetCopyOption(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern bool ImageData_Empty(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int ImageData_GetImageCount(HandleRef swigCPtr);
  /// <summary>
  /// Builds an ImageData from another ImageData's handle. It is declared after the getters but
  /// belongs to the same constructor name.
  /// </summary>
  [DllImport("TalmeVo")] public static extern IntPtr new_ImageData__SWIG_10(HandleRef src);
  /// <summary>
  /// Static mask builder from a width, a height, a JSON handle and an optional ROI. It returns a
  /// bare pointer.
  /// </summary>
  [DllImport("TalmeVo")] public static extern IntPtr ImageData_CreateMaskImageFromJson__SWIG_0(ulong width, ulong height, HandleRef json, HandleRef roi);
  [DllImport("TalmeVo")] public static extern IntPtr ImageData_CreateMaskImageFromJson__SWIG_1(ulong width, ulong height, HandleRef json);
  /// <summary>
  /// Saves to a paths handle. _0 also takes an int index.
  /// </summary>
  [DllImport("TalmeVo")] public static extern void ImageData_Save__SWIG_0(HandleRef swigCPtr, HandleRef paths, int idx);
  [DllImport("TalmeVo")] public static extern void ImageData_Save__SWIG_1(HandleRef swigCPtr, HandleRef paths);
  /// <summary>
  /// Int32Array has the shared array layout, with int elements.
  /// </summary>
  [DllImport("TalmeVo")] public static extern void delete_Int32Array(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern IntPtr new_Int32Array__SWIG_0();
  [DllImport("TalmeVo")] public static extern IntPtr new_Int32Array__SWIG_1(ulong size);
  [DllImport("TalmeVo")] public static extern int Int32Array_GetAt(HandleRef swigCPtr, ulong idx);
  [DllImport("TalmeVo")] public static extern int Int32Array_GetValue(HandleRef swigCPtr, ulong idx);
  [DllImport("TalmeVo")] public static extern ulong Int32Array_GetByteSize(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern ulong Int32Array_GetLength(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int Int32Array_SetAt(HandleRef swigCPtr, ulong idx, int item);
  /// <summary>
  /// Int64Array has the shared array layout, with long elements.
  /// </summary>
  [DllImport("TalmeVo")] public static extern void delete_Int64Array(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern IntPtr new_Int64Array__SWIG_0();
  [DllImport("TalmeVo")] public static extern IntPtr new_Int64Array__SWIG_1(ulong size);
  [DllImport("TalmeVo")] public static extern long Int64Array_GetAt(HandleRef swigCPtr, ulong idx);
  [DllImport("TalmeVo")] public static extern long Int64Array_GetValue(HandleRef swigCPtr, ulong idx);
  [DllImport("TalmeVo")] public static extern ulong Int64Array_GetByteSize(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern ulong Int64Array_GetLength(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int Int64Array_SetAt(HandleRef swigCPtr, ulong idx, long item);
  /// <summary>
  /// Message: _1 wraps a data pointer with a signed 64-bit size and an int message type, and _2
  /// (below) builds one from another message's handle.
  /// </summary>
  [DllImport("TalmeVo")] public static extern void delete_Message(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern IntPtr new_Message__SWIG_0();
  [DllImport("TalmeVo")] public static extern IntPtr new_Message__SWIG_1(HandleRef data, long size, int msgt);
  /// <summary>
  /// Data and model file path come back as bare pointers, the size as a signed long and the type as
  /// an int.
  /// </summary>
  [DllImport("TalmeVo")] public static extern IntPtr Message_GetData(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern long Message_GetSize(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int Message_GetMsgType(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern IntPtr Message_GetModelFilePath(HandleRef swigCPtr);
  /// <summary>
  /// Writes four outputs through ref parameters: minimum loss and its iteration, recent loss and
  /// its iteration. C# requires all four variables to be assigned before the call.
  /// </summary>
  [DllImport("TalmeVo")] public static extern void Message_GetValidationInfo(HandleRef swigCPtr, ref float minLoss, ref int minIteration, ref float recentLoss, ref int recentIteration);
  [DllImport("TalmeVo")] public static extern IntPtr new_Message__SWIG_2(HandleRef src);
  /// <summary>
  /// The one-class segmentation evaluator constructor takes only the model, the device, the three
  /// network dimensions and an optional warmingup flag. It has no batch size, data type or
  /// multi-image count.
  /// </summary>
  [DllImport("TalmeVo")] public static extern void delete_OneClassSegmentationEvaluator(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern IntPtr new_OneClassSegmentationEvaluator__SWIG_0(HandleRef modelPath, HandleRef devDesc, ulong networkH, ulong networkW, ulong networkC, bool warmingup);
  [DllImport("TalmeVo")] public static extern IntPtr new_OneClassSegmentationEvaluator__SWIG_1(HandleRef modelPath, HandleRef devDesc, ulong networkH, ulong networkW, ulong networkC);
  /// <summary>
  /// Evaluate takes the image, a float threshold, a kernelSize handle, an unsigned 64-bit strides
  /// value and resultImage, and writes resultScore through a ref float. _1 and _2 drop maskImage
  /// and then minDetectSizes.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int OneClassSegmentationEvaluator_Evaluate__SWIG_0(HandleRef swigCPtr, HandleRef image, float threshold, HandleRef kernelSize, ulong strides, HandleRef resultImage, ref float resultScore, HandleRef minDetectSizes, HandleRef maskImage);
  [DllImport("TalmeVo")] public static extern int OneClassSegmentationEvaluator_Evaluate__SWIG_1(HandleRef swigCPtr, HandleRef image, float threshold, HandleRef kernelSize, ulong strides, HandleRef resultImage, ref float resultScore, HandleRef minDetectSizes);
  [DllImport("TalmeVo")] public static extern int OneClassSegmentationEvaluator_Evaluate__SWIG_2(HandleRef swigCPtr, HandleRef image, float threshold, HandleRef kernelSize, ulong strides, HandleRef resultImage, ref float resultScore);
  /// <summary>
  /// _3 to _5 also fill resultRects, with the same optional tail.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int OneClassSegmentationEvaluator_Evaluate__SWIG_3(HandleRef swigCPtr, HandleRef image, float threshold, HandleRef kernelSize, ulong strides, HandleRef resultImage, ref float resultScore, HandleRef resultRects, HandleRef minDetectSizes, HandleRef maskImage);
  [DllImport("TalmeVo")] public static extern int OneClassSegmentationEvaluator_Evaluate__SWIG_4(HandleRef swigCPtr, HandleRef image, float threshold, HandleRef kernelSize, ulong strides, HandleRef resultImage, ref float resultScore, HandleRef resultRects, HandleRef minDetectSizes);
  [DllImport("TalmeVo")] public static extern int OneClassSegmentationEvaluator_Evaluate__SWIG_5(HandleRef swigCPtr, HandleRef image, float threshold, HandleRef kernelSize, ulong strides, HandleRef resultImage, ref float resultScore, HandleRef resultRects);
  /// <summary>
  /// _6 to _8 fill resultProbMap as well as resultRects.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int OneClassSegmentationEvaluator_Evaluate__SWIG_6(HandleRef swigCPtr, HandleRef image, float threshold, HandleRef kernelSize, ulong strides, HandleRef resultImage, ref float resultScore, HandleRef resultRects, HandleRef resultProbMap, HandleRef minDetectSizes, HandleRef maskImage);
  [DllImport("TalmeVo")] public static extern int OneClassSegmentationEvaluator_Evaluate__SWIG_7(HandleRef swigCPtr, HandleRef image, float threshold, HandleRef kernelSize, ulong strides, HandleRef resultImage, ref float resultScore, HandleRef resultRects, HandleRef resultProbMap, HandleRef minDetectSizes);
  [DllImport("TalmeVo")] public static extern int OneClassSegmentationEvaluator_Evaluate__SWIG_8(HandleRef swigCPtr, HandleRef image, float threshold, HandleRef kernelSize, ulong strides, HandleRef resultImage, ref float resultScore, HandleRef resultRects, HandleRef resultProbMap);
  /// <summary>
  /// A static size query that takes a path and a device. The contour JSON comes back as a bare
  /// pointer.
  /// </summary>
  [DllImport("TalmeVo")] public static extern ulong OneClassSegmentationEvaluator_GetMaxNetworkSize(HandleRef networkPath, HandleRef devDesc);
  [DllImport("TalmeVo")] public static extern IntPtr OneClassSegmentationEvaluator_GetContourJson(HandleRef swigCPtr);
  /// <summary>
  /// There is a single arity, so every input and output handle must be supplied, including the
  /// threshold and mask handles.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int OneClassSegmentationEvaluator_EvaluateForConfMat(HandleRef swigCPtr, HandleRef image, HandleRef labelJson, HandleRef minDetectSizes, HandleRef thresholds, HandleRef maskImage, HandleRef resultImage, HandleRef resultRects, HandleRef iouIndexList, HandleRef iouList, HandleRef confMat, HandleRef iouPerClass, HandleRef probMap);
  [DllImport("TalmeVo")] public static extern ulong OneClassSegmentationEvaluator_GetClassTotalNum(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern IntPtr OneClassSegmentationEvaluator_GetClassName(HandleRef swigCPtr, ulong i);
  [DllImport("TalmeVo")] public static extern IntPtr OneClassSegmentationEvaluator_GetDeviceDescriptor(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern ulong OneClassSegmentationEvaluator_GetDeviceId(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int OneClassSegmentationEvaluator_GetDeviceKind(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int OneClassSegmentationEvaluator_GetStatus(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int OneClassSegmentationEvaluator_Destroy(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern ulong OneClassSegmentationEvaluator_GetNetworkH(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern ulong OneClassSegmentationEvaluator_GetNetworkW(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern ulong OneClassSegmentationEvaluator_GetNetworkC(HandleRef swigCPtr);
  /// <summary>
  /// Multi-image count and data type getters exist even though the constructors above take neither
  /// value.
  /// </summary>
  [DllImport("TalmeVo")] public static extern ulong OneClassSegmentationEvaluator_GetMultiImageCount(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int OneClassSegmentationEvaluator_GetDataType(HandleRef swigCPtr);
  /// <summary>
  /// The one-class config has no class count and no data ratio. It starts with the validation
  /// ratio, then epochs, capacity, stride ratio, patch size and channel count.
  /// </summary>
  [DllImport("TalmeVo")] public static extern void delete_OneClassSegmentationTrainConfig(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern IntPtr new_OneClassSegmentationTrainConfig__SWIG_0(int validationRatio, int epochs, int modelCapacity, int strideRatio, int patchSize, int imageChannel, HandleRef augmentationConfig, int inputDataType, int multiImgCount, int imageDepth, int numModelSelection, float minimumEpoch, long patience);
  [DllImport("TalmeVo")] public static extern IntPtr new_OneClassSegmentationTrainConfig__SWIG_1(int validationRatio, int epochs, int modelCapacity, int strideRatio, int patchSize, int imageChannel, HandleRef augmentationConfig, int inputDataType, int multiImgCount, int imageDepth, int numModelSelection, float minimumEpoch);
  [DllImport("TalmeVo")] public static extern IntPtr new_OneClassSegmentationTrainConfig__SWIG_2(int validationRatio, int epochs, int modelCapacity, int strideRatio, int patchSize, int imageChannel, HandleRef augmentationConfig, int inputDataType, int multiImgCount, int imageDepth, int numModelSelection);
  [DllImport("TalmeVo")] public static extern IntPtr new_OneClassSegmentationTrainConfig__SWIG_3(int validationRatio, int epochs, int modelCapacity, int strideRatio, int patchSize, int imageChannel, HandleRef augmentationConfig, int inputDataType, int multiImgCount, int imageDepth);
  [DllImport("TalmeVo")] public static extern IntPtr new_OneClassSegmentationTrainConfig__SWIG_4(int validationRatio, int epochs, int modelCapacity, int strideRatio, int patchSize, int imageChannel, HandleRef augmentationConfig, int inputDataType, int multiImgCount);
  [DllImport("TalmeVo")] public static extern IntPtr new_OneClassSegmentationTrainConfig__SWIG_5(int validationRatio, int epochs, int modelCapacity, int strideRatio, int patchSize, int imageChannel, HandleRef augmentationConfig, int inputDataType);
  [DllImport("TalmeVo")] public static extern IntPtr new_OneClassSegmentationTrainConfig__SWIG_6(int validationRatio, int epochs, int modelCapacity, int strideRatio, int patchSize, int imageChannel, HandleRef augmentationConfig);
  /// <summary>
  /// The minimum form, _7, takes those six ints alone.
  /// </summary>
  [DllImport("TalmeVo")] public static extern IntPtr new_OneClassSegmentationTrainConfig__SWIG_7(int validationRatio, int epochs, int modelCapacity, int strideRatio, int patchSize, int imageChannel);
  /// <summary>
  /// This config binds no SetClassName, only the internal pointer and the status.
  /// </summary>
  [DllImport("TalmeVo")] public static extern IntPtr OneClassSegmentationTrainConfig__GetInternal(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int OneClassSegmentationTrainConfig_GetStatus(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void delete_OneClassSegmentationTrainData(HandleRef swigCPtr);
  /// <summary>
  /// Data is created with or without an input data type passed as an int.
  /// </summary>
  [DllImport("TalmeVo")] public static extern IntPtr new_OneClassSegmentationTrainData__SWIG_0(int inputDataType);
  [DllImport("TalmeVo")] public static extern IntPtr new_OneClassSegmentationTrainData__SWIG_1();
  /// <summary>
  /// Samples have no label. _2 takes only the image path, with the mask path and ROI optional in
  /// front of it.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int OneClassSegmentationTrainData_PushSingleDataInfo__SWIG_0(HandleRef swigCPtr, HandleRef imgPath, HandleRef maskImagePath, HandleRef roi);
  [DllImport("TalmeVo")] public static extern int OneClassSegmentationTrainData_PushSingleDataInfo__SWIG_1(HandleRef swigCPtr, HandleRef imgPath, HandleRef maskImagePath);
  [DllImport("TalmeVo")] public static extern int OneClassSegmentationTrainData_PushSingleDataInfo__SWIG_2(HandleRef swigCPtr, HandleRef imgPath);
  /// <summary>
  /// The master and slave form, with the same optional mask path and ROI.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int OneClassSegmentationTrainData_PushComparsionDataInfo__SWIG_0(HandleRef swigCPtr, HandleRef masterImagePath, HandleRef slaveImagePath, HandleRef maskImagePath, HandleRef roi);
  [DllImport("TalmeVo")] public static extern int OneClassSegmentationTrainData_PushComparsionDataInfo__SWIG_1(HandleRef swigCPtr, HandleRef masterImagePath, HandleRef slaveImagePath, HandleRef maskImagePath);
  [DllImport("TalmeVo")] public static extern int OneClassSegmentationTrainData_PushComparsionDataInfo__SWIG_2(HandleRef swigCPtr, HandleRef masterImagePath, HandleRef slaveImagePath);
  [DllImport("TalmeVo")] public static extern int OneClassSegmentationTrainData_PushMultiDataInfo__SWIG_0(HandleRef swigCPtr, HandleRef imagePaths, HandleRef maskImagePath, HandleRef roi);
  [DllImport("TalmeVo")] public static extern int OneClassSegmentationTrainData_PushMultiDataInfo__SWIG_1(HandleRef swigCPtr, HandleRef imagePaths, HandleRef maskImagePath);
  [DllImport("TalmeVo")] public static extern int OneClassSegmentationTrainData_PushMultiDataInfo__SWIG_2(HandleRef swigCPtr, HandleRef imagePaths);
  /// <summary>
  /// The JSON-mask forms need the image and the mask JSON, and only the ROI is optional.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int OneClassSegmentationTrainData_PushSingleDataInfoWithJson__SWIG_0(HandleRef swigCPtr, HandleRef imgPath, HandleRef maskImageJson, HandleRef roi);
  [DllImport("TalmeVo")] public static extern int OneClassSegmentationTrainData_PushSingleDataInfoWithJson__SWIG_1(HandleRef swigCPtr, HandleRef imgPath, HandleRef maskImageJson);
  [DllImport("TalmeVo")] public static extern int OneClassSegmentationTrainData_PushComparsionDataInfoWithJson__SWIG_0(HandleRef swigCPtr, HandleRef masterImagePath, HandleRef slaveImagePath, HandleRef maskImageJson, HandleRef roi);
  [DllImport("TalmeVo")] public static extern int OneClassSegmentationTrainData_PushComparsionDataInfoWithJson__SWIG_1(HandleRef swigCPtr, HandleRef masterImagePath, HandleRef slaveImagePath, HandleRef maskImageJson);
  [DllImport("TalmeVo")] public static extern int OneClassSegmentationTrainData_PushMultiDataInfoWithJson__SWIG_0(HandleRef swigCPtr, HandleRef imagePaths, HandleRef maskImageJson, HandleRef roi);
  [DllImport("TalmeVo")] public static extern int OneClassSegmentationTrainData_PushMultiDataInfoWithJson__SWIG_1(HandleRef swigCPtr, HandleRef imagePaths, HandleRef maskImageJson);
  [DllImport("TalmeVo")] public static extern int OneClassSegmentationTrainData_GetDataType(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern long OneClassSegmentationTrainData_GetTrainDataLength(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern IntPtr OneClassSegmentationTrainData__getInternal(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int OneClassSegmentationTrainData_Destroy(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int OneClassSegmentationTrainData_GetStatus(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void delete_OneClassSegmentationTrainer(HandleRef swigCPtr);
  /// <summary>
  /// Trainer constructors with the same shape as the other trainers.
  /// </summary>
  [DllImport("TalmeVo")] public static extern IntPtr new_OneClassSegmentationTrainer__SWIG_0(int inputDataType, HandleRef devDesc, HandleRef traincfg, HandleRef modelSavePath, HandleRef baseModelPath);
  [DllImport("TalmeVo")] public static extern IntPtr new_OneClassSegmentationTrainer__SWIG_1(int inputDataType, HandleRef devDesc, HandleRef traincfg, HandleRef modelSavePath);
  [DllImport("TalmeVo")] public static extern int OneClassSegmentationTrainer_GetStatus(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int OneClassSegmentationTrainer_GetDataType(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern bool OneClassSegmentationTrainer_isTraining(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int OneClassSegmentationTrainer_StartTrain__SWIG_0(HandleRef swigCPtr, HandleRef trainData);
  [DllImport("TalmeVo")] public static extern int OneClassSegmentationTrainer_StartTrain__SWIG_1(HandleRef swigCPtr, HandleRef trainData, HandleRef validationData);
  [DllImport("TalmeVo")] public static extern int OneClassSegmentationTrainer_WaitTrain(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern IntPtr OneClassSegmentationTrainer_GetMessage(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern bool OneClassSegmentationTrainer_MessageIsEmpty(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int OneClassSegmentationTrainer_StopTrain(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int OneClassSegmentationTrainer_Destroy(HandleRef swigCPtr);
  /// <summary>
  /// Built on an existing classification evaluator's handle, with an optional useDebugProbMap BOOL
  /// in _0.
  /// </summary>
  [DllImport("TalmeVo")] public static extern void delete_QueuingContainer(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern IntPtr new_QueuingContainer__SWIG_0(HandleRef classificationEvaluatorPtr, bool useDebugProbMap);
  [DllImport("TalmeVo")] public static extern IntPtr new_QueuingContainer__SWIG_1(HandleRef classificationEvaluatorPtr);
  /// <summary>
  /// Pushes one image with an int id chosen by the caller. GetResultOfEvaluation fills collections
  /// of classes and ids, and _1 also fills debug probability maps.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int QueuingContainer_PushImageForEvaluate(HandleRef swigCPtr, HandleRef image, int imageId);
  [DllImport("TalmeVo")] public static extern int QueuingContainer_GetResultOfEvaluation__SWIG_0(HandleRef swigCPtr, HandleRef resultClasses, HandleRef resultIds);
  [DllImport("TalmeVo")] public static extern int QueuingContainer_GetResultOfEvaluation__SWIG_1(HandleRef swigCPtr, HandleRef resultClasses, HandleRef resultIds, HandleRef resultDebugProbMaps);
  /// <summary>
  /// Queue length as an unsigned 64-bit value. Status and Destroy return ints.
  /// </summary>
  [DllImport("TalmeVo")] public static extern ulong QueuingContainer_GetQueueLength(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int QueuingContainer_GetStatus(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int QueuingContainer_Destroy(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void delete_Rect(HandleRef swigCPtr);
  /// <summary>
  /// _0 takes a class number after x, y, width and height, _1 omits it and _2 takes nothing.
  /// Coordinates are unsigned 64-bit, so negative values cannot be expressed.
  /// </summary>
  [DllImport("TalmeVo")] public static extern IntPtr new_Rect__SWIG_0(ulong _x, ulong _y, ulong _width, ulong _height, ulong classNum);
  [DllImport("TalmeVo")] public static extern IntPtr new_Rect__SWIG_1(ulong _x, ulong _y, ulong _width, ulong _height);
  [DllImport("TalmeVo")] public static extern IntPtr new_Rect__SWIG_2();
  /// <summary>
  /// IsEmpty returns a 4-byte BOOL.
  /// </summary>
  [DllImport("TalmeVo")] public static extern bool Rect_IsEmpty(HandleRef swigCPtr);
  /// <summary>
  /// One native call per field, as for DetectionRect, but without prob or uncertainty.
  /// </summary>
  [DllImport("TalmeVo")] public static extern void Rect_x_set(HandleRef swigCPtr, ulong value);
  [DllImport("TalmeVo")] public static extern ulong Rect_x_get(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void Rect_y_set(HandleRef swigCPtr, ulong value);
  [DllImport("TalmeVo")] public static extern ulong Rect_y_get(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void Rect_width_set(HandleRef swigCPtr, ulong value);
  [DllImport("TalmeVo")] public static extern ulong Rect_width_get(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void Rect_height_set(HandleRef swigCPtr, ulong value);
  [DllImport("TalmeVo")] public static extern ulong Rect_height_get(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void Rect_classNumber_set(HandleRef swigCPtr, ulong value);
  [DllImport("TalmeVo")] public static extern ulong Rect_classNumber_get(HandleRef swigCPtr);
  /// <summary>
  /// RectArray has the shared array layout. GetAt and GetValue return bare pointers.
  /// </summary>
  [DllImport("TalmeVo")] public static extern void delete_RectArray(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern IntPtr new_RectArray__SWIG_0();
  [DllImport("TalmeVo")] public static extern IntPtr new_RectArray__SWIG_1(ulong size);
  [DllImport("TalmeVo")] public static extern IntPtr RectArray_GetAt(HandleRef swigCPtr, ulong idx);
  [DllImport("TalmeVo")] public static extern IntPtr RectArray_GetValue(HandleRef swigCPtr, ulong idx);
  [DllImport("TalmeVo")] public static extern ulong RectArray_GetByteSize(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern ulong RectArray_GetLength(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int RectArray_SetAt(HandleRef swigCPtr, ulong idx, HandleRef item);
  /// <summary>
  /// SegmentationEvaluator constructors take no batch size, unlike classification and detection. _1
  /// to _3 drop warmingup, then multiImgCount, then dataType.
  /// </summary>
  [DllImport("TalmeVo")] public static extern void delete_SegmentationEvaluator(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern IntPtr new_SegmentationEvaluator__SWIG_0(HandleRef modelPath, HandleRef devDesc, ulong networkH, ulong networkW, ulong networkC, int dataType, ulong multiImgCount, bool warmingup);
  [DllImport("TalmeVo")] public static extern IntPtr new_SegmentationEvaluator__SWIG_1(HandleRef modelPath, HandleRef devDesc, ulong networkH, ulong networkW, ulong networkC, int dataType, ulong multiImgCount);
  [DllImport("TalmeVo")] public static extern IntPtr new_SegmentationEvaluator__SWIG_2(HandleRef modelPath, HandleRef devDesc, ulong networkH, ulong networkW, ulong networkC, int dataType);
  [DllImport("TalmeVo")] public static extern IntPtr new_SegmentationEvaluator__SWIG_3(HandleRef modelPath, HandleRef devDesc, ulong networkH, ulong networkW, ulong networkC);
  /// <summary>
  /// The first family, _0 to _3, fills resultImage only, shedding maskImage, probThresholds and
  /// minDetectSizes in turn.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int SegmentationEvaluator_Evaluate__SWIG_0(HandleRef swigCPtr, HandleRef image, HandleRef resultImage, HandleRef minDetectSizes, HandleRef probThresholds, HandleRef maskImage);
  [DllImport("TalmeVo")] public static extern int SegmentationEvaluator_Evaluate__SWIG_1(HandleRef swigCPtr, HandleRef image, HandleRef resultImage, HandleRef minDetectSizes, HandleRef probThresholds);
  [DllImport("TalmeVo")] public static extern int SegmentationEvaluator_Evaluate__SWIG_2(HandleRef swigCPtr, HandleRef image, HandleRef resultImage, HandleRef minDetectSizes);
  [DllImport("TalmeVo")] public static extern int SegmentationEvaluator_Evaluate__SWIG_3(HandleRef swigCPtr, HandleRef image, HandleRef resultImage);
  /// <summary>
  /// The second family, _4 to _7, also fills resultRects, with the same optional tail.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int SegmentationEvaluator_Evaluate__SWIG_4(HandleRef swigCPtr, HandleRef image, HandleRef resultImage, HandleRef resultRects, HandleRef minDetectSizes, HandleRef probThresholds, HandleRef maskImage);
  [DllImport("TalmeVo")] public static extern int SegmentationEvaluator_Evaluate__SWIG_5(HandleRef swigCPtr, HandleRef image, HandleRef resultImage, HandleRef resultRects, HandleRef minDetectSizes, HandleRef probThresholds);
  [DllImport("TalmeVo")] public static extern int SegmentationEvaluator_Evaluate__SWIG_6(HandleRef swigCPtr, HandleRef image, HandleRef resultImage, HandleRef resultRects, HandleRef minDetectSizes);
  [DllImport("TalmeVo")] public static extern int SegmentationEvaluator_Evaluate__SWIG_7(HandleRef swigCPtr, HandleRef image, HandleRef resultImage, HandleRef resultRects);
  /// <summary>
  /// The third family, _8 to _12, also fills resultProbMap and resultUncertaintyMap, shedding
  /// maskImage, uncertaintyThresholds, probThresholds and minDetectSizes in that order.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int SegmentationEvaluator_Evaluate__SWIG_8(HandleRef swigCPtr, HandleRef image, HandleRef resultImage, HandleRef resultRects, HandleRef resultProbMap, HandleRef resultUncertaintyMap, HandleRef minDetectSizes, HandleRef probThresholds, HandleRef uncertaintyThresholds, HandleRef maskImage);
  [DllImport("TalmeVo")] public static extern int SegmentationEvaluator_Evaluate__SWIG_9(HandleRef swigCPtr, HandleRef image, HandleRef resultImage, HandleRef resultRects, HandleRef resultProbMap, HandleRef resultUncertaintyMap, HandleRef minDetectSizes, HandleRef probThresholds, HandleRef uncertaintyThresholds);
  [DllImport("TalmeVo")] public static extern int SegmentationEvaluator_Evaluate__SWIG_10(HandleRef swigCPtr, HandleRef image, HandleRef resultImage, HandleRef resultRects, HandleRef resultProbMap, HandleRef resultUncertaintyMap, HandleRef minDetectSizes, HandleRef probThresholds);
  [DllImport("TalmeVo")] public static extern int SegmentationEvaluator_Evaluate__SWIG_11(HandleRef swigCPtr, HandleRef image, HandleRef resultImage, HandleRef resultRects, HandleRef resultProbMap, HandleRef resultUncertaintyMap, HandleRef minDetectSizes);
  [DllImport("TalmeVo")] public static extern int SegmentationEvaluator_Evaluate__SWIG_12(HandleRef swigCPtr, HandleRef image, HandleRef resultImage, HandleRef resultRects, HandleRef resultProbMap, HandleRef resultUncertaintyMap);
  /// <summary>
  /// A static size query that takes a path and a device. The contour JSON comes back as a bare
  /// pointer.
  /// </summary>
  [DllImport("TalmeVo")] public static extern ulong SegmentationEvaluator_GetMaxNetworkSize(HandleRef networkPath, HandleRef devDesc);
  [DllImport("TalmeVo")] public static extern IntPtr SegmentationEvaluator_GetContourJson(HandleRef swigCPtr);
  /// <summary>
  /// There is a single arity: all fourteen arguments after the evaluator handle must be supplied,
  /// from the image and label JSON through to the probability and uncertainty maps.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int SegmentationEvaluator_EvaluateForConfMat(HandleRef swigCPtr, HandleRef image, HandleRef labelJson, HandleRef minDetectSizes, HandleRef probThresholds, HandleRef uncertaintyThresholds, HandleRef maskImage, HandleRef resultImage, HandleRef resultRects, HandleRef iouIndexList, HandleRef iouList, HandleRef confMat, HandleRef iouPerClass, HandleRef probMap, HandleRef uncertaintyMap);
  [DllImport("TalmeVo")] public static extern ulong SegmentationEvaluator_GetClassTotalNum(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern IntPtr SegmentationEvaluator_GetClassName(HandleRef swigCPtr, ulong i);
  [DllImport("TalmeVo")] public static extern IntPtr SegmentationEvaluator_GetDeviceDescriptor(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern ulong SegmentationEvaluator_GetDeviceId(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int SegmentationEvaluator_GetDeviceKind(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int SegmentationEvaluator_GetStatus(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int SegmentationEvaluator_Destroy(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern ulong SegmentationEvaluator_GetNetworkH(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern ulong SegmentationEvaluator_GetNetworkW(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern ulong SegmentationEvaluator_GetNetworkC(HandleRef swigCPtr);
  /// <summary>
  /// The multi-image count and data type come back from the constructor arguments of the same
  /// names.
  /// </summary>
  [DllImport("TalmeVo")] public static extern ulong SegmentationEvaluator_GetMultiImageCount(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int SegmentationEvaluator_GetDataType(HandleRef swigCPtr);
  /// <summary>
  /// The segmentation config has no image height or width. It takes the class count, validation
  /// ratio, epochs and capacity, the dataRatio handle, then unlabeledRatio, strideRatio, patchSize
  /// and the channel count.
  /// </summary>
  [DllImport("TalmeVo")] public static extern void delete_SegmentationTrainConfig(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern IntPtr new_SegmentationTrainConfig__SWIG_0(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, HandleRef dataRatio, int unlabeledRatio, int strideRatio, int patchSize, int imageChannel, HandleRef augmentationConfig, int inputDataType, int multiImgCount, int imageDepth, int numModelSelection, float minimumEpoch, long patience);
  [DllImport("TalmeVo")] public static extern IntPtr new_SegmentationTrainConfig__SWIG_1(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, HandleRef dataRatio, int unlabeledRatio, int strideRatio, int patchSize, int imageChannel, HandleRef augmentationConfig, int inputDataType, int multiImgCount, int imageDepth, int numModelSelection, float minimumEpoch);
  [DllImport("TalmeVo")] public static extern IntPtr new_SegmentationTrainConfig__SWIG_2(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, HandleRef dataRatio, int unlabeledRatio, int strideRatio, int patchSize, int imageChannel, HandleRef augmentationConfig, int inputDataType, int multiImgCount, int imageDepth, int numModelSelection);
  [DllImport("TalmeVo")] public static extern IntPtr new_SegmentationTrainConfig__SWIG_3(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, HandleRef dataRatio, int unlabeledRatio, int strideRatio, int patchSize, int imageChannel, HandleRef augmentationConfig, int inputDataType, int multiImgCount, int imageDepth);
  [DllImport("TalmeVo")] public static extern IntPtr new_SegmentationTrainConfig__SWIG_4(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, HandleRef dataRatio, int unlabeledRatio, int strideRatio, int patchSize, int imageChannel, HandleRef augmentationConfig, int inputDataType, int multiImgCount);
  [DllImport("TalmeVo")] public static extern IntPtr new_SegmentationTrainConfig__SWIG_5(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, HandleRef dataRatio, int unlabeledRatio, int strideRatio, int patchSize, int imageChannel, HandleRef augmentationConfig, int inputDataType);
  [DllImport("TalmeVo")] public static extern IntPtr new_SegmentationTrainConfig__SWIG_6(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, HandleRef dataRatio, int unlabeledRatio, int strideRatio, int patchSize, int imageChannel, HandleRef augmentationConfig);
  /// <summary>
  /// The minimum form, _7, has nine parameters, the same count as Program.cs passes to
  /// SegmentationTrainConfig: 2, 0, 5, 1, null, 0, 1, 16 and 3.
  /// </summary>
  [DllImport("TalmeVo")] public static extern IntPtr new_SegmentationTrainConfig__SWIG_7(int numberOfClasses, int validationRatio, int epochs, int modelCapacity, HandleRef dataRatio, int unlabeledRatio, int strideRatio, int patchSize, int imageChannel);
  [DllImport("TalmeVo")] public static extern IntPtr SegmentationTrainConfig__GetInternal(HandleRef swigCPtr);
  /// <summary>
  /// Same pattern as the other SetClassName calls: an int index and a marshalled string handle.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int SegmentationTrainConfig_SetClassName(HandleRef swigCPtr, int classIdx, HandleRef className);
  [DllImport("TalmeVo")] public static extern int SegmentationTrainConfig_GetStatus(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void delete_SegmentationTrainData(HandleRef swigCPtr);
  /// <summary>
  /// Data is created with or without an input data type passed as an int.
  /// </summary>
  [DllImport("TalmeVo")] public static extern IntPtr new_SegmentationTrainData__SWIG_0(int inputDataType);
  [DllImport("TalmeVo")] public static extern IntPtr new_SegmentationTrainData__SWIG_1();
  /// <summary>
  /// A sample is an image path and a label image path. The example pushes three such pairs, each
  /// label having a square of value 1 on 0, with the optional mask path and ROI left out.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int SegmentationTrainData_PushSingleDataInfo__SWIG_0(HandleRef swigCPtr, HandleRef imgPath, HandleRef labelImgPath, HandleRef maskImagePath, HandleRef roi);
  [DllImport("TalmeVo")] public static extern int SegmentationTrainData_PushSingleDataInfo__SWIG_1(HandleRef swigCPtr, HandleRef imgPath, HandleRef labelImgPath, HandleRef maskImagePath);
  [DllImport("TalmeVo")] public static extern int SegmentationTrainData_PushSingleDataInfo__SWIG_2(HandleRef swigCPtr, HandleRef imgPath, HandleRef labelImgPath);
  /// <summary>
  /// The master and slave form with a label image path.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int SegmentationTrainData_PushComparsionDataInfo__SWIG_0(HandleRef swigCPtr, HandleRef masterImagePath, HandleRef slaveImagePath, HandleRef labelImgPath, HandleRef maskImagePath, HandleRef roi);
  [DllImport("TalmeVo")] public static extern int SegmentationTrainData_PushComparsionDataInfo__SWIG_1(HandleRef swigCPtr, HandleRef masterImagePath, HandleRef slaveImagePath, HandleRef labelImgPath, HandleRef maskImagePath);
  [DllImport("TalmeVo")] public static extern int SegmentationTrainData_PushComparsionDataInfo__SWIG_2(HandleRef swigCPtr, HandleRef masterImagePath, HandleRef slaveImagePath, HandleRef labelImgPath);
  /// <summary>
  /// The multi-image form with one label image path.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int SegmentationTrainData_PushMultiDataInfo__SWIG_0(HandleRef swigCPtr, HandleRef imagePaths, HandleRef labelImgPath, HandleRef maskImagePath, HandleRef roi);
  [DllImport("TalmeVo")] public static extern int SegmentationTrainData_PushMultiDataInfo__SWIG_1(HandleRef swigCPtr, HandleRef imagePaths, HandleRef labelImgPath, HandleRef maskImagePath);
  [DllImport("TalmeVo")] public static extern int SegmentationTrainData_PushMultiDataInfo__SWIG_2(HandleRef swigCPtr, HandleRef imagePaths, HandleRef labelImgPath);
  /// <summary>
  /// The JSON forms take the label as JSON plus a required mask JSON, with only the ROI optional.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int SegmentationTrainData_PushSingleDataInfoWithJson__SWIG_0(HandleRef swigCPtr, HandleRef imgPath, HandleRef labelJson, HandleRef maskImageJson, HandleRef roi);
  [DllImport("TalmeVo")] public static extern int SegmentationTrainData_PushSingleDataInfoWithJson__SWIG_1(HandleRef swigCPtr, HandleRef imgPath, HandleRef labelJson, HandleRef maskImageJson);
  [DllImport("TalmeVo")] public static extern int SegmentationTrainData_PushComparsionDataInfoWithJson__SWIG_0(HandleRef swigCPtr, HandleRef masterImagePath, HandleRef slaveImagePath, HandleRef labelJson, HandleRef maskImageJson, HandleRef roi);
  [DllImport("TalmeVo")] public static extern int SegmentationTrainData_PushComparsionDataInfoWithJson__SWIG_1(HandleRef swigCPtr, HandleRef masterImagePath, HandleRef slaveImagePath, HandleRef labelJson, HandleRef maskImageJson);
  [DllImport("TalmeVo")] public static extern int SegmentationTrainData_PushMultiDataInfoWithJson__SWIG_0(HandleRef swigCPtr, HandleRef imagePaths, HandleRef labelJson, HandleRef maskImageJson, HandleRef roi);
  [DllImport("TalmeVo")] public static extern int SegmentationTrainData_PushMultiDataInfoWithJson__SWIG_1(HandleRef swigCPtr, HandleRef imagePaths, HandleRef labelJson, HandleRef maskImageJson);
  [DllImport("TalmeVo")] public static extern int SegmentationTrainData_GetDataType(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern long SegmentationTrainData_GetTrainDataLength(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern IntPtr SegmentationTrainData__getInternal(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int SegmentationTrainData_Destroy(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int SegmentationTrainData_GetStatus(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void delete_SegmentationTrainer(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern IntPtr new_SegmentationTrainer__SWIG_0(int inputDataType, HandleRef devDesc, HandleRef traincfg, HandleRef modelSavePath, HandleRef baseModelPath);
  /// <summary>
  /// _1 takes four arguments, the same count as the example's SegmentationTrainer call.
  /// </summary>
  [DllImport("TalmeVo")] public static extern IntPtr new_SegmentationTrainer__SWIG_1(int inputDataType, HandleRef devDesc, HandleRef traincfg, HandleRef modelSavePath);
  [DllImport("TalmeVo")] public static extern int SegmentationTrainer_GetStatus(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int SegmentationTrainer_GetDataType(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern bool SegmentationTrainer_isTraining(HandleRef swigCPtr);
  /// <summary>
  /// StartTrain takes training data and optionally validation data. WaitTrain returns an int that
  /// the example prints with the segmentation result.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int SegmentationTrainer_StartTrain__SWIG_0(HandleRef swigCPtr, HandleRef trainData);
  [DllImport("TalmeVo")] public static extern int SegmentationTrainer_StartTrain__SWIG_1(HandleRef swigCPtr, HandleRef trainData, HandleRef validationData);
  [DllImport("TalmeVo")] public static extern int SegmentationTrainer_WaitTrain(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern IntPtr SegmentationTrainer_GetMessage(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern bool SegmentationTrainer_MessageIsEmpty(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int SegmentationTrainer_StopTrain(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int SegmentationTrainer_Destroy(HandleRef swigCPtr);
  /// <summary>
  /// Size has unsigned 64-bit width and height, one native call per field. new_Size takes no
  /// arguments.
  /// </summary>
  [DllImport("TalmeVo")] public static extern void delete_Size(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void Size_width_set(HandleRef swigCPtr, ulong value);
  [DllImport("TalmeVo")] public static extern ulong Size_width_get(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void Size_height_set(HandleRef swigCPtr, ulong value);
  [DllImport("TalmeVo")] public static extern ulong Size_height_get(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern IntPtr new_Size();
  /// <summary>
  /// SizeArray has the shared array layout. GetAt and GetValue return bare pointers.
  /// </summary>
  [DllImport("TalmeVo")] public static extern void delete_SizeArray(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern IntPtr new_SizeArray__SWIG_0();
  [DllImport("TalmeVo")] public static extern IntPtr new_SizeArray__SWIG_1(ulong size);
  [DllImport("TalmeVo")] public static extern IntPtr SizeArray_GetAt(HandleRef swigCPtr, ulong idx);
  [DllImport("TalmeVo")] public static extern IntPtr SizeArray_GetValue(HandleRef swigCPtr, ulong idx);
  [DllImport("TalmeVo")] public static extern ulong SizeArray_GetByteSize(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern ulong SizeArray_GetLength(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern int SizeArray_SetAt(HandleRef swigCPtr, ulong idx, HandleRef item);
  /// <summary>
  /// Returns a bare pointer to native error text. The example prints the managed string from
  /// TalmeVo.GetErrorMessage after a training step fails.
  /// </summary>
  [DllImport("TalmeVo")] public static extern IntPtr GetErrorMessage();
  /// <summary>
  /// Takes source and destination image handles and returns an int.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int ResizeImage(HandleRef src, HandleRef dst);
  /// <summary>
  /// Memory from TalmeVo_Malloc is released through TalmeVo_Free. Marshal.FreeHGlobal only matches
  /// Marshal.AllocHGlobal.
  /// </summary>
  [DllImport("TalmeVo")] public static extern IntPtr TalmeVo_Malloc(ulong byteSize);
  [DllImport("TalmeVo")] public static extern void TalmeVo_Free(HandleRef m_startp);
  /// <summary>
  /// Takes an input array handle, classN as unsigned 64-bit, float minVal and maxVal, a ranks count
  /// and a result handle to fill.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int GetFrequencyDistribution(HandleRef inputArr, ulong classN, float minVal, float maxVal, ulong ranks, HandleRef resultFreqDist);
  /// <summary>
  /// Takes classN and totalClassN as unsigned 64-bit values and fills resultMaxScore.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int GetMaxScore(HandleRef inputArr, ulong classN, ulong totalClassN, HandleRef resultMaxScore);
  /// <summary>
  /// The logger switches take no arguments and return an int.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int TurnOnLogger();
  [DllImport("TalmeVo")] public static extern int TurnOnConsoleLogger();
  /// <summary>
  /// Takes no arguments and returns an int.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int TalmeVo_ExtraFacilitiesInit();
  /// <summary>
  /// Takes a TrainedModelInfo handle first and a model path handle second, and returns an int.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int GetTrainedModelInfo(HandleRef trainedModelInfo, HandleRef modelPath);
  /// <summary>
  /// Takes a model type, an image count and a class count as ints and a model path handle. The
  /// result is an int, not a bool.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int isContinueTrainableBaseModel(int modelType, int imgCnt, int numberOfClasses, HandleRef modelPath);
  /// <summary>
  /// Points are pushed one at a time as two floats. GetItemLength counts them as an unsigned 64-bit
  /// value.
  /// </summary>
  [DllImport("TalmeVo")] public static extern void delete_kmeans2d(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern IntPtr new_kmeans2d();
  [DllImport("TalmeVo")] public static extern ulong kmeans2d_GetItemLength(HandleRef swigCPtr);
  [DllImport("TalmeVo")] public static extern void kmeans2d_Push2dItem(HandleRef swigCPtr, float x, float y);
  /// <summary>
  /// CalcKmeans takes the cluster count and a handle to fill with centres, and _0 also takes an int
  /// resOpt.
  /// </summary>
  [DllImport("TalmeVo")] public static extern int kmeans2d_CalcKmeans__SWIG_0(HandleRef swigCPtr, ulong clusterCnt, HandleRef resultCenters, int resOpt);
  [DllImport("TalmeVo")] public static extern int kmeans2d_CalcKmeans__SWIG_1(HandleRef swigCPtr, ulong clusterCnt, HandleRef resultCenters);
  /// <summary>
  /// Only creation and deletion are bound for TrainedModelInfo. Its handle is the first argument of
  /// GetTrainedModelInfo above.
  /// </summary>
  [DllImport("TalmeVo")] public static extern IntPtr new_TrainedModelInfo();
  [DllImport("TalmeVo")] public static extern void delete_TrainedModelInfo(HandleRef swigCPtr);
}

}
