// Stand-in for the native vision engine (not the real engine): classification. A sample's feature
// is its mean pixel feature over the roi (without masked-out pixels); the nearest-mean model of
// model.cpp gives the class probabilities. Training runs on the shared mechanism of train.cpp.
#include "engine.h"
#include <cmath>

// ---- the family's hook: one item per sample, its mean feature
static int mean_feature(const Image& img, const Image& mask, std::vector<float>& mean) {
  size_t D = img.channel * img.count();
  std::vector<double> sum(D);
  std::vector<float> f(D);
  double n = 0;
  for (uint64_t y = 0; y < img.height; ++y)
    for (uint64_t x = 0; x < img.width; ++x) {
      if (!pixel_used(img, mask, x, y)) continue;
      pixel_feature(img, x, y, f.data());
      for (size_t i = 0; i < D; ++i) sum[i] += f[i];
      n += 1;
    }
  if (n == 0) return fail(ERR_INPUT, "no pixel of the image lies inside its roi and mask");
  mean.assign(D, 0.0f);
  for (size_t i = 0; i < D; ++i) mean[i] = (float)(sum[i] / n);
  return SUCCESS;
}

static int classification_items(const TrainConfig& cfg, const Sample& s, Items& out) {
  Image img, mask;
  int st = load_sample(cfg, s, img, mask);
  if (st == SUCCESS) st = mean_feature(img, mask, out.f);
  out.cls.assign(1, s.cls);
  out.width = img.width; out.height = img.height;
  return st;
}

static const Family family = {classification_items, nullptr};

// ---- ClassificationTrainConfig
TRAIN_CONFIG_API(ClassificationTrainConfig)
API void* new_ClassificationTrainConfig__SWIG_0(CFG_PARAMS, void* aug, int32_t inputDataType, int32_t multiImgCount, int32_t depth,
                                                int32_t numModelSelection, float minimumEpoch, int64_t patience) {
  TrainConfig* t = new TrainConfig();
  t->type = CLASSIFICATION;
  t->classes = classes; t->validationRatio = validationRatio; t->epochs = epochs; t->capacity = capacity;
  if (dataRatio) t->dataRatio = ((Int32Array*)dataRatio)->v;
  t->height = h; t->width = w; t->channel = c;
  if (aug) { t->hasAugmentation = true; t->aug = *(Augmentation*)aug; }
  t->inputDataType = inputDataType; t->multiImgCount = multiImgCount; t->depth = depth;
  t->numModelSelection = numModelSelection; t->minimumEpoch = minimumEpoch; t->patience = patience;
  std::string bad = classes < 1 ? "numberOfClasses is under 1"
                    : validationRatio < 0 || validationRatio > 99 ? "validationRatio lies outside 0..99"
                    : epochs < 1 ? "epochs is under 1"
                    : h < 1 || w < 1 || c < 1 ? "the image height, width and channel must be 1 or more"
                    : dataRatio && t->dataRatio.size() != (size_t)classes ? "dataRatio needs one value per class"
                    : multiImgCount < 1 ? "multiImgCount is under 1" : "";
  if (!bad.empty()) t->status = fail(ERR_INPUT, bad);
  return t;
}
API void* new_ClassificationTrainConfig__SWIG_1(CFG_PARAMS, void* aug, int32_t type, int32_t multi, int32_t depth, int32_t nms, float minEpoch) {
  return new_ClassificationTrainConfig__SWIG_0(CFG_ARGS, aug, type, multi, depth, nms, minEpoch, 0);
}
API void* new_ClassificationTrainConfig__SWIG_2(CFG_PARAMS, void* aug, int32_t type, int32_t multi, int32_t depth, int32_t nms) {
  return new_ClassificationTrainConfig__SWIG_0(CFG_ARGS, aug, type, multi, depth, nms, 0, 0);
}
API void* new_ClassificationTrainConfig__SWIG_3(CFG_PARAMS, void* aug, int32_t type, int32_t multi, int32_t depth) {
  return new_ClassificationTrainConfig__SWIG_0(CFG_ARGS, aug, type, multi, depth, 0, 0, 0);
}
API void* new_ClassificationTrainConfig__SWIG_4(CFG_PARAMS, void* aug, int32_t type, int32_t multi) {
  return new_ClassificationTrainConfig__SWIG_0(CFG_ARGS, aug, type, multi, 1, 0, 0, 0);
}
API void* new_ClassificationTrainConfig__SWIG_5(CFG_PARAMS, void* aug, int32_t type) {
  return new_ClassificationTrainConfig__SWIG_0(CFG_ARGS, aug, type, 1, 1, 0, 0, 0);
}
API void* new_ClassificationTrainConfig__SWIG_6(CFG_PARAMS, void* aug) {
  return new_ClassificationTrainConfig__SWIG_0(CFG_ARGS, aug, SINGLE, 1, 1, 0, 0, 0);
}
API void* new_ClassificationTrainConfig__SWIG_7(CFG_PARAMS) {
  return new_ClassificationTrainConfig__SWIG_0(CFG_ARGS, nullptr, SINGLE, 1, 1, 0, 0, 0);
}
// Unnamed classes are "class<k>" (set when the model is built). The wrapper checks no pending
// exception here, so a null name is reported through the status only.
API int32_t ClassificationTrainConfig_SetClassName(void* p, int32_t idx, const char* name) {
  TrainConfig* t = (TrainConfig*)p;
  if (!t) return fail(ERR_INPUT, "no train config");
  if (idx < 0 || idx >= t->classes) return fail(ERR_INPUT, "class index " + std::to_string(idx) + " is out of range");
  if (!name) return fail(ERR_INPUT, "className must not be null");
  std::string text = name;
  if (text.find_first_of("\r\n") != std::string::npos) return fail(ERR_INPUT, "a class name must be one line");
  if ((int)t->names.size() <= idx) t->names.resize(idx + 1);
  t->names[idx] = text;
  return SUCCESS;
}

// ---- ClassificationTrainData
TRAIN_DATA_API(ClassificationTrainData)

// Every push form comes here: paths '|' separated, mask a path or JSON (empty: none), roi optional.
static int push(void* p, int form, const std::string& paths, int32_t cls, const char16_t* mask, bool json, const Rect* roi) {
  Sample s;
  s.paths = paths;
  s.cls = cls;
  s.mask = u8(mask);
  s.maskJson = json && !s.mask.empty();
  if (roi) { s.hasRoi = true; s.roi = *roi; }
  return push_sample(p, form, s);
}

API int32_t ClassificationTrainData_PushSingleDataInfo__SWIG_0(void* p, const char16_t* img, int32_t cls, const char16_t* mask, void* roi) {
  return roi ? push(p, SINGLE, u8(img), cls, mask, false, (Rect*)roi) : null_arg("roi");
}
API int32_t ClassificationTrainData_PushSingleDataInfo__SWIG_1(void* p, const char16_t* img, int32_t cls, const char16_t* mask) {
  return push(p, SINGLE, u8(img), cls, mask, false, nullptr);
}
API int32_t ClassificationTrainData_PushSingleDataInfo__SWIG_2(void* p, const char16_t* img, int32_t cls) {
  return push(p, SINGLE, u8(img), cls, nullptr, false, nullptr);
}
API int32_t ClassificationTrainData_PushComparsionDataInfo__SWIG_0(void* p, const char16_t* master, const char16_t* slave, int32_t cls,
                                                                  const char16_t* mask, void* roi) {
  return roi ? push(p, COMPARISON, pair_paths(master, slave), cls, mask, false, (Rect*)roi) : null_arg("roi");
}
API int32_t ClassificationTrainData_PushComparsionDataInfo__SWIG_1(void* p, const char16_t* master, const char16_t* slave, int32_t cls,
                                                                  const char16_t* mask) {
  return push(p, COMPARISON, pair_paths(master, slave), cls, mask, false, nullptr);
}
API int32_t ClassificationTrainData_PushComparsionDataInfo__SWIG_2(void* p, const char16_t* master, const char16_t* slave, int32_t cls) {
  return push(p, COMPARISON, pair_paths(master, slave), cls, nullptr, false, nullptr);
}
API int32_t ClassificationTrainData_PushMultiDataInfo__SWIG_0(void* p, const char16_t* imgs, int32_t cls, const char16_t* mask, void* roi) {
  return roi ? push(p, MULTIMG, u8(imgs), cls, mask, false, (Rect*)roi) : null_arg("roi");
}
API int32_t ClassificationTrainData_PushMultiDataInfo__SWIG_1(void* p, const char16_t* imgs, int32_t cls, const char16_t* mask) {
  return push(p, MULTIMG, u8(imgs), cls, mask, false, nullptr);
}
API int32_t ClassificationTrainData_PushMultiDataInfo__SWIG_2(void* p, const char16_t* imgs, int32_t cls) {
  return push(p, MULTIMG, u8(imgs), cls, nullptr, false, nullptr);
}
API int32_t ClassificationTrainData_PushSingleDataInfoWithJson__SWIG_0(void* p, const char16_t* img, int32_t cls, const char16_t* json, void* roi) {
  return roi ? push(p, SINGLE, u8(img), cls, json, true, (Rect*)roi) : null_arg("roi");
}
API int32_t ClassificationTrainData_PushSingleDataInfoWithJson__SWIG_1(void* p, const char16_t* img, int32_t cls, const char16_t* json) {
  return push(p, SINGLE, u8(img), cls, json, true, nullptr);
}
API int32_t ClassificationTrainData_PushComparsionDataInfoWithJson__SWIG_0(void* p, const char16_t* master, const char16_t* slave,
                                                                          int32_t cls, const char16_t* json, void* roi) {
  return roi ? push(p, COMPARISON, pair_paths(master, slave), cls, json, true, (Rect*)roi) : null_arg("roi");
}
API int32_t ClassificationTrainData_PushComparsionDataInfoWithJson__SWIG_1(void* p, const char16_t* master, const char16_t* slave,
                                                                          int32_t cls, const char16_t* json) {
  return push(p, COMPARISON, pair_paths(master, slave), cls, json, true, nullptr);
}
API int32_t ClassificationTrainData_PushMultiDataInfoWithJson__SWIG_0(void* p, const char16_t* imgs, int32_t cls, const char16_t* json, void* roi) {
  return roi ? push(p, MULTIMG, u8(imgs), cls, json, true, (Rect*)roi) : null_arg("roi");
}
API int32_t ClassificationTrainData_PushMultiDataInfoWithJson__SWIG_1(void* p, const char16_t* imgs, int32_t cls, const char16_t* json) {
  return push(p, MULTIMG, u8(imgs), cls, json, true, nullptr);
}

// ---- ClassificationTrainer: the shared mechanism with this family's hook
TRAINER_API(ClassificationTrainer, family, CLASSIFICATION)
API int64_t ClassificationTrainer_GetMaxImageCount(int32_t h, int32_t w, int32_t c) {
  if (h < 1 || w < 1 || c < 1) return 0;
  return (int64_t)(available_memory() / ((uint64_t)h * (uint64_t)w * (uint64_t)c));
}

// ---- ClassificationEvaluator
struct Result {
  int64_t cls = -1;
  std::vector<float> probs;
  float uncertainty = 1;
  Image debug;
};

// One image: the class of its mean feature, kept where the thresholds allow (else -1), and on
// request the winner's per-pixel probability as a grey image.
static int classify(const Model& m, const Image* img, const Image* mask, const FloatArray* probThr, const FloatArray* uncThr,
                    bool debug, Result& r) {
  if (!img) return null_arg("image");
  int st = check_input(m, *img);
  if (st != SUCCESS) return st;
  mask = mask_or_none(mask);
  if (mask && (mask->width != img->width || mask->height != img->height)) return fail(ERR_INPUT, "the mask differs in size from the image");
  Image none;
  std::vector<float> f;
  if ((st = mean_feature(*img, mask ? *mask : none, f)) != SUCCESS) return st;
  r.probs.assign(m.classes, 0.0f);
  class_probs(m, f.data(), r.probs.data());
  int best = 0;
  for (int k = 1; k < m.classes; ++k)
    if (r.probs[k] > r.probs[best]) best = k;
  r.uncertainty = 1 - r.probs[best];
  float pt = probThr && best < (int)probThr->v.size() ? probThr->v[best] : 0;
  float ut = uncThr && best < (int)uncThr->v.size() ? uncThr->v[best] : 0;
  r.cls = (pt == 0 || r.probs[best] >= pt) && (ut == 0 || r.uncertainty <= ut) ? best : -1;
  if (debug) {
    r.debug = blank_image(img->width, img->height, 1);
    std::vector<float> pf(m.dim()), p(m.classes);
    for (uint64_t y = 0; y < img->height; ++y)
      for (uint64_t x = 0; x < img->width; ++x) {
        pixel_feature(*img, x, y, pf.data());
        class_probs(m, pf.data(), p.data());
        r.debug.imgs[0][y * r.debug.step + x] = (uint8_t)std::lround(p[best] * 255);
      }
  }
  return SUCCESS;
}

EVALUATOR_API(ClassificationEvaluator)
BATCH_EVALUATOR_NEW(ClassificationEvaluator, CLASSIFICATION)

API int32_t ClassificationEvaluator_Evaluate__SWIG_7(void* p, void* image, int64_t* cls, void* probMap, float* uncertainty, void* debugMap,
                                                     void* probThr, void* uncThr, void* mask) {
  Evaluator* e = (Evaluator*)p;
  int st = evaluator_ready(e);
  if (st != SUCCESS) return st;
  Result r;
  st = classify(e->model, (Image*)image, (Image*)mask, (FloatArray*)probThr, (FloatArray*)uncThr, debugMap != nullptr, r);
  if (st != SUCCESS) return st;
  if (cls) *cls = r.cls;
  if (probMap) ((FloatArray*)probMap)->v = r.probs;
  if (uncertainty) *uncertainty = r.uncertainty;
  if (debugMap) *(Image*)debugMap = r.debug;
  return SUCCESS;
}
API int32_t ClassificationEvaluator_Evaluate__SWIG_8(void* p, void* image, int64_t* cls, void* probMap, float* unc, void* debugMap, void* probThr, void* uncThr) {
  return ClassificationEvaluator_Evaluate__SWIG_7(p, image, cls, probMap, unc, debugMap, probThr, uncThr, nullptr);
}
API int32_t ClassificationEvaluator_Evaluate__SWIG_9(void* p, void* image, int64_t* cls, void* probMap, float* unc, void* debugMap, void* probThr) {
  return ClassificationEvaluator_Evaluate__SWIG_7(p, image, cls, probMap, unc, debugMap, probThr, nullptr, nullptr);
}
API int32_t ClassificationEvaluator_Evaluate__SWIG_10(void* p, void* image, int64_t* cls, void* probMap, float* unc, void* debugMap) {
  return ClassificationEvaluator_Evaluate__SWIG_7(p, image, cls, probMap, unc, debugMap, nullptr, nullptr, nullptr);
}
API int32_t ClassificationEvaluator_Evaluate__SWIG_3(void* p, void* image, int64_t* cls, void* probMap, float* unc, void* probThr, void* uncThr, void* mask) {
  return ClassificationEvaluator_Evaluate__SWIG_7(p, image, cls, probMap, unc, nullptr, probThr, uncThr, mask);
}
API int32_t ClassificationEvaluator_Evaluate__SWIG_4(void* p, void* image, int64_t* cls, void* probMap, float* unc, void* probThr, void* uncThr) {
  return ClassificationEvaluator_Evaluate__SWIG_7(p, image, cls, probMap, unc, nullptr, probThr, uncThr, nullptr);
}
API int32_t ClassificationEvaluator_Evaluate__SWIG_5(void* p, void* image, int64_t* cls, void* probMap, float* unc, void* probThr) {
  return ClassificationEvaluator_Evaluate__SWIG_7(p, image, cls, probMap, unc, nullptr, probThr, nullptr, nullptr);
}
API int32_t ClassificationEvaluator_Evaluate__SWIG_6(void* p, void* image, int64_t* cls, void* probMap, float* unc) {
  return ClassificationEvaluator_Evaluate__SWIG_7(p, image, cls, probMap, unc, nullptr, nullptr, nullptr, nullptr);
}
API int32_t ClassificationEvaluator_Evaluate__SWIG_0(void* p, void* image, int64_t* cls, void* probThr, void* mask) {
  return ClassificationEvaluator_Evaluate__SWIG_7(p, image, cls, nullptr, nullptr, nullptr, probThr, nullptr, mask);
}
API int32_t ClassificationEvaluator_Evaluate__SWIG_1(void* p, void* image, int64_t* cls, void* probThr) {
  return ClassificationEvaluator_Evaluate__SWIG_7(p, image, cls, nullptr, nullptr, nullptr, probThr, nullptr, nullptr);
}
API int32_t ClassificationEvaluator_Evaluate__SWIG_2(void* p, void* image, int64_t* cls) {
  return ClassificationEvaluator_Evaluate__SWIG_7(p, image, cls, nullptr, nullptr, nullptr, nullptr, nullptr, nullptr);
}

// Batch forms: each image as above, with the mask of the same index; outputs are written only
// when every image was evaluated.
API int32_t ClassificationEvaluator_EvaluateWithBatch__SWIG_7(void* p, void* images, void* classes, void* probMaps, void* uncertainties,
                                                              void* debugMaps, void* probThr, void* uncThr, void* masks) {
  Evaluator* e = (Evaluator*)p;
  int st = evaluator_ready(e);
  if (st != SUCCESS) return st;
  if (!images) return null_arg("images");
  const std::vector<Image>& in = ((ImageArray*)images)->v;
  const std::vector<Image>* mk = masks && !((ImageArray*)masks)->v.empty() ? &((ImageArray*)masks)->v : nullptr;
  if (mk && mk->size() != in.size()) return fail(ERR_INPUT, "maskImages needs one mask per image");
  Int32Array cls;
  FloatArray probs, unc;
  ImageArray debug;
  for (size_t i = 0; i < in.size(); ++i) {
    Result r;
    st = classify(e->model, &in[i], mk ? &(*mk)[i] : nullptr, (FloatArray*)probThr, (FloatArray*)uncThr, debugMaps != nullptr, r);
    if (st != SUCCESS) return fail(st, "image " + std::to_string(i) + ": " + GetErrorMessage());
    cls.v.push_back((int32_t)r.cls);
    probs.v.insert(probs.v.end(), r.probs.begin(), r.probs.end());
    unc.v.push_back(r.uncertainty);
    if (debugMaps) debug.v.push_back(r.debug);
  }
  if (classes) *(Int32Array*)classes = cls;
  if (probMaps) *(FloatArray*)probMaps = probs;
  if (uncertainties) *(FloatArray*)uncertainties = unc;
  if (debugMaps) *(ImageArray*)debugMaps = debug;
  return SUCCESS;
}
API int32_t ClassificationEvaluator_EvaluateWithBatch__SWIG_8(void* p, void* images, void* classes, void* probMaps, void* unc, void* debugMaps,
                                                              void* probThr, void* uncThr) {
  return ClassificationEvaluator_EvaluateWithBatch__SWIG_7(p, images, classes, probMaps, unc, debugMaps, probThr, uncThr, nullptr);
}
API int32_t ClassificationEvaluator_EvaluateWithBatch__SWIG_9(void* p, void* images, void* classes, void* probMaps, void* unc, void* debugMaps, void* probThr) {
  return ClassificationEvaluator_EvaluateWithBatch__SWIG_7(p, images, classes, probMaps, unc, debugMaps, probThr, nullptr, nullptr);
}
API int32_t ClassificationEvaluator_EvaluateWithBatch__SWIG_10(void* p, void* images, void* classes, void* probMaps, void* unc, void* debugMaps) {
  return ClassificationEvaluator_EvaluateWithBatch__SWIG_7(p, images, classes, probMaps, unc, debugMaps, nullptr, nullptr, nullptr);
}
API int32_t ClassificationEvaluator_EvaluateWithBatch__SWIG_3(void* p, void* images, void* classes, void* probMaps, void* unc, void* probThr,
                                                              void* uncThr, void* masks) {
  return ClassificationEvaluator_EvaluateWithBatch__SWIG_7(p, images, classes, probMaps, unc, nullptr, probThr, uncThr, masks);
}
API int32_t ClassificationEvaluator_EvaluateWithBatch__SWIG_4(void* p, void* images, void* classes, void* probMaps, void* unc, void* probThr, void* uncThr) {
  return ClassificationEvaluator_EvaluateWithBatch__SWIG_7(p, images, classes, probMaps, unc, nullptr, probThr, uncThr, nullptr);
}
API int32_t ClassificationEvaluator_EvaluateWithBatch__SWIG_5(void* p, void* images, void* classes, void* probMaps, void* unc, void* probThr) {
  return ClassificationEvaluator_EvaluateWithBatch__SWIG_7(p, images, classes, probMaps, unc, nullptr, probThr, nullptr, nullptr);
}
API int32_t ClassificationEvaluator_EvaluateWithBatch__SWIG_6(void* p, void* images, void* classes, void* probMaps, void* unc) {
  return ClassificationEvaluator_EvaluateWithBatch__SWIG_7(p, images, classes, probMaps, unc, nullptr, nullptr, nullptr, nullptr);
}
API int32_t ClassificationEvaluator_EvaluateWithBatch__SWIG_0(void* p, void* images, void* classes, void* probThr, void* masks) {
  return ClassificationEvaluator_EvaluateWithBatch__SWIG_7(p, images, classes, nullptr, nullptr, nullptr, probThr, nullptr, masks);
}
API int32_t ClassificationEvaluator_EvaluateWithBatch__SWIG_1(void* p, void* images, void* classes, void* probThr) {
  return ClassificationEvaluator_EvaluateWithBatch__SWIG_7(p, images, classes, nullptr, nullptr, nullptr, probThr, nullptr, nullptr);
}
API int32_t ClassificationEvaluator_EvaluateWithBatch__SWIG_2(void* p, void* images, void* classes) {
  return ClassificationEvaluator_EvaluateWithBatch__SWIG_7(p, images, classes, nullptr, nullptr, nullptr, nullptr, nullptr, nullptr);
}
// The stand-in's only node is "mean": each image's mean feature (channel * images values).
API int32_t ClassificationEvaluator_EvaluateWithBatch__SWIG_11(void* p, void* images, const char16_t* node, void* featureMaps) {
  Evaluator* e = (Evaluator*)p;
  int st = evaluator_ready(e);
  if (st != SUCCESS) return st;
  if (!images) return null_arg("images");
  if (u8(node) != "mean") return fail(ERR_INPUT, "no node '" + u8(node) + "'; the stand-in has only \"mean\"");
  FloatArray out;
  Image none;
  for (const Image& img : ((ImageArray*)images)->v) {
    std::vector<float> f;
    if ((st = check_input(e->model, img)) != SUCCESS || (st = mean_feature(img, none, f)) != SUCCESS) return st;
    out.v.insert(out.v.end(), f.begin(), f.end());
  }
  if (featureMaps) *(FloatArray*)featureMaps = out;
  return SUCCESS;
}

// Sizes from the device's free memory: a batch of images of the given size as float features, or
// the side of the largest square image whose features fit.
API uint64_t ClassificationEvaluator_GetMaxBatchSize(const char16_t* path, void* dev, uint64_t h, uint64_t w, uint64_t c) {
  Model m;
  if (model_for_device({CLASSIFICATION}, path, dev, m) != SUCCESS) return 0;
  if (c != m.channel) { fail(ERR_INPUT, "the model has " + std::to_string(m.channel) + " channel(s)"); return 0; }
  uint64_t bytes = h * w * c * m.images * sizeof(float);
  return bytes ? available_memory() / bytes : 0;
}
API uint64_t ClassificationEvaluator_GetMaxNetworkSize(const char16_t* path, void* dev) {
  Model m;
  if (model_for_device({CLASSIFICATION}, path, dev, m) != SUCCESS) return 0;
  return (uint64_t)std::sqrt((double)(available_memory() / (m.dim() * sizeof(float))));
}

API uint64_t ClassificationEvaluator_GetBatchSize(void* p) { return p ? ((Evaluator*)p)->batch : 0; }
API uint64_t ClassificationEvaluator_GetMultiImageCount(void* p) { return p ? ((Evaluator*)p)->multi : 0; }

// ---- QueuingContainer: images pushed with their ids, evaluated in order on request
struct Queue {
  Evaluator* evaluator = nullptr;  // borrowed
  bool debug = false, destroyed = false;
  int status = SUCCESS;
  std::mutex mu;
  std::vector<std::pair<Image, int32_t>> items;
};

API void delete_QueuingContainer(void* p) { delete (Queue*)p; }
API void* new_QueuingContainer__SWIG_0(void* evaluator, unsigned int useDebugProbMap) {
  Queue* q = new Queue();
  q->evaluator = (Evaluator*)evaluator;
  q->debug = useDebugProbMap != 0;
  q->status = evaluator_ready(q->evaluator);
  return q;
}
API void* new_QueuingContainer__SWIG_1(void* evaluator) { return new_QueuingContainer__SWIG_0(evaluator, 0); }

static int queue_ready(Queue* q) {
  if (!q) return fail(ERR_INPUT, "no queue");
  if (q->destroyed) return fail(ERR_LOGIC, "the queue was destroyed");
  if (q->status != SUCCESS) return fail(q->status, "the queue has no valid evaluator");
  return evaluator_ready(q->evaluator);
}
API int32_t QueuingContainer_PushImageForEvaluate(void* p, void* image, int32_t id) {
  Queue* q = (Queue*)p;
  int st = queue_ready(q);
  if (st != SUCCESS) return st;
  if (!image) return null_arg("image");
  if ((st = check_input(q->evaluator->model, *(Image*)image)) != SUCCESS) return st;
  std::lock_guard<std::mutex> lock(q->mu);
  q->items.push_back({*(Image*)image, id});
  return SUCCESS;
}
API int32_t QueuingContainer_GetResultOfEvaluation__SWIG_1(void* p, void* classes, void* ids, void* debugMaps) {
  Queue* q = (Queue*)p;
  int st = queue_ready(q);
  if (st != SUCCESS) return st;
  std::lock_guard<std::mutex> lock(q->mu);
  Int32Array cls, id;
  ImageArray debug;
  for (const auto& item : q->items) {
    Result r;
    if ((st = classify(q->evaluator->model, &item.first, nullptr, nullptr, nullptr, q->debug, r)) != SUCCESS) return st;
    cls.v.push_back((int32_t)r.cls);
    id.v.push_back(item.second);
    if (q->debug) debug.v.push_back(r.debug);
  }
  q->items.clear();
  if (classes) *(Int32Array*)classes = cls;
  if (ids) *(Int32Array*)ids = id;
  if (debugMaps) *(ImageArray*)debugMaps = debug;
  return SUCCESS;
}
API int32_t QueuingContainer_GetResultOfEvaluation__SWIG_0(void* p, void* classes, void* ids) {
  return QueuingContainer_GetResultOfEvaluation__SWIG_1(p, classes, ids, nullptr);
}
API uint64_t QueuingContainer_GetQueueLength(void* p) {
  if (!p) return 0;
  std::lock_guard<std::mutex> lock(((Queue*)p)->mu);
  return ((Queue*)p)->items.size();
}
API int32_t QueuingContainer_GetStatus(void* p) { return p ? ((Queue*)p)->status : ERR_INPUT; }
API int32_t QueuingContainer_Destroy(void* p) {
  Queue* q = (Queue*)p;
  if (!q) return fail(ERR_INPUT, "no queue");
  std::lock_guard<std::mutex> lock(q->mu);
  q->items.clear();
  q->destroyed = true;
  return SUCCESS;
}

// ---- TrainedModelInfo: the native object is the model read from the file
API void* new_TrainedModelInfo() { return new Model(); }
API void delete_TrainedModelInfo(void* p) { delete (Model*)p; }
API int32_t GetTrainedModelInfo(void* info, const char16_t* path) {
  if (!info) return null_arg("trainedModelInfo");
  Model m;
  int st = load_model(u8(path), m);
  if (st == SUCCESS) *(Model*)info = m;
  return st;
}
// SUCCESS only for a model of that type (any detection kind for a detection type), image count
// and class count.
API int32_t isContinueTrainableBaseModel(int32_t type, int32_t imgCnt, int32_t classes, const char16_t* path) {
  Model m;
  int st = load_model(u8(path), m);
  if (st != SUCCESS) return st;
  bool typeOk = is_detection(type) ? is_detection(m.type) : m.type == type;
  if (!typeOk || m.images != imgCnt || m.classes != classes)
    return fail(ERR_INPUT, "'" + u8(path) + "' is a model of type " + std::to_string(m.type) + " with " + std::to_string(m.images) +
                               " image(s) and " + std::to_string(m.classes) + " class(es)");
  return SUCCESS;
}
