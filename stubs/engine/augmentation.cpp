// Stand-in for the native vision engine (not the real engine): the augmentation settings. Training
// uses only the brightness range (see train.cpp); the other switches are kept as settings.
#include "engine.h"

#define FLAGS unsigned int lr, unsigned int ud, unsigned int r90, unsigned int con, unsigned int bri, unsigned int crop, \
  unsigned int sha, unsigned int blur, unsigned int col, unsigned int gra, unsigned int dis, unsigned int rot, unsigned int noise
#define FLAG_ARGS lr, ud, r90, con, bri, crop, sha, blur, col, gra, dis, rot, noise

API void delete_AugmentationConfig(void* p) { delete (Augmentation*)p; }
API void* new_AugmentationConfig__SWIG_0() { return new Augmentation(); }
API void* new_AugmentationConfig__SWIG_1(FLAGS, int32_t bmin, int32_t bmax, double smin, double smax, double gmin, double gmax) {
  const unsigned int f[13] = {FLAG_ARGS};
  Augmentation* a = new Augmentation();
  for (int i = 0; i < 13; ++i) a->flags[i] = f[i] != 0;
  a->brightnessMin = bmin; a->brightnessMax = bmax;
  a->sharpenMin = smin; a->sharpenMax = smax;
  a->blurMin = gmin; a->blurMax = gmax;
  return a;
}
API void* new_AugmentationConfig__SWIG_2(FLAGS, int32_t bmin, int32_t bmax, double smin, double smax, double gmin) {
  return new_AugmentationConfig__SWIG_1(FLAG_ARGS, bmin, bmax, smin, smax, gmin, 1);
}
API void* new_AugmentationConfig__SWIG_3(FLAGS, int32_t bmin, int32_t bmax, double smin, double smax) {
  return new_AugmentationConfig__SWIG_1(FLAG_ARGS, bmin, bmax, smin, smax, 0, 1);
}
API void* new_AugmentationConfig__SWIG_4(FLAGS, int32_t bmin, int32_t bmax, double smin) {
  return new_AugmentationConfig__SWIG_1(FLAG_ARGS, bmin, bmax, smin, 1, 0, 1);
}
API void* new_AugmentationConfig__SWIG_5(FLAGS, int32_t bmin, int32_t bmax) {
  return new_AugmentationConfig__SWIG_1(FLAG_ARGS, bmin, bmax, 0, 1, 0, 1);
}
API void* new_AugmentationConfig__SWIG_6(FLAGS, int32_t bmin) {
  return new_AugmentationConfig__SWIG_1(FLAG_ARGS, bmin, 20, 0, 1, 0, 1);
}
API void* new_AugmentationConfig__SWIG_7(FLAGS) {
  return new_AugmentationConfig__SWIG_1(FLAG_ARGS, -20, 20, 0, 1, 0, 1);
}

// Each property reads and writes the native object; a null handle reads 0 and ignores writes.
#define FLAG(name, i)                                                                                    \
  API void AugmentationConfig_m_##name##_set(void* p, unsigned int v) { if (p) ((Augmentation*)p)->flags[i] = v != 0; } \
  API unsigned int AugmentationConfig_m_##name##_get(void* p) { return p && ((Augmentation*)p)->flags[i]; }
#define VALUE(name, type, field)                                                                        \
  API void AugmentationConfig_m_##name##_set(void* p, type v) { if (p) ((Augmentation*)p)->field = v; } \
  API type AugmentationConfig_m_##name##_get(void* p) { return p ? ((Augmentation*)p)->field : 0; }

FLAG(lrFlip, 0) FLAG(udFlip, 1) FLAG(rotation90, 2) FLAG(contrast, 3) FLAG(brightness, 4) FLAG(crop, 5)
FLAG(sharpen, 6) FLAG(blur, 7) FLAG(colorwise, 8) FLAG(gradation, 9) FLAG(distortion, 10) FLAG(rotation, 11)
FLAG(noise, 12) FLAG(reserve1, 13) FLAG(reserve2, 14) FLAG(reserve3, 15)
VALUE(brightnessMin, int32_t, brightnessMin) VALUE(brightnessMax, int32_t, brightnessMax)
VALUE(sharpenKernelMin, double, sharpenMin) VALUE(sharpenKernelMax, double, sharpenMax)
VALUE(gaussianBlurSigmaMin, double, blurMin) VALUE(gaussianBlurSigmaMax, double, blurMax)
