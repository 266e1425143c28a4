/* Stand-in for Windows' kernel32.dll and User32.dll, with only the entry points that the
   programs here call. It is built as both DLLs into a program's output folder. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <libgen.h>
#include <limits.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>

/* Opens the named library in this stand-in's folder, beside the program, where Windows looks first. */
void *LoadLibraryA(const char *name)
{
    Dl_info self;
    char dir[PATH_MAX], path[PATH_MAX];
    void *library;

    dladdr((void *)LoadLibraryA, &self);
    snprintf(dir, sizeof dir, "%s", self.dli_fname);
    snprintf(path, sizeof path, "%s/%s", dirname(dir), name);
    if (access(path, R_OK) != 0)
        return NULL;
    library = dlopen(path, RTLD_NOW);
    if (library == NULL)
        errno = ENOEXEC;
    return library;
}

/* Only FORMAT_MESSAGE_FROM_SYSTEM: the system's text for the error code. */
int FormatMessageA(int flags, const void *source, int messageId, int langId, char *buff, int size, void *args)
{
    snprintf(buff, size, "%s", strerror(messageId));
    return strlen(buff);
}

/* Shows the box on standard output; the user's answer is always OK. */
int MessageBoxA(void *hWnd, const char *text, const char *caption, unsigned type)
{
    printf("[%s] %s\n", caption, text);
    fflush(stdout);
    return 1; /* IDOK */
}
