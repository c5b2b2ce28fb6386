// Stand-in for the native vision engine (not the real engine): errors, the pending-exception
// callback, logging, strings and the stand-in devices.
#include "engine.h"
#include <cstdio>
#include <cstdlib>
#include <map>
#include <sys/stat.h>
#include <unistd.h>

typedef void (*ArgumentNullCallback)(const char* message, const char* paramName);
static ArgumentNullCallback argument_null = nullptr;
static thread_local std::string last_error;
static std::atomic<bool> log_file{false}, log_console{false};
static std::mutex log_mu;

API void SWIGRegisterExceptionCallbacks_TalmeVo(ArgumentNullCallback cb) { argument_null = cb; }

void log_text(const std::string& text) {
  std::lock_guard<std::mutex> lock(log_mu);
  if (log_file) {
    if (FILE* f = fopen("TalmeVo.log", "a")) { fprintf(f, "%s\n", text.c_str()); fclose(f); }
  }
  if (log_console) fprintf(stderr, "%s\n", text.c_str());
}

int fail(int status, const std::string& text) {
  last_error = text;
  log_text(text);
  return status;
}

int null_arg(const char* param) {
  std::string text = std::string(param) + " must not be null.";
  if (argument_null) argument_null(text.c_str(), param);
  return fail(ERR_INPUT, text);
}

API const char* GetErrorMessage() { return last_error.c_str(); }
API int32_t TurnOnLogger() { log_file = true; return SUCCESS; }
API int32_t TurnOnConsoleLogger() { log_console = true; return SUCCESS; }

std::string u8(const char16_t* s) {
  std::string out;
  for (; s && *s; ++s) {
    uint32_t c = *s;
    if (c >= 0xD800 && c < 0xDC00 && s[1] >= 0xDC00 && s[1] < 0xE000) c = 0x10000 + ((c - 0xD800) << 10) + (*++s - 0xDC00);
    if (c < 0x80) out += (char)c;
    else if (c < 0x800) { out += (char)(0xC0 | c >> 6); out += (char)(0x80 | (c & 63)); }
    else if (c < 0x10000) { out += (char)(0xE0 | c >> 12); out += (char)(0x80 | (c >> 6 & 63)); out += (char)(0x80 | (c & 63)); }
    else { out += (char)(0xF0 | c >> 18); out += (char)(0x80 | (c >> 12 & 63)); out += (char)(0x80 | (c >> 6 & 63)); out += (char)(0x80 | (c & 63)); }
  }
  return out;
}

std::u16string u16(const std::string& s) {
  std::u16string out;
  for (size_t i = 0; i < s.size();) {
    unsigned char b = s[i];
    uint32_t c; int n;
    if (b < 0x80) { c = b; n = 1; } else if (b < 0xE0) { c = b & 31; n = 2; } else if (b < 0xF0) { c = b & 15; n = 3; } else { c = b & 7; n = 4; }
    for (int k = 1; k < n && i + k < s.size(); ++k) c = c << 6 | (s[i + k] & 63);
    i += n;
    if (c >= 0x10000) { c -= 0x10000; out += (char16_t)(0xD800 + (c >> 10)); out += (char16_t)(0xDC00 + (c & 1023)); }
    else out += (char16_t)c;
  }
  return out;
}

std::vector<std::string> split_paths(const std::string& paths) {
  std::vector<std::string> out;
  size_t start = 0;
  while (start <= paths.size()) {
    size_t end = paths.find('|', start);
    if (end == std::string::npos) end = paths.size();
    if (end > start) out.push_back(paths.substr(start, end - start));
    start = end + 1;
  }
  return out;
}

bool file_exists(const std::string& path) {
  struct stat st;
  return stat(path.c_str(), &st) == 0 && S_ISREG(st.st_mode);
}

uint64_t available_memory() { return (uint64_t)sysconf(_SC_AVPHYS_PAGES) * (uint64_t)sysconf(_SC_PAGESIZE); }

int gpu_count() {
  const char* s = getenv("TALMEVO_GPU_COUNT");
  return s && *s ? atoi(s) : 1;
}

bool device_valid(const Device& d) {
  return (d.kind == DeviceKind_CPU && d.id == 0) || (d.kind == DeviceKind_GPU && d.id < (uint64_t)gpu_count());
}

static std::mutex device_mu;
static std::map<std::pair<int, uint64_t>, int> locked_devices;  // trainers training on each device

void lock_device(const Device& d, bool locked) {
  std::lock_guard<std::mutex> lock(device_mu);
  int& n = locked_devices[{d.kind, d.id}];
  n += locked ? 1 : -1;
  if (n <= 0) locked_devices.erase({d.kind, d.id});
}

bool device_locked(const Device& d) {
  std::lock_guard<std::mutex> lock(device_mu);
  return locked_devices.count({d.kind, d.id}) > 0;
}
