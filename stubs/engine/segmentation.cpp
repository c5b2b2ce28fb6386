// Stand-in for the native vision engine (not the real engine): segmentation train config, train
// data, trainer and evaluator. A label image or label JSON gives each pixel its class (0 =
// background); training and evaluation use the shared nearest-mean model per pixel.
#include "engine.h"
#include <stb_image.h>
#include <algorithm>
#include <cmath>

// ---- SegmentationTrainConfig

API void* new_SegmentationTrainConfig__SWIG_0(int32_t numberOfClasses, int32_t validationRatio, int32_t epochs, int32_t modelCapacity,
                                              void* dataRatio, int32_t unlabeledRatio, int32_t strideRatio, int32_t patchSize,
                                              int32_t imageChannel, void* augmentationConfig, int32_t inputDataType, int32_t multiImgCount,
                                              int32_t imageDepth, int32_t numModelSelection, float minimumEpoch, int64_t patience) {
  TrainConfig* c = new TrainConfig();
  c->type = SEGMENTATION;
  c->classes = numberOfClasses; c->validationRatio = validationRatio; c->epochs = epochs; c->capacity = modelCapacity;
  if (dataRatio) c->dataRatio = ((Int32Array*)dataRatio)->v;
  c->unlabeledRatio = unlabeledRatio; c->strideRatio = strideRatio; c->patchSize = patchSize; c->channel = imageChannel;
  if (augmentationConfig) { c->hasAugmentation = true; c->aug = *(Augmentation*)augmentationConfig; }
  c->inputDataType = inputDataType; c->multiImgCount = multiImgCount; c->depth = imageDepth;
  c->numModelSelection = numModelSelection; c->minimumEpoch = minimumEpoch; c->patience = patience;
  c->status = check_config(*c, false);
  if (c->status == SUCCESS) c->names.resize(c->classes);
  return c;
}
API void* new_SegmentationTrainConfig__SWIG_1(int32_t k, int32_t v, int32_t e, int32_t cap, void* dr, int32_t ur, int32_t sr, int32_t ps,
                                              int32_t ch, void* aug, int32_t t, int32_t m, int32_t d, int32_t ns, float me) {
  return new_SegmentationTrainConfig__SWIG_0(k, v, e, cap, dr, ur, sr, ps, ch, aug, t, m, d, ns, me, 0);
}
API void* new_SegmentationTrainConfig__SWIG_2(int32_t k, int32_t v, int32_t e, int32_t cap, void* dr, int32_t ur, int32_t sr, int32_t ps,
                                              int32_t ch, void* aug, int32_t t, int32_t m, int32_t d, int32_t ns) {
  return new_SegmentationTrainConfig__SWIG_0(k, v, e, cap, dr, ur, sr, ps, ch, aug, t, m, d, ns, 0, 0);
}
API void* new_SegmentationTrainConfig__SWIG_3(int32_t k, int32_t v, int32_t e, int32_t cap, void* dr, int32_t ur, int32_t sr, int32_t ps,
                                              int32_t ch, void* aug, int32_t t, int32_t m, int32_t d) {
  return new_SegmentationTrainConfig__SWIG_0(k, v, e, cap, dr, ur, sr, ps, ch, aug, t, m, d, 0, 0, 0);
}
API void* new_SegmentationTrainConfig__SWIG_4(int32_t k, int32_t v, int32_t e, int32_t cap, void* dr, int32_t ur, int32_t sr, int32_t ps,
                                              int32_t ch, void* aug, int32_t t, int32_t m) {
  return new_SegmentationTrainConfig__SWIG_0(k, v, e, cap, dr, ur, sr, ps, ch, aug, t, m, 1, 0, 0, 0);
}
API void* new_SegmentationTrainConfig__SWIG_5(int32_t k, int32_t v, int32_t e, int32_t cap, void* dr, int32_t ur, int32_t sr, int32_t ps,
                                              int32_t ch, void* aug, int32_t t) {
  return new_SegmentationTrainConfig__SWIG_0(k, v, e, cap, dr, ur, sr, ps, ch, aug, t, 1, 1, 0, 0, 0);
}
API void* new_SegmentationTrainConfig__SWIG_6(int32_t k, int32_t v, int32_t e, int32_t cap, void* dr, int32_t ur, int32_t sr, int32_t ps,
                                              int32_t ch, void* aug) {
  return new_SegmentationTrainConfig__SWIG_0(k, v, e, cap, dr, ur, sr, ps, ch, aug, SINGLE, 1, 1, 0, 0, 0);
}
API void* new_SegmentationTrainConfig__SWIG_7(int32_t k, int32_t v, int32_t e, int32_t cap, void* dr, int32_t ur, int32_t sr, int32_t ps,
                                              int32_t ch) {
  return new_SegmentationTrainConfig__SWIG_0(k, v, e, cap, dr, ur, sr, ps, ch, nullptr, SINGLE, 1, 1, 0, 0, 0);
}
TRAIN_CONFIG_API(SegmentationTrainConfig)

API int32_t SegmentationTrainConfig_SetClassName(void* p, int32_t classIdx, const char* className) {
  TrainConfig* c = (TrainConfig*)p;
  if (!c) return fail(ERR_INPUT, "no train config");
  if (c->status != SUCCESS) return fail(ERR_INPUT, "the train config is not valid");
  if (classIdx < 0 || classIdx >= c->classes) return fail(ERR_INPUT, "class index " + std::to_string(classIdx) + " is out of range");
  if (!className) return fail(ERR_INPUT, "no class name given");
  c->names[classIdx] = className;
  return SUCCESS;
}

// ---- SegmentationTrainData

TRAIN_DATA_API(SegmentationTrainData)

// Builds the sample and pushes it; a label image must have the size of its (first) image.
static int push(void* data, int form, const std::string& paths, const char16_t* label, bool labelJson, const char16_t* mask,
                bool maskJson, const void* roi, bool withRoi) {
  if (withRoi && !roi) return null_arg("roi");
  Sample s;
  s.paths = paths;
  s.label = u8(label); s.labelJson = labelJson;
  s.mask = u8(mask); s.maskJson = maskJson && !s.mask.empty();
  if (withRoi) { s.hasRoi = true; s.roi = *(const Rect*)roi; }
  if (s.label.empty()) return fail(ERR_INPUT, labelJson ? "no label JSON given" : "no label image path given");
  std::vector<std::string> files = split_paths(paths);
  int iw, ih, in, lw, lh, ln;
  if (!labelJson && !files.empty() && stbi_info(files[0].c_str(), &iw, &ih, &in) && stbi_info(s.label.c_str(), &lw, &lh, &ln) &&
      (iw != lw || ih != lh))
    return fail(ERR_INPUT, "label '" + s.label + "' is " + std::to_string(lw) + "x" + std::to_string(lh) + ", its image " +
                               std::to_string(iw) + "x" + std::to_string(ih));
  return push_sample(data, form, s);
}

API int32_t SegmentationTrainData_PushSingleDataInfo__SWIG_0(void* p, const char16_t* img, const char16_t* label, const char16_t* mask, void* roi) {
  return push(p, SINGLE, u8(img), label, false, mask, false, roi, true);
}
API int32_t SegmentationTrainData_PushSingleDataInfo__SWIG_1(void* p, const char16_t* img, const char16_t* label, const char16_t* mask) {
  return push(p, SINGLE, u8(img), label, false, mask, false, nullptr, false);
}
API int32_t SegmentationTrainData_PushSingleDataInfo__SWIG_2(void* p, const char16_t* img, const char16_t* label) {
  return push(p, SINGLE, u8(img), label, false, nullptr, false, nullptr, false);
}
API int32_t SegmentationTrainData_PushComparsionDataInfo__SWIG_0(void* p, const char16_t* master, const char16_t* slave, const char16_t* label,
                                                                 const char16_t* mask, void* roi) {
  return push(p, COMPARISON, pair_paths(master, slave), label, false, mask, false, roi, true);
}
API int32_t SegmentationTrainData_PushComparsionDataInfo__SWIG_1(void* p, const char16_t* master, const char16_t* slave, const char16_t* label,
                                                                 const char16_t* mask) {
  return push(p, COMPARISON, pair_paths(master, slave), label, false, mask, false, nullptr, false);
}
API int32_t SegmentationTrainData_PushComparsionDataInfo__SWIG_2(void* p, const char16_t* master, const char16_t* slave, const char16_t* label) {
  return push(p, COMPARISON, pair_paths(master, slave), label, false, nullptr, false, nullptr, false);
}
API int32_t SegmentationTrainData_PushMultiDataInfo__SWIG_0(void* p, const char16_t* imgs, const char16_t* label, const char16_t* mask, void* roi) {
  return push(p, MULTIMG, u8(imgs), label, false, mask, false, roi, true);
}
API int32_t SegmentationTrainData_PushMultiDataInfo__SWIG_1(void* p, const char16_t* imgs, const char16_t* label, const char16_t* mask) {
  return push(p, MULTIMG, u8(imgs), label, false, mask, false, nullptr, false);
}
API int32_t SegmentationTrainData_PushMultiDataInfo__SWIG_2(void* p, const char16_t* imgs, const char16_t* label) {
  return push(p, MULTIMG, u8(imgs), label, false, nullptr, false, nullptr, false);
}
API int32_t SegmentationTrainData_PushSingleDataInfoWithJson__SWIG_0(void* p, const char16_t* img, const char16_t* label, const char16_t* mask,
                                                                     void* roi) {
  return push(p, SINGLE, u8(img), label, true, mask, true, roi, true);
}
API int32_t SegmentationTrainData_PushSingleDataInfoWithJson__SWIG_1(void* p, const char16_t* img, const char16_t* label, const char16_t* mask) {
  return push(p, SINGLE, u8(img), label, true, mask, true, nullptr, false);
}
API int32_t SegmentationTrainData_PushComparsionDataInfoWithJson__SWIG_0(void* p, const char16_t* master, const char16_t* slave,
                                                                         const char16_t* label, const char16_t* mask, void* roi) {
  return push(p, COMPARISON, pair_paths(master, slave), label, true, mask, true, roi, true);
}
API int32_t SegmentationTrainData_PushComparsionDataInfoWithJson__SWIG_1(void* p, const char16_t* master, const char16_t* slave,
                                                                         const char16_t* label, const char16_t* mask) {
  return push(p, COMPARISON, pair_paths(master, slave), label, true, mask, true, nullptr, false);
}
API int32_t SegmentationTrainData_PushMultiDataInfoWithJson__SWIG_0(void* p, const char16_t* imgs, const char16_t* label, const char16_t* mask,
                                                                    void* roi) {
  return push(p, MULTIMG, u8(imgs), label, true, mask, true, roi, true);
}
API int32_t SegmentationTrainData_PushMultiDataInfoWithJson__SWIG_1(void* p, const char16_t* imgs, const char16_t* label, const char16_t* mask) {
  return push(p, MULTIMG, u8(imgs), label, true, mask, true, nullptr, false);
}

// ---- SegmentationTrainer

// A sample's label as a class map of its image's size; class values must be under numberOfClasses.
static int load_label(const Sample& s, int classes, const Image& img, Image& label) {
  int st = s.labelJson ? mask_from_json(s.label, img.width, img.height, nullptr, label) : load_images(s.label, 1, 1, label);
  if (st != SUCCESS) return st;
  if (label.width != img.width || label.height != img.height) return fail(ERR_INPUT, "label '" + s.label + "' differs in size from its image");
  for (uint64_t y = 0; y < label.height; ++y)
    for (uint64_t x = 0; x < label.width; ++x)
      if (label.imgs[0][y * label.step + x] >= classes)
        return fail(ERR_INPUT, "label pixel value " + std::to_string(label.imgs[0][y * label.step + x]) + " is not under numberOfClasses (" +
                                   std::to_string(classes) + ")");
  return SUCCESS;
}

// One item per used pixel (inside the roi, mask not 0), its class the label value.
static int seg_items(const TrainConfig& cfg, const Sample& s, Items& out) {
  Image img, mask, label;
  int st = load_sample(cfg, s, img, mask);
  if (st == SUCCESS) st = load_label(s, cfg.classes, img, label);
  if (st != SUCCESS) return st;
  out.width = img.width; out.height = img.height;
  size_t D = img.channel * img.count();
  std::vector<float> f(D);
  for (uint64_t y = 0; y < img.height; ++y)
    for (uint64_t x = 0; x < img.width; ++x) {
      if (!pixel_used(img, mask, x, y)) continue;
      pixel_feature(img, x, y, f.data());
      out.f.insert(out.f.end(), f.begin(), f.end());
      out.cls.push_back(label.imgs[0][y * label.step + x]);
    }
  return SUCCESS;
}

static const Family SEGMENTATION_FAMILY = {seg_items, nullptr};

TRAINER_API(SegmentationTrainer, SEGMENTATION_FAMILY, SEGMENTATION)

// ---- SegmentationEvaluator

API void* new_SegmentationEvaluator__SWIG_0(const char16_t* modelPath, void* devDesc, uint64_t h, uint64_t w, uint64_t c, int32_t dataType,
                                            uint64_t multiImgCount, unsigned int /*warmingup: nothing to warm up*/) {
  return new_evaluator({SEGMENTATION}, modelPath, devDesc, h, w, c, 1, dataType, multiImgCount);
}
API void* new_SegmentationEvaluator__SWIG_1(const char16_t* modelPath, void* devDesc, uint64_t h, uint64_t w, uint64_t c, int32_t dataType,
                                            uint64_t multiImgCount) {
  return new_SegmentationEvaluator__SWIG_0(modelPath, devDesc, h, w, c, dataType, multiImgCount, 0);
}
API void* new_SegmentationEvaluator__SWIG_2(const char16_t* modelPath, void* devDesc, uint64_t h, uint64_t w, uint64_t c, int32_t dataType) {
  return new_SegmentationEvaluator__SWIG_0(modelPath, devDesc, h, w, c, dataType, 1, 0);
}
API void* new_SegmentationEvaluator__SWIG_3(const char16_t* modelPath, void* devDesc, uint64_t h, uint64_t w, uint64_t c) {
  return new_SegmentationEvaluator__SWIG_0(modelPath, devDesc, h, w, c, SINGLE, 1, 0);
}
EVALUATOR_API(SegmentationEvaluator)

// What one evaluation finds: the class map, the per-pixel probabilities and the regions.
struct SegResult { std::vector<uint8_t> map; std::vector<float> probs; std::vector<Region> regions; };

static int segment(Evaluator* e, void* image, void* minDetectSizes, void* probThr, void* uncThr, void* maskImage, SegResult& r) {
  if (!image) return null_arg("image");
  int st = evaluator_ready(e);
  if (st != SUCCESS) return st;
  const Image& img = *(const Image*)image;
  const Image* mask = mask_or_none((const Image*)maskImage);
  if (img.status != SUCCESS || img.imgs.empty()) return fail(ERR_INPUT, "the image is not valid");
  if ((st = check_input(e->model, img)) != SUCCESS) return st;
  if (mask && (mask->status != SUCCESS || mask->width != img.width || mask->height != img.height))
    return fail(ERR_INPUT, "the mask image is not valid or differs in size from the image");
  class_map(e->model, img, (const FloatArray*)probThr, (const FloatArray*)uncThr, mask, r.map, r.probs);
  r.regions = find_regions(r.map, img.width, img.height, (const SizeArray*)minDetectSizes);
  e->contour = contour_json(r.regions, img.width, img.height);
  return SUCCESS;
}

// Writes the outputs that were given: class map image, region boxes, probability and uncertainty maps.
static void put(const Evaluator* e, const SegResult& r, uint64_t W, uint64_t H, void* resultImage, void* resultRects, void* probMap,
                void* uncMap) {
  if (resultImage) {
    Image out = blank_image(W, H, 1);
    out.imgs[0] = r.map;
    *(Image*)resultImage = out;
  }
  if (resultRects) {
    std::vector<Rect>& v = ((RectArray*)resultRects)->v;
    v.clear();
    for (const Region& g : r.regions) v.push_back(g.box);
  }
  if (probMap) ((FloatArray*)probMap)->v = r.probs;
  if (uncMap) {
    size_t K = e->model.classes;
    std::vector<float>& v = ((FloatArray*)uncMap)->v;
    v.assign(W * H, 0.0f);
    for (size_t i = 0; i < W * H; ++i) v[i] = 1 - *std::max_element(&r.probs[i * K], &r.probs[i * K] + K);
  }
}

API int32_t SegmentationEvaluator_Evaluate__SWIG_8(void* p, void* image, void* resultImage, void* resultRects, void* resultProbMap,
                                                   void* resultUncertaintyMap, void* minDetectSizes, void* probThresholds,
                                                   void* uncertaintyThresholds, void* maskImage) {
  Evaluator* e = (Evaluator*)p;
  SegResult r;
  int st = segment(e, image, minDetectSizes, probThresholds, uncertaintyThresholds, maskImage, r);
  if (st != SUCCESS) return st;
  const Image& img = *(const Image*)image;
  put(e, r, img.width, img.height, resultImage, resultRects, resultProbMap, resultUncertaintyMap);
  return SUCCESS;
}
API int32_t SegmentationEvaluator_Evaluate__SWIG_9(void* p, void* image, void* resultImage, void* resultRects, void* resultProbMap,
                                                   void* resultUncertaintyMap, void* minDetectSizes, void* probThresholds,
                                                   void* uncertaintyThresholds) {
  return SegmentationEvaluator_Evaluate__SWIG_8(p, image, resultImage, resultRects, resultProbMap, resultUncertaintyMap, minDetectSizes,
                                                probThresholds, uncertaintyThresholds, nullptr);
}
API int32_t SegmentationEvaluator_Evaluate__SWIG_10(void* p, void* image, void* resultImage, void* resultRects, void* resultProbMap,
                                                    void* resultUncertaintyMap, void* minDetectSizes, void* probThresholds) {
  return SegmentationEvaluator_Evaluate__SWIG_8(p, image, resultImage, resultRects, resultProbMap, resultUncertaintyMap, minDetectSizes,
                                                probThresholds, nullptr, nullptr);
}
API int32_t SegmentationEvaluator_Evaluate__SWIG_11(void* p, void* image, void* resultImage, void* resultRects, void* resultProbMap,
                                                    void* resultUncertaintyMap, void* minDetectSizes) {
  return SegmentationEvaluator_Evaluate__SWIG_8(p, image, resultImage, resultRects, resultProbMap, resultUncertaintyMap, minDetectSizes,
                                                nullptr, nullptr, nullptr);
}
API int32_t SegmentationEvaluator_Evaluate__SWIG_12(void* p, void* image, void* resultImage, void* resultRects, void* resultProbMap,
                                                    void* resultUncertaintyMap) {
  return SegmentationEvaluator_Evaluate__SWIG_8(p, image, resultImage, resultRects, resultProbMap, resultUncertaintyMap, nullptr, nullptr,
                                                nullptr, nullptr);
}
API int32_t SegmentationEvaluator_Evaluate__SWIG_4(void* p, void* image, void* resultImage, void* resultRects, void* minDetectSizes,
                                                   void* probThresholds, void* maskImage) {
  return SegmentationEvaluator_Evaluate__SWIG_8(p, image, resultImage, resultRects, nullptr, nullptr, minDetectSizes, probThresholds,
                                                nullptr, maskImage);
}
API int32_t SegmentationEvaluator_Evaluate__SWIG_5(void* p, void* image, void* resultImage, void* resultRects, void* minDetectSizes,
                                                   void* probThresholds) {
  return SegmentationEvaluator_Evaluate__SWIG_8(p, image, resultImage, resultRects, nullptr, nullptr, minDetectSizes, probThresholds,
                                                nullptr, nullptr);
}
API int32_t SegmentationEvaluator_Evaluate__SWIG_6(void* p, void* image, void* resultImage, void* resultRects, void* minDetectSizes) {
  return SegmentationEvaluator_Evaluate__SWIG_8(p, image, resultImage, resultRects, nullptr, nullptr, minDetectSizes, nullptr, nullptr, nullptr);
}
API int32_t SegmentationEvaluator_Evaluate__SWIG_7(void* p, void* image, void* resultImage, void* resultRects) {
  return SegmentationEvaluator_Evaluate__SWIG_8(p, image, resultImage, resultRects, nullptr, nullptr, nullptr, nullptr, nullptr, nullptr);
}
API int32_t SegmentationEvaluator_Evaluate__SWIG_0(void* p, void* image, void* resultImage, void* minDetectSizes, void* probThresholds,
                                                   void* maskImage) {
  return SegmentationEvaluator_Evaluate__SWIG_8(p, image, resultImage, nullptr, nullptr, nullptr, minDetectSizes, probThresholds, nullptr,
                                                maskImage);
}
API int32_t SegmentationEvaluator_Evaluate__SWIG_1(void* p, void* image, void* resultImage, void* minDetectSizes, void* probThresholds) {
  return SegmentationEvaluator_Evaluate__SWIG_8(p, image, resultImage, nullptr, nullptr, nullptr, minDetectSizes, probThresholds, nullptr,
                                                nullptr);
}
API int32_t SegmentationEvaluator_Evaluate__SWIG_2(void* p, void* image, void* resultImage, void* minDetectSizes) {
  return SegmentationEvaluator_Evaluate__SWIG_8(p, image, resultImage, nullptr, nullptr, nullptr, minDetectSizes, nullptr, nullptr, nullptr);
}
API int32_t SegmentationEvaluator_Evaluate__SWIG_3(void* p, void* image, void* resultImage) {
  return SegmentationEvaluator_Evaluate__SWIG_8(p, image, resultImage, nullptr, nullptr, nullptr, nullptr, nullptr, nullptr, nullptr);
}

// The label JSON against the result, over the used pixels (inside the roi, mask not 0).
API int32_t SegmentationEvaluator_EvaluateForConfMat(void* p, void* image, const char16_t* labelJson, void* minDetectSizes, void* probThresholds,
                                                     void* uncertaintyThresholds, void* maskImage, void* resultImage, void* resultRects,
                                                     void* iouIndexList, void* iouList, void* confMat, void* iouPerClass, void* probMap,
                                                     void* uncertaintyMap) {
  Evaluator* e = (Evaluator*)p;
  SegResult r;
  int st = segment(e, image, minDetectSizes, probThresholds, uncertaintyThresholds, maskImage, r);
  if (st != SUCCESS) return st;
  const Image& img = *(const Image*)image;
  const Image none;
  const Image& mask = maskImage ? *(const Image*)maskImage : none;
  uint64_t W = img.width, H = img.height;
  size_t K = e->model.classes;
  Image label;
  if ((st = mask_from_json(u8(labelJson), W, H, nullptr, label)) != SUCCESS) return st;
  std::vector<bool> used(W * H);
  for (uint64_t y = 0; y < H; ++y)
    for (uint64_t x = 0; x < W; ++x) {
      uint8_t l = label.imgs[0][y * W + x];
      if (l >= K) return fail(ERR_INPUT, "label class " + std::to_string(l) + " is not under the model's " + std::to_string(K) + " classes");
      used[y * W + x] = pixel_used(img, mask, x, y);
    }
  put(e, r, W, H, resultImage, resultRects, probMap, uncertaintyMap);
  compare_maps(label.imgs[0], r.map, used, r.regions, K, W, H, confMat, iouPerClass, iouIndexList, iouList);
  return SUCCESS;
}

// The outer contours of the regions that the last Evaluate found, as a new Message.
API void* SegmentationEvaluator_GetContourJson(void* p) { return text_message(p ? ((Evaluator*)p)->contour : ""); }

// The side of the largest square input whose class map, probability and uncertainty maps fit in
// the available memory (every device computes on the CPU); 0 for a bad model or device.
API uint64_t SegmentationEvaluator_GetMaxNetworkSize(const char16_t* networkPath, void* devDesc) {
  Model m;
  if (model_for_device({SEGMENTATION}, networkPath, devDesc, m) != SUCCESS) return 0;
  uint64_t perPixel = m.dim() + 1 + sizeof(float) * (m.classes + 1 + m.dim());
  return (uint64_t)std::sqrt((double)(available_memory() / perPixel));
}

API uint64_t SegmentationEvaluator_GetMultiImageCount(void* p) { return p ? ((Evaluator*)p)->multi : 0; }
