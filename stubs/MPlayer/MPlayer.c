/*
 * Stand-in for MPlayer.dll, the native media player engine that renders the program's streams,
 * which can't be had here. It renders nothing: it keeps each slot's state (playing or not,
 * source, volume, muted), prints one line to standard error for each call naming it and its
 * arguments, and reports success for a non-empty source and failure for an empty one.
 * Built by the build as libMPlayer.so beside the exe, where Mono finds it for "MPlayer.dll".
 */
#include <stdarg.h>
#include <stdio.h>

struct slot {
    int playing;
    char source[1024];
    int volume;
    int muted;
};

static struct slot slots[2];
static int recording;

static void say(const char *format, ...)
{
    va_list args;
    va_start(args, format);
    fprintf(stderr, "MPlayer stand-in: ");
    vfprintf(stderr, format, args);
    fprintf(stderr, "\n");
    fflush(stderr);
    va_end(args);
}

static int start(struct slot *s, const char *name, void *handle, const char *source, int option)
{
    int ok = source != NULL && source[0] != '\0';
    say("%s handle=%p source=%s option=%d -> %s", name, handle, source ? source : "(null)", option, ok ? "started" : "failed");
    s->playing = ok;
    snprintf(s->source, sizeof s->source, "%s", ok ? source : "");
    return ok ? 0 : -1;
}

static void stop(struct slot *s, const char *name)
{
    say("%s source=%s was playing=%d", name, s->source, s->playing);
    s->playing = 0;
}

static void replay(struct slot *s, const char *name)
{
    if (s->source[0] != '\0')
        s->playing = 1;
    say("%s source=%s playing=%d", name, s->source, s->playing);
}

int Start(void *handle, const char *source, int option) { return start(&slots[0], "Start", handle, source, option); }
int Start2(void *handle, const char *source, int option) { return start(&slots[1], "Start2", handle, source, option); }
void Stop(void) { stop(&slots[0], "Stop"); }
void Stop1(void) { stop(&slots[1], "Stop1"); }
void ChangeToPlay(void) { replay(&slots[0], "ChangeToPlay"); }
void Change2ToPlay(void) { replay(&slots[1], "Change2ToPlay"); }
void ChangeWindowsSize(int width, int height) { say("ChangeWindowsSize width=%d height=%d", width, height); }
void Volumn(int volume) { slots[0].volume = volume; say("Volumn volume=%d", volume); }
void Volumn2(int volume) { slots[1].volume = volume; say("Volumn2 volume=%d", volume); }
void Mute(void) { slots[0].muted = 1; say("Mute muted=1 volume=%d", slots[0].volume); }
void Sound(void) { slots[0].muted = 0; say("Sound muted=0 volume=%d", slots[0].volume); }

int Record(const char *mrl, const char *saveas)
{
    recording = mrl != NULL && mrl[0] != '\0';
    say("Record mrl=%s saveas=%s -> %s", mrl ? mrl : "(null)", saveas ? saveas : "(null)", recording ? "recording" : "failed");
    return recording ? 0 : -1;
}

void StopRecord(void) { say("StopRecord was recording=%d", recording); recording = 0; }
void Exit(void) { slots[0].playing = slots[1].playing = 0; say("Exit"); }
