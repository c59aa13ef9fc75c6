/*
 * Opens the project named by the single argument read-only with all user edits and prints its load
 * code. It exits with 1 unless that code is rcOK. Otherwise it prints the unit, the point and scan
 * counts, and one line per scan. A wrong argument count prints the usage and exits with 2.
 */
using System;
using Autodesk.RealityComputing.Managed;

// Opens a project file read-only with all user edits and prints what it holds.
if (args.Length != 1)
{
    Console.Error.WriteLine("usage: ProjectInfo <project file>");
    return 2;
}

// The using declaration keeps the project open until the program returns, so every scan below is
// read while it is alive.
using var project = new RCProject(args[0], RCFileAccess.ReadOnly, RCProjectUserEdits.All);
RCCode code = project.GetProjectLoadCode();
Console.WriteLine("Load code: " + code);
if (code != RCCode.rcOK)
    return 1;

Console.WriteLine("Unit: " + project.GetUnitType());
Console.WriteLine("Points: " + project.GetNumberOfPoints());
Console.WriteLine("Scans: " + project.GetNumberOfScans());
Console.WriteLine("Structured scans: " + project.GetNumberOfStructuredScans());
for (int i = 0; i < project.GetNumberOfScans(); i++)
{
    using RCScan scan = project.GetScan(i);
    // Width and height are read only for a structured scan; any other scan prints no.
    string structured = scan.IsStructured() ? scan.GetStructuredScanWidth() + " x " + scan.GetStructuredScanHeight() : "no";
    Console.WriteLine("Scan " + i + ": " + scan.GetNumberOfPoints() + " points, group " + scan.GetGroupId()
        + ", " + scan.GetType() + ", structured " + structured
        + (scan.HasNormals() ? ", normals" : "") + (scan.HasColors() ? ", colors" : "")
        + (scan.HasIntensities() ? ", intensities" : ""));
}
return 0;
