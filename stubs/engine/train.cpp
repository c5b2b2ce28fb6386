// Stand-in for the native vision engine (not the real engine): the training mechanism that the four
// trainers share (thread, messages, validation split, loss, early stop, model file, device lock),
// and the evaluators' common construction.
#include "engine.h"
#include <algorithm>
#include <cmath>

int expected_images(int dataType, int multiImgCount) {
  return dataType == COMPARISON ? 2 : dataType == MULTIMG ? multiImgCount : 1;
}

int load_sample(const TrainConfig& cfg, const Sample& s, Image& img, Image& mask) {
  mask = Image();
  int st = load_images(s.paths, cfg.channel, cfg.depth, img);
  if (st != SUCCESS) return st;
  if (img.count() != expected_images(cfg.inputDataType, cfg.multiImgCount))
    return fail(ERR_INPUT, "'" + s.paths + "' gives " + std::to_string(img.count()) + " image(s), the data type needs " +
                               std::to_string(expected_images(cfg.inputDataType, cfg.multiImgCount)));
  if (s.hasRoi) {
    if (!roi_inside(s.roi, img.width, img.height)) return fail(ERR_INPUT, "roi lies outside '" + s.paths + "'");
    img.roi = s.roi;
  }
  if (s.maskJson) return mask_from_json(s.mask, img.width, img.height, nullptr, mask);
  if (s.mask.empty()) return SUCCESS;
  if ((st = load_images(s.mask, 1, 1, mask)) != SUCCESS) return st;
  if (mask.width != img.width || mask.height != img.height) return fail(ERR_INPUT, "mask '" + s.mask + "' differs in size from its image");
  return SUCCESS;
}

bool pixel_used(const Image& img, const Image& mask, uint64_t x, uint64_t y) {
  const Rect& r = img.roi;
  if (x < r.x || y < r.y || x >= r.x + r.width || y >= r.y + r.height) return false;
  return mask.imgs.empty() || mask.imgs[0][y * mask.step + x * mask.channel] != 0;
}

Trainer::~Trainer() {
  stop = true;
  if (worker.joinable()) worker.join();
}

Trainer* new_trainer(const Family* f, int type, int dataType, void* dev, void* cfg, const char16_t* save, const char16_t* base) {
  if (!dev) { null_arg("devDesc"); return nullptr; }
  if (!cfg) { null_arg("traincfg"); return nullptr; }
  Trainer* t = new Trainer();
  t->family = f;
  t->dataType = dataType;
  t->device = *(Device*)dev;
  t->cfg = *(TrainConfig*)cfg;
  t->cfg.type = is_detection(type) && is_detection(t->cfg.type) ? t->cfg.type : type;
  t->savePath = u8(save);
  std::string basePath = u8(base);
  if (!device_valid(t->device)) t->status = fail(ERR_INPUT, "no such device");
  else if (t->cfg.status != SUCCESS) t->status = fail(ERR_INPUT, "the train config is not valid");
  else if (t->cfg.inputDataType != dataType) t->status = fail(ERR_INPUT, "the train config has another input data type");
  else if (t->savePath.empty()) t->status = fail(ERR_INPUT, "no model save path given");
  else if (!basePath.empty()) {
    t->hasBase = true;
    if ((t->status = load_model(basePath, t->base)) == SUCCESS &&
        ((is_detection(type) ? !is_detection(t->base.type) : t->base.type != type) || t->base.classes != t->cfg.classes ||
         t->base.channel != (uint64_t)t->cfg.channel || t->base.images != expected_images(dataType, t->cfg.multiImgCount)))
      t->status = fail(ERR_INPUT, "the base model '" + basePath + "' does not fit this trainer");
  }
  return t;
}

static void post(Trainer* t, int type, const std::string& text, const std::string& path, float minLoss, int minEpoch,
                 float loss, int epoch) {
  Message m;
  m.type = type;
  m.data = u16(text);
  m.size = (int64_t)m.data.size();
  m.modelPath = u16(path);
  m.minLoss = minLoss; m.minIteration = minEpoch; m.recentLoss = loss; m.recentIteration = epoch;
  log_text(text);
  std::lock_guard<std::mutex> lock(t->mu);
  t->messages.push_back(m);
}

// Class means (and standard deviations) of the training items; a base model's means count as one
// more sample per class, and brightness augmentation counts each item again shifted both ways.
static void fit(const Trainer* t, const std::vector<Items>& train, Model& m) {
  size_t D = m.dim(), K = m.type == ONECLASS_SEGMENTATION ? 1 : m.classes;
  std::vector<std::vector<double>> sum(K, std::vector<double>(D)), sq(K, std::vector<double>(D));
  std::vector<double> n(K);
  auto add = [&](int k, const float* f, double shift) {
    if (k < 0 || k >= (int)K) return;
    n[k] += 1;
    for (size_t i = 0; i < D; ++i) { sum[k][i] += f[i] + shift; sq[k][i] += (f[i] + shift) * (f[i] + shift); }
  };
  const Augmentation& a = t->cfg.aug;
  bool bright = t->cfg.hasAugmentation && a.flags[4];
  for (const Items& it : train)
    for (size_t j = 0; j < it.cls.size(); ++j) {
      add(it.cls[j], &it.f[j * D], 0);
      if (bright) { add(it.cls[j], &it.f[j * D], a.brightnessMin / 255.0); add(it.cls[j], &it.f[j * D], a.brightnessMax / 255.0); }
    }
  if (t->hasBase)
    for (size_t k = 0; k < K && k < t->base.mean.size(); ++k) add((int)k, t->base.mean[k].data(), 0);
  m.mean.assign(K, std::vector<float>(D, -1.0f));  // a class without samples lies out of reach
  m.stddev.assign(D, 0.0f);
  for (size_t k = 0; k < K; ++k)
    for (size_t i = 0; k < K && n[k] > 0 && i < D; ++i) {
      m.mean[k][i] = (float)(sum[k][i] / n[k]);
      if (k == 0) m.stddev[i] = (float)std::sqrt(std::max(0.0, sq[0][i] / n[0] - m.mean[0][i] * m.mean[0][i]));
    }
}

static float default_loss(const Model& m, const TrainConfig&, const std::vector<Items>& val) {
  size_t D = m.dim();
  std::vector<float> p(m.classes);
  double total = 0, count = 0;
  for (const Items& it : val)
    for (size_t j = 0; j < it.cls.size(); ++j) {
      class_probs(m, &it.f[j * D], p.data());
      total += 1 - (it.cls[j] >= 0 && it.cls[j] < m.classes ? p[it.cls[j]] : 0);
      count += 1;
    }
  return count ? (float)(total / count) : 0.0f;
}

static void run(Trainer* t, std::vector<Sample> samples, std::vector<Sample> validation) {
  const TrainConfig& c = t->cfg;
  std::vector<Items> train, val;
  int status = SUCCESS;
  if (validation.empty() && c.validationRatio > 0) {
    size_t nval = samples.size() * c.validationRatio / 100;
    if (nval > 0 && nval < samples.size()) {
      size_t k = samples.size() / nval;
      std::vector<Sample> keep;
      for (size_t i = 0; i < samples.size(); ++i)
        (i % k == k - 1 && validation.size() < nval ? validation : keep).push_back(samples[i]);
      samples = keep;
    }
  }
  for (auto* list : {&samples, &validation})
    for (const Sample& s : *list) {
      Items it;
      if (status == SUCCESS && !t->stop) status = t->family->items(c, s, it);
      (list == &samples ? train : val).push_back(it);
    }
  if (val.empty()) val = train;
  Model m;
  m.type = c.type;
  m.classes = c.type == ONECLASS_SEGMENTATION ? 2 : c.classes;
  m.channel = c.channel;
  m.images = expected_images(c.inputDataType, c.multiImgCount);
  m.height = c.height > 0 ? c.height : train.empty() ? 0 : train[0].height;
  m.width = c.width > 0 ? c.width : train.empty() ? 0 : train[0].width;
  for (int k = 0; k < m.classes; ++k)
    m.names.push_back(k < (int)c.names.size() && !c.names[k].empty() ? c.names[k] : "class" + std::to_string(k));
  float best = INFINITY;
  int bestEpoch = 0;
  for (int e = 1; status == SUCCESS && e <= c.epochs && !t->stop; ++e) {
    fit(t, train, m);
    float loss = t->family->loss ? t->family->loss(m, c, val) : default_loss(m, c, val);
    if (loss < best) { best = loss; bestEpoch = e; }
    post(t, MSG_TRAIN_VALIDATIONLOSS, "epoch " + std::to_string(e) + "/" + std::to_string(c.epochs) + " loss " + std::to_string(loss),
         "", best, bestEpoch, loss, e);
    if (bestEpoch == e) {
      if ((status = save_model(t->savePath, m)) != SUCCESS) break;
      post(t, MSG_TRAIN_MODELSAVE, "model saved to " + t->savePath, t->savePath, best, bestEpoch, loss, e);
    }
    if (c.patience > 0 && e - bestEpoch >= c.patience && e >= c.minimumEpoch) break;
  }
  if (status != SUCCESS) post(t, MSG_ERR, t->error = GetErrorMessage(), "", best, bestEpoch, best, bestEpoch);
  t->result = status;
  lock_device(t->device, false);
  t->training = false;
}

int trainer_start(Trainer* t, void* data, void* validation) {
  if (!t) return fail(ERR_INPUT, "no trainer");
  if (!data) return null_arg("trainData");
  if (t->training || t->destroyed) return fail(ERR_LOGIC, t->destroyed ? "the trainer was destroyed" : "the trainer is already training");
  if (t->status != SUCCESS) return fail(t->status, "the trainer was not built from valid input");
  const TrainData* d = (const TrainData*)data;
  const TrainData* v = (const TrainData*)validation;
  if (d->samples.empty()) return fail(ERR_INPUT, "the train data is empty");
  if (d->dataType != t->dataType || (v && v->dataType != t->dataType)) return fail(ERR_INPUT, "the train data has another data type");
  for (const TrainData* td : {d, v})
    for (size_t i = 0; td && i < td->samples.size(); ++i) {
      bool bad = td->samples[i].cls >= t->cfg.classes;
      for (const Rect& r : td->samples[i].boxes) bad = bad || r.classNumber >= (uint64_t)t->cfg.classes;
      if (bad) return fail(ERR_INPUT, "a sample's class number is not under numberOfClasses (" + std::to_string(t->cfg.classes) + ")");
    }
  if (t->worker.joinable()) t->worker.join();
  t->stop = false;
  t->training = true;
  t->result = SUCCESS;
  lock_device(t->device, true);
  t->worker = std::thread(run, t, d->samples, v ? v->samples : std::vector<Sample>());
  return SUCCESS;
}

int trainer_wait(Trainer* t) {
  if (!t) return fail(ERR_INPUT, "no trainer");
  if (t->worker.joinable()) t->worker.join();
  return t->result == SUCCESS ? SUCCESS : fail(t->result, t->error);  // the failure's text on the caller's thread
}

int trainer_stop(Trainer* t) {
  if (!t) return fail(ERR_INPUT, "no trainer");
  t->stop = true;
  return SUCCESS;
}

int trainer_destroy(Trainer* t) {
  if (!t) return fail(ERR_INPUT, "no trainer");
  t->stop = true;
  if (t->worker.joinable()) t->worker.join();
  t->destroyed = true;
  return SUCCESS;
}

int push_sample(void* data, int form, const Sample& s) {
  if (!data) return fail(ERR_INPUT, "no train data");
  TrainData* d = (TrainData*)data;
  if (form != d->dataType) return fail(ERR_INPUT, "this push does not fit the train data's input data type");
  std::vector<std::string> files = split_paths(s.paths);
  if (!s.mask.empty() && !s.maskJson) files.push_back(s.mask);
  if (!s.label.empty() && !s.labelJson) files.push_back(s.label);
  if (split_paths(s.paths).size() < (form == COMPARISON ? 2u : 1u)) return fail(ERR_INPUT, "no image path given");
  for (const std::string& f : files)
    if (!file_exists(f)) return fail(ERR_INPUT, "no such file '" + f + "'");
  if (s.cls < 0) return fail(ERR_INPUT, "a class number must not be negative");
  d->samples.push_back(s);
  return SUCCESS;
}

std::string pair_paths(const char16_t* master, const char16_t* slave) { return u8(master) + "|" + u8(slave); }

void* new_train_data(int32_t inputDataType) {
  TrainData* d = new TrainData();
  d->dataType = inputDataType;
  if (inputDataType < SINGLE || inputDataType > MULTIMG) d->status = fail(ERR_INPUT, "inputDataType must be SINGLE, COMPARISON or MULTIMG");
  return d;
}

int train_data_destroy(void* p) {
  if (!p) return fail(ERR_INPUT, "no train data");
  ((TrainData*)p)->samples.clear();
  return SUCCESS;
}

int check_config(const TrainConfig& c, bool detection) {
  auto bad = [&](const std::string& what) { return fail(ERR_INPUT, (detection ? "detection" : "segmentation") + std::string(" train config: ") + what); };
  if (c.classes < 2 || c.classes > 256) return bad("numberOfClasses must be 2..256 (class 0 is the background)");
  if (c.validationRatio < 0 || c.validationRatio > 99) return bad("validationRatio must be 0..99");
  if (c.epochs < 1) return bad("epochs must be at least 1");
  if (c.capacity < 0) return bad("modelCapacity must not be negative");
  if (!c.dataRatio.empty() && (int)c.dataRatio.size() != c.classes) return bad("dataRatio needs one value per class");
  for (int32_t r : c.dataRatio)
    if (r < 0) return bad("dataRatio values must not be negative");
  if (c.unlabeledRatio < 0 || c.unlabeledRatio > 99) return bad("unlabeledRatio must be 0..99");
  if (c.strideRatio < 1 || c.patchSize < 1) return bad("strideRatio and patchSize must be at least 1");
  if (detection && (c.height < 1 || c.width < 1)) return bad("imageHeight and imageWidth must be at least 1");
  if (c.channel < 1 || c.channel > 4) return bad("imageChannel must be 1..4");
  if (c.anchors.size() % 2) return bad("anchors must hold pairs of width and height");
  if (c.inputDataType < SINGLE || c.inputDataType > MULTIMG) return bad("inputDataType must be SINGLE, COMPARISON or MULTIMG");
  if (c.multiImgCount < 1) return bad("multiImgCount must be at least 1");
  if (c.depth != 1 && c.depth != 2) return bad("imageDepth must be 8U or 16U");
  if (detection && !is_detection(c.type)) return bad("detectionModelType must be DETECTION, DETECTION_DOLPHIN or DETECTION_DRAGON");
  if (c.numModelSelection < 0 || c.minimumEpoch < 0 || c.patience < 0)
    return bad("numModelSelection, minimumEpoch and patience must not be negative");
  return SUCCESS;
}

void* trainer_message(Trainer* t) {
  Message* m = new Message();
  if (!t) return m;
  std::lock_guard<std::mutex> lock(t->mu);
  if (!t->messages.empty()) { *m = t->messages.front(); t->messages.pop_front(); }
  return m;
}

unsigned int trainer_empty(Trainer* t) {
  if (!t) return 1;
  std::lock_guard<std::mutex> lock(t->mu);
  return t->messages.empty();
}

Evaluator* new_evaluator(std::initializer_list<int> types, const char16_t* path, void* dev, uint64_t h, uint64_t w, uint64_t c,
                         uint64_t batch, int dataType, uint64_t multi) {
  if (!dev) { null_arg("devDesc"); return nullptr; }
  Evaluator* e = new Evaluator();
  e->device = *(Device*)dev;
  e->height = h; e->width = w; e->channel = c; e->batch = batch; e->dataType = dataType; e->multi = multi;
  std::string file = u8(path);
  bool typeOk = false;
  if (!device_valid(e->device)) e->status = fail(ERR_INPUT, "no such device");
  else if ((e->status = load_model(file, e->model)) != SUCCESS) return e;
  for (int t : types) typeOk = typeOk || t == e->model.type;
  if (e->status != SUCCESS) return e;
  if (!typeOk) e->status = fail(ERR_INPUT, "'" + file + "' is a model of another type");
  else if (e->model.channel != c) e->status = fail(ERR_INPUT, "the model has " + std::to_string(e->model.channel) + " channel(s), not " + std::to_string(c));
  else if (e->model.images != expected_images(dataType, (int)multi)) e->status = fail(ERR_INPUT, "the model was trained on another input data type");
  return e;
}

int model_for_device(std::initializer_list<int> types, const char16_t* path, void* dev, Model& m) {
  if (!dev) return null_arg("devDesc");
  if (!device_valid(*(Device*)dev)) return fail(ERR_INPUT, "no such device");
  int st = load_model(u8(path), m);
  if (st == SUCCESS && std::find(types.begin(), types.end(), m.type) == types.end())
    return fail(ERR_INPUT, "'" + u8(path) + "' is a model of another type");
  return st;
}

int evaluator_ready(Evaluator* e) {
  if (!e) return fail(ERR_INPUT, "no evaluator");
  if (e->destroyed) return fail(ERR_LOGIC, "the evaluator was destroyed");
  if (e->status != SUCCESS) return fail(e->status, "the evaluator was not built from a valid model");
  return SUCCESS;
}

const char* class_name(void* p, uint64_t i) {
  Evaluator* e = (Evaluator*)p;
  if (!e || e->status != SUCCESS || i >= e->model.names.size()) { fail(ERR_INPUT, "class index out of range"); return nullptr; }
  return e->model.names[i].c_str();
}

int evaluator_destroy(void* p) {
  if (!p) return fail(ERR_INPUT, "no evaluator");
  ((Evaluator*)p)->destroyed = true;
  return SUCCESS;
}
