/* Stand-in for the mail client's program file (OUTLOOK): runs the Outlook stand-in's assembly beside it under
   Mono in this process, so that the running mail client shows as a process named OUTLOOK. Own code. */
#include <libgen.h>
#include <limits.h>
#include <stdio.h>
#include <unistd.h>
#include <mono/jit/jit.h>
#include <mono/metadata/assembly.h>
#include <mono/metadata/mono-config.h>

int main(int argc, char *argv[])
{
    char self[PATH_MAX] = {0}, assembly[PATH_MAX + 64];
    if (readlink("/proc/self/exe", self, sizeof(self) - 1) < 0) return 1;
    snprintf(assembly, sizeof(assembly), "%s/Microsoft.Office.Interop.Outlook.exe", dirname(self));
    mono_config_parse(NULL);
    MonoDomain *domain = mono_jit_init(assembly);
    MonoAssembly *program = mono_domain_assembly_open(domain, assembly);
    if (!program) return 1;
    argv[0] = assembly;
    int status = mono_jit_exec(domain, program, argc, argv);
    mono_jit_cleanup(domain);
    return status;
}
