/* Stand-in for the two calls that the game imports from Windows' user32.dll; there is no window system here. */
#include <stdio.h>

/* The handle of the one game window. */
void *GetActiveWindow(void)
{
	return (void *)1;
}

/* Prints the handle and the command it was given (2 minimises), and reports success. */
int ShowWindow(void *hwnd, int nCmdShow)
{
	printf("ShowWindow %p %d\n", hwnd, nCmdShow);
	fflush(stdout);
	return 1;
}
