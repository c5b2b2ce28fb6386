// Stand-in for the native vision engine (not the real engine): image storage, file loading with
// Debian's stb_image, and masks drawn from the stand-in's JSON polygons.
#include "engine.h"
#include <nlohmann/json.hpp>
#include <stb_image.h>
#include <cstring>

double Image::value(int img, uint64_t x, uint64_t y, uint64_t c) const {
  const uint8_t* p = imgs[img].data() + y * step + (x * channel + c) * depth;
  return depth == 2 ? (p[0] | p[1] << 8) / 65535.0 : p[0] / 255.0;
}

Image blank_image(uint64_t width, uint64_t height, uint64_t channel, int depth) {
  Image im;
  im.width = width; im.height = height; im.channel = channel; im.depth = depth;
  im.step = width * channel * depth;
  im.roi = Rect{0, 0, width, height, 0};
  im.imgs.push_back(std::vector<uint8_t>(im.step * height));
  return im;
}

bool roi_inside(const Rect& roi, uint64_t width, uint64_t height) {
  return roi.width > 0 && roi.height > 0 && roi.x + roi.width <= width && roi.y + roi.height <= height;
}

const Image* mask_or_none(const Image* mask) { return mask && !mask->imgs.empty() ? mask : nullptr; }

static int load_one(const std::string& path, uint64_t channel, int depth, Image& out) {
  int w = 0, h = 0, n = 0;
  int want = channel == 1 ? 1 : (int)channel;
  void* data = depth == 2 ? (void*)stbi_load_16(path.c_str(), &w, &h, &n, want) : (void*)stbi_load(path.c_str(), &w, &h, &n, want);
  if (!data) return fail(ERR_INPUT, "cannot read image '" + path + "'");
  Image im = blank_image(w, h, channel, depth);
  uint8_t* src = (uint8_t*)data;
  std::vector<uint8_t>& dst = im.imgs[0];
  size_t px = depth * (size_t)1;
  for (size_t i = 0; i < (size_t)w * h; ++i)
    for (uint64_t c = 0; c < channel; ++c) {
      uint64_t from = channel >= 3 && c < 3 ? 2 - c : c;  // colour stored B,G,R
      memcpy(&dst[(i * channel + c) * px], &src[(i * channel + from) * px], px);
    }
  stbi_image_free(data);
  if (out.imgs.empty()) { out = im; return SUCCESS; }
  if (im.width != out.width || im.height != out.height) return fail(ERR_INPUT, "image '" + path + "' differs in size");
  out.imgs.push_back(im.imgs[0]);
  return SUCCESS;
}

int load_images(const std::string& paths, uint64_t channel, int depth, Image& out) {
  out = Image();
  out.channel = channel; out.depth = depth;
  std::vector<std::string> files = split_paths(paths);
  if (files.empty()) return out.status = fail(ERR_INPUT, "no image path given");
  if (channel < 1 || (depth != 1 && depth != 2)) return out.status = fail(ERR_INPUT, "bad channel count or depth");
  for (const std::string& f : files) {
    int st = load_one(f, channel, depth, out);
    if (st != SUCCESS) return out.status = st;
  }
  return SUCCESS;
}

// Even-odd fill of each polygon's interior (pixel centres) with its class value, 0 outside roi.
int mask_from_json(const std::string& json, uint64_t width, uint64_t height, const Rect* roi, Image& out) {
  out = blank_image(width, height, 1);
  if (roi) out.roi = *roi;
  if (roi && !roi_inside(*roi, width, height)) return out.status = fail(ERR_INPUT, "roi lies outside the image");
  nlohmann::json doc = nlohmann::json::parse(json, nullptr, false);
  if (doc.is_discarded() || !doc.is_object() || !doc.contains("regions") || !doc["regions"].is_array())
    return out.status = fail(ERR_INPUT, "JSON has no \"regions\" array");
  for (const auto& r : doc["regions"]) {
    if (!r.is_object() || !r.contains("points") || !r["points"].is_array()) return out.status = fail(ERR_INPUT, "region without \"points\"");
    int value = r.contains("class") && r["class"].is_number() ? r["class"].get<int>() : 255;
    std::vector<std::pair<double, double>> pts;
    for (const auto& p : r["points"]) {
      if (!p.is_array() || p.size() < 2 || !p[0].is_number() || !p[1].is_number()) return out.status = fail(ERR_INPUT, "a point is not [x,y]");
      pts.push_back({p[0].get<double>(), p[1].get<double>()});
    }
    for (uint64_t y = 0; y < height; ++y)
      for (uint64_t x = 0; x < width; ++x) {
        double px = x + 0.5, py = y + 0.5;
        bool inside = false;
        for (size_t i = 0, j = pts.size() - 1; i < pts.size(); j = i++)
          if ((pts[i].second > py) != (pts[j].second > py) &&
              px < (pts[j].first - pts[i].first) * (py - pts[i].second) / (pts[j].second - pts[i].second) + pts[i].first)
            inside = !inside;
        if (inside) out.imgs[0][y * width + x] = (uint8_t)value;
      }
  }
  if (roi)
    for (uint64_t y = 0; y < height; ++y)
      for (uint64_t x = 0; x < width; ++x)
        if (x < roi->x || y < roi->y || x >= roi->x + roi->width || y >= roi->y + roi->height) out.imgs[0][y * width + x] = 0;
  return SUCCESS;
}
