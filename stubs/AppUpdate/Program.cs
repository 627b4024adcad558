// Stand-in for AppUpdate.exe, the maker's separate updater program (not here): it updates nothing.
// frmMain's Update Application starts it (no arguments) from DravoLio's folder, where the build puts it, and
// ends the program. The stand-in waits for that DravoLio process (its parent) to exit, starts DravoLio.exe from
// its folder again and appends a line saying so (with both process ids) to AppUpdate.log beside itself.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

static class Program
{
    // the parent's process id, from /proc (the program runs under Mono on Linux here)
    static int Parent()
    {
        string stat = File.ReadAllText("/proc/self/stat");
        return int.Parse(stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1]);
    }

    static void Main()
    {
        // DravoLio starts it as "<its folder>\AppUpdate.exe": the backslash is no separator here
        string dir = Path.GetDirectoryName(typeof(Program).Assembly.Location.Replace('\\', '/'));
        int dravolio = Parent();
        while (Parent() == dravolio) Thread.Sleep(200);   // once DravoLio has exited, another process adopts this one
        var again = Process.Start(new ProcessStartInfo(Path.Combine(dir, "DravoLio.exe")) { WorkingDirectory = dir });
        File.AppendAllText(Path.Combine(dir, "AppUpdate.log"),
            $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} AppUpdate stand-in ran: DravoLio (pid {dravolio}) exited, DravoLio.exe started again (pid {again.Id})\n");
    }
}
