// Stand-in for the native vision engine (not the real engine): one-class segmentation. The model is
// the mean and standard deviation of the good pixels' features; a pixel's z-score is the root mean
// square over the feature's values of (f - mean) / max(std, 0.02), and a window's score is its
// pixels' mean z-score. Training runs on the shared mechanism of train.cpp.
#include "engine.h"
#include <algorithm>
#include <cmath>

static const float STD_FLOOR = 0.02f;  // plain good images (std 0) still give finite scores

static float z_score(const Model& m, const float* f) {
  size_t D = m.dim();
  double s = 0;
  for (size_t i = 0; i < D; ++i) {
    double z = (f[i] - m.mean[0][i]) / std::max(m.stddev[i], STD_FLOOR);
    s += z * z;
  }
  return D ? (float)std::sqrt(s / D) : 0.0f;
}

// Window origins along one side: every `stride` from 0, plus one flush with the far edge so that
// every pixel is covered.
static std::vector<uint64_t> origins(uint64_t length, uint64_t kernel, uint64_t stride) {
  std::vector<uint64_t> out;
  for (uint64_t p = 0; p + kernel <= length; p += stride) out.push_back(p);
  if (out.back() + kernel < length) out.push_back(length - kernel);
  return out;
}

// Mean z-score of each kw x kh window of a W x H z-map (through its integral image); the kernel
// lies within the map and stride >= 1.
static std::vector<float> window_scores(const std::vector<float>& z, uint64_t W, uint64_t H, uint64_t kw, uint64_t kh,
                                        uint64_t stride, std::vector<Rect>* boxes) {
  std::vector<double> sum((W + 1) * (H + 1), 0.0);
  for (uint64_t y = 0; y < H; ++y)
    for (uint64_t x = 0; x < W; ++x)
      sum[(y + 1) * (W + 1) + x + 1] = z[y * W + x] + sum[y * (W + 1) + x + 1] + sum[(y + 1) * (W + 1) + x] - sum[y * (W + 1) + x];
  std::vector<float> out;
  for (uint64_t y0 : origins(H, kh, stride))
    for (uint64_t x0 : origins(W, kw, stride)) {
      uint64_t y1 = y0 + kh, x1 = x0 + kw;
      double s = sum[y1 * (W + 1) + x1] - sum[y0 * (W + 1) + x1] - sum[y1 * (W + 1) + x0] + sum[y0 * (W + 1) + x0];
      out.push_back((float)(s / (kw * kh)));
      if (boxes) boxes->push_back(Rect{x0, y0, kw, kh, 0});
    }
  return out;
}

// ---- training hooks
static int oneclass_items(const TrainConfig& cfg, const Sample& s, Items& out) {
  Image img, mask;
  int st = load_sample(cfg, s, img, mask);
  if (st != SUCCESS) return st;
  out.width = img.width;
  out.height = img.height;
  std::vector<float> f(img.channel * img.count());
  for (uint64_t y = 0; y < img.height; ++y)
    for (uint64_t x = 0; x < img.width; ++x) {
      if (!pixel_used(img, mask, x, y)) continue;
      pixel_feature(img, x, y, f.data());
      out.f.insert(out.f.end(), f.begin(), f.end());
      out.cls.push_back(0);
    }
  return SUCCESS;
}

// The mean window score over the validation images: patchSize windows with stride
// patchSize / strideRatio (at least 1) where the image's items cover every pixel (then they are
// in scan order); where a roi or mask left pixels out, the image's mean item z-score instead.
static float oneclass_loss(const Model& m, const TrainConfig& cfg, const std::vector<Items>& val) {
  size_t D = m.dim();
  double total = 0, count = 0;
  for (const Items& it : val) {
    size_t n = it.cls.size();
    if (n == 0) continue;
    std::vector<float> z(n);
    for (size_t j = 0; j < n; ++j) z[j] = z_score(m, &it.f[j * D]);
    if (n == it.width * it.height) {
      uint64_t patch = (uint64_t)std::max(cfg.patchSize, 1);
      uint64_t stride = std::max<uint64_t>(1, patch / (uint64_t)std::max(cfg.strideRatio, 1));
      for (float s : window_scores(z, it.width, it.height, std::min(patch, it.width), std::min(patch, it.height), stride, nullptr)) {
        total += s;
        count += 1;
      }
    } else {
      for (float s : z) total += s;
      count += n;
    }
  }
  return count ? (float)(total / count) : 0.0f;
}

static const Family ONECLASS_FAMILY = {oneclass_items, oneclass_loss};

// ---- OneClassSegmentationTrainConfig
TRAIN_CONFIG_API(OneClassSegmentationTrainConfig)
API void* new_OneClassSegmentationTrainConfig__SWIG_0(int32_t validationRatio, int32_t epochs, int32_t modelCapacity,
                                                      int32_t strideRatio, int32_t patchSize, int32_t imageChannel,
                                                      void* augmentationConfig, int32_t inputDataType, int32_t multiImgCount,
                                                      int32_t imageDepth, int32_t numModelSelection, float minimumEpoch,
                                                      int64_t patience) {
  TrainConfig* c = new TrainConfig();
  c->type = ONECLASS_SEGMENTATION;
  c->classes = 2;
  c->names = {"normal", "anomaly"};
  c->validationRatio = validationRatio; c->epochs = epochs; c->capacity = modelCapacity;
  c->strideRatio = strideRatio; c->patchSize = patchSize; c->channel = imageChannel;
  c->inputDataType = inputDataType; c->multiImgCount = multiImgCount; c->depth = imageDepth;
  c->numModelSelection = numModelSelection; c->minimumEpoch = minimumEpoch; c->patience = patience;
  if (augmentationConfig) { c->hasAugmentation = true; c->aug = *(Augmentation*)augmentationConfig; }
  if (validationRatio < 0 || validationRatio > 99) c->status = fail(ERR_INPUT, "validationRatio must be 0..99");
  else if (epochs < 1) c->status = fail(ERR_INPUT, "epochs must be at least 1");
  else if (patchSize < 1) c->status = fail(ERR_INPUT, "patchSize must be at least 1");
  else if (strideRatio < 1) c->status = fail(ERR_INPUT, "strideRatio must be at least 1");
  else if (imageChannel < 1) c->status = fail(ERR_INPUT, "imageChannel must be at least 1");
  else if (multiImgCount < 1) c->status = fail(ERR_INPUT, "multiImgCount must be at least 1");
  return c;
}
API void* new_OneClassSegmentationTrainConfig__SWIG_1(int32_t vr, int32_t ep, int32_t cap, int32_t sr, int32_t ps, int32_t ch,
                                                      void* aug, int32_t dt, int32_t multi, int32_t depth, int32_t nms, float minEpoch) {
  return new_OneClassSegmentationTrainConfig__SWIG_0(vr, ep, cap, sr, ps, ch, aug, dt, multi, depth, nms, minEpoch, 0);
}
API void* new_OneClassSegmentationTrainConfig__SWIG_2(int32_t vr, int32_t ep, int32_t cap, int32_t sr, int32_t ps, int32_t ch,
                                                      void* aug, int32_t dt, int32_t multi, int32_t depth, int32_t nms) {
  return new_OneClassSegmentationTrainConfig__SWIG_1(vr, ep, cap, sr, ps, ch, aug, dt, multi, depth, nms, 0);
}
API void* new_OneClassSegmentationTrainConfig__SWIG_3(int32_t vr, int32_t ep, int32_t cap, int32_t sr, int32_t ps, int32_t ch,
                                                      void* aug, int32_t dt, int32_t multi, int32_t depth) {
  return new_OneClassSegmentationTrainConfig__SWIG_2(vr, ep, cap, sr, ps, ch, aug, dt, multi, depth, 0);
}
API void* new_OneClassSegmentationTrainConfig__SWIG_4(int32_t vr, int32_t ep, int32_t cap, int32_t sr, int32_t ps, int32_t ch,
                                                      void* aug, int32_t dt, int32_t multi) {
  return new_OneClassSegmentationTrainConfig__SWIG_3(vr, ep, cap, sr, ps, ch, aug, dt, multi, 1);
}
API void* new_OneClassSegmentationTrainConfig__SWIG_5(int32_t vr, int32_t ep, int32_t cap, int32_t sr, int32_t ps, int32_t ch,
                                                      void* aug, int32_t dt) {
  return new_OneClassSegmentationTrainConfig__SWIG_4(vr, ep, cap, sr, ps, ch, aug, dt, 1);
}
API void* new_OneClassSegmentationTrainConfig__SWIG_6(int32_t vr, int32_t ep, int32_t cap, int32_t sr, int32_t ps, int32_t ch, void* aug) {
  return new_OneClassSegmentationTrainConfig__SWIG_5(vr, ep, cap, sr, ps, ch, aug, SINGLE);
}
API void* new_OneClassSegmentationTrainConfig__SWIG_7(int32_t vr, int32_t ep, int32_t cap, int32_t sr, int32_t ps, int32_t ch) {
  return new_OneClassSegmentationTrainConfig__SWIG_6(vr, ep, cap, sr, ps, ch, nullptr);
}

// ---- OneClassSegmentationTrainData: good images only, each with an optional mask and roi
TRAIN_DATA_API(OneClassSegmentationTrainData)

// A push with a roi argument needs the roi; json tells whether `mask` is JSON (empty = no mask).
static int push(void* data, int form, const std::string& paths, const char16_t* mask, bool json, bool withRoi, void* roi) {
  if (withRoi && !roi) return null_arg("roi");
  Sample s;
  s.paths = paths;
  s.mask = u8(mask);
  s.maskJson = json && !s.mask.empty();
  if (roi) { s.hasRoi = true; s.roi = *(Rect*)roi; }
  return push_sample(data, form, s);
}

API int32_t OneClassSegmentationTrainData_PushSingleDataInfo__SWIG_0(void* p, const char16_t* img, const char16_t* mask, void* roi) {
  return push(p, SINGLE, u8(img), mask, false, true, roi);
}
API int32_t OneClassSegmentationTrainData_PushSingleDataInfo__SWIG_1(void* p, const char16_t* img, const char16_t* mask) {
  return push(p, SINGLE, u8(img), mask, false, false, nullptr);
}
API int32_t OneClassSegmentationTrainData_PushSingleDataInfo__SWIG_2(void* p, const char16_t* img) {
  return push(p, SINGLE, u8(img), nullptr, false, false, nullptr);
}
API int32_t OneClassSegmentationTrainData_PushComparsionDataInfo__SWIG_0(void* p, const char16_t* master, const char16_t* slave,
                                                                        const char16_t* mask, void* roi) {
  return push(p, COMPARISON, pair_paths(master, slave), mask, false, true, roi);
}
API int32_t OneClassSegmentationTrainData_PushComparsionDataInfo__SWIG_1(void* p, const char16_t* master, const char16_t* slave,
                                                                        const char16_t* mask) {
  return push(p, COMPARISON, pair_paths(master, slave), mask, false, false, nullptr);
}
API int32_t OneClassSegmentationTrainData_PushComparsionDataInfo__SWIG_2(void* p, const char16_t* master, const char16_t* slave) {
  return push(p, COMPARISON, pair_paths(master, slave), nullptr, false, false, nullptr);
}
API int32_t OneClassSegmentationTrainData_PushMultiDataInfo__SWIG_0(void* p, const char16_t* imgs, const char16_t* mask, void* roi) {
  return push(p, MULTIMG, u8(imgs), mask, false, true, roi);
}
API int32_t OneClassSegmentationTrainData_PushMultiDataInfo__SWIG_1(void* p, const char16_t* imgs, const char16_t* mask) {
  return push(p, MULTIMG, u8(imgs), mask, false, false, nullptr);
}
API int32_t OneClassSegmentationTrainData_PushMultiDataInfo__SWIG_2(void* p, const char16_t* imgs) {
  return push(p, MULTIMG, u8(imgs), nullptr, false, false, nullptr);
}
API int32_t OneClassSegmentationTrainData_PushSingleDataInfoWithJson__SWIG_0(void* p, const char16_t* img, const char16_t* json, void* roi) {
  return push(p, SINGLE, u8(img), json, true, true, roi);
}
API int32_t OneClassSegmentationTrainData_PushSingleDataInfoWithJson__SWIG_1(void* p, const char16_t* img, const char16_t* json) {
  return push(p, SINGLE, u8(img), json, true, false, nullptr);
}
API int32_t OneClassSegmentationTrainData_PushComparsionDataInfoWithJson__SWIG_0(void* p, const char16_t* master, const char16_t* slave,
                                                                                const char16_t* json, void* roi) {
  return push(p, COMPARISON, pair_paths(master, slave), json, true, true, roi);
}
API int32_t OneClassSegmentationTrainData_PushComparsionDataInfoWithJson__SWIG_1(void* p, const char16_t* master, const char16_t* slave,
                                                                                const char16_t* json) {
  return push(p, COMPARISON, pair_paths(master, slave), json, true, false, nullptr);
}
API int32_t OneClassSegmentationTrainData_PushMultiDataInfoWithJson__SWIG_0(void* p, const char16_t* imgs, const char16_t* json, void* roi) {
  return push(p, MULTIMG, u8(imgs), json, true, true, roi);
}
API int32_t OneClassSegmentationTrainData_PushMultiDataInfoWithJson__SWIG_1(void* p, const char16_t* imgs, const char16_t* json) {
  return push(p, MULTIMG, u8(imgs), json, true, false, nullptr);
}

// ---- OneClassSegmentationTrainer: the shared mechanism with the one-class hooks
TRAINER_API(OneClassSegmentationTrainer, ONECLASS_FAMILY, ONECLASS_SEGMENTATION)

// ---- OneClassSegmentationEvaluator
// The constructor takes no data type: it follows the model's image count (1 SINGLE, 2 COMPARISON,
// more MULTIMG; a two-image MULTIMG model reads as COMPARISON, which computes the same).
API void* new_OneClassSegmentationEvaluator__SWIG_0(const char16_t* path, void* dev, uint64_t h, uint64_t w, uint64_t c, unsigned int) {
  Model peek;
  int images = load_model(u8(path), peek) == SUCCESS ? peek.images : 1;
  int type = images == 1 ? SINGLE : images == 2 ? COMPARISON : MULTIMG;
  return new_evaluator({ONECLASS_SEGMENTATION}, path, dev, h, w, c, 1, type, (uint64_t)images);
}
API void* new_OneClassSegmentationEvaluator__SWIG_1(const char16_t* path, void* dev, uint64_t h, uint64_t w, uint64_t c) {
  return new_OneClassSegmentationEvaluator__SWIG_0(path, dev, h, w, c, 0);
}
EVALUATOR_API(OneClassSegmentationEvaluator)

// What one evaluation found: the 0/1 anomaly map (outside mask/roi always 0), the pixels' z-scores
// (0 outside mask/roi), the best window score and the anomaly regions (class 1).
namespace {  // local to this file
struct Found {
  std::vector<uint8_t> map;
  std::vector<float> z;
  float score = 0;
  std::vector<Region> regions;
};
}  // namespace

static int evaluate(Evaluator* e, void* image, float threshold, void* kernelSize, uint64_t strides, void* minSizes,
                    void* maskImage, Found& out) {
  if (!image) return null_arg("image");
  if (!kernelSize) return null_arg("kernelSize");
  int st = evaluator_ready(e);
  if (st != SUCCESS) return st;
  const Image& img = *(Image*)image;
  const Size& k = *(Size*)kernelSize;
  if (img.status != SUCCESS || img.imgs.empty()) return fail(ERR_INPUT, "the image holds no valid data");
  if ((st = check_input(e->model, img)) != SUCCESS) return st;
  uint64_t W = img.width, H = img.height;
  if (k.width < 1 || k.height < 1 || k.width > W || k.height > H)
    return fail(ERR_INPUT, "kernelSize " + std::to_string(k.width) + "x" + std::to_string(k.height) + " does not fit the " +
                               std::to_string(W) + "x" + std::to_string(H) + " image");
  if (strides < 1) return fail(ERR_INPUT, "strides must be at least 1");
  Image none;
  const Image& mask = maskImage ? *(Image*)maskImage : none;
  if (mask_or_none(&mask) && (mask.width != W || mask.height != H))
    return fail(ERR_INPUT, "the mask image differs in size from the image");
  out.z.assign(W * H, 0.0f);
  out.map.assign(W * H, 0);
  std::vector<float> f(e->model.dim());
  for (uint64_t y = 0; y < H; ++y)
    for (uint64_t x = 0; x < W; ++x)
      if (pixel_used(img, mask, x, y)) {
        pixel_feature(img, x, y, f.data());
        out.z[y * W + x] = z_score(e->model, f.data());
      }
  std::vector<Rect> boxes;
  std::vector<float> scores = window_scores(out.z, W, H, k.width, k.height, strides, &boxes);
  out.score = *std::max_element(scores.begin(), scores.end());
  for (size_t i = 0; i < scores.size(); ++i) {
    if (scores[i] <= threshold) continue;
    for (uint64_t y = boxes[i].y; y < boxes[i].y + boxes[i].height; ++y)
      for (uint64_t x = boxes[i].x; x < boxes[i].x + boxes[i].width; ++x)
        if (pixel_used(img, mask, x, y)) out.map[y * W + x] = 1;
  }
  out.regions = find_regions(out.map, W, H, (const SizeArray*)minSizes);
  e->contour = contour_json(out.regions, W, H);
  return SUCCESS;
}

// Fills the outputs that were asked for: 255 on anomalous pixels, region boxes, per-pixel z-scores.
static void give(const Found& r, const Image& img, void* resultImage, float* resultScore, void* resultRects, void* scoreMap) {
  if (resultImage) {
    Image out = blank_image(img.width, img.height, 1);
    for (size_t i = 0; i < r.map.size(); ++i) out.imgs[0][i] = r.map[i] ? 255 : 0;
    *(Image*)resultImage = out;
  }
  if (resultScore) *resultScore = r.score;
  if (resultRects) {
    std::vector<Rect>& v = ((RectArray*)resultRects)->v;
    v.clear();
    for (const Region& g : r.regions) v.push_back(g.box);
  }
  if (scoreMap) ((FloatArray*)scoreMap)->v = r.z;
}

API int32_t OneClassSegmentationEvaluator_Evaluate__SWIG_6(void* p, void* image, float threshold, void* kernelSize, uint64_t strides,
                                                          void* resultImage, float* resultScore, void* resultRects,
                                                          void* resultProbMap, void* minDetectSizes, void* maskImage) {
  Found r;
  int st = evaluate((Evaluator*)p, image, threshold, kernelSize, strides, minDetectSizes, maskImage, r);
  if (st == SUCCESS) give(r, *(Image*)image, resultImage, resultScore, resultRects, resultProbMap);
  return st;
}
API int32_t OneClassSegmentationEvaluator_Evaluate__SWIG_7(void* p, void* image, float threshold, void* kernelSize, uint64_t strides,
                                                          void* resultImage, float* resultScore, void* resultRects,
                                                          void* resultProbMap, void* minDetectSizes) {
  return OneClassSegmentationEvaluator_Evaluate__SWIG_6(p, image, threshold, kernelSize, strides, resultImage, resultScore,
                                                        resultRects, resultProbMap, minDetectSizes, nullptr);
}
API int32_t OneClassSegmentationEvaluator_Evaluate__SWIG_8(void* p, void* image, float threshold, void* kernelSize, uint64_t strides,
                                                          void* resultImage, float* resultScore, void* resultRects, void* resultProbMap) {
  return OneClassSegmentationEvaluator_Evaluate__SWIG_6(p, image, threshold, kernelSize, strides, resultImage, resultScore,
                                                        resultRects, resultProbMap, nullptr, nullptr);
}
API int32_t OneClassSegmentationEvaluator_Evaluate__SWIG_3(void* p, void* image, float threshold, void* kernelSize, uint64_t strides,
                                                          void* resultImage, float* resultScore, void* resultRects,
                                                          void* minDetectSizes, void* maskImage) {
  return OneClassSegmentationEvaluator_Evaluate__SWIG_6(p, image, threshold, kernelSize, strides, resultImage, resultScore,
                                                        resultRects, nullptr, minDetectSizes, maskImage);
}
API int32_t OneClassSegmentationEvaluator_Evaluate__SWIG_4(void* p, void* image, float threshold, void* kernelSize, uint64_t strides,
                                                          void* resultImage, float* resultScore, void* resultRects, void* minDetectSizes) {
  return OneClassSegmentationEvaluator_Evaluate__SWIG_6(p, image, threshold, kernelSize, strides, resultImage, resultScore,
                                                        resultRects, nullptr, minDetectSizes, nullptr);
}
API int32_t OneClassSegmentationEvaluator_Evaluate__SWIG_5(void* p, void* image, float threshold, void* kernelSize, uint64_t strides,
                                                          void* resultImage, float* resultScore, void* resultRects) {
  return OneClassSegmentationEvaluator_Evaluate__SWIG_6(p, image, threshold, kernelSize, strides, resultImage, resultScore,
                                                        resultRects, nullptr, nullptr, nullptr);
}
API int32_t OneClassSegmentationEvaluator_Evaluate__SWIG_0(void* p, void* image, float threshold, void* kernelSize, uint64_t strides,
                                                          void* resultImage, float* resultScore, void* minDetectSizes, void* maskImage) {
  return OneClassSegmentationEvaluator_Evaluate__SWIG_6(p, image, threshold, kernelSize, strides, resultImage, resultScore,
                                                        nullptr, nullptr, minDetectSizes, maskImage);
}
API int32_t OneClassSegmentationEvaluator_Evaluate__SWIG_1(void* p, void* image, float threshold, void* kernelSize, uint64_t strides,
                                                          void* resultImage, float* resultScore, void* minDetectSizes) {
  return OneClassSegmentationEvaluator_Evaluate__SWIG_6(p, image, threshold, kernelSize, strides, resultImage, resultScore,
                                                        nullptr, nullptr, minDetectSizes, nullptr);
}
API int32_t OneClassSegmentationEvaluator_Evaluate__SWIG_2(void* p, void* image, float threshold, void* kernelSize, uint64_t strides,
                                                          void* resultImage, float* resultScore) {
  return OneClassSegmentationEvaluator_Evaluate__SWIG_6(p, image, threshold, kernelSize, strides, resultImage, resultScore,
                                                        nullptr, nullptr, nullptr, nullptr);
}

// The side of the largest square input whose anomaly map, z-scores and their integral image fit in
// the available memory (every device computes on the CPU); 0 for a bad model or device.
API uint64_t OneClassSegmentationEvaluator_GetMaxNetworkSize(const char16_t* networkPath, void* devDesc) {
  Model m;
  if (model_for_device({ONECLASS_SEGMENTATION}, networkPath, devDesc, m) != SUCCESS) return 0;
  uint64_t perPixel = m.dim() + 1 + sizeof(float) + sizeof(double);
  return (uint64_t)std::sqrt((double)(available_memory() / perPixel));
}

API void* OneClassSegmentationEvaluator_GetContourJson(void* p) { return text_message(p ? ((Evaluator*)p)->contour : ""); }

// A pixel-wise view of the model: 1 x 1 windows with stride 1, thresholds[0] the threshold
// (3 standard deviations when none is given). The label JSON marks the true anomalies (nonzero);
// only pixels inside the mask and roi are counted.
API int32_t OneClassSegmentationEvaluator_EvaluateForConfMat(void* p, void* image, const char16_t* labelJson, void* minDetectSizes,
                                                            void* thresholds, void* maskImage, void* resultImage, void* resultRects,
                                                            void* iouIndexList, void* iouList, void* confMat, void* iouPerClass,
                                                            void* probMap) {
  const FloatArray* thr = (const FloatArray*)thresholds;
  float threshold = thr && !thr->v.empty() ? thr->v[0] : 3.0f;
  Size one{1, 1};
  Found r;
  int st = evaluate((Evaluator*)p, image, threshold, &one, 1, minDetectSizes, maskImage, r);
  if (st != SUCCESS) return st;
  const Image& img = *(Image*)image;
  uint64_t W = img.width, H = img.height;
  Image label, none;
  if ((st = mask_from_json(u8(labelJson), W, H, nullptr, label)) != SUCCESS) return st;
  std::vector<uint8_t> truth(W * H);
  std::vector<bool> used(W * H);
  const Image& mask = maskImage ? *(Image*)maskImage : none;
  for (uint64_t y = 0; y < H; ++y)
    for (uint64_t x = 0; x < W; ++x) {
      truth[y * W + x] = label.imgs[0][y * W + x] ? 1 : 0;
      used[y * W + x] = pixel_used(img, mask, x, y);
    }
  give(r, img, resultImage, nullptr, resultRects, probMap);
  compare_maps(truth, r.map, used, r.regions, 2, W, H, confMat, iouPerClass, iouIndexList, iouList);
  return SUCCESS;
}

API uint64_t OneClassSegmentationEvaluator_GetMultiImageCount(void* p) { return p ? ((Evaluator*)p)->multi : 0; }
