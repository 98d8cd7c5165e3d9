/*
 * Stand-in for the one Windows kernel32 call that the Admin Tool makes at start, AttachConsole:
 * a program run by Mono already writes to the console it was started from, so attaching succeeds
 * with nothing to do.
 */
int AttachConsole(int processId) { (void)processId; return 1; }
