/*
 * Stand-in für die Windows-Sound-API winmm.dll, die es unter Linux nicht gibt.
 * Es wird nichts abgespielt: mciSendString schreibt jeden Befehl, den RememberMeForm
 * schickt, auf die Standardfehlerausgabe und meldet Erfolg (0). Der Build übersetzt
 * diese Datei zu libwinmm.so neben RememberMe.exe, wo Mono sie für "winmm.dll" findet.
 */
#include <stdio.h>

long mciSendString(const char *command, char *returnString, int returnLength, void *callback)
{
	fprintf(stderr, "mciSendString: %s\n", command);
	return 0;
}
