/* Stand-in for srminst.dll, the native library that customises the key runtime's installer for a vendor, which
 * can't be had here. FactorySrm (Managers/PrilerenRteInstallerFormManager.cs) calls srminst_build_w with an installer
 * template, a destination folder, a provisional V2C and the vendor library; this copies the template into the folder
 * under its own name and adds the V2C and the vendor library to that copy as plain labelled sections. Under Mono the
 * strings come as UTF-8. Returns the manager's RteInstallerError numbers. */
#include <stdio.h>
#include <string.h>

enum { RTE_INST_OK = 0, RTE_INST_NO_INST = 1, RTE_INST_NO_DEST_PATH = 2, RTE_INST_PACK_FAILURE = 9,
       RTE_INST_ERR_V2C_NOTFOUND = 11, RTE_INST_ERR_VLIB_NOTFOUND = 12 };

static const char *base_name(const char *path)
{
    const char *slash = strrchr(path, '/');
    const char *backslash = strrchr(path, '\\');
    if (backslash > slash)
        slash = backslash;
    return slash == NULL ? path : slash + 1;
}

/* Writes a label line (when given) and the whole of the file at path to out; 0 when the file can't be read. */
static int append(FILE *out, const char *label, const char *path)
{
    char buffer[4096];
    size_t n;
    FILE *in = fopen(path, "rb");
    if (in == NULL)
        return 0;
    if (label != NULL)
        fprintf(out, "\n[%s %s]\n", label, base_name(path));
    while ((n = fread(buffer, 1, sizeof buffer, in)) > 0)
        fwrite(buffer, 1, n, out);
    fclose(in);
    return 1;
}

static int readable(const char *path)
{
    FILE *file = fopen(path, "rb");
    return file != NULL && fclose(file) == 0;
}

int srminst_build_w(const char *input_installer, const char *dest_dir, const char *v2c_file, const char *vendor_file)
{
    char target[4096];
    FILE *out;
    if (!readable(input_installer))
        return RTE_INST_NO_INST;
    if (!readable(v2c_file))
        return RTE_INST_ERR_V2C_NOTFOUND;
    if (!readable(vendor_file))
        return RTE_INST_ERR_VLIB_NOTFOUND;
    if (snprintf(target, sizeof target, "%s/%s", dest_dir, base_name(input_installer)) >= (int)sizeof target
        || (out = fopen(target, "wb")) == NULL)
        return RTE_INST_NO_DEST_PATH;
    if (!append(out, NULL, input_installer) || !append(out, "v2c", v2c_file) || !append(out, "vendor library", vendor_file))
    {
        fclose(out);
        return RTE_INST_PACK_FAILURE;
    }
    return fclose(out) == 0 ? RTE_INST_OK : RTE_INST_PACK_FAILURE;
}
