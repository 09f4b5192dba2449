/*
 * Turns the file named by the first argument into script text through a fixed chain of substring
 * replacements, then writes the result to the path in the second argument.
 */
using System;
using System.IO;

namespace YMDPL {
	class Program {
		static void Main(string[] args) {
			if (args.Length < 2) {
				throw new ArgumentException("Необходимо передать программе 2 аргумента командной строки.");
			}

			string str = "";

			// If reading fails, str stays empty, and an empty output file is still written.
			try {
				str = File.ReadAllText(args[0]);
			} catch {
				Console.WriteLine("Ошибка чтения файла: " + args[0]);
			}

			// Each replacement runs over the whole text, including text inserted by earlier ones,
			// so reordering these lines changes the output.
			str = str.Replace("\n", "");
			str = str.Replace("b.", "b");
			str = str.Replace(".w.", " = ");
			str = str.Replace("i", "if");
			str = str.Replace(".e.", " = ");
			str = str.Replace(".l.", " < ");
			str = str.Replace(".g.", " > ");
			str = str.Replace(".n", "!");
			str = str.Replace(".+.", "+");
			str = str.Replace(".-.", "-");
			str = str.Replace(".*.", "*");
			str = str.Replace("./.", "/");
			str = str.Replace(",", "(");
			str = str.Replace("`", ")");
			str = str.Replace("_", "{\n");
			str = str.Replace("|", "}\n");
			str = str.Replace("r", "while");
			str = str.Replace("p", "WScript.Echo");
			str = str.Replace("f", "function");
			str = str.Replace("m.", "var ");
			str = str.Replace("s.", "\"");
			str = str.Replace(".s", "\"");
			str = str.Replace(":", ";\n");

			if (!File.Exists(args[1])) {
				File.CreateText(args[1]).Dispose();
			}

			try {
				File.WriteAllText(args[1], str);
			} catch {
				Console.WriteLine("Ошибка записи файла: " + args[1]);
			}
		}
	}
}
