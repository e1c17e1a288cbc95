/*
 * Runs the built program as a separate process, feeding command ids on standard input and an
 * optional document argument. Each test then checks the ordered lines the program prints from
 * startup through shutdown.
 */
using System.IO;
using System.Linq;
using Xunit;

public class ProgramTests
{
    [Fact]
    public void StartShowsTheMainWindowAndTheAboutBoxThenExitShutsDownAndDestroysTheApp()
    {
        // The About command twice, then an id that nothing handles; the end of input exits.
        var (exitCode, lines, _) = Stand.Run(Stand.Folder, "57664\n57664\n12345\n");
        // The GDI+ token differs on each run, so it is read from the second line and expected
        // again at shutdown.
        string token = lines[1].Split(' ').Last();
        string[] about = { "window created: dialog 100 style 0x90C00000", "dialog shown: dialog 100", "window destroyed: dialog 100" };
        // Each About command creates, shows and destroys dialog 100 in turn, so that sequence
        // appears twice, while 12345 adds nothing.
        Assert.Equal(new[]
        {
            "OLE started",
            "GDI+ started: token " + token,
            "window created: frame \"Module1\" style 0x00CA0000",
            "window created: view 101 style 0x50000000",
            "document: new",
            "window shown: frame \"Module1\"",
            "window painted: frame \"Module1\""
        }.Concat(about).Concat(about).Concat(new[]
        {
            "window destroyed: view 101",
            "window destroyed: frame \"Module1\"",
            "OLE shut down",
            "GDI+ shut down: token " + token,
            "application object destroyed"
        }), lines);
        Assert.Equal(0, exitCode);
    }

    [Fact]
    public void TheExitCommandClosesTheMainWindowAndTheArgumentIsTheDocumentOpened()
    {
        string document = Path.GetTempFileName();
        // The exit command comes first, so the About command after it never shows its dialog.
        var (exitCode, lines, _) = Stand.Run(Stand.Folder, "57665\n57664\n", document);
        File.Delete(document);
        Assert.Contains("document opened: " + document, lines);
        Assert.DoesNotContain("dialog shown: dialog 100", lines);
        // The frame's destruction is followed by exactly three lines, as in the full shutdown
        // sequence.
        Assert.Equal("window destroyed: frame \"Module1\"", lines[lines.Length - 4]);
        Assert.Equal(0, exitCode);
    }

    [Fact]
    public void ADocumentThatCannotBeOpenedEndsTheProgramWithTheMessageInsteadOfAWindow()
    {
        string missing = Path.Combine(Path.GetTempPath(), "no-such-document");
        var (_, lines, _) = Stand.Run(Stand.Folder, "57664\n", missing);
        Assert.Contains("message box: Failed to open document: " + missing, lines);
        Assert.DoesNotContain(lines, line => line.StartsWith("window shown") || line.StartsWith("dialog shown"));
        // Even when the document cannot be opened, shutdown still prints OLE shut down third from
        // last and the application object's destruction last.
        Assert.Equal(new[] { "OLE shut down", "application object destroyed" }, new[] { lines[lines.Length - 3], lines[lines.Length - 1] });
    }
}
