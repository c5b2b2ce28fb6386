// Stand-in for the native vision engine (not the real engine): detection's train config, train
// data, trainer and evaluator. Training items are the pixels labelled by the boxes that hold them
// (class 0 outside every box); found boxes are the regions of the class map.
#include "engine.h"
#include <stb_image.h>
#include <algorithm>
#include <cmath>

// ---- DetectionTrainConfig
TRAIN_CONFIG_API(DetectionTrainConfig)
// CFG_PARAMS and anchors lead every constructor.
API void* new_DetectionTrainConfig__SWIG_0(CFG_PARAMS, void* anchors, void* aug, int32_t inputDataType, int32_t multiImgCount, int32_t depth,
                                           int32_t type, int32_t numModelSelection, float minimumEpoch, int64_t patience) {
  TrainConfig* t = new TrainConfig();
  t->type = type; t->classes = classes; t->validationRatio = validationRatio; t->epochs = epochs; t->capacity = capacity;
  if (dataRatio) t->dataRatio = ((Int32Array*)dataRatio)->v;
  t->height = h; t->width = w; t->channel = c;
  if (anchors) t->anchors = ((FloatArray*)anchors)->v;
  if (aug) { t->hasAugmentation = true; t->aug = *(Augmentation*)aug; }
  t->inputDataType = inputDataType; t->multiImgCount = multiImgCount; t->depth = depth;
  t->numModelSelection = numModelSelection; t->minimumEpoch = minimumEpoch; t->patience = patience;
  t->status = check_config(*t, true);
  return t;
}
API void* new_DetectionTrainConfig__SWIG_1(CFG_PARAMS, void* anchors, void* aug, int32_t dt, int32_t multi, int32_t depth, int32_t type, int32_t nms,
                                           float minEpoch) {
  return new_DetectionTrainConfig__SWIG_0(CFG_ARGS, anchors, aug, dt, multi, depth, type, nms, minEpoch, 0);
}
API void* new_DetectionTrainConfig__SWIG_2(CFG_PARAMS, void* anchors, void* aug, int32_t dt, int32_t multi, int32_t depth, int32_t type, int32_t nms) {
  return new_DetectionTrainConfig__SWIG_0(CFG_ARGS, anchors, aug, dt, multi, depth, type, nms, 0, 0);
}
API void* new_DetectionTrainConfig__SWIG_3(CFG_PARAMS, void* anchors, void* aug, int32_t dt, int32_t multi, int32_t depth, int32_t type) {
  return new_DetectionTrainConfig__SWIG_0(CFG_ARGS, anchors, aug, dt, multi, depth, type, 0, 0, 0);
}
API void* new_DetectionTrainConfig__SWIG_4(CFG_PARAMS, void* anchors, void* aug, int32_t dt, int32_t multi, int32_t depth) {
  return new_DetectionTrainConfig__SWIG_0(CFG_ARGS, anchors, aug, dt, multi, depth, DETECTION, 0, 0, 0);
}
API void* new_DetectionTrainConfig__SWIG_5(CFG_PARAMS, void* anchors, void* aug, int32_t dt, int32_t multi) {
  return new_DetectionTrainConfig__SWIG_0(CFG_ARGS, anchors, aug, dt, multi, 1, DETECTION, 0, 0, 0);
}
API void* new_DetectionTrainConfig__SWIG_6(CFG_PARAMS, void* anchors, void* aug, int32_t dt) {
  return new_DetectionTrainConfig__SWIG_0(CFG_ARGS, anchors, aug, dt, 1, 1, DETECTION, 0, 0, 0);
}
API void* new_DetectionTrainConfig__SWIG_7(CFG_PARAMS, void* anchors, void* aug) {
  return new_DetectionTrainConfig__SWIG_0(CFG_ARGS, anchors, aug, SINGLE, 1, 1, DETECTION, 0, 0, 0);
}
API void* new_DetectionTrainConfig__SWIG_8(CFG_PARAMS, void* anchors) {
  return new_DetectionTrainConfig__SWIG_0(CFG_ARGS, anchors, nullptr, SINGLE, 1, 1, DETECTION, 0, 0, 0);
}
API int32_t DetectionTrainConfig_SetClassName(void* p, int32_t classIdx, const char* className) {
  if (!p) return fail(ERR_INPUT, "no train config");
  TrainConfig* t = (TrainConfig*)p;
  if (classIdx < 0 || classIdx >= t->classes) return fail(ERR_INPUT, "class index " + std::to_string(classIdx) + " is out of range");
  if (!className) return fail(ERR_INPUT, "no class name given");
  if ((int)t->names.size() < t->classes) t->names.resize(t->classes);
  t->names[classIdx] = className;
  return SUCCESS;
}

// ---- DetectionTrainData
TRAIN_DATA_API(DetectionTrainData)

// A sample with its labelled boxes; each box must lie inside its (first) image and name a class >= 1.
static int push(void* data, int form, const std::string& paths, void* rects, const char16_t* mask, bool json, bool withRoi, void* roi) {
  if (!data) return fail(ERR_INPUT, "no train data");
  if (!rects) return null_arg("labelRects");
  if (withRoi && !roi) return null_arg("roi");
  Sample s;
  s.paths = paths;
  s.boxes = ((RectArray*)rects)->v;
  s.mask = u8(mask);
  s.maskJson = json && !s.mask.empty();
  if (withRoi) { s.hasRoi = true; s.roi = *(Rect*)roi; }
  std::vector<std::string> files = split_paths(paths);
  if (!files.empty() && file_exists(files[0])) {  // a missing file is reported by push_sample
    int w = 0, h = 0, n = 0;
    if (!stbi_info(files[0].c_str(), &w, &h, &n)) return fail(ERR_INPUT, "cannot read image '" + files[0] + "'");
    for (const Rect& r : s.boxes) {
      if (r.classNumber == 0) return fail(ERR_INPUT, "a label box has class 0, the background");
      if (!roi_inside(r, w, h)) return fail(ERR_INPUT, "a label box lies outside '" + files[0] + "'");
    }
  }
  return push_sample(data, form, s);
}

API int32_t DetectionTrainData_PushSingleDataInfo__SWIG_0(void* p, const char16_t* imgPath, void* labelRects, const char16_t* maskImagePath, void* roi) {
  return push(p, SINGLE, u8(imgPath), labelRects, maskImagePath, false, true, roi);
}
API int32_t DetectionTrainData_PushSingleDataInfo__SWIG_1(void* p, const char16_t* imgPath, void* labelRects, const char16_t* maskImagePath) {
  return push(p, SINGLE, u8(imgPath), labelRects, maskImagePath, false, false, nullptr);
}
API int32_t DetectionTrainData_PushSingleDataInfo__SWIG_2(void* p, const char16_t* imgPath, void* labelRects) {
  return push(p, SINGLE, u8(imgPath), labelRects, nullptr, false, false, nullptr);
}
API int32_t DetectionTrainData_PushComparsionDataInfo__SWIG_0(void* p, const char16_t* masterImagePath, const char16_t* slaveImagePath, void* labelRects, const char16_t* maskImagePath, void* roi) {
  return push(p, COMPARISON, pair_paths(masterImagePath, slaveImagePath), labelRects, maskImagePath, false, true, roi);
}
API int32_t DetectionTrainData_PushComparsionDataInfo__SWIG_1(void* p, const char16_t* masterImagePath, const char16_t* slaveImagePath, void* labelRects, const char16_t* maskImagePath) {
  return push(p, COMPARISON, pair_paths(masterImagePath, slaveImagePath), labelRects, maskImagePath, false, false, nullptr);
}
API int32_t DetectionTrainData_PushComparsionDataInfo__SWIG_2(void* p, const char16_t* masterImagePath, const char16_t* slaveImagePath, void* labelRects) {
  return push(p, COMPARISON, pair_paths(masterImagePath, slaveImagePath), labelRects, nullptr, false, false, nullptr);
}
API int32_t DetectionTrainData_PushMultiDataInfo__SWIG_0(void* p, const char16_t* imagePaths, void* labelRects, const char16_t* maskImagePath, void* roi) {
  return push(p, MULTIMG, u8(imagePaths), labelRects, maskImagePath, false, true, roi);
}
API int32_t DetectionTrainData_PushMultiDataInfo__SWIG_1(void* p, const char16_t* imagePaths, void* labelRects, const char16_t* maskImagePath) {
  return push(p, MULTIMG, u8(imagePaths), labelRects, maskImagePath, false, false, nullptr);
}
API int32_t DetectionTrainData_PushMultiDataInfo__SWIG_2(void* p, const char16_t* imagePaths, void* labelRects) {
  return push(p, MULTIMG, u8(imagePaths), labelRects, nullptr, false, false, nullptr);
}
API int32_t DetectionTrainData_PushSingleDataInfoWithJson__SWIG_0(void* p, const char16_t* imgPath, void* labelRects, const char16_t* maskImageJson, void* roi) {
  return push(p, SINGLE, u8(imgPath), labelRects, maskImageJson, true, true, roi);
}
API int32_t DetectionTrainData_PushSingleDataInfoWithJson__SWIG_1(void* p, const char16_t* imgPath, void* labelRects, const char16_t* maskImageJson) {
  return push(p, SINGLE, u8(imgPath), labelRects, maskImageJson, true, false, nullptr);
}
API int32_t DetectionTrainData_PushComparsionDataInfoWithJson__SWIG_0(void* p, const char16_t* masterImagePath, const char16_t* slaveImagePath, void* labelRects, const char16_t* maskImageJson, void* roi) {
  return push(p, COMPARISON, pair_paths(masterImagePath, slaveImagePath), labelRects, maskImageJson, true, true, roi);
}
API int32_t DetectionTrainData_PushComparsionDataInfoWithJson__SWIG_1(void* p, const char16_t* masterImagePath, const char16_t* slaveImagePath, void* labelRects, const char16_t* maskImageJson) {
  return push(p, COMPARISON, pair_paths(masterImagePath, slaveImagePath), labelRects, maskImageJson, true, false, nullptr);
}
API int32_t DetectionTrainData_PushMultiDataInfoWithJson__SWIG_0(void* p, const char16_t* imagePaths, void* labelRects, const char16_t* maskImageJson, void* roi) {
  return push(p, MULTIMG, u8(imagePaths), labelRects, maskImageJson, true, true, roi);
}
API int32_t DetectionTrainData_PushMultiDataInfoWithJson__SWIG_1(void* p, const char16_t* imagePaths, void* labelRects, const char16_t* maskImageJson) {
  return push(p, MULTIMG, u8(imagePaths), labelRects, maskImageJson, true, false, nullptr);
}

// ---- DetectionTrainer: one item per used pixel, of the class of the first box that holds it
static int detection_items(const TrainConfig& cfg, const Sample& s, Items& out) {
  Image img, mask;
  int st = load_sample(cfg, s, img, mask);
  if (st != SUCCESS) return st;
  out.width = img.width; out.height = img.height;
  std::vector<float> f(img.channel * img.count());
  for (uint64_t y = 0; y < img.height; ++y)
    for (uint64_t x = 0; x < img.width; ++x) {
      if (!pixel_used(img, mask, x, y)) continue;
      int cls = 0;
      for (const Rect& r : s.boxes)
        if (x >= r.x && y >= r.y && x < r.x + r.width && y < r.y + r.height) { cls = (int)r.classNumber; break; }
      pixel_feature(img, x, y, f.data());
      out.f.insert(out.f.end(), f.begin(), f.end());
      out.cls.push_back(cls);
    }
  return SUCCESS;
}
static const Family DETECTION_FAMILY = {detection_items, nullptr};

TRAINER_API(DetectionTrainer, DETECTION_FAMILY, DETECTION)

// ---- DetectionEvaluator
static Evaluator* ev(void* p) { return (Evaluator*)p; }

EVALUATOR_API(DetectionEvaluator)
BATCH_EVALUATOR_NEW(DetectionEvaluator, DETECTION, DETECTION_DOLPHIN, DETECTION_DRAGON)

// The boxes found in one image: the regions of its class map, prob = the mean probability of the
// region's class over its pixels.
static int detect(Evaluator* e, const Image* img, const Image* mask, const SizeArray* minSizes, const FloatArray* probThr,
                  const FloatArray* uncThr, std::vector<DetectionRect>& out) {
  if (!img) return null_arg("image");
  if (img->status != SUCCESS || img->imgs.empty()) return fail(ERR_INPUT, "the image holds no valid data");
  int st = check_input(e->model, *img);
  if (st != SUCCESS) return st;
  mask = mask_or_none(mask);
  if (mask && (mask->width != img->width || mask->height != img->height)) return fail(ERR_INPUT, "the mask differs in size from the image");
  std::vector<uint8_t> map;
  std::vector<float> probs;
  class_map(e->model, *img, probThr, uncThr, mask, map, probs);
  size_t K = e->model.classes;
  out.clear();
  for (const Region& r : find_regions(map, img->width, img->height, minSizes)) {
    double sum = 0;
    for (uint64_t p : r.pixels) sum += probs[p * K + r.cls];
    DetectionRect d;
    d.x = r.box.x; d.y = r.box.y; d.width = r.box.width; d.height = r.box.height; d.classNumber = r.cls;
    d.prob = (float)(sum / r.pixels.size());
    d.uncertainty = 1 - d.prob;
    out.push_back(d);
  }
  return SUCCESS;
}

API int32_t DetectionEvaluator_Evaluate__SWIG_0(void* p, void* image, void* resultRects, void* maskImage, void* minRectSizes, void* clsProbThresholds, void* clsUncertaintyThresholds) {
  int st = evaluator_ready(ev(p));
  if (st != SUCCESS) return st;
  if (!resultRects) return null_arg("resultRects");
  std::vector<DetectionRect> found;
  st = detect(ev(p), (Image*)image, (Image*)maskImage, (SizeArray*)minRectSizes, (FloatArray*)clsProbThresholds, (FloatArray*)clsUncertaintyThresholds, found);
  if (st == SUCCESS) ((DetRectArrayOfArray*)resultRects)->v.assign(1, found);
  return st;
}
API int32_t DetectionEvaluator_Evaluate__SWIG_1(void* p, void* image, void* resultRects, void* maskImage, void* minRectSizes, void* clsProbThresholds) {
  return DetectionEvaluator_Evaluate__SWIG_0(p, image, resultRects, maskImage, minRectSizes, clsProbThresholds, nullptr);
}
API int32_t DetectionEvaluator_Evaluate__SWIG_2(void* p, void* image, void* resultRects, void* maskImage, void* minRectSizes) {
  return DetectionEvaluator_Evaluate__SWIG_1(p, image, resultRects, maskImage, minRectSizes, nullptr);
}
API int32_t DetectionEvaluator_Evaluate__SWIG_3(void* p, void* image, void* resultRects, void* maskImage) {
  return DetectionEvaluator_Evaluate__SWIG_2(p, image, resultRects, maskImage, nullptr);
}
API int32_t DetectionEvaluator_Evaluate__SWIG_4(void* p, void* image, void* resultRects) {
  return DetectionEvaluator_Evaluate__SWIG_3(p, image, resultRects, nullptr);
}

API int32_t DetectionEvaluator_EvaluateWithBatch__SWIG_0(void* p, void* images, void* resultRects, void* maskImages, void* minRectSizes, void* clsProbThresholds, void* clsUncertaintyThresholds) {
  int st = evaluator_ready(ev(p));
  if (st != SUCCESS) return st;
  if (!images) return null_arg("images");
  if (!resultRects) return null_arg("resultRects");
  const std::vector<Image>& imgs = ((ImageArray*)images)->v;
  const ImageArray* masks = (ImageArray*)maskImages;
  if (masks && !masks->v.empty() && masks->v.size() != imgs.size()) return fail(ERR_INPUT, "maskImages must hold one mask per image");
  std::vector<std::vector<DetectionRect>> all(imgs.size());
  for (size_t i = 0; i < imgs.size(); ++i) {
    const Image* mask = masks && !masks->v.empty() ? &masks->v[i] : nullptr;
    st = detect(ev(p), &imgs[i], mask, (SizeArray*)minRectSizes, (FloatArray*)clsProbThresholds, (FloatArray*)clsUncertaintyThresholds, all[i]);
    if (st != SUCCESS) return st;
  }
  ((DetRectArrayOfArray*)resultRects)->v = all;
  return SUCCESS;
}
API int32_t DetectionEvaluator_EvaluateWithBatch__SWIG_1(void* p, void* images, void* resultRects, void* maskImages, void* minRectSizes, void* clsProbThresholds) {
  return DetectionEvaluator_EvaluateWithBatch__SWIG_0(p, images, resultRects, maskImages, minRectSizes, clsProbThresholds, nullptr);
}
API int32_t DetectionEvaluator_EvaluateWithBatch__SWIG_2(void* p, void* images, void* resultRects, void* maskImages, void* minRectSizes) {
  return DetectionEvaluator_EvaluateWithBatch__SWIG_1(p, images, resultRects, maskImages, minRectSizes, nullptr);
}
API int32_t DetectionEvaluator_EvaluateWithBatch__SWIG_3(void* p, void* images, void* resultRects, void* maskImages) {
  return DetectionEvaluator_EvaluateWithBatch__SWIG_2(p, images, resultRects, maskImages, nullptr);
}
API int32_t DetectionEvaluator_EvaluateWithBatch__SWIG_4(void* p, void* images, void* resultRects) {
  return DetectionEvaluator_EvaluateWithBatch__SWIG_3(p, images, resultRects, nullptr);
}

template <class A, class B> static float box_iou(const A& a, const B& b) {
  uint64_t x0 = std::max(a.x, b.x), y0 = std::max(a.y, b.y);
  uint64_t x1 = std::min(a.x + a.width, b.x + b.width), y1 = std::min(a.y + a.height, b.y + b.height);
  double inter = x1 > x0 && y1 > y0 ? (double)(x1 - x0) * (y1 - y0) : 0;
  double uni = (double)a.width * a.height + (double)b.width * b.height - inter;
  return uni > 0 ? (float)(inter / uni) : 0.0f;
}

// Found boxes (those under confidenceThreshold left out) against the given boxes of gtRects' first
// list: each found box, most probable first, matches the unmatched given box of highest IoU >=
// iouThreshold. confMat K x K counts (given class, found class); unmatched found boxes count in row
// 0, unmatched given boxes in column 0. iouPerClass: the pixel IoU of the areas that the given and
// the found boxes of each class cover (class 0: the area outside every box).
API int32_t DetectionEvaluator_EvaluateForConfMat__SWIG_0(void* p, void* image, void* gtRects, void* resultRects, void* maxIouIndexList, void* maxIouList, void* confMat, void* iouPerClass, void* maskImage, void* minRectSizes, void* clsProbThresholds, void* clsUncertaintyThresholds, float iouThreshold, float confidenceThreshold) {
  Evaluator* e = ev(p);
  int st = evaluator_ready(e);
  if (st != SUCCESS) return st;
  if (!gtRects) return null_arg("gtRects");
  const std::vector<std::vector<DetectionRect>>& gtLists = ((DetRectArrayOfArray*)gtRects)->v;
  std::vector<DetectionRect> given = gtLists.empty() ? std::vector<DetectionRect>() : gtLists[0], all, found;
  size_t K = e->model.classes;
  for (const DetectionRect& g : given)
    if (g.classNumber >= K) return fail(ERR_INPUT, "a given box's class number is not under the model's " + std::to_string(K) + " classes");
  st = detect(e, (Image*)image, (Image*)maskImage, (SizeArray*)minRectSizes, (FloatArray*)clsProbThresholds, (FloatArray*)clsUncertaintyThresholds, all);
  if (st != SUCCESS) return st;
  for (const DetectionRect& f : all)
    if (f.prob >= confidenceThreshold) found.push_back(f);

  std::vector<int32_t> bestIdx(found.size(), -1), matrix(K * K, 0);
  std::vector<float> bestIou(found.size(), 0.0f);
  for (size_t i = 0; i < found.size(); ++i)
    for (size_t j = 0; j < given.size(); ++j) {
      float iou = box_iou(found[i], given[j]);
      if (iou > bestIou[i]) { bestIou[i] = iou; bestIdx[i] = (int32_t)j; }
    }
  std::vector<size_t> order(found.size());
  for (size_t i = 0; i < order.size(); ++i) order[i] = i;
  std::stable_sort(order.begin(), order.end(), [&](size_t a, size_t b) { return found[a].prob > found[b].prob; });
  std::vector<bool> givenMatched(given.size(), false);
  for (size_t i : order) {
    int match = -1;
    float matchIou = 0;
    for (size_t j = 0; j < given.size(); ++j) {
      float iou = box_iou(found[i], given[j]);
      if (!givenMatched[j] && iou >= iouThreshold && iou > matchIou) { match = (int)j; matchIou = iou; }
    }
    if (match < 0) { matrix[found[i].classNumber]++; continue; }
    givenMatched[match] = true;
    matrix[given[match].classNumber * K + found[i].classNumber]++;
  }
  for (size_t j = 0; j < given.size(); ++j)
    if (!givenMatched[j]) matrix[given[j].classNumber * K]++;

  const Image* img = (const Image*)image;
  uint64_t W = img->width, H = img->height;
  std::vector<uint8_t> gMap(W * H, 0), fMap(W * H, 0);
  auto paint = [&](std::vector<uint8_t>& map, const std::vector<DetectionRect>& boxes) {
    for (const DetectionRect& b : boxes)
      for (uint64_t y = b.y; y < std::min(H, b.y + b.height); ++y)
        for (uint64_t x = b.x; x < std::min(W, b.x + b.width); ++x)
          if (!map[y * W + x]) map[y * W + x] = (uint8_t)b.classNumber;
  };
  paint(gMap, given);
  paint(fMap, found);
  std::vector<double> inter(K, 0), uni(K, 0);
  for (uint64_t i = 0; i < W * H; ++i) {
    if (gMap[i] == fMap[i]) { inter[gMap[i]] += 1; uni[gMap[i]] += 1; }
    else { uni[gMap[i]] += 1; uni[fMap[i]] += 1; }
  }
  std::vector<float> iouK(K);
  for (size_t k = 0; k < K; ++k) iouK[k] = uni[k] > 0 ? (float)(inter[k] / uni[k]) : 0.0f;

  if (resultRects) ((DetRectArrayOfArray*)resultRects)->v.assign(1, found);
  if (maxIouIndexList) ((Int32Array*)maxIouIndexList)->v = bestIdx;
  if (maxIouList) ((FloatArray*)maxIouList)->v = bestIou;
  if (confMat) ((Int32Array*)confMat)->v = matrix;
  if (iouPerClass) ((FloatArray*)iouPerClass)->v = iouK;
  return SUCCESS;
}
API int32_t DetectionEvaluator_EvaluateForConfMat__SWIG_1(void* p, void* image, void* gtRects, void* resultRects, void* maxIouIndexList, void* maxIouList, void* confMat, void* iouPerClass, void* maskImage, void* minRectSizes, void* clsProbThresholds, void* clsUncertaintyThresholds, float iouThreshold) {
  return DetectionEvaluator_EvaluateForConfMat__SWIG_0(p, image, gtRects, resultRects, maxIouIndexList, maxIouList, confMat, iouPerClass, maskImage, minRectSizes, clsProbThresholds, clsUncertaintyThresholds, iouThreshold, 0.0f);
}
API int32_t DetectionEvaluator_EvaluateForConfMat__SWIG_2(void* p, void* image, void* gtRects, void* resultRects, void* maxIouIndexList, void* maxIouList, void* confMat, void* iouPerClass, void* maskImage, void* minRectSizes, void* clsProbThresholds, void* clsUncertaintyThresholds) {
  return DetectionEvaluator_EvaluateForConfMat__SWIG_1(p, image, gtRects, resultRects, maxIouIndexList, maxIouList, confMat, iouPerClass, maskImage, minRectSizes, clsProbThresholds, clsUncertaintyThresholds, 0.5f);
}
API int32_t DetectionEvaluator_EvaluateForConfMat__SWIG_3(void* p, void* image, void* gtRects, void* resultRects, void* maxIouIndexList, void* maxIouList, void* confMat, void* iouPerClass, void* maskImage, void* minRectSizes, void* clsProbThresholds) {
  return DetectionEvaluator_EvaluateForConfMat__SWIG_2(p, image, gtRects, resultRects, maxIouIndexList, maxIouList, confMat, iouPerClass, maskImage, minRectSizes, clsProbThresholds, nullptr);
}
API int32_t DetectionEvaluator_EvaluateForConfMat__SWIG_4(void* p, void* image, void* gtRects, void* resultRects, void* maxIouIndexList, void* maxIouList, void* confMat, void* iouPerClass, void* maskImage, void* minRectSizes) {
  return DetectionEvaluator_EvaluateForConfMat__SWIG_3(p, image, gtRects, resultRects, maxIouIndexList, maxIouList, confMat, iouPerClass, maskImage, minRectSizes, nullptr);
}
API int32_t DetectionEvaluator_EvaluateForConfMat__SWIG_5(void* p, void* image, void* gtRects, void* resultRects, void* maxIouIndexList, void* maxIouList, void* confMat, void* iouPerClass, void* maskImage) {
  return DetectionEvaluator_EvaluateForConfMat__SWIG_4(p, image, gtRects, resultRects, maxIouIndexList, maxIouList, confMat, iouPerClass, maskImage, nullptr);
}
API int32_t DetectionEvaluator_EvaluateForConfMat__SWIG_6(void* p, void* image, void* gtRects, void* resultRects, void* maxIouIndexList, void* maxIouList, void* confMat, void* iouPerClass) {
  return DetectionEvaluator_EvaluateForConfMat__SWIG_5(p, image, gtRects, resultRects, maxIouIndexList, maxIouList, confMat, iouPerClass, nullptr);
}

// Limits from the available memory (every device computes on the CPU): per pixel the image bytes,
// the class map byte, and the K probabilities and the feature as floats; 0 for a bad model or device.
static uint64_t pixel_bytes(const char16_t* path, void* dev, Model& m) {
  if (model_for_device({DETECTION, DETECTION_DOLPHIN, DETECTION_DRAGON}, path, dev, m) != SUCCESS) return 0;
  return m.dim() + 1 + sizeof(float) * (m.classes + m.dim());
}
API uint64_t DetectionEvaluator_GetMaxBatchSize(const char16_t* networkPath, void* devDesc, uint64_t height, uint64_t width, uint64_t channel) {
  Model m;
  uint64_t px = pixel_bytes(networkPath, devDesc, m);
  if (!px) return 0;
  if (height < 1 || width < 1 || channel != m.channel) { fail(ERR_INPUT, "the image size does not fit the model"); return 0; }
  return available_memory() / (px * height * width);
}
API uint64_t DetectionEvaluator_GetMaxNetworkSize(const char16_t* networkPath, void* devDesc) {
  Model m;
  uint64_t px = pixel_bytes(networkPath, devDesc, m);
  return px ? (uint64_t)std::sqrt((double)(available_memory() / px)) : 0;
}

API uint64_t DetectionEvaluator_GetBatchSize(void* p) { return p ? ev(p)->batch : 0; }
