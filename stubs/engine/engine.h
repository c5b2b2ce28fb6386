// Stand-in for the native deep-learning vision engine (not the real engine): the types and helpers
// that every part of libTalmeVo.so shares. A nearest-mean model computed on the CPU replaces the
// engine's networks; see shared/engine-standin.md and the README.
#pragma once
#include <atomic>
#include <cstdint>
#include <deque>
#include <mutex>
#include <string>
#include <thread>
#include <vector>

#define API extern "C" __attribute__((visibility("default")))

enum Status { SUCCESS = 0, ERR_INPUT = 1, ERR_SYSTEM = 2, ERR_LOGIC = 3, ERR_NOTIMPL = 7 };
enum ModelType { UNKNOWN_MODEL_TYPE = 0, CLASSIFICATION = 1, SEGMENTATION = 2, DETECTION = 3,
                 ONECLASS_SEGMENTATION = 4, DETECTION_DOLPHIN = 5, DETECTION_DRAGON = 6 };
enum DeviceKind { DeviceKind_NON = 0, DeviceKind_CPU = 1, DeviceKind_GPU = 2 };
enum InputDataType { NON = 0, SINGLE = 1, COMPARISON = 2, MULTIMG = 3 };
enum MessageType { MSG_UNKNOWN = 0, MSG_GENERAL = 1, MSG_TRAIN_VALIDATIONLOSS = 2, MSG_TRAIN_MODELSAVE = 3, MSG_ERR = 4 };

// ---- errors, logging, strings (common.cpp)
int fail(int status, const std::string& text);  // keeps text for GetErrorMessage, logs it, returns status
int null_arg(const char* param);                 // pending ArgumentNullException, returns ERR_INPUT
API const char* GetErrorMessage();     // the text of the last failure on this thread
void log_text(const std::string& text);          // to the loggers that TurnOn*Logger started
std::string u8(const char16_t* s);               // null gives ""
std::u16string u16(const std::string& s);
std::vector<std::string> split_paths(const std::string& paths);  // on '|', empty parts dropped
bool file_exists(const std::string& path);
uint64_t available_memory();

// ---- shapes and arrays
struct Rect { uint64_t x = 0, y = 0, width = 0, height = 0, classNumber = 0; };
struct Size { uint64_t width = 0, height = 0; };
struct DetectionRect { uint64_t x = 0, y = 0, width = 0, height = 0, classNumber = 0; float prob = 0, uncertainty = 0; };
struct Device { uint64_t id = 0; int kind = DeviceKind_NON; };
struct Image;
template <class T> struct Array { std::vector<T> v; };
typedef Array<float> FloatArray;
typedef Array<int32_t> Int32Array;
typedef Array<int64_t> Int64Array;
typedef Array<Rect> RectArray;
typedef Array<Size> SizeArray;
typedef Array<Device> DeviceArray;
typedef Array<Image> ImageArray;
struct DetRectArrayOfArray { std::vector<std::vector<DetectionRect>> v; };

struct Message {
  int type = MSG_UNKNOWN;
  std::u16string data, modelPath;
  int64_t size = 0;
  float minLoss = 0, recentLoss = 0;
  int32_t minIteration = 0, recentIteration = 0;
};

// ---- devices (common.cpp)
int gpu_count();                       // TALMEVO_GPU_COUNT, default 1
bool device_valid(const Device& d);
void lock_device(const Device& d, bool locked);  // counts: locked while any trainer trains on it
bool device_locked(const Device& d);

// ---- images (image.cpp)
struct Image {
  uint64_t width = 0, height = 0, channel = 0, step = 0;
  int depth = 1;                        // bytes per channel: 1 = 8U, 2 = 16U
  bool copyOption = true;
  int status = SUCCESS;
  Rect roi;                             // whole image unless set
  std::vector<std::vector<uint8_t>> imgs;  // step * height bytes each
  int count() const { return (int)imgs.size(); }
  double value(int img, uint64_t x, uint64_t y, uint64_t c) const;  // scaled to 0..1
};
Image blank_image(uint64_t width, uint64_t height, uint64_t channel, int depth = 1);  // zero-filled
int load_images(const std::string& paths, uint64_t channel, int depth, Image& out);   // '|' separated
int mask_from_json(const std::string& json, uint64_t width, uint64_t height, const Rect* roi, Image& out);
bool roi_inside(const Rect& roi, uint64_t width, uint64_t height);
const Image* mask_or_none(const Image* mask);  // an empty ImageData given as a mask means none

// ---- model (model.cpp)
struct Model {
  int type = UNKNOWN_MODEL_TYPE, classes = 0, images = 1;
  uint64_t height = 0, width = 0, channel = 0;
  std::vector<std::string> names;
  std::vector<std::vector<float>> mean;  // per class, channel * images values
  std::vector<float> stddev;             // one-class only
  size_t dim() const { return channel * images; }
};
int load_model(const std::string& path, Model& m);
int save_model(const std::string& path, const Model& m);
bool is_detection(int type);
void class_probs(const Model& m, const float* feature, float* probs);
void pixel_feature(const Image& img, uint64_t x, uint64_t y, float* feature);  // all channels of all images
int check_input(const Model& m, const Image& img);  // channel and image count match the model
// Per-pixel class map: the most probable class where the thresholds allow (0 = none), probs H*W*K.
void class_map(const Model& m, const Image& img, const FloatArray* probThr, const FloatArray* uncThr,
               const Image* mask, std::vector<uint8_t>& map, std::vector<float>& probs);

// 4-connected regions of each class >= 1 of a class map, in scan order.
struct Region { int cls = 0; Rect box; std::vector<uint64_t> pixels; };
std::vector<Region> find_regions(const std::vector<uint8_t>& map, uint64_t width, uint64_t height,
                                 const SizeArray* minSizes);
std::string contour_json(const std::vector<Region>& regions, uint64_t width, uint64_t height);
// A found class map against a label map (both < K) over the pixels that `used` marks: the K x K
// pixel confusion matrix (row = label class, column = found class), IoU per class, and per found
// region the label region that it overlaps most (-1 when none) with their IoU. Null outputs are skipped.
void compare_maps(std::vector<uint8_t> label, const std::vector<uint8_t>& found, const std::vector<bool>& used,
                  const std::vector<Region>& regions, size_t K, uint64_t width, uint64_t height, void* confMat,
                  void* iouPerClass, void* iouIndexList, void* iouList);

// ---- training (train.cpp): one mechanism for the four trainers
struct Augmentation {
  bool flags[16] = {};  // lrFlip, udFlip, rotation90, contrast, brightness, crop, sharpen, blur,
                        // colorwise, gradation, distortion, rotation, noise, reserve1..3
  int brightnessMin = -20, brightnessMax = 20;
  double sharpenMin = 0, sharpenMax = 1, blurMin = 0, blurMax = 1;
};
struct TrainConfig {
  int type = UNKNOWN_MODEL_TYPE, classes = 1, validationRatio = 0, epochs = 1, capacity = 0;
  std::vector<int32_t> dataRatio;
  int height = 0, width = 0, channel = 3, inputDataType = SINGLE, multiImgCount = 1, depth = 1;
  int numModelSelection = 0, unlabeledRatio = 0, strideRatio = 1, patchSize = 1;
  float minimumEpoch = 0;
  int64_t patience = 0;
  std::vector<float> anchors;
  bool hasAugmentation = false;
  Augmentation aug;
  std::vector<std::string> names;
  int status = SUCCESS;
};
struct Sample {
  std::string paths;                  // '|' separated: master|slave, or the multi images
  int cls = 0;                        // classification
  std::string label; bool labelJson = false;  // segmentation label image path or JSON
  std::vector<Rect> boxes;            // detection
  std::string mask; bool maskJson = false;
  bool hasRoi = false; Rect roi;
};
struct TrainData { int dataType = SINGLE; int status = SUCCESS; std::vector<Sample> samples; };
// A sample's training items: one feature (channel * images values) and class per item.
struct Items { std::vector<float> f; std::vector<int32_t> cls; uint64_t width = 0, height = 0; };
// Loads a sample's images (count checked against the data type), its roi and its mask (none: empty).
int load_sample(const TrainConfig& cfg, const Sample& s, Image& img, Image& mask);
bool pixel_used(const Image& img, const Image& mask, uint64_t x, uint64_t y);  // inside roi, mask not 0
int expected_images(int dataType, int multiImgCount);

// What a family adds to the mechanism: a sample's items and, where it differs, the loss.
struct Family {
  int (*items)(const TrainConfig& cfg, const Sample& s, Items& out);
  float (*loss)(const Model& m, const TrainConfig& cfg, const std::vector<Items>& val);  // null: mean (1 - p_true)
};

struct Trainer {
  const Family* family = nullptr;
  int dataType = SINGLE, status = SUCCESS;
  Device device;
  TrainConfig cfg;
  std::string savePath;
  bool hasBase = false;
  Model base;
  std::thread worker;
  std::atomic<bool> training{false}, stop{false};
  int result = SUCCESS;
  std::string error;  // the failure's text, for WaitTrain
  std::mutex mu;
  std::deque<Message> messages;
  bool destroyed = false;
  ~Trainer();
};
Trainer* new_trainer(const Family* f, int type, int dataType, void* dev, void* cfg, const char16_t* save, const char16_t* base);
int trainer_start(Trainer* t, void* data, void* validation);
int trainer_wait(Trainer* t);
int trainer_stop(Trainer* t);
void* trainer_message(Trainer* t);  // a new Message; MSG_UNKNOWN when empty
unsigned int trainer_empty(Trainer* t);
int trainer_destroy(Trainer* t);    // stops and waits; later StartTrain calls give ERR_LOGIC
// Adds a sample to train data after checking that its files exist and that its form (SINGLE,
// COMPARISON or MULTIMG) fits the data type; nothing is added on failure.
int push_sample(void* data, int form, const Sample& s);
std::string pair_paths(const char16_t* master, const char16_t* slave);  // "master|slave"
void* new_train_data(int32_t inputDataType);
int train_data_destroy(void* p);
// The checks of a segmentation or a detection train config (detection adds its sizes, anchors and model type).
int check_config(const TrainConfig& c, bool detection);

// The leading arguments of the classification and detection config constructors.
#define CFG_PARAMS int32_t classes, int32_t validationRatio, int32_t epochs, int32_t capacity, void* dataRatio, int32_t h, int32_t w, int32_t c
#define CFG_ARGS classes, validationRatio, epochs, capacity, dataRatio, h, w, c

// ---- the entry points that are the same in every family; P is the wrapper's class name
#define TRAIN_CONFIG_API(P)                                          \
  API void delete_##P(void* p) { delete (TrainConfig*)p; }           \
  API void* P##__GetInternal(void* p) { return p; }                  \
  API int32_t P##_GetStatus(void* p) { return p ? ((TrainConfig*)p)->status : ERR_INPUT; }

#define TRAIN_DATA_API(P)                                                                                    \
  API void* new_##P##__SWIG_0(int32_t inputDataType) { return new_train_data(inputDataType); }              \
  API void* new_##P##__SWIG_1() { return new_train_data(SINGLE); }                                          \
  API void delete_##P(void* p) { delete (TrainData*)p; }                                                    \
  API int32_t P##_GetDataType(void* p) { return p ? ((TrainData*)p)->dataType : NON; }                      \
  API int64_t P##_GetTrainDataLength(void* p) { return p ? (int64_t)((TrainData*)p)->samples.size() : 0; } \
  API void* P##__getInternal(void* p) { return p; }                                                         \
  API int32_t P##_GetStatus(void* p) { return p ? ((TrainData*)p)->status : ERR_INPUT; }                    \
  API int32_t P##_Destroy(void* p) { return train_data_destroy(p); }

// FAMILY: the family's hooks; TYPE: its model type.
#define TRAINER_API(P, FAMILY, TYPE)                                                                                         \
  API void* new_##P##__SWIG_0(int32_t inputDataType, void* dev, void* cfg, const char16_t* save, const char16_t* base) {      \
    return new_trainer(&FAMILY, TYPE, inputDataType, dev, cfg, save, base);                                                  \
  }                                                                                                                          \
  API void* new_##P##__SWIG_1(int32_t inputDataType, void* dev, void* cfg, const char16_t* save) {                            \
    return new_trainer(&FAMILY, TYPE, inputDataType, dev, cfg, save, nullptr);                                               \
  }                                                                                                                          \
  API void delete_##P(void* p) { delete (Trainer*)p; }                                                                       \
  API int32_t P##_GetStatus(void* p) { return p ? ((Trainer*)p)->status : ERR_INPUT; }                                       \
  API int32_t P##_GetDataType(void* p) { return p ? ((Trainer*)p)->dataType : NON; }                                         \
  API unsigned int P##_isTraining(void* p) { return p && ((Trainer*)p)->training; }                                          \
  API int32_t P##_StartTrain__SWIG_0(void* p, void* data) { return trainer_start((Trainer*)p, data, nullptr); }              \
  API int32_t P##_StartTrain__SWIG_1(void* p, void* data, void* validation) { return trainer_start((Trainer*)p, data, validation); } \
  API int32_t P##_WaitTrain(void* p) { return trainer_wait((Trainer*)p); }                                                   \
  API void* P##_GetMessage(void* p) { return trainer_message((Trainer*)p); }                                                 \
  API unsigned int P##_MessageIsEmpty(void* p) { return trainer_empty((Trainer*)p); }                                        \
  API int32_t P##_StopTrain(void* p) { return trainer_stop((Trainer*)p); }                                                   \
  API int32_t P##_Destroy(void* p) { return trainer_destroy((Trainer*)p); }

// ---- evaluators share the model, device and network size
struct Evaluator {
  Model model;
  Device device;
  uint64_t height = 0, width = 0, channel = 0, batch = 1, multi = 1;
  int dataType = SINGLE, status = SUCCESS;
  bool destroyed = false;
  std::string contour = "{\"regions\":[]}";
};
// Loads the model, which must be of one of the given types and have `channel` channels.
Evaluator* new_evaluator(std::initializer_list<int> types, const char16_t* path, void* dev, uint64_t h, uint64_t w,
                         uint64_t c, uint64_t batch, int dataType, uint64_t multi);
int evaluator_ready(Evaluator* e);
const char* class_name(void* e, uint64_t i);  // null (and the error text) out of range
int evaluator_destroy(void* e);
void* text_message(const std::string& text);  // a new MSG_GENERAL Message (devices.cpp)

// The constructors of the evaluators that take a batch size; the arguments after P are the model types they load.
#define BATCH_EVALUATOR_NEW(P, ...)                                                                                            \
  API void* new_##P##__SWIG_0(const char16_t* path, void* dev, uint64_t h, uint64_t w, uint64_t c, uint64_t batch, int32_t dataType, \
                              uint64_t multi, unsigned int /*warmingup: nothing to warm up*/) {                                \
    return new_evaluator({__VA_ARGS__}, path, dev, h, w, c, batch, dataType, multi);                                          \
  }                                                                                                                            \
  API void* new_##P##__SWIG_1(const char16_t* path, void* dev, uint64_t h, uint64_t w, uint64_t c, uint64_t batch, int32_t dataType, \
                              uint64_t multi) {                                                                                \
    return new_##P##__SWIG_0(path, dev, h, w, c, batch, dataType, multi, 0);                                                   \
  }                                                                                                                            \
  API void* new_##P##__SWIG_2(const char16_t* path, void* dev, uint64_t h, uint64_t w, uint64_t c, uint64_t batch, int32_t dataType) { \
    return new_##P##__SWIG_0(path, dev, h, w, c, batch, dataType, 1, 0);                                                       \
  }                                                                                                                            \
  API void* new_##P##__SWIG_3(const char16_t* path, void* dev, uint64_t h, uint64_t w, uint64_t c, uint64_t batch) {         \
    return new_##P##__SWIG_0(path, dev, h, w, c, batch, SINGLE, 1, 0);                                                         \
  }                                                                                                                            \
  API void* new_##P##__SWIG_4(const char16_t* path, void* dev, uint64_t h, uint64_t w, uint64_t c) {                          \
    return new_##P##__SWIG_0(path, dev, h, w, c, 1, SINGLE, 1, 0);                                                             \
  }

#define EVALUATOR_API(P)                                                                                           \
  API void delete_##P(void* p) { delete (Evaluator*)p; }                                                           \
  API uint64_t P##_GetClassTotalNum(void* p) {                                                                     \
    return p && ((Evaluator*)p)->status == SUCCESS ? (uint64_t)((Evaluator*)p)->model.classes : 0;                 \
  }                                                                                                                \
  API void* P##_GetClassName(void* p, uint64_t i) { return (void*)class_name(p, i); }                              \
  API void* P##_GetDeviceDescriptor(void* p) { return p ? new Device(((Evaluator*)p)->device) : nullptr; }         \
  API uint64_t P##_GetDeviceId(void* p) { return p ? ((Evaluator*)p)->device.id : 0; }                             \
  API int32_t P##_GetDeviceKind(void* p) { return p ? ((Evaluator*)p)->device.kind : DeviceKind_NON; }             \
  API int32_t P##_GetStatus(void* p) { return p ? ((Evaluator*)p)->status : ERR_INPUT; }                           \
  API uint64_t P##_GetNetworkH(void* p) { return p ? ((Evaluator*)p)->height : 0; }                                \
  API uint64_t P##_GetNetworkW(void* p) { return p ? ((Evaluator*)p)->width : 0; }                                 \
  API uint64_t P##_GetNetworkC(void* p) { return p ? ((Evaluator*)p)->channel : 0; }                               \
  API int32_t P##_GetDataType(void* p) { return p ? ((Evaluator*)p)->dataType : NON; }                             \
  API int32_t P##_Destroy(void* p) { return evaluator_destroy(p); }
// For the GetMax* sizes: the model at path, which must be of one of the types, on a valid device.
int model_for_device(std::initializer_list<int> types, const char16_t* path, void* dev, Model& m);  // ERR_LOGIC after Destroy, else the construction status
