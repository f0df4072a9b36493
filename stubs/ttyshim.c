/*
 * Parte do substituto do VELLAVO (stubs/), não do programa: um pseudo-terminal não tem
 * linhas de modem, e o Mono 6.8 não abre a porta serial quando TIOCMGET/TIOCMSET/TIOCMBIS/
 * TIOCMBIC falham com ENOTTY. Carregado com LD_PRELOAD, este ioctl responde a esses quatro
 * pedidos com sucesso (nenhuma linha ativa) quando o ioctl real falha com ENOTTY.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*ioctl_real)(int, unsigned long, ...);
    va_list args;
    va_start(args, request);
    void *argumento = va_arg(args, void *);
    va_end(args);
    if (!ioctl_real)
        ioctl_real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int resultado = ioctl_real(fd, request, argumento);
    if (resultado == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && argumento)
            *(int *)argumento = 0;
        return 0;
    }
    return resultado;
}
