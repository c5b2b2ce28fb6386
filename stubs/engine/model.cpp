// Stand-in for the native vision engine (not the real engine): the nearest-mean model, its file,
// per-pixel class maps, connected regions and their contours.
#include "engine.h"
#include <cmath>
#include <fstream>
#include <algorithm>
#include <map>
#include <sstream>

static const char* MODEL_HEADER = "TalmeVo stand-in model";

bool is_detection(int type) { return type == DETECTION || type == DETECTION_DOLPHIN || type == DETECTION_DRAGON; }

int load_model(const std::string& path, Model& m) {
  m = Model();
  std::ifstream in(path);
  std::string line;
  if (!in || !std::getline(in, line) || line != MODEL_HEADER) return fail(ERR_INPUT, "'" + path + "' is not a model file");
  std::map<int, std::vector<float>> means;
  while (std::getline(in, line)) {
    std::istringstream ls(line);
    std::string key;
    if (!(ls >> key)) continue;
    bool ok = true;
    if (key == "type") ok = (bool)(ls >> m.type);
    else if (key == "classes") ok = (bool)(ls >> m.classes);
    else if (key == "size") ok = (bool)(ls >> m.height >> m.width >> m.channel);
    else if (key == "images") ok = (bool)(ls >> m.images);
    else if (key == "name") {
      int k; std::string text;
      ok = (bool)(ls >> k) && k >= 0 && k < 256;
      std::getline(ls >> std::ws, text);
      if (ok) { if ((int)m.names.size() <= k) m.names.resize(k + 1); m.names[k] = text; }
    } else if (key == "mean" || key == "std") {
      int k = 0;
      if (key == "mean") ok = (bool)(ls >> k) && k >= 0 && k < 256;
      std::vector<float> v; float x;
      while (ls >> x) v.push_back(x);
      if (key == "mean") means[k] = v; else m.stddev = v;
    } else ok = false;
    if (!ok) return fail(ERR_INPUT, "'" + path + "': bad line '" + line + "'");
  }
  int meanCount = m.type == ONECLASS_SEGMENTATION ? 1 : m.classes;
  bool ok = m.type >= CLASSIFICATION && m.type <= DETECTION_DRAGON && m.classes >= 1 && m.channel >= 1 && m.images >= 1 &&
            (int)means.size() == meanCount && (m.type != ONECLASS_SEGMENTATION || m.stddev.size() == m.dim());
  for (int k = 0; ok && k < meanCount; ++k) ok = means.count(k) && means[k].size() == m.dim();
  if (!ok) return fail(ERR_INPUT, "'" + path + "' is not a complete model");
  for (int k = 0; k < meanCount; ++k) m.mean.push_back(means[k]);
  m.names.resize(m.classes);
  for (int k = 0; k < m.classes; ++k)
    if (m.names[k].empty()) m.names[k] = "class" + std::to_string(k);
  return SUCCESS;
}

int save_model(const std::string& path, const Model& m) {
  std::ofstream out(path);
  out << MODEL_HEADER << "\ntype " << m.type << "\nclasses " << m.classes << "\nsize " << m.height << " " << m.width << " "
      << m.channel << "\nimages " << m.images << "\n";
  for (int k = 0; k < m.classes; ++k) out << "name " << k << " " << m.names[k] << "\n";
  for (size_t k = 0; k < m.mean.size(); ++k) {
    out << "mean " << k;
    for (float v : m.mean[k]) out << " " << v;
    out << "\n";
  }
  if (m.type == ONECLASS_SEGMENTATION) {
    out << "std";
    for (float v : m.stddev) out << " " << v;
    out << "\n";
  }
  out.close();
  return out ? SUCCESS : fail(ERR_SYSTEM, "cannot write model '" + path + "'");
}

void class_probs(const Model& m, const float* feature, float* probs) {
  size_t K = m.mean.size(), D = m.dim();
  std::vector<double> e(K);
  double top = -INFINITY, sum = 0;
  for (size_t k = 0; k < K; ++k) {
    double d2 = 0;
    for (size_t i = 0; i < D; ++i) d2 += (feature[i] - m.mean[k][i]) * (feature[i] - m.mean[k][i]);
    e[k] = -d2 / (2 * 0.1 * 0.1);
    top = std::max(top, e[k]);
  }
  for (size_t k = 0; k < K; ++k) sum += (e[k] = std::exp(e[k] - top));
  for (size_t k = 0; k < K; ++k) probs[k] = (float)(e[k] / sum);
}

void pixel_feature(const Image& img, uint64_t x, uint64_t y, float* feature) {
  for (int i = 0; i < img.count(); ++i)
    for (uint64_t c = 0; c < img.channel; ++c) feature[i * img.channel + c] = (float)img.value(i, x, y, c);
}

int check_input(const Model& m, const Image& img) {
  if (img.channel != m.channel || img.count() != m.images)
    return fail(ERR_INPUT, "the image has " + std::to_string(img.count()) + " image(s) of " + std::to_string(img.channel) +
                               " channel(s); the model needs " + std::to_string(m.images) + " of " + std::to_string(m.channel));
  return SUCCESS;
}

static float at(const FloatArray* a, int k) { return a && k < (int)a->v.size() ? a->v[k] : 0.0f; }

void class_map(const Model& m, const Image& img, const FloatArray* probThr, const FloatArray* uncThr, const Image* mask,
               std::vector<uint8_t>& map, std::vector<float>& probs) {
  size_t K = m.classes, W = img.width, H = img.height;
  map.assign(W * H, 0);
  probs.assign(W * H * K, 0.0f);
  std::vector<float> f(m.dim());
  Image none;
  for (uint64_t y = 0; y < H; ++y)
    for (uint64_t x = 0; x < W; ++x) {
      float* p = &probs[(y * W + x) * K];
      pixel_feature(img, x, y, f.data());
      class_probs(m, f.data(), p);
      if (!pixel_used(img, mask ? *mask : none, x, y)) continue;
      int best = 0;
      for (size_t k = 1; k < K; ++k)
        if (p[k] > p[best]) best = (int)k;
      float pt = at(probThr, best), ut = at(uncThr, best);
      if ((pt == 0 || p[best] >= pt) && (ut == 0 || 1 - p[best] <= ut)) map[y * W + x] = (uint8_t)best;
    }
}

std::vector<Region> find_regions(const std::vector<uint8_t>& map, uint64_t W, uint64_t H, const SizeArray* minSizes) {
  std::vector<Region> out;
  std::vector<bool> seen(W * H, false);
  for (uint64_t start = 0; start < W * H; ++start) {
    if (!map[start] || seen[start]) continue;
    Region r;
    r.cls = map[start];
    uint64_t x0 = W, y0 = H, x1 = 0, y1 = 0;
    std::vector<uint64_t> todo{start};
    seen[start] = true;
    while (!todo.empty()) {
      uint64_t p = todo.back(); todo.pop_back();
      r.pixels.push_back(p);
      uint64_t x = p % W, y = p / W;
      x0 = std::min(x0, x); y0 = std::min(y0, y); x1 = std::max(x1, x); y1 = std::max(y1, y);
      uint64_t next[4] = {x > 0 ? p - 1 : p, x + 1 < W ? p + 1 : p, y > 0 ? p - W : p, y + 1 < H ? p + W : p};
      for (uint64_t q : next)
        if (!seen[q] && map[q] == r.cls) { seen[q] = true; todo.push_back(q); }
    }
    r.box = Rect{x0, y0, x1 - x0 + 1, y1 - y0 + 1, (uint64_t)r.cls};
    if (minSizes && r.cls < (int)minSizes->v.size() &&
        (r.box.width < minSizes->v[r.cls].width || r.box.height < minSizes->v[r.cls].height))
      continue;
    out.push_back(r);
  }
  return out;
}

// The outer contour of a region along pixel corners, walked clockwise (y down) with the region on
// the right; where two of its pixels touch only at a corner the walk turns towards its own pixel.
static std::vector<std::pair<int64_t, int64_t>> outer_contour(const Region& r, uint64_t W, uint64_t H) {
  std::vector<bool> in(W * H, false);
  for (uint64_t p : r.pixels) in[p] = true;
  auto inside = [&](int64_t x, int64_t y) { return x >= 0 && y >= 0 && x < (int64_t)W && y < (int64_t)H && in[y * W + x]; };
  static const int dx[4] = {1, 0, -1, 0}, dy[4] = {0, 1, 0, -1};  // E, S, W, N
  // An edge leaving corner (x, y) in direction d has the region on its right: the pixel on the
  // right of the edge is inside and the one on the left is not.
  auto edge = [&](int64_t x, int64_t y, int d) {
    int64_t rx = d == 0 ? x : d == 1 ? x - 1 : d == 2 ? x - 1 : x, ry = d == 0 ? y : d == 1 ? y : d == 2 ? y - 1 : y - 1;
    int64_t lx = d == 0 ? x : d == 1 ? x : d == 2 ? x - 1 : x - 1, ly = d == 0 ? y - 1 : d == 1 ? y : d == 2 ? y : y - 1;
    return inside(rx, ry) && !inside(lx, ly);
  };
  uint64_t first = *std::min_element(r.pixels.begin(), r.pixels.end());
  int64_t sx = first % W, sy = first / W, x = sx, y = sy;
  int d = 0;
  std::vector<std::pair<int64_t, int64_t>> pts{{sx, sy}};
  do {
    x += dx[d]; y += dy[d];
    int nd = d;
    for (int turn : {1, 0, 3})
      if (edge(x, y, (d + turn) % 4)) { nd = (d + turn) % 4; break; }
    if (nd != d && !(x == sx && y == sy)) pts.push_back({x, y});
    d = nd;
  } while (!(x == sx && y == sy));
  return pts;
}

std::string contour_json(const std::vector<Region>& regions, uint64_t W, uint64_t H) {
  std::string s = "{\"regions\":[";
  for (size_t i = 0; i < regions.size(); ++i) {
    s += (i ? ",{\"class\":" : "{\"class\":") + std::to_string(regions[i].cls) + ",\"points\":[";
    auto pts = outer_contour(regions[i], W, H);
    for (size_t j = 0; j < pts.size(); ++j) s += (j ? ",[" : "[") + std::to_string(pts[j].first) + "," + std::to_string(pts[j].second) + "]";
    s += "]}";
  }
  return s + "]}";
}

void compare_maps(std::vector<uint8_t> label, const std::vector<uint8_t>& found, const std::vector<bool>& used,
                  const std::vector<Region>& regions, size_t K, uint64_t W, uint64_t H, void* confMat, void* iouPerClass,
                  void* iouIndexList, void* iouList) {
  std::vector<int32_t> conf(K * K, 0);
  for (uint64_t i = 0; i < W * H; ++i) {
    if (!used[i]) { label[i] = 0; continue; }
    conf[label[i] * K + found[i]] += 1;
  }
  std::vector<float> iou(K, 0.0f);
  for (size_t k = 0; k < K; ++k) {
    double both = conf[k * K + k], either = -both;
    for (size_t j = 0; j < K; ++j) either += conf[k * K + j] + conf[j * K + k];
    iou[k] = either > 0 ? (float)(both / either) : 0.0f;
  }
  std::vector<Region> given = find_regions(label, W, H, nullptr);
  std::vector<int32_t> owner(W * H, -1);
  for (size_t i = 0; i < given.size(); ++i)
    for (uint64_t px : given[i].pixels) owner[px] = (int32_t)i;
  std::vector<int32_t> bestIndex;
  std::vector<float> bestIou;
  for (const Region& g : regions) {
    std::vector<size_t> overlap(given.size(), 0);
    for (uint64_t px : g.pixels)
      if (owner[px] >= 0) overlap[owner[px]] += 1;
    int32_t best = -1;
    for (size_t i = 0; i < given.size(); ++i)
      if (overlap[i] > 0 && (best < 0 || overlap[i] > overlap[best])) best = (int32_t)i;
    bestIndex.push_back(best);
    bestIou.push_back(best < 0 ? 0.0f : (float)overlap[best] / (float)(g.pixels.size() + given[best].pixels.size() - overlap[best]));
  }
  if (confMat) ((Int32Array*)confMat)->v = conf;
  if (iouPerClass) ((FloatArray*)iouPerClass)->v = iou;
  if (iouIndexList) ((Int32Array*)iouIndexList)->v = bestIndex;
  if (iouList) ((FloatArray*)iouList)->v = bestIou;
}
