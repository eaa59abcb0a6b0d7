/*
 * Stand-in for a serial device's modem lines: a preload library, not part of the program.
 * Mono's SerialPort.Open reads and sets the RTS and DTR lines with ioctls (TIOCMGET, TIOCMSET,
 * TIOCMBIS, TIOCMBIC) that a pseudo-terminal does not have, so opening one fails. This library
 * passes every ioctl on to the C library and, where one of those four fails because the device
 * has no modem lines, answers it with success (TIOCMGET reads no line as set).
 *
 * Build: gcc -shared -fPIC -o stubs/modemlines.so stubs/modemlines.c -ldl
 * Use:   LD_PRELOAD=$PWD/stubs/modemlines.so mono src/bin/Debug/net48/TelemetryDecoder.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*next_ioctl)(int, unsigned long, ...);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);

    if (!next_ioctl)
        next_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = next_ioctl(fd, request, arg);
    if (result == -1 && (errno == ENOTTY || errno == EINVAL)) {
        if (request == TIOCMGET) {
            *(int *)arg = 0;
            return 0;
        }
        if (request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)
            return 0;
    }
    return result;
}
