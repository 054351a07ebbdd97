/*
 * A stand-in for the three Visual C++ 2008 runtime exports (msvcm90.dll, msvcr90.dll) that
 * Module1 calls here. src/Program.dll.config maps each DllImport entry name to its
 * function here. The rest of the runtime is not here.
 */
#include <stdlib.h>

typedef void (*event_handler)(void *source, void *arguments);

static event_handler module_uninitializer;

/* RegisterModuleUninitializer: keeps the handler. Nothing here unloads the module's domain before
 * the process ends, so it is not called. */
void register_module_uninitializer(event_handler handler)
{
	module_uninitializer = handler;
}

/* operator new */
void *operator_new(unsigned int size)
{
	return malloc(size);
}

/* operator delete */
void operator_delete(void *block)
{
	free(block);
}
