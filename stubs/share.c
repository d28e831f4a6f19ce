/* Stand-in for the iOS share sheet plug-in, which cannot run here: prints what would be shared. */
#include <stdio.h>

void _TAG_ShareSimpleText(const char *message)
{
    printf("share: %s\n", message);
    fflush(stdout);
}

void _TAG_ShareTextWithImage(const char *iosPath, const char *message)
{
    printf("share: %s with the image %s\n", message, iosPath);
    fflush(stdout);
}
