/*
 * Checks the module's load and unload machinery in this process: the staged initialisation that
 * Load drives, the per-domain exit lists and their shared lock, and the cleanup that runs when
 * loading fails. Exit functions record their order in a shared list or throw. Every test shares
 * the one loaded module, so tests that replace the exit-list globals, the domain count or the lock
 * save them first and restore them in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;

public unsafe class ModuleLoadTests
{
    /// <summary>
    /// Holds the order in which ExitFirst (1) and ExitSecond (2) ran; it is cleared before each run
    /// that reads it.
    /// </summary>
    private static readonly List<int> ran = new List<int>();

    private static void ExitFirst() => ran.Add(1);

    private static void ExitSecond() => ran.Add(2);

    private static void ExitThrowing() => throw new InvalidOperationException("exit");

    [Fact]
    public void TheLoadRunsEveryStageAndAFailedStageReportsItsMessage()
    {
        Stand.Load();
        // Load must leave all four initialisation stages completed, the domain count at 1 and the
        // module marked initialised.
        Assert.Equal(b.Progress.State.@__completed, Module1.vtablesInitState);
        Assert.Equal(b.Progress.State.@__completed, Module1.nativeInitState);
        Assert.Equal(b.Progress.State.@__completed, Module1.perProcessInitState);
        Assert.Equal(b.Progress.State.@__completed, Module1.perAppDomainInitState);
        Assert.Equal(1, Module1.vn);
        Assert.Equal(1, Module1.moduleInitialized);
        // Once loading is done, slot 1 of the module state holds the application object.
        Assert.Equal((int)Module1.theApp, ((int*)Module1.AfxGetModuleState())[1]);
        // Without the stand-in the first stage fails: its message, and the domain count undone.
        string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        File.Copy(Path.Combine(Stand.Folder, "Module1.exe"), Path.Combine(folder, "Module1.exe"));
        File.Copy(Path.Combine(Stand.Folder, "Module1.exe.config"), Path.Combine(folder, "Module1.exe.config"));
        // Only the executable and its config are copied, so the run cannot find its native
        // library. The error output must then name the vtable stage and a DllNotFoundException,
        // with nothing on standard output and a nonzero exit code.
        var (exitCode, lines, errors) = Stand.Run(folder, "");
        Directory.Delete(folder, true);
        Assert.Contains("b.ModuleLoadException: The C++ module failed to load during vtable initialization.", errors);
        Assert.Contains("System.DllNotFoundException", errors);
        Assert.Empty(lines);
        Assert.NotEqual(0, exitCode);
    }

    [Fact]
    public void AFailureWhileCleaningUpCarriesTheLoadFailureAndItsOwn()
    {
        Stand.Load();
        uint size = Module1.__exit_list_size_app_domain;
        void* begin = Module1.__onexitbegin_app_domain;
        void* end = Module1.__onexitend_app_domain;
        // A new domain exit list, with its lock reference, whose entry throws.
        Module1._initatexit_app_domain();
        fixed (uint* newSize = &Module1.__exit_list_size_app_domain)
        fixed (void** newEnd = &Module1.__onexitend_app_domain)
        fixed (void** newBegin = &Module1.__onexitbegin_app_domain)
        {
            // Fixed pins the globals so the helper can append through their addresses.
            Module1._atexit_helper(&ExitThrowing, newSize, newEnd, newBegin);
        }
        var load = new Exception("load");
        try
        {
            // The cleanup wraps both failures, with the load exception as InnerException and the
            // exit function's exception as NestedException; the domain count drops to 0 and the
            // list is emptied.
            var failure = Assert.Throws<b.ModuleLoadExceptionHandlerException>(() => Module1.CleanupModule(null, load));
            Assert.Same(load, failure.InnerException);
            Assert.Equal("exit", failure.NestedException.Message);
            Assert.Equal(0, Module1.vn);
            Assert.Equal(0u, Module1.__exit_list_size_app_domain);
        }
        finally
        {
            // This undoes the decrement and puts back the saved list, so later tests run against
            // the loaded module's own list.
            Interlocked.Increment(ref Module1.vn);
            Module1.__exit_list_size_app_domain = size;
            Module1.__onexitbegin_app_domain = begin;
            Module1.__onexitend_app_domain = end;
        }
    }

    [Fact]
    public void AnExitListGrowsKeepingItsEntriesInOrderAndRunsLastInFirstOutThenIsFreed()
    {
        Stand.Load();
        // A list as _initatexit_m makes one, with its own lock reference.
        Module1.InitializeLock();
        uint size = 32;
        // The 128 bytes give room for the initial 32 entries of 4 bytes each, and begin is stored
        // encoded, as the helper expects.
        void* begin = Module1.EncodePointer(Marshal.AllocHGlobal(128).ToPointer());
        void* end = begin;
        var expected = new List<int>();
        for (int i = 0; i < 40; i++)
        {
            delegate*<void> exit = i % 3 == 0 ? (delegate*<void>)&ExitFirst : &ExitSecond;
            Assert.Equal(0, Module1._atexit_helper(exit, &size, &end, &begin));
            // Inserting at the front models last-in-first-out: entry 39 (39 % 3 == 0, so 1) runs
            // first and entry 0 runs last.
            expected.Insert(0, i % 3 == 0 ? 1 : 2);
        }
        // Forty entries exceed the initial 32, so the list must have grown.
        Assert.True(size > 32);
        ran.Clear();
        Module1.RunExitList(ref size, ref begin, ref end);
        Assert.Equal(expected, ran);
        Assert.Equal(0u, size);
        // After running, the size is 0 and the stored begin decodes to null, so the list has been
        // freed.
        Assert.True(Module1.DecodePointer(begin) == null);
    }

    [Fact]
    public void TheLockComesWithTheFirstReferenceAndGoesWithTheLastAndNothingIsAddedWithoutIt()
    {
        Stand.Load();
        void* handle = Module1.lockHandle;
        int references = Module1.lockRefCount;
        uint size = 32;
        void* begin = Module1.EncodePointer(Marshal.AllocHGlobal(128).ToPointer());
        void* end = begin;
        try
        {
            Module1.lockHandle = null;
            // With no lock handle, nothing is added and the helper returns -1.
            Assert.Equal(-1, Module1._atexit_helper(&ExitFirst, &size, &end, &begin));
            Assert.True(Module1.InitializeLock());
            object lockObject = Module1.aiy();
            Assert.True(Module1.InitializeLock());
            Assert.Same(lockObject, Module1.aiy());
            // Both InitializeLock calls yield one lock object, counted as two references.
            Assert.Equal(2, Module1.lockRefCount);
            // A null function is refused with -1 even while the lock exists.
            Assert.Equal(-1, Module1._atexit_helper(null, &size, &end, &begin));
            Assert.Equal(0, Module1._atexit_helper(&ExitFirst, &size, &end, &begin));
            // The first release leaves the lock for the remaining reference; the second removes it
            // and clears the handle.
            Module1.UninitializeLock();
            Assert.True(Module1.LockExists());
            Module1.UninitializeLock();
            Assert.False(Module1.LockExists());
            Assert.True(Module1.lockHandle == null);
        }
        finally
        {
            // Restores the saved lock and count, then frees the list's memory through its decoded
            // pointer.
            Module1.lockHandle = handle;
            Module1.lockRefCount = references;
            Marshal.FreeHGlobal((IntPtr)Module1.DecodePointer(begin));
        }
    }
}
