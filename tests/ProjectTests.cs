/*
 * Runs RCProject and RCScan against project files written into a fresh temporary folder per test.
 * It covers load codes, scan properties, saved user edits, read-only refusals, copying scans,
 * permanent deletion, the memory limit and structured scans. Most tests share the Site text, and
 * their expected counts derive from it.
 */
using System;
using System.IO;
using Autodesk.RealityComputing.Managed;
using Xunit;

public class ProjectTests
{
    /// <summary>
    /// Site gives unit 1, which reads back as Meter. It has a structured scan a.rcs with 1000
    /// points, 10 of them marked deleted, and a plain scan b.rcs with 500 points, 5 deleted. It
    /// ends with two clips, roof before wall.
    /// </summary>
    private const string Site = "unit 1\n"
        + "scan a.rcs points=1000 group=2 type=1 intensity=0.5,2 normals=1 colors=1 intensities=1 segmentinfo=1 timestamps=1"
        + " width=10 height=20 azimuth=0,6.25 elevation=-1,1 segments=3 deleted=10   # structured\n"
        + "\n"
        + "scan b.rcs points=500 deleted=5\n"
        + "clip roof\n"
        + "clip wall\n";

    // Writes the project file, and the scan files it names, into a new temporary folder.
    private static string WriteProject(string text, params string[] scanFiles)
    {
        // A GUID-named folder keeps each call's files apart, including any copied scans.
        string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        foreach (string scan in scanFiles)
            File.WriteAllText(Path.Combine(folder, scan), "points");
        // The project is always named site.rcp, which is why copied scans land in a folder named
        // site.
        string path = Path.Combine(folder, "site.rcp");
        File.WriteAllText(path, text);
        return path;
    }

    [Fact]
    public void OpensAndReadsTheFigures()
    {
        using var project = new RCProject(WriteProject(Site), RCFileAccess.ReadOnly, RCProjectUserEdits.All);
        Assert.Equal(RCCode.rcOK, project.GetProjectLoadCode());
        Assert.Equal(RCUnitType.Meter, project.GetUnitType());
        Assert.Equal(1500UL, project.GetNumberOfPoints());
        Assert.Equal(2, project.GetNumberOfScans());
        Assert.Equal(1, project.GetNumberOfStructuredScans());
        Assert.Equal(RCCode.rcOK, project.RemoveAllTemporarySpatialFilters());
        project.Dispose();
        // Once the project is disposed, its queries throw NullReferenceException.
        Assert.Throws<NullReferenceException>(() => project.GetNumberOfScans());
    }

    [Fact]
    public void LoadCodes()
    {
        string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".rcp");
        // ReadWrite does not create a missing file and reports rcFileNotExist. Overwrite starts an
        // empty project with no scans, which Save then writes to disk.
        using (var project = new RCProject(missing, RCFileAccess.ReadWrite, RCProjectUserEdits.All))
            Assert.Equal(RCCode.rcFileNotExist, project.GetProjectLoadCode());
        using (var project = new RCProject(missing, RCFileAccess.Overwrite, RCProjectUserEdits.All))
        {
            Assert.Equal(RCCode.rcOK, project.GetProjectLoadCode());
            Assert.Equal(0, project.GetNumberOfScans());
            Assert.Equal(RCCode.rcOK, project.Save());
        }
        Assert.True(File.Exists(missing));
        // Opening the temporary folder itself, not a file, gives rcFileOpenFailed.
        using (var project = new RCProject(Path.GetTempPath(), RCFileAccess.ReadOnly, RCProjectUserEdits.All))
            Assert.Equal(RCCode.rcFileOpenFailed, project.GetProjectLoadCode());
        // Each bad line appended to a valid Site makes the whole load fail with rcFileCorrupt and
        // keep no scans. The lines are an unknown unit, an unknown key, a scan without a file
        // name, an unknown keyword and a key without a value.
        foreach (string corrupt in new[] { "unit x\n", "scan a.rcs points=1 colour=1\n", "scan\n", "layer x\n", "scan a.rcs width\n" })
        {
            using var project = new RCProject(WriteProject(Site + corrupt), RCFileAccess.ReadOnly, RCProjectUserEdits.All);
            Assert.Equal(RCCode.rcFileCorrupt, project.GetProjectLoadCode());
            Assert.Equal(0, project.GetNumberOfScans());
        }
    }

    [Fact]
    public void ReadsScanProperties()
    {
        using var project = new RCProject(WriteProject(Site), RCFileAccess.ReadOnly, RCProjectUserEdits.All);
        using RCScan scan = project.GetScan(0);
        Assert.Equal(1000UL, scan.GetNumberOfPoints());
        Assert.Equal(2, scan.GetGroupId());
        // type=1 reads as Mobile, while scan b, which names no type, reads as Stationary.
        Assert.Equal(RCScanType.Mobile, scan.GetType());
        Assert.Equal((0.5f, 2f), (scan.GetIntensityMinValue(), scan.GetIntensityMaxValue()));
        Assert.True(scan.IsStructured() && scan.HasNormals() && scan.HasColors() && scan.HasIntensities());
        Assert.True(scan.HasSegmentInfo() && scan.HasTimeStamp());
        Assert.Equal((10UL, 20UL), (scan.GetStructuredScanWidth(), scan.GetStructuredScanHeight()));
        Assert.Equal((0, 6.25), (scan.GetStructuredScanAzimuthStart(), scan.GetStructuredScanAzimuthEnd()));
        Assert.Equal((-1, 1), (scan.GetStructuredScanElevationStart(), scan.GetStructuredScanElevationEnd()));
        using RCScan plain = project.GetScan(1);
        Assert.False(plain.IsStructured() || plain.HasNormals() || plain.HasColors());
        Assert.Equal(RCScanType.Stationary, plain.GetType());

        using RCScan pastEnd = project.GetScan(2);
        Assert.Throws<NullReferenceException>(() => pastEnd.GetNumberOfPoints());
        using RCStructuredScan structuredPastEnd = project.GetStructuredScan(1);
        Assert.Throws<NullReferenceException>(() => structuredPastEnd.IsLoaded());
    }

    [Fact]
    public void UserEditsAreSaved()
    {
        string path = WriteProject(Site);
        using (var project = new RCProject(path, RCFileAccess.ReadWrite, RCProjectUserEdits.All))
        {
            // RemoveLastClip removes wall, the later clip, so the saved file ends with the roof
            // clip.
            Assert.Equal(RCCode.rcOK, project.RemoveLastClip());
            Assert.Equal(RCCode.rcOK, project.Save());
        }
        Assert.EndsWith("clip roof\n", File.ReadAllText(path));
        using (var project = new RCProject(path, RCFileAccess.ReadWrite, RCProjectUserEdits.All))
        {
            Assert.Equal(RCCode.rcOK, project.RemoveAllClips());
            Assert.Equal(RCCode.rcFailed, project.RemoveLastClip());
            project.ClearUserEdits();
            // After ClearUserEdits there is nothing to delete, and the reopened project below
            // behaves the same. The scan settings written by Save still read back there.
            Assert.False(project.PermanentlyDeletePoints());
            Assert.Equal(RCCode.rcOK, project.Save());
        }
        using (var project = new RCProject(path, RCFileAccess.ReadWrite, RCProjectUserEdits.All))
        {
            Assert.Equal(RCCode.rcFailed, project.RemoveLastClip());
            Assert.False(project.PermanentlyDeletePoints());
            using RCScan scan = project.GetScan(0);
            Assert.Equal(0.5f, scan.GetIntensityMinValue());
            Assert.Equal(6.25, scan.GetStructuredScanAzimuthEnd());
            Assert.True(scan.HasTimeStamp());
        }
        // With RCProjectUserEdits.None the clips and deletion marks in Site are not applied, so
        // neither edit has anything to act on.
        using (var project = new RCProject(WriteProject(Site), RCFileAccess.ReadWrite, RCProjectUserEdits.None))
        {
            Assert.Equal(RCCode.rcFailed, project.RemoveLastClip());
            Assert.False(project.PermanentlyDeletePoints());
        }
    }

    [Fact]
    public void ReadOnlyRefusesChanges()
    {
        using var project = new RCProject(WriteProject(Site, "a.rcs", "b.rcs"), RCFileAccess.ReadOnly, RCProjectUserEdits.All);
        Assert.Equal(RCCode.rcReadOnly, project.Save());
        Assert.Equal(RCCode.rcReadOnly, project.CopyScansToProjectFolder());
        Assert.False(project.PermanentlyDeletePoints());
        using RCStructuredScan scan = project.GetStructuredScan(0);
        // A read-only project can still load a structured scan whose file exists, but saving the
        // scan is refused.
        Assert.True(scan.Load());
        Assert.Equal(RCCode.rcReadOnly, scan.Save());
    }

    [Fact]
    public void CopiesScansToProjectFolder()
    {
        string path = WriteProject(Site, "a.rcs");
        using (var project = new RCProject(path, RCFileAccess.ReadWrite, RCProjectUserEdits.All))
            Assert.Equal(RCCode.rcFileNotExist, project.CopyScansToProjectFolder());
        File.WriteAllText(Path.Combine(Path.GetDirectoryName(path), "b.rcs"), "points");
        using (var project = new RCProject(path, RCFileAccess.ReadWrite, RCProjectUserEdits.All))
            Assert.Equal(RCCode.rcOK, project.CopyScansToProjectFolder());
        string folder = Path.Combine(Path.GetDirectoryName(path), "site");
        Assert.True(File.Exists(Path.Combine(folder, "a.rcs")) && File.Exists(Path.Combine(folder, "b.rcs")));
        File.Delete(Path.Combine(Path.GetDirectoryName(path), "a.rcs"));
        using (var project = new RCProject(path, RCFileAccess.ReadWrite, RCProjectUserEdits.All))
        {
            using RCStructuredScan scan = project.GetStructuredScan(0);
            // The original a.rcs was deleted above, yet the scan loads and copying succeeds again
            // with the copies already in the site folder.
            Assert.True(scan.Load());
            Assert.Equal(RCCode.rcOK, project.CopyScansToProjectFolder());
        }

        // A project whose name has a space, and two scans of one file name in two folders.
        path = WriteProject("scan x/a.rcs points=1\nscan y/a.rcs points=2\n");
        string named = Path.Combine(Path.GetDirectoryName(path), "my site.rcp");
        File.Move(path, named);
        foreach (string scan in new[] { "x", "y" })
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetDirectoryName(path), scan)).FullName, "a.rcs"), scan);
        // Both scans are named a.rcs, so the copy returns rcDuplicateFiles. With one scan left,
        // the copy succeeds despite the space in the project name.
        using (var project = new RCProject(named, RCFileAccess.ReadWrite, RCProjectUserEdits.All))
            Assert.Equal(RCCode.rcDuplicateFiles, project.CopyScansToProjectFolder());
        File.WriteAllText(named, "scan x/a.rcs points=1\n");
        using (var project = new RCProject(named, RCFileAccess.ReadWrite, RCProjectUserEdits.All))
            Assert.Equal(RCCode.rcOK, project.CopyScansToProjectFolder());
        using (var project = new RCProject(named, RCFileAccess.ReadWrite, RCProjectUserEdits.All))
            Assert.Equal((RCCode.rcOK, 1UL), (project.GetProjectLoadCode(), project.GetNumberOfPoints()));
    }

    [Fact]
    public void PermanentlyDeletesMarkedPoints()
    {
        string path = WriteProject(Site);
        using var project = new RCProject(path, RCFileAccess.ReadWrite, RCProjectUserEdits.All);
        Assert.True(project.PermanentlyDeletePoints());
        // 10 points of a and 5 of b were marked deleted, so 1500 - 15 = 1485 remain. The second
        // call has nothing left to delete and returns false.
        Assert.Equal(1485UL, project.GetNumberOfPoints());
        Assert.False(project.PermanentlyDeletePoints());
    }

    [Fact]
    public void KeepsTheMemoryLimit()
    {
        using var project = new RCProject(WriteProject(Site), RCFileAccess.ReadOnly, RCProjectUserEdits.All);
        // The limit starts at 0 and can be set even on a read-only project.
        Assert.Equal(0UL, project.GetSystemMemoryLimitInMB());
        project.SetSystemMemoryLimitInMB(2048);
        Assert.Equal(2048UL, project.GetSystemMemoryLimitInMB());
    }

    [Fact]
    public void StructuredScanLoadsProcessesAndSaves()
    {
        string path = WriteProject(Site);
        using var project = new RCProject(path, RCFileAccess.ReadWrite, RCProjectUserEdits.All);
        using RCStructuredScan scan = project.GetStructuredScan(0);
        // The segment count comes from segments=3 before anything is loaded.
        Assert.Equal(3u, scan.GetSegmentCount());
        // a.rcs does not exist yet, so load, process and save all fail until it is written.
        Assert.False(scan.Load());
        Assert.False(scan.Process());
        Assert.Equal(RCCode.rcFailed, scan.Save());
        File.WriteAllText(Path.Combine(Path.GetDirectoryName(path), "a.rcs"), "points");
        Assert.True(scan.Load());
        Assert.True(scan.IsLoaded() && scan.Process());
        Assert.Equal(RCCode.rcOK, scan.Save());
        // Unload drops the loaded state, so IsLoaded turns false again.
        scan.Unload();
        Assert.False(scan.IsLoaded());
    }
}
