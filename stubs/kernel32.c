/* Stand-in for the Windows volume API of kernel32.dll, which Mono does not have.
 * Only GetVolumeInformation, as HardDiskProperties declares it: the serial number
 * is the root file system's id. Loaded with LD_PRELOAD=stubs/libkernel32.so. */
#include <stdint.h>
#include <sys/statvfs.h>

long GetVolumeInformation(const char *pathName, char *volumeNameBuffer, uint32_t volumeNameSize,
	uint32_t *volumeSerialNumber, uint32_t *maximumComponentLength, uint32_t *fileSystemFlags,
	char *fileSystemNameBuffer, uint32_t fileSystemNameSize)
{
	struct statvfs root;
	if (statvfs("/", &root) != 0)
		return 0;
	*volumeSerialNumber = (uint32_t)root.f_fsid;
	return 1;
}
