/*
 * Runs the YMDPL program's entry point in-process with file-path arguments and checks the
 * translated output, the console report for a missing source, and the exception for a single
 * argument.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace YMDPL {
	public class ProgramTests {
		static void Run(params string[] args) {
			// DoNotWrapExceptions makes an exception thrown by Main reach the caller as itself
			// rather than as a TargetInvocationException, which OneArgumentThrows relies on.
			Assembly.Load("YMDPL").EntryPoint.Invoke(null, BindingFlags.DoNotWrapExceptions, null, new object[] { args }, null);
		}

		[Fact]
		public void TranslatesNotationToJScript() {
			string input = Path.GetTempFileName(), output = Path.GetTempFileName();
			File.WriteAllText(input, "m.x.w.0:\nr,x.l.3`_\np,s.a.s`:\nx.w.x.+.1:\n|");
			Run(input, output);
			Assert.Equal("var x = 0;\nwhile(x < 3){\nWScript.Echo(\"a\");\nx = x+1;\n}\n", File.ReadAllText(output));
		}

		[Fact]
		public void MissingSourceReportsAndEmptiesOutput() {
			string input = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()), output = Path.GetTempFileName();
			File.WriteAllText(output, "old");
			var console = new StringWriter();
			Console.SetOut(console);
			Run(input, output);
			Assert.Contains("Ошибка чтения файла: " + input, console.ToString());
			// A pre-filled output is truncated even when reading fails.
			Assert.Equal("", File.ReadAllText(output));
		}

		[Fact]
		public void OneArgumentThrows() {
			Assert.Throws<ArgumentException>(() => Run("only"));
		}
	}
}
