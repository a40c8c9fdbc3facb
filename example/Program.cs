using System;
using System.IO;

// Reads commands, one a line, from the file named as the argument or else from standard input, and
// plays the scripts' scenes on the UnityEngine stand-in.
Commands commands = new Commands(Console.Out);
TextReader input = args.Length > 0 ? File.OpenText(args[0]) : Console.In;
for (string line = input.ReadLine(); line != null; line = input.ReadLine())
{
	commands.Run(line);
}
