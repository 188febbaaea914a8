/*
 * Stands in for the native activation/conversion libraries that EncryptContext
 * (ElviTor/EncryptContext.cs) calls: KernelConvert.dll, GeoidModalLib.dll and
 * Initedll.dll. Those are Windows libraries of outside makers and cannot be had here.
 * This stand-in exports the same entry points and ALWAYS REFUSES: no activation code is
 * ever accepted, no licence end date is given, no coordinate type is offered and no
 * conversion is done. It holds no key and checks none.
 *
 * Build (one file, three names, next to ElviTor.exe; Mono finds "X.dll" as libX.so):
 *   gcc -shared -fPIC -O2 -o libKernelConvert.so activation_refuse.c
 *   cp libKernelConvert.so libGeoidModalLib.so; cp libKernelConvert.so libInitedll.so
 */
#include <stdlib.h>
#include <string.h>

/* Initedll.dll: non-zero means the initialisation failed. */
int InitAllegrocx(void) { return 1; }

/* GeoidModalLib.dll */
void SetActiveCode(const char *code) { (void)code; }
int ReadPublicData(const char *geofilepath) { (void)geofilepath; return 0; }   /* false: refused */
void BLHtoxyh(void *fact, double dB, double dL, double dH,
              double *dx, double *dy, double *dh, long long *lerror)
{
    (void)fact; (void)dB; (void)dL; (void)dH; (void)dx; (void)dy; (void)dh;
    if (lerror) *lerror = 1;                                                    /* not converted */
}
/* The marshaller frees a returned string, so it must come from the heap. */
char *ErrorMessage(int errorcode) { (void)errorcode; return strdup("Not activated"); }

/* KernelConvert.dll */
int InitDll(unsigned char *encrypt, unsigned char *unique, int *endYear, int *endMonth, int *endDay)
{
    (void)encrypt; (void)unique; (void)endYear; (void)endMonth; (void)endDay;
    return 0;                                                                   /* false: refused */
}
void GetIDList(int *idList, int *idCount) { (void)idList; if (idCount) *idCount = 0; }
int GetIDExplain(int id, unsigned char *idString) { (void)id; (void)idString; return 0; }
int BLH2xyh(int codeType, double l0, double B, double L, double H, double *X, double *Y, double *h)
{
    (void)codeType; (void)l0; (void)B; (void)L; (void)H; (void)X; (void)Y; (void)h;
    return 0;
}
int xyh2BLH(int codeType, double l0, double X, double Y, double h, double *B, double *L, double *H)
{
    (void)codeType; (void)l0; (void)X; (void)Y; (void)h; (void)B; (void)L; (void)H;
    return 0;
}
