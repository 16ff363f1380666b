/* Stand-in for kernel32's GetModuleHandleW, which Form1.MyInit calls and Mono lacks. Mapped in
   HpCplApp.exe.config on non-Windows; Windows ignores the map and uses the real kernel32. A null
   name asks for the handle of the running program, which this returns as the program's own base. */
#include <dlfcn.h>

void *GetModuleHandleW(const void *name)
{
	return name ? 0 : dlopen(0, RTLD_LAZY);
}
