/* A stand-in for the native imaging library usbit32.dll, so that Working's tasks and
 * UserInterface.InitCheck run where the library can't be had. Mono loads it as libusbit32.so
 * from beside the assembly.
 *
 * A file stands in for each device: device N is the file named N (in decimal) in the folder
 * that the environment variable USBIT32_DEVICES names, the current folder when unset, and the
 * file's size is the device's capacity. volume, devmode and zerofillup, and Backup's sizeignore
 * and verify, are taken and not used. error takes Working's ERR_* numbers, code the errno of the
 * failing system call (0 where none); every task returns nonzero on success and 0 on failure. */
#include <errno.h>
#include <fcntl.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <openssl/evp.h>
#include <zlib.h>

typedef unsigned int uint;

enum { ERR_CREATE_IMAGE = 1, ERR_CREATE_DEVICE = 2, ERR_DEVICE_NOT_FOUND = 4, ERR_WRITE_DEVICE = 5,
       ERR_READ_DEVICE = 6, ERR_WRITE_IMAGE = 7, ERR_READ_IMAGE = 8, ERR_IMAGE_SIZE = 12,
       ERR_UPDATE_DISK = 13, ERR_HASH_CONTEXT = 16, ERR_HASH_CREATE = 17, ERR_HASH_DATA = 18,
       ERR_HASH_FINISH = 19, ERR_HASH_WRITE = 20, ERR_DIFFERENT = 23, ERR_COMPARE = 98 };

#define BLOCK 512

static int fail(uint *error, uint *code, uint e, int c)
{
    *error = e;
    *code = (uint)c;
    return 0;
}

/* How much of a piece of want bytes fits before the end, left bytes away. */
static off_t part(off_t want, off_t left)
{
    return want < left ? want : left;
}

/* Opens device N; sets *size to its capacity. Returns -1 with error and code set on failure. */
static int open_device(uint device, int flags, off_t *size, uint *error, uint *code)
{
    char path[4096];
    const char *dir = getenv("USBIT32_DEVICES");
    snprintf(path, sizeof path, "%s/%u", dir && *dir ? dir : ".", device);
    int fd = open(path, flags);
    if (fd < 0)
    {
        if (errno == ENOENT) fail(error, code, ERR_DEVICE_NOT_FOUND, 0);
        else fail(error, code, ERR_CREATE_DEVICE, errno);
        return -1;
    }
    *size = lseek(fd, 0, SEEK_END);
    return fd;
}

uint CheckVersion(void) { return 1910000; }

int CheckWindows(void) { return 1; }

void GetLastErrorText(uint code, char *text, uint size)
{
    snprintf(text, size, "%s", strerror((int)code));
}

int Backup(uint device, uint volume, const char *filename, const char *name, int devmode, uint compression,
           int sizeignore, int checksum, int verify, uint bufferblocks, uint *error, uint *code)
{
    off_t size;
    int fd = open_device(device, O_RDONLY, &size, error, code);
    if (fd < 0) return 0;
    int ok = 0;
    size_t piece = (size_t)bufferblocks * BLOCK;
    unsigned char *buf = malloc(piece), md[EVP_MAX_MD_SIZE];
    unsigned int mdlen = 0;
    EVP_MD_CTX *ctx = NULL;
    gzFile gz = gzopen(filename, compression ? "wb" : "wbT");
    if (!gz) { fail(error, code, ERR_CREATE_IMAGE, errno); goto out; }
    if (checksum)
    {
        if (!(ctx = EVP_MD_CTX_new())) { fail(error, code, ERR_HASH_CONTEXT, 0); goto out; }
        if (!EVP_DigestInit_ex(ctx, EVP_md5(), NULL)) { fail(error, code, ERR_HASH_CREATE, 0); goto out; }
    }
    for (off_t pos = 0; pos < size;)
    {
        ssize_t n = pread(fd, buf, piece, pos);
        if (n <= 0) { fail(error, code, ERR_READ_DEVICE, n < 0 ? errno : EIO); goto out; }
        if (gzwrite(gz, buf, (unsigned)n) != n) { fail(error, code, ERR_WRITE_IMAGE, errno); goto out; }
        if (ctx && !EVP_DigestUpdate(ctx, buf, (size_t)n)) { fail(error, code, ERR_HASH_DATA, 0); goto out; }
        pos += n;
    }
    int closed = gzclose(gz);
    gz = NULL;
    if (closed != Z_OK) { fail(error, code, ERR_WRITE_IMAGE, errno); goto out; }
    if (ctx)
    {
        if (!EVP_DigestFinal_ex(ctx, md, &mdlen)) { fail(error, code, ERR_HASH_FINISH, 0); goto out; }
        char sumname[4096];
        snprintf(sumname, sizeof sumname, "%s.md5", filename);
        FILE *sum = fopen(sumname, "w");
        if (!sum) { fail(error, code, ERR_HASH_WRITE, errno); goto out; }
        for (unsigned int i = 0; i < mdlen; i++) fprintf(sum, "%02x", md[i]);
        fprintf(sum, "  %s\n", name);
        if (fclose(sum) != 0) { fail(error, code, ERR_HASH_WRITE, errno); goto out; }
    }
    ok = 1;
out:
    if (gz) gzclose(gz);
    EVP_MD_CTX_free(ctx);
    free(buf);
    close(fd);
    return ok;
}

int Restore(uint device, uint volume, const char *filename, int devmode, int sizeignore, int truncate,
            int zerotail, int zerofillup, uint bufferblocks, uint *error, uint *code)
{
    off_t size, pos = 0, length = 0;
    int fd = open_device(device, O_RDWR, &size, error, code);
    if (fd < 0) return 0;
    int ok = 0, tailzero = 1, n;
    size_t piece = (size_t)bufferblocks * BLOCK;
    unsigned char *buf = malloc(piece);
    gzFile gz = gzopen(filename, "rb");
    if (!gz) { fail(error, code, ERR_CREATE_IMAGE, errno); goto out; }
    /* A first pass measures the image, and whether all it holds past the device's end is zero. */
    while ((n = gzread(gz, buf, (unsigned)piece)) > 0)
    {
        for (int i = 0; i < n; i++)
            if (length + i >= size && buf[i]) tailzero = 0;
        length += n;
    }
    if (n < 0) { fail(error, code, ERR_READ_IMAGE, errno); goto out; }
    if (length > size && !sizeignore && !(truncate && tailzero)) { fail(error, code, ERR_IMAGE_SIZE, 0); goto out; }
    gzrewind(gz);
    while (pos < size && (n = gzread(gz, buf, (unsigned)piece)) > 0)
    {
        off_t m = part(n, size - pos);
        if (pwrite(fd, buf, (size_t)m, pos) != m) { fail(error, code, ERR_WRITE_DEVICE, errno); goto out; }
        pos += m;
    }
    if (n < 0) { fail(error, code, ERR_READ_IMAGE, errno); goto out; }
    if (zerotail)
    {
        memset(buf, 0, piece);
        for (; pos < size; pos += n)
        {
            n = (int)part((off_t)piece, size - pos);
            if (pwrite(fd, buf, (size_t)n, pos) != n) { fail(error, code, ERR_WRITE_DEVICE, errno); goto out; }
        }
    }
    ok = 1;
out:
    if (gz) gzclose(gz);
    free(buf);
    close(fd);
    return ok;
}

int Verify(uint device, uint volume, const char *filename, int devmode, int sizeignore, int zerotail, int fullsize,
           uint bufferblocks, uint *error, uint *code)
{
    off_t size, pos = 0;
    int fd = open_device(device, O_RDONLY, &size, error, code);
    if (fd < 0) return 0;
    int ok = 0, n;
    size_t piece = (size_t)bufferblocks * BLOCK;
    unsigned char *buf = malloc(piece), *dev = malloc(piece);
    gzFile gz = gzopen(filename, "rb");
    if (!gz) { fail(error, code, ERR_CREATE_IMAGE, errno); goto out; }
    while ((n = gzread(gz, buf, (unsigned)piece)) > 0)
    {
        off_t m = part(n, size - pos);
        if (m < n && !sizeignore) { fail(error, code, ERR_IMAGE_SIZE, 0); goto out; }
        if (m > 0 && pread(fd, dev, (size_t)m, pos) != m) { fail(error, code, ERR_READ_DEVICE, errno); goto out; }
        if (m > 0 && memcmp(buf, dev, (size_t)m)) { fail(error, code, ERR_DIFFERENT, 0); goto out; }
        pos += n;
    }
    if (n < 0) { fail(error, code, ERR_READ_IMAGE, errno); goto out; }
    if (fullsize && pos != size) { fail(error, code, ERR_IMAGE_SIZE, 0); goto out; }
    for (; zerotail && pos < size; pos += n)
    {
        n = (int)part((off_t)piece, size - pos);
        if (pread(fd, dev, (size_t)n, pos) != n) { fail(error, code, ERR_READ_DEVICE, errno); goto out; }
        for (int i = 0; i < n; i++)
            if (dev[i]) { fail(error, code, ERR_DIFFERENT, 0); goto out; }
    }
    ok = 1;
out:
    if (gz) gzclose(gz);
    free(buf);
    free(dev);
    close(fd);
    return ok;
}

/* Zeroes a GPT header's CRC field and stores the CRC32 of its first hsize bytes there. */
static void header_crc(unsigned char *hdr, uint32_t hsize)
{
    uint32_t crc = 0;
    memcpy(hdr + 16, &crc, 4);
    crc = (uint32_t)crc32(0, hdr, hsize);
    memcpy(hdr + 16, &crc, 4);
}

int FixGPT(uint device, uint *error, uint *code)
{
    off_t size;
    int fd = open_device(device, O_RDWR, &size, error, code);
    if (fd < 0) return 0;
    int ok = 0;
    unsigned char primary[BLOCK], backup[BLOCK], *entries = NULL;
    uint64_t last = (uint64_t)size / BLOCK - 1, entrylba, first = 1;
    uint32_t hsize, count, entrysize;
    if (pread(fd, primary, BLOCK, BLOCK) != BLOCK) { fail(error, code, ERR_READ_DEVICE, errno); goto out; }
    memcpy(&hsize, primary + 12, 4);
    memcpy(&entrylba, primary + 72, 8);
    memcpy(&count, primary + 80, 4);
    memcpy(&entrysize, primary + 84, 4);
    if (memcmp(primary, "EFI PART", 8) || hsize > BLOCK) { fail(error, code, ERR_UPDATE_DISK, EINVAL); goto out; }
    size_t bytes = (size_t)count * entrysize, blocks = (bytes + BLOCK - 1) / BLOCK;
    entries = calloc(blocks, BLOCK);
    if (pread(fd, entries, bytes, (off_t)(entrylba * BLOCK)) != (ssize_t)bytes) { fail(error, code, ERR_READ_DEVICE, errno); goto out; }
    /* The backup array ends just before the backup header, which is the device's last LBA. */
    uint64_t backuplba = last - blocks, lastusable = backuplba - 1;
    memcpy(primary + 32, &last, 8);
    memcpy(primary + 48, &lastusable, 8);
    memcpy(backup, primary, BLOCK);
    memcpy(backup + 24, &last, 8);
    memcpy(backup + 32, &first, 8);
    memcpy(backup + 72, &backuplba, 8);
    header_crc(primary, hsize);
    header_crc(backup, hsize);
    if (pwrite(fd, entries, blocks * BLOCK, (off_t)(backuplba * BLOCK)) != (ssize_t)(blocks * BLOCK) ||
        pwrite(fd, backup, BLOCK, (off_t)(last * BLOCK)) != BLOCK ||
        pwrite(fd, primary, BLOCK, BLOCK) != BLOCK) { fail(error, code, ERR_WRITE_DEVICE, errno); goto out; }
    ok = 1;
out:
    free(entries);
    close(fd);
    return ok;
}

int Reset(uint device, uint *error, uint *code)
{
    off_t size;
    int fd = open_device(device, O_WRONLY, &size, error, code);
    if (fd < 0) return 0;
    static const unsigned char zeros[64 * BLOCK];
    for (off_t pos = 0; pos < size; pos += sizeof zeros)
    {
        size_t n = (size_t)part(sizeof zeros, size - pos);
        if (pwrite(fd, zeros, n, pos) != (ssize_t)n) { close(fd); return fail(error, code, ERR_WRITE_DEVICE, errno); }
    }
    close(fd);
    return 1;
}

int Check(uint device, uint bufferblocks, unsigned long long *block, uint *error, uint *code)
{
    off_t size;
    int fd = open_device(device, O_RDWR, &size, error, code);
    if (fd < 0) return 0;
    int ok = 0;
    size_t piece = (size_t)bufferblocks * BLOCK;
    unsigned char *orig = malloc(piece), *test = malloc(piece), *back = malloc(piece);
    for (off_t pos = 0; pos < size; pos += piece)
    {
        ssize_t n = part((off_t)piece, size - pos);
        if (pread(fd, orig, (size_t)n, pos) != n) { fail(error, code, ERR_READ_DEVICE, errno); goto out; }
        /* The test pattern flips every bit of the original data. */
        for (ssize_t i = 0; i < n; i++) test[i] = (unsigned char)~orig[i];
        if (pwrite(fd, test, (size_t)n, pos) != n) { fail(error, code, ERR_WRITE_DEVICE, errno); goto out; }
        if (pread(fd, back, (size_t)n, pos) != n) { fail(error, code, ERR_READ_DEVICE, errno); goto out; }
        int same = !memcmp(test, back, (size_t)n);
        if (pwrite(fd, orig, (size_t)n, pos) != n) { fail(error, code, ERR_WRITE_DEVICE, errno); goto out; }
        if (!same) { *block = (unsigned long long)(pos / piece); fail(error, code, ERR_COMPARE, 0); goto out; }
    }
    ok = 1;
out:
    free(orig);
    free(test);
    free(back);
    close(fd);
    return ok;
}
