/* Stand-in for the E-MailRelay SMTP proxy, a host program that this machine lacks. It relays no
   mail: it prints the arguments it was given and runs until it is stopped. */
#include <stdio.h>
#include <unistd.h>

int main(int argc, char **argv)
{
	printf("emailrelay");
	for (int i = 1; i < argc; i++)
		printf(" %s", argv[i]);
	printf("\n");
	fflush(stdout);
	for (;;)
		pause();
}
