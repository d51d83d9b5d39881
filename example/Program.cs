/*
 * Starts the host, then passes each input line to Host.Do until input ends.
 */
using System;

Host.Start();
string line;
while ((line = Console.ReadLine()) != null) {
	Host.Do(line);
}
