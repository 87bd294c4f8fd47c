// Stand-in for Office2Flash.exe, the SDK's command-line converter of Office files to Flash movies
// through OpenOffice, which is not in this repository. It converts nothing: for each input file it
// writes an empty <name>.swf into the -o folder or beside the input, deletes the input with -d,
// and prints one line per file and one line naming the switches it got.
using System;
using System.Collections.Generic;
using System.IO;

namespace Office2Flash
{
  internal static class Program
  {
    private static int Main(string[] args)
    {
      List<string> inputs = new List<string>();
      List<string> switches = new List<string>();
      string outputFolder = null;
      for (int i = 0; i < args.Length; i++)
      {
        if (!args[i].StartsWith("-"))
        {
          inputs.Add(args[i]);
          continue;
        }
        switches.Add(args[i]);
        if (args[i] == "-o" && i + 1 < args.Length) outputFolder = args[++i];
      }

      foreach (string input in inputs)
      {
        string folder = outputFolder ?? Path.GetDirectoryName(Path.GetFullPath(input));
        Directory.CreateDirectory(folder);
        string output = Path.Combine(folder, Path.GetFileNameWithoutExtension(input) + ".swf");
        File.WriteAllBytes(output, new byte[0]);
        if (switches.Contains("-d")) File.Delete(input);
        Console.WriteLine("Converted \"{0}\" to \"{1}\"", input, output);
      }
      Console.WriteLine("Switches: {0}", string.Join(" ", switches));
      return 0;
    }
  }
}
