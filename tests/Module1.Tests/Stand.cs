using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The module loaded in this process as Main loads it, the stand-in's screen lines, and the
// program run as a user runs it.
internal static unsafe class Stand
{
    internal static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;
    private static readonly string ScreenPath = Path.Combine(Path.GetTempPath(), $"winhost-screen-{Process.GetCurrentProcess().Id}");
    private static bool loaded;

    internal static void Load()
    {
        if (loaded)
        {
            return;
        }
        Environment.SetEnvironmentVariable("WINHOST_SCREEN", ScreenPath);
        Environment.SetEnvironmentVariable("WINHOST_RESOURCES", Path.Combine(Folder, "Resources"));
        b.LanguageSupport languageSupport;
        Module1.LanguageSupportConstruct(&languageSupport);
        Module1.LanguageSupportInitialize(&languageSupport);
        Module1.LanguageSupportDestroy(&languageSupport);
        loaded = true;
    }

    // The screen lines the action printed.
    internal static string[] Screen(Action action)
    {
        Load();
        long start = File.Exists(ScreenPath) ? new FileInfo(ScreenPath).Length : 0;
        action();
        using (FileStream screen = File.OpenRead(ScreenPath))
        {
            screen.Seek(start, SeekOrigin.Begin);
            return new StreamReader(screen).ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }

    // The handler that the map gives the message, as the stand-in would call it.
    internal static T Handler<T>(AFX_MSGMAP* map, uint message) where T : Delegate
    {
        for (int* entry = (int*)map; *(void**)(entry + 6) != null; entry += 8)
        {
            if ((uint)entry[0] == message)
            {
                return (T)Marshal.GetDelegateForFunctionPointer((IntPtr)(*(void**)(entry + 6)), typeof(T));
            }
        }
        return null;
    }

    // The application's main window, as its InitInstance makes it.
    internal static void MainWindow()
    {
        Load();
        if (Module1.AfxGetMainWnd() == null)
        {
            Module1.AppInitInstance(Module1.theApp);
        }
    }

    // A control's memory from the stand-in, of so many slots.
    internal static void* New(int slots)
    {
        Load();
        return Module1.@new((uint)slots * 4);
    }

    // The control's window, 100 by 40, from the stand-in's create call.
    internal static void Create(void* control, uint id)
    {
        int* rect = stackalloc int[] { 0, 0, 100, 40 };
        // 0x50000000 is WS_CHILD | WS_VISIBLE.
        Module1.EditCreate((CEdit*)control, 0x50000000, (tagRECT*)rect, null, id);
    }

    // The built program run with the arguments and the lines on its standard input.
    internal static (int exitCode, string[] lines, string errors) Run(string folder, string input, params string[] arguments)
    {
        var start = new ProcessStartInfo("mono", string.Join(" ", new[] { Path.Combine(folder, "Module1.exe") }.Concat(arguments)))
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            UseShellExecute = false
        };
        start.EnvironmentVariables.Remove("WINHOST_SCREEN");
        using (Process program = Process.Start(start))
        {
            program.StandardInput.Write(input);
            program.StandardInput.Close();
            string output = program.StandardOutput.ReadToEnd();
            string errors = program.StandardError.ReadToEnd();
            program.WaitForExit();
            return (program.ExitCode, output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries), errors);
        }
    }
}
