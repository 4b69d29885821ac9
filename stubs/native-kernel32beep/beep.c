/* Stands in for kernel32's Beep under Mono for the meeting room: the participants pod beeps on a
 * duplicate entry. There is no PC speaker here; the tone is written as the terminal bell on stderr.
 * Mapped by <dllmap> in OblaVan.RentaDor.MeetingRoom.dll.config; built by the meeting room's project with gcc. */
#include <stdint.h>
#include <unistd.h>

int32_t Beep(uint32_t frequency, uint32_t duration)
{
    (void)frequency;
    (void)duration;
    return write(2, "\a", 1) == 1;
}
