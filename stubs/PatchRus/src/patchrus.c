/* Stand-in for patchrus.dll, the native library that brands the remote update program (hasprus.exe), which can't
 * be had here. FactorySrm (Utilities/PrilerenRusBranding.cs) copies the template hasprus.bin to the chosen file and calls
 * patchCustomFromFile_W on that copy; this writes the vendor's custom page, its vendor id and the V2C (or vendor code)
 * into it as plain labelled sections. Under Mono the strings come as UTF-8. Returns 0, or 1 (RUS_BRANDING_FILE_ERR)
 * when the page can't be read or the target can't be written. */
#include <stdio.h>
#include <string.h>

unsigned int patchCustomFromFile_W(const char *target, unsigned int vendorId, const char *customInfoFile,
                                   const char *accessData, unsigned int accessDataLen, int isVC)
{
    char buffer[4096];
    size_t n;
    FILE *page = fopen(customInfoFile, "rb");
    FILE *out = page == NULL ? NULL : fopen(target, "ab");
    if (out == NULL)
    {
        if (page != NULL)
            fclose(page);
        return 1;
    }
    fputs("\n[custom page]\n", out);
    while ((n = fread(buffer, 1, sizeof buffer, page)) > 0)
        fwrite(buffer, 1, n, out);
    fclose(page);
    fprintf(out, "\n[vendor id]\n%u\n[%s]\n", vendorId, isVC ? "vendor code" : "v2c");
    n = strlen(accessData);
    fwrite(accessData, 1, n < accessDataLen ? n : accessDataLen, out);
    fputc('\n', out);
    return fclose(out) == 0 ? 0 : 1;
}
