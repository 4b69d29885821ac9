/* Stands in for the Windows calls of the support tool under Mono, answered from this machine:
 * kernel32 GlobalMemoryStatus and rasapi32 RasEnumConnections/RasGetErrorString.
 * Mapped by <dllmap> in MSSupportTool.exe.config; built by the support tool's project with gcc. */
#include <stdint.h>
#include <sys/resource.h>
#include <sys/sysinfo.h>
#include <stdio.h>
#include <unistd.h>

/* MEMORYSTATUS of a 64-bit process: two DWORDs, then SIZE_T figures in bytes. */
typedef struct {
    uint32_t dwLength;
    uint32_t dwMemoryLoad;
    uint64_t dwTotalPhys;
    uint64_t dwAvailPhys;
    uint64_t dwTotalPageFile;
    uint64_t dwAvailPageFile;
    uint64_t dwTotalVirtual;
    uint64_t dwAvailVirtual;
} MEMORYSTATUS;

void GlobalMemoryStatus(MEMORYSTATUS *status)
{
    struct sysinfo info;
    struct rlimit limit;
    unsigned long pages = 0;
    uint64_t unit;
    FILE *statm;

    sysinfo(&info);
    unit = info.mem_unit;
    status->dwLength = sizeof(MEMORYSTATUS);
    status->dwTotalPhys = info.totalram * unit;
    status->dwAvailPhys = (info.freeram + info.bufferram) * unit;
    status->dwMemoryLoad = (uint32_t)(100 - status->dwAvailPhys * 100 / status->dwTotalPhys);
    /* The commit limit: memory plus swap. */
    status->dwTotalPageFile = (info.totalram + info.totalswap) * unit;
    status->dwAvailPageFile = (info.freeram + info.bufferram + info.freeswap) * unit;
    /* The process's address space (its limit, else the 47-bit user space) less what it maps. */
    status->dwTotalVirtual = (getrlimit(RLIMIT_AS, &limit) == 0 && limit.rlim_cur != RLIM_INFINITY)
        ? (uint64_t)limit.rlim_cur : (uint64_t)1 << 47;
    statm = fopen("/proc/self/statm", "r");
    if (statm != NULL) {
        if (fscanf(statm, "%lu", &pages) != 1)
            pages = 0;
        fclose(statm);
    }
    status->dwAvailVirtual = status->dwTotalVirtual - (uint64_t)pages * sysconf(_SC_PAGESIZE);
}

/* This machine has no Remote Access Service: no dial-up connections, and no RAS error texts
 * (Windows answers ERROR_INVALID_PARAMETER for a code it has no text for). */
uint32_t RasEnumConnections(void *connections, int32_t *size, int32_t *count)
{
    *count = 0;
    return 0;
}

uint32_t RasGetErrorString(uint32_t code, void *text, int32_t size)
{
    return 87;
}
