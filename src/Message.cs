/*
 * Carries a native text message together with a size and a MessageType. For some messages it also
 * carries a model file path and validation-loss figures. Text fields are read as UTF-16 strings
 * from native pointers, and the validation figures come back through ref arguments. The Message
 * objects returned by DeviceDescriptor are owning, as are those built here.
 */
namespace TalmeVo {
using System;
using System.Runtime.InteropServices;

public class Message : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Message(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Message obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Message() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SuaKITPINVOKE.delete_Message(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Values are cast to int for the native side and back on read. A C# enum cast does not check its
  /// range, so an unknown native code gives an unnamed MessageType value.
  /// </summary>
  public enum MessageType {
    MSG_UNKNOWN = 0,
    MSG_GENERAL = 1,
    MSG_TRAIN_VALIDATIONLOSS = 2,
    MSG_TRAIN_MODELSAVE = 3,
    MSG_ERR = 4
  }

  public Message() : this(SuaKITPINVOKE.new_Message__SWIG_0(), true) {
  }

  public Message(string data, long size, Message.MessageType msgt) : this(SuaKITPINVOKE.new_Message__SWIG_1(new SuaKITPINVOKE.SWIGWStringMarshal(data).swigCPtr, size, (int)msgt), true) {
  }

  public string GetData() {
    // Marshal.PtrToStringUni copies characters up to the first null into a new managed string and
    // returns null when the native pointer is zero.
    string ret = Marshal.PtrToStringUni(SuaKITPINVOKE.Message_GetData(swigCPtr));
    return ret;
  }

  public long GetSize() {
    long ret = SuaKITPINVOKE.Message_GetSize(swigCPtr);
    return ret;
  }

  public Message.MessageType GetMsgType() {
    Message.MessageType ret = (Message.MessageType)SuaKITPINVOKE.Message_GetMsgType(swigCPtr);
    return ret;
  }

  public string GetModelFilePath() {
    string ret = Marshal.PtrToStringUni(SuaKITPINVOKE.Message_GetModelFilePath(swigCPtr));
    return ret;
  }

  /// <summary>
  /// Returns nothing; all four results arrive through the ref arguments.
  /// </summary>
  public void GetValidationInfo(ref float minLoss, ref int minIteration, ref float recentLoss, ref int recentIteration) {
    SuaKITPINVOKE.Message_GetValidationInfo(swigCPtr, ref minLoss, ref minIteration, ref recentLoss, ref recentIteration);
  }

  /// <summary>
  /// A null src is sent as a zero handle, and a queued native exception is rethrown after this
  /// wrapper already owns the copy.
  /// </summary>
  public Message(Message src) : this(SuaKITPINVOKE.new_Message__SWIG_2(Message.getCPtr(src)), true) {
    if (SuaKITPINVOKE.SWIGPendingException.Pending) throw SuaKITPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
