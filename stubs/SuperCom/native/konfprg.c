/*
 * Stand-in for the device's firmware flasher library (00658519_000000_KONF_PRG.dll), written for
 * PcTool8620 (MxDeviceMicroControllerDLL.cs; mapped to this library by a <dllmap> in
 * PcTool8620.exe.config). ProgPreliminary checks the firmware file and the port and answers:
 *   0 done, 1 the port can't be opened, 3 the firmware file can't be read, 4 the firmware file is empty.
 * The port COMn is the device file named by the environment variable SUPERCOM_COMn, else
 * /dev/ttyS(n-1), as in the SuperCom stand-in. There is no progress dialog.
 */
#include <fcntl.h>
#include <stdio.h>
#include <stdlib.h>
#include <unistd.h>

unsigned short ProgPreliminary(unsigned short ComPort, unsigned short WithProgressDialog, const char *FileName, unsigned int IdNr)
{
	char name[32], path[300];
	const char *mapped;
	FILE *f;
	long size;
	int fd;

	(void)WithProgressDialog;
	(void)IdNr;

	f = FileName ? fopen(FileName, "rb") : NULL;
	if (!f)
		return 3;
	fseek(f, 0, SEEK_END);
	size = ftell(f);
	fclose(f);
	if (size <= 0)
		return 4;

	if (ComPort == 0)
		return 1;
	snprintf(name, sizeof(name), "SUPERCOM_COM%u", (unsigned)ComPort);
	mapped = getenv(name);
	if (mapped && *mapped)
		snprintf(path, sizeof(path), "%s", mapped);
	else
		snprintf(path, sizeof(path), "/dev/ttyS%u", (unsigned)ComPort - 1);
	fd = open(path, O_RDWR | O_NOCTTY | O_NONBLOCK);
	if (fd < 0)
		return 1;
	close(fd);
	return 0;
}
