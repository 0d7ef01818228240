/* Stand-in for the game's dedicated server (iw3mp.exe) and the HTTP file
   server (hfs.exe): prints its arguments and stays up until it is killed. */
#include <stdio.h>
#include <unistd.h>

int main(int argc, char **argv)
{
    for (int i = 0; i < argc; i++)
        printf("%s%s", argv[i], i + 1 < argc ? " " : "\n");
    fflush(stdout);
    for (;;)
        pause();
}
