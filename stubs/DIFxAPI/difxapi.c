/*
 * Stand-in for Windows' DIFx driver-install API (DIFxAPI.dll), which these machines lack.
 * Mono's dllmap points uninstalldriver's own DllImport calls here. It installs nothing:
 * it checks that the package file is there, reports through the registered log callback,
 * and answers as the API would (0 on success, ERROR_FILE_NOT_FOUND when the .inf is missing).
 */
#include <stdint.h>
#include <stdio.h>
#include <unistd.h>

#define ERROR_SUCCESS 0
#define ERROR_FILE_NOT_FOUND 2
#define DIFXAPI_SUCCESS 0
#define DIFXAPI_INFO 1
#define DIFXAPI_ERROR 3

typedef void (*DIFXAPILOGCALLBACK)(int eventType, int errorCode, const char *description, void *context);

static DIFXAPILOGCALLBACK logCallback;
static void *logContext;

static void report(int eventType, int errorCode, const char *format, const char *path)
{
    char text[1024];
    if (logCallback == NULL)
        return;
    snprintf(text, sizeof(text), format, path);
    logCallback(eventType, errorCode, text, logContext);
}

int SetDifxLogCallback(DIFXAPILOGCALLBACK callback, void *context)
{
    logCallback = callback;
    logContext = context;
    return ERROR_SUCCESS;
}

static int64_t check_package(const char *path, const char *action)
{
    char text[256];
    if (path == NULL || access(path, R_OK) != 0)
    {
        report(DIFXAPI_ERROR, ERROR_FILE_NOT_FOUND, "Driver package %s not found", path == NULL ? "" : path);
        return ERROR_FILE_NOT_FOUND;
    }
    snprintf(text, sizeof(text), "%s driver package %%s", action);
    report(DIFXAPI_INFO, ERROR_SUCCESS, text, path);
    report(DIFXAPI_SUCCESS, ERROR_SUCCESS, "%s done", path);
    return ERROR_SUCCESS;
}

int64_t DriverPackagePreinstall(const char *path, int flags)
{
    (void)flags;
    return check_package(path, "Preinstalling");
}

int64_t DriverPackageUninstall(const char *path, int flags, void *installerInfo, int32_t *needReboot)
{
    (void)flags;
    (void)installerInfo;
    if (needReboot != NULL)
        *needReboot = 0;
    return check_package(path, "Uninstalling");
}
