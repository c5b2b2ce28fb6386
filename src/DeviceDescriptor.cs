/*
 * Wraps a native device record behind a disposable handle and offers static lookups that either
 * return a new owning descriptor or fill a DeviceDescriptorArray the caller supplies. The instance
 * queries pass the stored handle to a native call and convert the result. Integer codes are cast
 * to DeviceKind, and text comes back as owning Message objects. Disposal deletes the native record
 * only when this wrapper owns it.
 */
namespace TalmeVo {
using System;
using System.Runtime.InteropServices;

public class DeviceDescriptor : IDisposable {
  /// <summary>
  /// Held as a HandleRef so this wrapper stays reachable until each native call that receives it
  /// has returned.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// False for borrowed descriptors, such as those from DeviceDescriptorArray.GetAt; Dispose then
  /// only forgets the pointer and deletes nothing.
  /// </summary>
  protected bool swigCMemOwn;

  internal DeviceDescriptor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DeviceDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DeviceDescriptor() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before the native delete and the handle is zeroed afterwards. A second
  /// call, or the finalizer after an explicit call, therefore finds a zero handle and only
  /// suppresses finalization.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SuaKITPINVOKE.delete_DeviceDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public DeviceDescriptor() : this(SuaKITPINVOKE.new_DeviceDescriptor__SWIG_0(), true) {
  }

  public DeviceDescriptor(ulong deviceId, DeviceKind deviceKind) : this(SuaKITPINVOKE.new_DeviceDescriptor__SWIG_1(deviceId, (int)deviceKind), true) {
  }

  public static DeviceDescriptor GetCPUDevice() {
    DeviceDescriptor ret = new DeviceDescriptor(SuaKITPINVOKE.DeviceDescriptor_GetCPUDevice(), true);
    return ret;
  }

  /// <summary>
  /// Results go into devDescArray, and a null array is sent as a zero handle. Any exception the
  /// native side queued during the call is rethrown here instead of returning the Status.
  /// </summary>
  public static Status GetAllGPUDevices(DeviceDescriptorArray devDescArray) {
    Status ret = (Status)SuaKITPINVOKE.DeviceDescriptor_GetAllGPUDevices(DeviceDescriptorArray.getCPtr(devDescArray));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Status GetAvailableGPUDevices(DeviceDescriptorArray devDescArray) {
    Status ret = (Status)SuaKITPINVOKE.DeviceDescriptor_GetAvailableGPUDevices(DeviceDescriptorArray.getCPtr(devDescArray));
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceDescriptor GetDefaultDevice() {
    DeviceDescriptor ret = new DeviceDescriptor(SuaKITPINVOKE.DeviceDescriptor_GetDefaultDevice(), true);
    return ret;
  }

  /// <summary>
  /// Builds a new owning Message on every call; read its text with GetData and dispose it when
  /// done.
  /// </summary>
  public Message GetDeviceName() {
    Message ret = new Message(SuaKITPINVOKE.DeviceDescriptor_GetDeviceName(swigCPtr), true);
    return ret;
  }

  public bool isLocked() {
    bool ret = SuaKITPINVOKE.DeviceDescriptor_isLocked(swigCPtr);
    return ret;
  }

  public ulong GetDeviceId() {
    ulong ret = SuaKITPINVOKE.DeviceDescriptor_GetDeviceId(swigCPtr);
    return ret;
  }

  public DeviceKind GetDeviceKind() {
    DeviceKind ret = (DeviceKind)SuaKITPINVOKE.DeviceDescriptor_GetDeviceKind(swigCPtr);
    return ret;
  }

  public Message GetDeviceKindStr() {
    Message ret = new Message(SuaKITPINVOKE.DeviceDescriptor_GetDeviceKindStr(swigCPtr), true);
    return ret;
  }

  public ulong GetFreeGpuMem() {
    ulong ret = SuaKITPINVOKE.DeviceDescriptor_GetFreeGpuMem(swigCPtr);
    return ret;
  }

}

}
