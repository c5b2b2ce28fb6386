/*
 * Holds a native array of device descriptors, for example one filled by
 * DeviceDescriptor.GetAllGPUDevices, and disposes with the same ownership flag as the descriptor
 * wrapper. Elements can be read by index as borrowed views or as owning descriptors, and written
 * by index with a Status result.
 */
namespace TalmeVo {
using System;
using System.Runtime.InteropServices;

public class DeviceDescriptorArray : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DeviceDescriptorArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DeviceDescriptorArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DeviceDescriptorArray() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SuaKITPINVOKE.delete_DeviceDescriptorArray(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public DeviceDescriptorArray() : this(SuaKITPINVOKE.new_DeviceDescriptorArray__SWIG_0(), true) {
  }

  public DeviceDescriptorArray(ulong size) : this(SuaKITPINVOKE.new_DeviceDescriptorArray__SWIG_1(size), true) {
  }

  /// <summary>
  /// The wrapper is built with ownership false, so disposing it leaves the element in the array
  /// untouched.
  /// </summary>
  public DeviceDescriptor GetAt(ulong idx) {
    DeviceDescriptor ret = new DeviceDescriptor(SuaKITPINVOKE.DeviceDescriptorArray_GetAt(swigCPtr, idx), false);
    return ret;
  }

  /// <summary>
  /// Unlike GetAt, the returned wrapper owns its native object, and Dispose or the finalizer
  /// deletes that object.
  /// </summary>
  public DeviceDescriptor GetValue(ulong idx) {
    DeviceDescriptor ret = new DeviceDescriptor(SuaKITPINVOKE.DeviceDescriptorArray_GetValue(swigCPtr, idx), true);
    return ret;
  }

  public ulong GetByteSize() {
    ulong ret = SuaKITPINVOKE.DeviceDescriptorArray_GetByteSize(swigCPtr);
    return ret;
  }

  public ulong GetLength() {
    ulong ret = SuaKITPINVOKE.DeviceDescriptorArray_GetLength(swigCPtr);
    return ret;
  }

  /// <summary>
  /// A null item is sent as a zero handle. An exception queued by the native call is rethrown
  /// before any Status is returned.
  /// </summary>
  public Status SetAt(ulong idx, DeviceDescriptor item) {
    Status ret = (Status)SuaKITPINVOKE.DeviceDescriptorArray_SetAt(swigCPtr, idx, DeviceDescriptor.getCPtr(item));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
