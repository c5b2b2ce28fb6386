// Stand-in for the native vision engine (not the real engine): the shapes (Rect, Size,
// DetectionRect) and the arrays that carry values between the caller and the engine.
#include "engine.h"

// ---- the plain arrays: GetAt borrows an element, GetValue copies it, SetAt copies the item in
static bool index_ok(size_t length, uint64_t idx) {
  if (idx < length) return true;
  fail(ERR_INPUT, "Index " + std::to_string(idx) + " is out of range (length " + std::to_string(length) + ").");
  return false;
}

template <class T> static void* arr_new(uint64_t size) {
  try {
    Array<T>* a = new Array<T>;
    a->v.resize(size);
    return a;
  } catch (const std::exception&) {
    fail(ERR_INPUT, "An array of " + std::to_string(size) + " items cannot be made.");
    return nullptr;
  }
}
template <class T> static void arr_delete(void* p) { delete (Array<T>*)p; }
template <class T> static T* arr_at(void* p, uint64_t idx) {
  if (!p) { fail(ERR_INPUT, "The array is null."); return nullptr; }
  std::vector<T>& v = ((Array<T>*)p)->v;
  return index_ok(v.size(), idx) ? &v[idx] : nullptr;
}
template <class T> static T arr_get(void* p, uint64_t idx) {
  T* e = arr_at<T>(p, idx);
  return e ? *e : T();
}
template <class T> static void* arr_copy(void* p, uint64_t idx) {
  T* e = arr_at<T>(p, idx);
  return e ? new T(*e) : nullptr;
}
template <class T> static uint64_t arr_length(void* p) { return p ? ((Array<T>*)p)->v.size() : 0; }
template <class T> static uint64_t arr_bytes(void* p) { return arr_length<T>(p) * sizeof(T); }
template <class T> static int32_t arr_set(void* p, uint64_t idx, const T& item) {
  T* e = arr_at<T>(p, idx);
  if (!e) return ERR_INPUT;
  *e = item;
  return SUCCESS;
}
template <class T> static int32_t arr_set_ptr(void* p, uint64_t idx, void* item) {
  if (!item) return null_arg("item");
  return arr_set<T>(p, idx, *(T*)item);
}

API void delete_FloatArray(void* p) { arr_delete<float>(p); }
API void* new_FloatArray__SWIG_0() { return arr_new<float>(0); }
API void* new_FloatArray__SWIG_1(uint64_t size) { return arr_new<float>(size); }
API float FloatArray_GetAt(void* p, uint64_t idx) { return arr_get<float>(p, idx); }
API float FloatArray_GetValue(void* p, uint64_t idx) { return arr_get<float>(p, idx); }
API uint64_t FloatArray_GetByteSize(void* p) { return arr_bytes<float>(p); }
API uint64_t FloatArray_GetLength(void* p) { return arr_length<float>(p); }
API int32_t FloatArray_SetAt(void* p, uint64_t idx, float item) { return arr_set<float>(p, idx, item); }

API void delete_Int32Array(void* p) { arr_delete<int32_t>(p); }
API void* new_Int32Array__SWIG_0() { return arr_new<int32_t>(0); }
API void* new_Int32Array__SWIG_1(uint64_t size) { return arr_new<int32_t>(size); }
API int32_t Int32Array_GetAt(void* p, uint64_t idx) { return arr_get<int32_t>(p, idx); }
API int32_t Int32Array_GetValue(void* p, uint64_t idx) { return arr_get<int32_t>(p, idx); }
API uint64_t Int32Array_GetByteSize(void* p) { return arr_bytes<int32_t>(p); }
API uint64_t Int32Array_GetLength(void* p) { return arr_length<int32_t>(p); }
API int32_t Int32Array_SetAt(void* p, uint64_t idx, int32_t item) { return arr_set<int32_t>(p, idx, item); }

API void delete_Int64Array(void* p) { arr_delete<int64_t>(p); }
API void* new_Int64Array__SWIG_0() { return arr_new<int64_t>(0); }
API void* new_Int64Array__SWIG_1(uint64_t size) { return arr_new<int64_t>(size); }
API int64_t Int64Array_GetAt(void* p, uint64_t idx) { return arr_get<int64_t>(p, idx); }
API int64_t Int64Array_GetValue(void* p, uint64_t idx) { return arr_get<int64_t>(p, idx); }
API uint64_t Int64Array_GetByteSize(void* p) { return arr_bytes<int64_t>(p); }
API uint64_t Int64Array_GetLength(void* p) { return arr_length<int64_t>(p); }
API int32_t Int64Array_SetAt(void* p, uint64_t idx, int64_t item) { return arr_set<int64_t>(p, idx, item); }

API void delete_RectArray(void* p) { arr_delete<Rect>(p); }
API void* new_RectArray__SWIG_0() { return arr_new<Rect>(0); }
API void* new_RectArray__SWIG_1(uint64_t size) { return arr_new<Rect>(size); }
API void* RectArray_GetAt(void* p, uint64_t idx) { return arr_at<Rect>(p, idx); }
API void* RectArray_GetValue(void* p, uint64_t idx) { return arr_copy<Rect>(p, idx); }
API uint64_t RectArray_GetByteSize(void* p) { return arr_bytes<Rect>(p); }
API uint64_t RectArray_GetLength(void* p) { return arr_length<Rect>(p); }
API int32_t RectArray_SetAt(void* p, uint64_t idx, void* item) { return arr_set_ptr<Rect>(p, idx, item); }

API void delete_SizeArray(void* p) { arr_delete<Size>(p); }
API void* new_SizeArray__SWIG_0() { return arr_new<Size>(0); }
API void* new_SizeArray__SWIG_1(uint64_t size) { return arr_new<Size>(size); }
API void* SizeArray_GetAt(void* p, uint64_t idx) { return arr_at<Size>(p, idx); }
API void* SizeArray_GetValue(void* p, uint64_t idx) { return arr_copy<Size>(p, idx); }
API uint64_t SizeArray_GetByteSize(void* p) { return arr_bytes<Size>(p); }
API uint64_t SizeArray_GetLength(void* p) { return arr_length<Size>(p); }
API int32_t SizeArray_SetAt(void* p, uint64_t idx, void* item) { return arr_set_ptr<Size>(p, idx, item); }

// ImageArray: the storage only; the images are read through the ImageData entry points.
API void delete_ImageArray(void* p) { arr_delete<Image>(p); }
API void* new_ImageArray__SWIG_0() { return arr_new<Image>(0); }
API void* new_ImageArray__SWIG_1(uint64_t size) { return arr_new<Image>(size); }
API void* ImageArray_GetAt(void* p, uint64_t idx) { return arr_at<Image>(p, idx); }
API uint64_t ImageArray_GetLength(void* p) { return arr_length<Image>(p); }
API int32_t ImageArray_SetAt(void* p, uint64_t idx, void* item) { return arr_set_ptr<Image>(p, idx, item); }

// ---- DetRectArrayOfArray: an outer list of inner lists of boxes
static std::vector<DetectionRect>* inner(void* p, uint64_t first) {
  if (!p) { fail(ERR_INPUT, "The DetRectArrayOfArray is null."); return nullptr; }
  std::vector<std::vector<DetectionRect>>& v = ((DetRectArrayOfArray*)p)->v;
  return index_ok(v.size(), first) ? &v[first] : nullptr;
}
static DetectionRect* det_at(void* p, uint64_t first, uint64_t second) {
  std::vector<DetectionRect>* in = inner(p, first);
  return in && index_ok(in->size(), second) ? &(*in)[second] : nullptr;
}
template <class V> static int32_t resize(V& v, uint64_t length) {
  try {
    v.resize(length);
    return SUCCESS;
  } catch (const std::exception&) {
    return fail(ERR_INPUT, "A list of " + std::to_string(length) + " items cannot be made.");
  }
}

API void delete_DetRectArrayOfArray(void* p) { delete (DetRectArrayOfArray*)p; }
API void* new_DetRectArrayOfArray() { return new DetRectArrayOfArray; }
API uint64_t DetRectArrayOfArray_GetLength__SWIG_0(void* p) { return p ? ((DetRectArrayOfArray*)p)->v.size() : 0; }
API uint64_t DetRectArrayOfArray_GetLength__SWIG_1(void* p, uint64_t idx_first) {
  std::vector<DetectionRect>* in = inner(p, idx_first);
  return in ? in->size() : 0;
}
API void* DetRectArrayOfArray_GetAt(void* p, uint64_t idx_first, uint64_t idx_second) { return det_at(p, idx_first, idx_second); }
API int32_t DetRectArrayOfArray_Remove(void* p, uint64_t idx_first, uint64_t idx_second) {
  std::vector<DetectionRect>* in = inner(p, idx_first);
  if (!in || !index_ok(in->size(), idx_second)) return ERR_INPUT;
  in->erase(in->begin() + idx_second);
  return SUCCESS;
}
API int32_t DetRectArrayOfArray_SetLength__SWIG_0(void* p, uint64_t len_first) {
  if (!p) return fail(ERR_INPUT, "The DetRectArrayOfArray is null.");
  return resize(((DetRectArrayOfArray*)p)->v, len_first);
}
API int32_t DetRectArrayOfArray_SetLength__SWIG_1(void* p, uint64_t idx_first, uint64_t len_second) {
  std::vector<DetectionRect>* in = inner(p, idx_first);
  return in ? resize(*in, len_second) : ERR_INPUT;
}
API int32_t DetRectArrayOfArray_SetAt(void* p, uint64_t idx_first, uint64_t idx_second, void* item) {
  if (!item) return null_arg("item");
  DetectionRect* e = det_at(p, idx_first, idx_second);
  if (!e) return ERR_INPUT;
  *e = *(DetectionRect*)item;
  return SUCCESS;
}

// ---- the shapes; a null handle reads 0 and ignores writes
#define FIELD(S, f, T) \
  API void S##_##f##_set(void* p, T value) { if (p) ((S*)p)->f = value; } \
  API T S##_##f##_get(void* p) { return p ? ((S*)p)->f : 0; }

API void delete_Rect(void* p) { delete (Rect*)p; }
API void* new_Rect__SWIG_0(uint64_t _x, uint64_t _y, uint64_t _width, uint64_t _height, uint64_t classNum) {
  Rect* r = new Rect;
  r->x = _x; r->y = _y; r->width = _width; r->height = _height; r->classNumber = classNum;
  return r;
}
API void* new_Rect__SWIG_1(uint64_t _x, uint64_t _y, uint64_t _width, uint64_t _height) { return new_Rect__SWIG_0(_x, _y, _width, _height, 0); }
API void* new_Rect__SWIG_2() { return new Rect; }
API unsigned int Rect_IsEmpty(void* p) { return !p || ((Rect*)p)->width == 0 || ((Rect*)p)->height == 0; }
FIELD(Rect, x, uint64_t)
FIELD(Rect, y, uint64_t)
FIELD(Rect, width, uint64_t)
FIELD(Rect, height, uint64_t)
FIELD(Rect, classNumber, uint64_t)

API void delete_Size(void* p) { delete (Size*)p; }
API void* new_Size() { return new Size; }
FIELD(Size, width, uint64_t)
FIELD(Size, height, uint64_t)

API void delete_DetectionRect(void* p) { delete (DetectionRect*)p; }
API void* new_DetectionRect() { return new DetectionRect; }
FIELD(DetectionRect, x, uint64_t)
FIELD(DetectionRect, y, uint64_t)
FIELD(DetectionRect, width, uint64_t)
FIELD(DetectionRect, height, uint64_t)
FIELD(DetectionRect, classNumber, uint64_t)
FIELD(DetectionRect, prob, float)
FIELD(DetectionRect, uncertainty, float)
