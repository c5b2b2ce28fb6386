// Stand-in for the native vision engine (not the real engine): 2D k-means, the score statistics,
// native memory blocks and the engine's extra facilities.
#include "engine.h"
#include <algorithm>
#include <cfloat>
#include <cmath>
#include <cstdlib>

// ---- kmeans2d
struct Kmeans2d { std::vector<std::pair<float, float>> items; };
enum ResultOpt { RESULT_NON = 0, CLUSTOR_PRIOR = 1, DIM_PRIOR = 2 };

API void* new_kmeans2d() { return new Kmeans2d(); }
API void delete_kmeans2d(void* self) { delete (Kmeans2d*)self; }
API uint64_t kmeans2d_GetItemLength(void* self) { return self ? ((Kmeans2d*)self)->items.size() : 0; }
API void kmeans2d_Push2dItem(void* self, float x, float y) {
  if (self) ((Kmeans2d*)self)->items.push_back({x, y});
}

static double dist2(const std::pair<float, float>& a, const std::pair<double, double>& b) {
  double dx = a.first - b.first, dy = a.second - b.second;
  return dx * dx + dy * dy;
}

// Lloyd's algorithm. Start: the smallest point (by x, then y), then each time the point farthest
// from the centres chosen so far. Ends when no point changes cluster (at most 100 rounds).
API int32_t kmeans2d_CalcKmeans__SWIG_0(void* self, uint64_t clusterCnt, void* resultCenters, int32_t resOpt) {
  if (!self) return fail(ERR_INPUT, "the kmeans2d is null");
  if (!resultCenters) return null_arg("resultCenters");
  std::vector<std::pair<float, float>> pts = ((Kmeans2d*)self)->items;
  if (clusterCnt == 0 || clusterCnt > pts.size())
    return fail(ERR_INPUT, "clusterCnt must be 1 to the number of points (" + std::to_string(pts.size()) + ")");
  if (resOpt < RESULT_NON || resOpt > DIM_PRIOR) return fail(ERR_INPUT, "unknown result layout " + std::to_string(resOpt));
  std::sort(pts.begin(), pts.end());
  size_t n = pts.size(), k = clusterCnt;
  std::vector<std::pair<double, double>> centres{{pts[0].first, pts[0].second}};
  std::vector<double> nearest(n, DBL_MAX);
  while (centres.size() < k) {
    size_t far = 0;
    for (size_t i = 0; i < n; ++i) {
      nearest[i] = std::min(nearest[i], dist2(pts[i], centres.back()));
      if (nearest[i] > nearest[far]) far = i;
    }
    centres.push_back({pts[far].first, pts[far].second});
  }
  std::vector<size_t> owner(n, k);
  for (int round = 0; round < 100; ++round) {
    bool changed = false;
    for (size_t i = 0; i < n; ++i) {
      size_t best = 0;
      for (size_t c = 1; c < k; ++c)
        if (dist2(pts[i], centres[c]) < dist2(pts[i], centres[best])) best = c;
      if (best != owner[i]) { owner[i] = best; changed = true; }
    }
    if (!changed) break;
    std::vector<double> sx(k), sy(k), cnt(k);
    for (size_t i = 0; i < n; ++i) { sx[owner[i]] += pts[i].first; sy[owner[i]] += pts[i].second; cnt[owner[i]] += 1; }
    for (size_t c = 0; c < k; ++c)
      if (cnt[c] > 0) centres[c] = {sx[c] / cnt[c], sy[c] / cnt[c]};  // an empty cluster keeps its centre
  }
  std::sort(centres.begin(), centres.end());
  std::vector<float>& out = ((FloatArray*)resultCenters)->v;
  out.assign(2 * k, 0);
  for (size_t c = 0; c < k; ++c) {
    if (resOpt == DIM_PRIOR) { out[c] = (float)centres[c].first; out[k + c] = (float)centres[c].second; }
    else { out[2 * c] = (float)centres[c].first; out[2 * c + 1] = (float)centres[c].second; }
  }
  return SUCCESS;
}

API int32_t kmeans2d_CalcKmeans__SWIG_1(void* self, uint64_t clusterCnt, void* resultCenters) {
  return kmeans2d_CalcKmeans__SWIG_0(self, clusterCnt, resultCenters, CLUSTOR_PRIOR);
}

// ---- score statistics
// Per class (input rows of classN values), counts of the values in each of `ranks` equal bins of
// [minVal, maxVal]; maxVal falls in the last bin, values outside are left out.
API int32_t GetFrequencyDistribution(void* inputArr, uint64_t classN, float minVal, float maxVal, uint64_t ranks, void* resultFreqDist) {
  if (!inputArr) return null_arg("inputArr");
  if (!resultFreqDist) return null_arg("resultFreqDist");
  const std::vector<float>& in = ((FloatArray*)inputArr)->v;
  if (classN == 0 || ranks == 0) return fail(ERR_INPUT, "classN and ranks must not be 0");
  if (!(minVal < maxVal)) return fail(ERR_INPUT, "minVal must be less than maxVal");
  if (in.size() % classN) return fail(ERR_INPUT, "the input is not a whole number of rows of classN values");
  std::vector<int64_t> counts(classN * ranks);
  for (size_t i = 0; i < in.size(); ++i) {
    float v = in[i];
    if (!(v >= minVal && v <= maxVal)) continue;
    uint64_t bin = std::min<uint64_t>(ranks - 1, (uint64_t)((v - minVal) / ((double)maxVal - minVal) * ranks));
    ++counts[(i % classN) * ranks + bin];
  }
  ((Int64Array*)resultFreqDist)->v = counts;
  return SUCCESS;
}

// Indexes of the rows (of totalClassN scores) in which class classN scores highest.
API int32_t GetMaxScore(void* inputArr, uint64_t classN, uint64_t totalClassN, void* resultMaxScore) {
  if (!inputArr) return null_arg("inputArr");
  if (!resultMaxScore) return null_arg("resultMaxScore");
  const std::vector<float>& in = ((FloatArray*)inputArr)->v;
  if (totalClassN == 0) return fail(ERR_INPUT, "totalClassN must not be 0");
  if (classN >= totalClassN) return fail(ERR_INPUT, "classN must be less than totalClassN");
  if (in.size() % totalClassN) return fail(ERR_INPUT, "the input is not a whole number of rows of totalClassN values");
  std::vector<int64_t> rows;
  for (size_t r = 0; r < in.size() / totalClassN; ++r) {
    const float* row = &in[r * totalClassN];
    if (*std::max_element(row, row + totalClassN) == row[classN]) rows.push_back((int64_t)r);
  }
  ((Int64Array*)resultMaxScore)->v = rows;
  return SUCCESS;
}

// ---- housekeeping
API void* TalmeVo_Malloc(uint64_t byteSize) { return byteSize ? malloc(byteSize) : nullptr; }
API void TalmeVo_Free(void* m_startp) { free(m_startp); }

// The stand-in's extra facilities (k-means, statistics, memory blocks) need no setting up.
API int32_t TalmeVo_ExtraFacilitiesInit() { return SUCCESS; }
