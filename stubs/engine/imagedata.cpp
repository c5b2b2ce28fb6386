// Stand-in for the native vision engine (not the real engine): the ImageData entry points (images
// from a caller's bytes or from files, roi, copy out, save with Debian's stb_image_write) and
// TalmeVo.ResizeImage (bilinear, Debian's stb_image_resize).
#include "engine.h"
#include <stb_image_resize.h>
#include <stb_image_write.h>
#include <algorithm>
#include <cstring>
#include <new>

static Image* as_image(void* p) { return (Image*)p; }

// Checks a shape given by a caller; step 0 is refused like any step shorter than a row.
static int check_shape(uint64_t step, uint64_t width, uint64_t height, uint64_t channel, int depth) {
  if (width == 0 || height == 0 || channel == 0) return fail(ERR_INPUT, "image width, height and channel must not be 0");
  if (depth != 1 && depth != 2) return fail(ERR_INPUT, "image depth must be 8U or 16U");
  if (step < width * channel * depth) return fail(ERR_INPUT, "image step is shorter than a row");
  return SUCCESS;
}

// One image of step * height bytes, copied from data (step bytes per row) or zero-filled.
static Image* make_image(const uint8_t* data, uint64_t step, uint64_t width, uint64_t height, uint64_t channel,
                         const Rect* roi, int depth) {
  Image* im = new Image();
  im->depth = depth;
  if ((im->status = check_shape(step, width, height, channel, depth)) != SUCCESS) return im;
  try {
    im->imgs.push_back(data ? std::vector<uint8_t>(data, data + step * height) : std::vector<uint8_t>(step * height));
  } catch (const std::bad_alloc&) {
    im->status = fail(ERR_SYSTEM, "out of memory for the image");
    return im;
  }
  im->width = width; im->height = height; im->channel = channel; im->step = step;
  im->roi = Rect{0, 0, width, height, 0};
  if (roi && !roi_inside(*roi, width, height)) im->status = fail(ERR_INPUT, "roi lies outside the image");
  else if (roi) im->roi = *roi;
  return im;
}

API void* new_ImageData__SWIG_0() { return new Image(); }

API void* new_ImageData__SWIG_1(uint8_t* dataPtr, uint64_t step, uint64_t width, uint64_t height, uint64_t channel, void* roi, int32_t depth) {
  if (!dataPtr) { null_arg("dataPtr"); return nullptr; }
  return make_image(dataPtr, step, width, height, channel, (Rect*)roi, depth);
}

API void* new_ImageData__SWIG_2(uint8_t* dataPtr, uint64_t step, uint64_t width, uint64_t height, uint64_t channel, void* roi) {
  return new_ImageData__SWIG_1(dataPtr, step, width, height, channel, roi, 1);
}

// The wrapper of this overload does not look for a pending exception, so a null buffer is only
// reported through GetStatus.
API void* new_ImageData__SWIG_3(uint8_t* dataPtr, uint64_t step, uint64_t width, uint64_t height, uint64_t channel) {
  if (!dataPtr) {
    Image* im = new Image();
    im->status = fail(ERR_INPUT, "dataPtr must not be null.");
    return im;
  }
  return make_image(dataPtr, step, width, height, channel, nullptr, 1);
}

API void* new_ImageData__SWIG_4(const char16_t* paths, void* roi, uint64_t channel, int32_t depth) {
  Image* im = new Image();
  if (channel < 1 || channel > 4) {
    im->status = fail(ERR_INPUT, "image files are read with 1 to 4 channels");
    return im;
  }
  if (load_images(u8(paths), channel, depth, *im) != SUCCESS) return im;
  const Rect* r = (const Rect*)roi;
  if (r && !roi_inside(*r, im->width, im->height)) im->status = fail(ERR_INPUT, "roi lies outside the image");
  else if (r) im->roi = *r;
  return im;
}

API void* new_ImageData__SWIG_5(const char16_t* paths, void* roi, uint64_t channel) { return new_ImageData__SWIG_4(paths, roi, channel, 1); }
API void* new_ImageData__SWIG_6(const char16_t* paths, void* roi) { return new_ImageData__SWIG_4(paths, roi, 3, 1); }
API void* new_ImageData__SWIG_7(const char16_t* paths) { return new_ImageData__SWIG_4(paths, nullptr, 3, 1); }

API void* new_ImageData__SWIG_8(uint64_t step, uint64_t width, uint64_t height, uint64_t channel, int32_t depth) {
  return make_image(nullptr, step, width, height, channel, nullptr, depth);
}

API void* new_ImageData__SWIG_9(uint64_t step, uint64_t width, uint64_t height, uint64_t channel) {
  return new_ImageData__SWIG_8(step, width, height, channel, 1);
}

API void* new_ImageData__SWIG_10(void* src) {
  if (!src) { null_arg("src"); return nullptr; }
  return new Image(*as_image(src));
}

API void delete_ImageData(void* self) { delete as_image(self); }

// Appends an image of the same width, height, channel count and depth (an empty ImageData takes
// the shape of the first one); its rows are copied into this image's step.
API int32_t ImageData_PushImage__SWIG_0(void* self, uint8_t* dataPtr, uint64_t step, uint64_t width, uint64_t height,
                                        uint64_t channel, unsigned int copyOption, int32_t depth) {
  Image* im = as_image(self);
  if (!im) return fail(ERR_INPUT, "the ImageData is null");
  if (!dataPtr) return fail(ERR_INPUT, "dataPtr must not be null.");
  int st = check_shape(step, width, height, channel, depth);
  if (st != SUCCESS) return st;
  if (im->imgs.empty()) {
    Image* first = make_image(dataPtr, step, width, height, channel, nullptr, depth);
    st = first->status;
    if (st == SUCCESS) { first->copyOption = copyOption != 0; *im = *first; }
    delete first;
    return st;
  }
  if (width != im->width || height != im->height || channel != im->channel || depth != im->depth)
    return fail(ERR_INPUT, "the pushed image differs in size, channel count or depth");
  uint64_t row = width * channel * depth;
  std::vector<uint8_t> bytes(im->step * height);
  for (uint64_t y = 0; y < height; ++y) memcpy(&bytes[y * im->step], dataPtr + y * step, row);
  im->imgs.push_back(std::move(bytes));
  im->copyOption = copyOption != 0;
  return SUCCESS;
}

API int32_t ImageData_PushImage__SWIG_1(void* self, uint8_t* dataPtr, uint64_t step, uint64_t width, uint64_t height,
                                        uint64_t channel, unsigned int copyOption) {
  return ImageData_PushImage__SWIG_0(self, dataPtr, step, width, height, channel, copyOption, 1);
}

// Copies image `index` as stored (step bytes per row) until bufferByteSize bytes are written.
API int32_t ImageData_CopyToBuffer__SWIG_0(void* self, uint8_t* buffer, uint64_t bufferByteSize, int32_t index) {
  Image* im = as_image(self);
  if (!im) return fail(ERR_INPUT, "the ImageData is null");
  if (!buffer) return fail(ERR_INPUT, "buffer must not be null.");
  if (index < 0 || index >= im->count()) return fail(ERR_INPUT, "image index " + std::to_string(index) + " is out of range");
  const std::vector<uint8_t>& bytes = im->imgs[index];
  memcpy(buffer, bytes.data(), std::min<uint64_t>(bufferByteSize, bytes.size()));
  return SUCCESS;
}

API int32_t ImageData_CopyToBuffer__SWIG_1(void* self, uint8_t* buffer, uint64_t bufferByteSize) {
  return ImageData_CopyToBuffer__SWIG_0(self, buffer, bufferByteSize, 0);
}

API int32_t ImageData_SetRoi(void* self, void* roi) {
  Image* im = as_image(self);
  if (!im) return fail(ERR_INPUT, "the ImageData is null");
  if (!roi) return null_arg("roi");
  const Rect& r = *(const Rect*)roi;
  if (!roi_inside(r, im->width, im->height)) return fail(ERR_INPUT, "roi lies outside the image");
  im->roi = r;
  return SUCCESS;
}

API void* ImageData_GetRoi(void* self) { return self ? new Rect(as_image(self)->roi) : nullptr; }
API uint64_t ImageData_GetStep(void* self) { return self ? as_image(self)->step : 0; }
API uint64_t ImageData_GetWidth(void* self) { return self ? as_image(self)->width : 0; }
API uint64_t ImageData_GetHeight(void* self) { return self ? as_image(self)->height : 0; }
API uint64_t ImageData_GetChannel(void* self) { return self ? as_image(self)->channel : 0; }
API int32_t ImageData_GetDepth(void* self) { return self ? as_image(self)->depth : 0; }
API int32_t ImageData_GetStatus(void* self) { return self ? as_image(self)->status : ERR_INPUT; }
API unsigned int ImageData_GetCopyOption(void* self) { return self ? as_image(self)->copyOption : 0; }
API int32_t ImageData_GetImageCount(void* self) { return self ? as_image(self)->count() : 0; }

API unsigned int ImageData_Empty(void* self) {
  Image* im = as_image(self);
  return !im || im->imgs.empty() || im->width == 0 || im->height == 0;
}

API void* ImageData_CreateMaskImageFromJson__SWIG_0(uint64_t width, uint64_t height, const char16_t* json, void* roi) {
  Image* im = new Image();
  if (width == 0 || height == 0) im->status = fail(ERR_INPUT, "mask width and height must not be 0");
  else mask_from_json(u8(json), width, height, (const Rect*)roi, *im);
  return im;
}

API void* ImageData_CreateMaskImageFromJson__SWIG_1(uint64_t width, uint64_t height, const char16_t* json) {
  return ImageData_CreateMaskImageFromJson__SWIG_0(width, height, json, nullptr);
}

// Writes image idx as PNG or BMP, chosen by the extension; B,G,R turns back into R,G,B and
// 16U into 8U.
API void ImageData_Save__SWIG_0(void* self, const char* paths, int32_t idx) {
  Image* im = as_image(self);
  if (!im) { fail(ERR_INPUT, "the ImageData is null"); return; }
  std::string path = paths ? paths : "";
  std::string ext = path.size() >= 4 ? path.substr(path.size() - 4) : "";
  std::transform(ext.begin(), ext.end(), ext.begin(), ::tolower);
  if (ext != ".png" && ext != ".bmp") { fail(ERR_INPUT, "save to .png or .bmp, not '" + path + "'"); return; }
  if (idx < 0 || idx >= im->count()) { fail(ERR_INPUT, "image index " + std::to_string(idx) + " is out of range"); return; }
  if (im->channel < 1 || im->channel > 4) { fail(ERR_INPUT, "only 1 to 4 channels can be saved"); return; }
  uint64_t w = im->width, h = im->height, c = im->channel;
  std::vector<uint8_t> out(w * h * c);
  for (uint64_t y = 0; y < h; ++y)
    for (uint64_t x = 0; x < w; ++x)
      for (uint64_t k = 0; k < c; ++k) {
        uint64_t from = c >= 3 && k < 3 ? 2 - k : k;
        const uint8_t* p = im->imgs[idx].data() + y * im->step + (x * c + from) * im->depth;
        out[(y * w + x) * c + k] = im->depth == 2 ? (uint8_t)((p[0] | p[1] << 8) / 257) : p[0];
      }
  int ok = ext == ".png" ? stbi_write_png(path.c_str(), (int)w, (int)h, (int)c, out.data(), (int)(w * c))
                         : stbi_write_bmp(path.c_str(), (int)w, (int)h, (int)c, out.data());
  if (!ok) fail(ERR_INPUT, "cannot write image '" + path + "'");
}

API void ImageData_Save__SWIG_1(void* self, const char* paths) { ImageData_Save__SWIG_0(self, paths, 0); }

// Scales every image of src to dst's width and height (bilinear: stb's triangle filter); dst keeps
// its size and channel count, takes src's depth and gets a packed step and the whole image as roi.
API int32_t ResizeImage(void* src, void* dst) {
  if (!src) return null_arg("src");
  if (!dst) return null_arg("dst");
  Image* s = as_image(src);
  Image* d = as_image(dst);
  if (s->imgs.empty() || s->width == 0 || s->height == 0) return fail(ERR_INPUT, "the source image is empty");
  if (d->width == 0 || d->height == 0) return fail(ERR_INPUT, "the destination image has no size");
  if (d->channel != s->channel) return fail(ERR_INPUT, "source and destination differ in channel count");
  uint64_t step = d->width * d->channel * s->depth;
  std::vector<std::vector<uint8_t>> imgs;
  for (const std::vector<uint8_t>& in : s->imgs) {
    std::vector<uint8_t> out(step * d->height);
    int ok = s->depth == 2
        ? stbir_resize_uint16_generic((const stbir_uint16*)in.data(), (int)s->width, (int)s->height, (int)s->step,
                                      (stbir_uint16*)out.data(), (int)d->width, (int)d->height, (int)step, (int)s->channel,
                                      STBIR_ALPHA_CHANNEL_NONE, 0, STBIR_EDGE_CLAMP, STBIR_FILTER_TRIANGLE, STBIR_COLORSPACE_LINEAR, nullptr)
        : stbir_resize_uint8_generic(in.data(), (int)s->width, (int)s->height, (int)s->step,
                                     out.data(), (int)d->width, (int)d->height, (int)step, (int)s->channel,
                                     STBIR_ALPHA_CHANNEL_NONE, 0, STBIR_EDGE_CLAMP, STBIR_FILTER_TRIANGLE, STBIR_COLORSPACE_LINEAR, nullptr);
    if (!ok) return fail(ERR_INPUT, "the image could not be resized");
    imgs.push_back(std::move(out));
  }
  d->imgs = std::move(imgs);
  d->depth = s->depth;
  d->step = step;
  d->roi = Rect{0, 0, d->width, d->height, 0};
  d->status = SUCCESS;
  return SUCCESS;
}
