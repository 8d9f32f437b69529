/* Stand-in for the iOS app that embeds the Unity player: returnapp.callios
   ([DllImport("__Internal")]) lands here. The real app would take the screen back. */
#include <stdio.h>

void callios(void)
{
    printf("iOS app: callios, control is back in the app\n");
    fflush(stdout);
}
