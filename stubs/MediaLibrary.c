/* Stand-in for MediaLibrary.dll, the native player library (C++ with FFmpeg and SDL3) whose entry
   points Media declares. It plays nothing: SetLogCallback keeps the callback, InitPlayer and
   QuitPlayer report their names through it as UTF-8 strings, and VersionCheck answers a one-byte
   true. The README gives the command that builds it. */
#include <stdbool.h>

#ifdef _WIN32
#define EXPORT __declspec(dllexport)
#define STDCALL __stdcall
#else
#define EXPORT __attribute__((visibility("default")))
#define STDCALL
#endif

typedef void (STDCALL *LogCallback)(const char *message);

static LogCallback log_callback;

static void Report(const char *message)
{
    if (log_callback)
        log_callback(message);
}

EXPORT void SetLogCallback(LogCallback cb) { log_callback = cb; }

EXPORT void InitPlayer(void) { Report("InitPlayer"); }

EXPORT void QuitPlayer(void) { Report("QuitPlayer"); }

EXPORT bool VersionCheck(void) { return true; }
