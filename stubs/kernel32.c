/* Stand-in for kernel32.dll off Windows: the one call that FMain.fGetNomHDD makes.
   The volume serial number comes from this machine's root file system (statvfs f_fsid).
   It only reads the number: the registration check stays as it is. */
#include <sys/statvfs.h>

int GetVolumeInformation(const char *pathName, char *volumeName, int volumeNameSize,
                         int *serialNumber, int *maxComponentLength, int *fileSystemFlags,
                         char *fileSystemName, int fileSystemNameSize)
{
    struct statvfs st;
    if (statvfs("/", &st) != 0)
        return 0;
    *serialNumber = (int)st.f_fsid;
    *maxComponentLength = (int)st.f_namemax;
    *fileSystemFlags = 0;
    if (volumeNameSize > 0)
        volumeName[0] = 0;
    if (fileSystemNameSize > 0)
        fileSystemName[0] = 0;
    return 1;
}
