/* Stand-in for the tray applet, another program of the product that is not in this repository.
   It starts, stays running and ends when it is stopped. Built as a native program so that
   Process.GetProcessesByName finds it by its own name under Mono. */
#include <unistd.h>

int main(void)
{
	for (;;)
		pause();
}
