/* Stand-in for the iOS native side of XcodeCall ("__Internal"): prints each call that the game makes,
   with its argument. The build compiles it into lib__Internal.so beside the program. */
#include <stdio.h>

static void say(const char *call) { printf("%s\n", call); fflush(stdout); }

void openRank(void) { say("openRank"); }
void openReview(void) { say("openReview"); }
void shareScore(void) { say("shareScore"); }
void submitScore(int num) { printf("submitScore %d\n", num); fflush(stdout); }
