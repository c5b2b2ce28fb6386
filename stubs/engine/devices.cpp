// Stand-in for the native vision engine (not the real engine): device descriptors, the device
// array and messages. TALMEVO_GPU_COUNT stand-in GPUs (read at each call) and one CPU; they all
// compute on the CPU.
#include "engine.h"

void* text_message(const std::string& text) {
  Message* m = new Message;
  m->type = MSG_GENERAL;
  m->data = u16(text);
  m->size = (int64_t)m->data.size();
  return m;
}

static std::string device_name(const Device& d) {
  if (!device_valid(d)) return "";
  return d.kind == DeviceKind_GPU ? "Stand-in GPU " + std::to_string(d.id) : "Stand-in CPU";
}

static std::vector<Device> gpus(bool unlockedOnly) {
  std::vector<Device> out;
  for (int i = 0; i < gpu_count(); ++i) {
    Device d;
    d.id = (uint64_t)i;
    d.kind = DeviceKind_GPU;
    if (!unlockedOnly || !device_locked(d)) out.push_back(d);
  }
  return out;
}

static int fill_gpus(void* arr, bool unlockedOnly) {
  if (!arr) return null_arg("devDescArray");
  ((DeviceArray*)arr)->v = gpus(unlockedOnly);
  return SUCCESS;
}

// ---- DeviceDescriptor
API void delete_DeviceDescriptor(void* p) { delete (Device*)p; }
API void* new_DeviceDescriptor__SWIG_0() { return new Device; }
API void* new_DeviceDescriptor__SWIG_1(uint64_t deviceId, int32_t deviceKind) {
  Device* d = new Device;
  d->id = deviceId;
  d->kind = deviceKind;
  return d;
}
API void* DeviceDescriptor_GetCPUDevice() {
  Device* d = new Device;
  d->kind = DeviceKind_CPU;
  return d;
}
API int32_t DeviceDescriptor_GetAllGPUDevices(void* devDescArray) { return fill_gpus(devDescArray, false); }
API int32_t DeviceDescriptor_GetAvailableGPUDevices(void* devDescArray) { return fill_gpus(devDescArray, true); }
API void* DeviceDescriptor_GetDefaultDevice() {
  Device* d = new Device;
  d->kind = gpu_count() > 0 ? DeviceKind_GPU : DeviceKind_CPU;
  return d;
}
// The wrapper takes the name and the kind string as owned Messages.
API void* DeviceDescriptor_GetDeviceName(void* p) { return text_message(p ? device_name(*(Device*)p) : ""); }
API unsigned int DeviceDescriptor_isLocked(void* p) { return p && device_locked(*(Device*)p); }
API uint64_t DeviceDescriptor_GetDeviceId(void* p) { return p ? ((Device*)p)->id : 0; }
API int32_t DeviceDescriptor_GetDeviceKind(void* p) { return p ? ((Device*)p)->kind : DeviceKind_NON; }
API void* DeviceDescriptor_GetDeviceKindStr(void* p) {
  int kind = p ? ((Device*)p)->kind : DeviceKind_NON;
  return text_message(kind == DeviceKind_CPU ? "CPU" : kind == DeviceKind_GPU ? "GPU" : "NON");
}
API uint64_t DeviceDescriptor_GetFreeGpuMem(void* p) { return p && device_valid(*(Device*)p) ? available_memory() : 0; }

// ---- DeviceDescriptorArray
static Device* device_at(void* p, uint64_t idx) {
  if (!p) { fail(ERR_INPUT, "DeviceDescriptorArray is null."); return nullptr; }
  std::vector<Device>& v = ((DeviceArray*)p)->v;
  if (idx >= v.size()) {
    fail(ERR_INPUT, "Index " + std::to_string(idx) + " is out of range (length " + std::to_string(v.size()) + ").");
    return nullptr;
  }
  return &v[idx];
}

API void delete_DeviceDescriptorArray(void* p) { delete (DeviceArray*)p; }
API void* new_DeviceDescriptorArray__SWIG_0() { return new DeviceArray; }
API void* new_DeviceDescriptorArray__SWIG_1(uint64_t size) {
  try {
    DeviceArray* a = new DeviceArray;
    a->v.resize(size);
    return a;
  } catch (const std::exception&) {
    fail(ERR_INPUT, "DeviceDescriptorArray of " + std::to_string(size) + " items cannot be made.");
    return nullptr;
  }
}
API void* DeviceDescriptorArray_GetAt(void* p, uint64_t idx) { return device_at(p, idx); }
API void* DeviceDescriptorArray_GetValue(void* p, uint64_t idx) {
  Device* d = device_at(p, idx);
  return d ? new Device(*d) : nullptr;
}
API uint64_t DeviceDescriptorArray_GetLength(void* p) { return p ? ((DeviceArray*)p)->v.size() : 0; }
API uint64_t DeviceDescriptorArray_GetByteSize(void* p) { return DeviceDescriptorArray_GetLength(p) * sizeof(Device); }
API int32_t DeviceDescriptorArray_SetAt(void* p, uint64_t idx, void* item) {
  if (!item) return null_arg("item");
  Device* d = device_at(p, idx);
  if (!d) return ERR_INPUT;
  *d = *(Device*)item;
  return SUCCESS;
}

// ---- Message
API void delete_Message(void* p) { delete (Message*)p; }
API void* new_Message__SWIG_0() { return new Message; }
API void* new_Message__SWIG_1(const char16_t* data, int64_t size, int32_t msgt) {
  Message* m = new Message;
  m->data = data ? data : u"";
  m->size = size;
  m->type = msgt;
  return m;
}
API void* new_Message__SWIG_2(void* src) {
  if (!src) { null_arg("src"); return nullptr; }
  return new Message(*(Message*)src);
}
API void* Message_GetData(void* p) { return p ? (void*)((Message*)p)->data.c_str() : nullptr; }
API int64_t Message_GetSize(void* p) { return p ? ((Message*)p)->size : 0; }
API int32_t Message_GetMsgType(void* p) { return p ? ((Message*)p)->type : MSG_UNKNOWN; }
API void* Message_GetModelFilePath(void* p) { return p ? (void*)((Message*)p)->modelPath.c_str() : nullptr; }
API void Message_GetValidationInfo(void* p, float* minLoss, int32_t* minIteration, float* recentLoss, int32_t* recentIteration) {
  Message empty;
  const Message& m = p ? *(Message*)p : empty;
  if (minLoss) *minLoss = m.minLoss;
  if (minIteration) *minIteration = m.minIteration;
  if (recentLoss) *recentLoss = m.recentLoss;
  if (recentIteration) *recentIteration = m.recentIteration;
}
