using System;
using System.Diagnostics;
using System.IO;
using Xunit;

public class DmgBackgroundStamperTests {
  // The tests run from tests/bin/<Configuration>/net10.0/; the program is built beside them.
  static readonly string Part = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../002_part"));
  static readonly string Exe = Path.Combine(Part, "src/bin", new DirectoryInfo(AppContext.BaseDirectory).Parent.Name, "net48/DmgBackgroundStamper.exe");

  // Runs the program under mono in a new folder holding the placeholder; returns its exit code
  // and the image it wrote, or null.
  static (int, byte[]) Stamp(params string[] args) {
    var dir = Directory.CreateTempSubdirectory().FullName;
    File.Copy(Path.Combine(Part, "dmg-bg.png"), Path.Combine(dir, "dmg-bg.png"));
    var start = new ProcessStartInfo("mono") { WorkingDirectory = dir, RedirectStandardError = true };
    start.ArgumentList.Add(Exe);
    foreach (var arg in args) start.ArgumentList.Add(arg);
    using var process = Process.Start(start);
    process.StandardError.ReadToEnd();
    process.WaitForExit();
    var output = Path.Combine(dir, "dmg-bg-with-version.png");
    var image = File.Exists(output) ? File.ReadAllBytes(output) : null;
    Directory.Delete(dir, true);
    return (process.ExitCode, image);
  }

  [Fact]
  public void StampsTheVersionOntoTheBackground() {
    var (code, first) = Stamp("1.2.3");
    var (_, second) = Stamp("1.2.4");
    Assert.Equal(0, code);
    Assert.NotNull(first);
    Assert.NotEqual(first, second);
  }

  [Fact]
  public void WithoutAVersionFailsAndWritesNothing() {
    var (code, image) = Stamp();
    Assert.NotEqual(0, code);
    Assert.Null(image);
  }
}
