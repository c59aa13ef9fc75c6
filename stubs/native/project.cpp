// Stand-in for the native point-cloud SDK, which cannot be had here: projects read from and
// saved to a small text file, their scans and their structured scans.
//
// One entry a line; '#' starts a comment; blank lines are skipped:
//   unit <n>
//   scan <file> key=value ...   (file relative to the project file's folder; quotes keep a space in it)
//   clip <name>
#include "rcnative.h"
#include <charconv>
#include <filesystem>
#include <fstream>
#include <iomanip>
#include <map>
#include <memory>
#include <sstream>
#include <string>
#include <vector>

namespace fs = std::filesystem;

struct Project;

struct Scan
{
    Project* project;
    std::string file;
    uint64_t points = 0, width = 0, height = 0, segments = 0, deleted = 0;
    int group = 0, type = 0;
    float intensityMin = 0, intensityMax = 0;
    bool normals = false, colors = false, intensities = false, segmentInfo = false, timeStamps = false;
    double azimuthStart = 0, azimuthEnd = 0, elevationStart = 0, elevationEnd = 0;
    bool loaded = false;

    bool structured() const { return width > 0 && height > 0; }
};

struct Project
{
    fs::path path;
    int access;
    int loadCode = rcOK;
    int unit = 0;
    std::vector<std::unique_ptr<Scan>> scans;
    std::vector<std::string> clips;
    uint64_t memoryLimitInMB = 0;

    fs::path scanPath(const Scan& s) const { return path.parent_path() / s.file; }
};

template <class T> static bool parse(const std::string& text, T& value)
{
    auto end = text.data() + text.size();
    auto result = std::from_chars(text.data(), end, value);
    return result.ec == std::errc() && result.ptr == end;
}

static bool parse(const std::string& text, bool& value)
{
    int number;
    if (!parse(text, number))
        return false;
    value = number != 0;
    return true;
}

template <class T> static bool parsePair(const std::string& text, T& first, T& second)
{
    auto comma = text.find(',');
    return comma != std::string::npos && parse(text.substr(0, comma), first) && parse(text.substr(comma + 1), second);
}

static bool parseKey(Scan& s, const std::string& key, const std::string& value)
{
    if (key == "points") return parse(value, s.points);
    if (key == "group") return parse(value, s.group);
    if (key == "type") return parse(value, s.type);
    if (key == "intensity") return parsePair(value, s.intensityMin, s.intensityMax);
    if (key == "normals") return parse(value, s.normals);
    if (key == "colors") return parse(value, s.colors);
    if (key == "intensities") return parse(value, s.intensities);
    if (key == "segmentinfo") return parse(value, s.segmentInfo);
    if (key == "timestamps") return parse(value, s.timeStamps);
    if (key == "width") return parse(value, s.width);
    if (key == "height") return parse(value, s.height);
    if (key == "azimuth") return parsePair(value, s.azimuthStart, s.azimuthEnd);
    if (key == "elevation") return parsePair(value, s.elevationStart, s.elevationEnd);
    if (key == "segments") return parse(value, s.segments);
    if (key == "deleted") return parse(value, s.deleted);
    return false;
}

// Reads one line's words into the project; false when the line cannot be read.
static bool parseLine(Project& p, std::istringstream& words, const std::string& entry)
{
    std::string word, extra;
    if (entry == "unit")
        return (words >> word) && parse(word, p.unit) && !(words >> extra);
    if (entry == "clip")
    {
        if (!(words >> word) || (words >> extra))
            return false;
        p.clips.push_back(word);
        return true;
    }
    if (entry != "scan")
        return false;
    auto scan = std::make_unique<Scan>();
    scan->project = &p;
    if (!(words >> std::quoted(scan->file)))
        return false;
    while (words >> word)
    {
        auto equals = word.find('=');
        if (equals == std::string::npos || !parseKey(*scan, word.substr(0, equals), word.substr(equals + 1)))
            return false;
    }
    p.scans.push_back(std::move(scan));
    return true;
}

static void clearUserEdits(Project& p)
{
    p.clips.clear();
    for (auto& s : p.scans)
        s->deleted = 0;
}

static int load(Project& p, int userEdits)
{
    if (!fs::exists(p.path))
        return p.access == Overwrite ? rcOK : rcFileNotExist;
    std::ifstream in(p.path);
    if (!in || fs::is_directory(p.path))
        return rcFileOpenFailed;
    std::string line;
    while (std::getline(in, line))
    {
        std::istringstream words(line.substr(0, line.find('#')));
        std::string entry;
        if ((words >> entry) && !parseLine(p, words, entry))
        {
            p.unit = 0;
            p.scans.clear();
            p.clips.clear();
            return rcFileCorrupt;
        }
    }
    if (userEdits == NoEdits)
        clearUserEdits(p);
    return rcOK;
}

template <class T> static std::string text(T value)
{
    char buffer[64];
    return std::string(buffer, std::to_chars(buffer, buffer + sizeof buffer, value).ptr);
}

RC_EXPORT int RCProject_Save(Project* p);

RC_EXPORT Project* RCProject_Open(const char* filePath, int fileAccess, int userEdits)
{
    auto p = new Project{filePath, fileAccess};
    p->loadCode = load(*p, userEdits);
    return p;
}

RC_EXPORT void RCProject_Release(Project* p) { delete p; }
RC_EXPORT int RCProject_GetProjectLoadCode(Project* p) { return p->loadCode; }
RC_EXPORT int RCProject_GetUnitType(Project* p) { return p->unit; }
RC_EXPORT int RCProject_GetNumberOfScans(Project* p) { return static_cast<int>(p->scans.size()); }

RC_EXPORT uint64_t RCProject_GetNumberOfPoints(Project* p)
{
    uint64_t points = 0;
    for (auto& s : p->scans)
        points += s->points;
    return points;
}

RC_EXPORT int RCProject_GetNumberOfStructuredScans(Project* p)
{
    int count = 0;
    for (auto& s : p->scans)
        count += s->structured();
    return count;
}

// The scan cells belong to the project: releasing a cell leaves its scan alone.
RC_EXPORT RCHandle* RCProject_GetScan(Project* p, int index)
{
    bool inRange = index >= 0 && index < static_cast<int>(p->scans.size());
    return new RCHandle{inRange ? p->scans[index].get() : nullptr, nullptr};
}

RC_EXPORT RCHandle* RCProject_GetStructuredScan(Project* p, int index)
{
    for (auto& s : p->scans)
        if (s->structured() && index-- == 0)
            return new RCHandle{s.get(), nullptr};
    return new RCHandle{nullptr, nullptr};
}

// Nothing adds a temporary filter, so there is none to remove.
RC_EXPORT int RCProject_RemoveAllTemporarySpatialFilters(Project*) { return rcOK; }

RC_EXPORT void RCProject_ClearUserEdits(Project* p) { clearUserEdits(*p); }

RC_EXPORT int RCProject_RemoveLastClip(Project* p)
{
    if (p->clips.empty())
        return rcFailed;
    p->clips.pop_back();
    return rcOK;
}

RC_EXPORT int RCProject_RemoveAllClips(Project* p)
{
    p->clips.clear();
    return rcOK;
}

RC_EXPORT void RCProject_SetSystemMemoryLimitInMB(Project* p, uint64_t megaBytes) { p->memoryLimitInMB = megaBytes; }
RC_EXPORT uint64_t RCProject_GetSystemMemoryLimitInMB(Project* p) { return p->memoryLimitInMB; }

RC_EXPORT int RCProject_Save(Project* p)
{
    if (p->access == ReadOnly)
        return rcReadOnly;
    std::ofstream out(p->path);
    out << "unit " << p->unit << "\n";
    for (auto& s : p->scans)
        out << "scan " << std::quoted(s->file) << " points=" << s->points << " group=" << s->group << " type=" << s->type
            << " intensity=" << text(s->intensityMin) << "," << text(s->intensityMax) << " normals=" << s->normals
            << " colors=" << s->colors << " intensities=" << s->intensities << " segmentinfo=" << s->segmentInfo
            << " timestamps=" << s->timeStamps << " width=" << s->width << " height=" << s->height
            << " azimuth=" << text(s->azimuthStart) << "," << text(s->azimuthEnd) << " elevation=" << text(s->elevationStart)
            << "," << text(s->elevationEnd) << " segments=" << s->segments << " deleted=" << s->deleted << "\n";
    for (auto& clip : p->clips)
        out << "clip " << clip << "\n";
    out.close();
    return out ? rcOK : rcFileOpenFailed;
}

RC_EXPORT int RCProject_CopyScansToProjectFolder(Project* p)
{
    if (p->access == ReadOnly)
        return rcReadOnly;
    // Copies of one file name from two files would overwrite each other.
    std::map<fs::path, fs::path> sources;
    for (auto& s : p->scans)
    {
        fs::path source = p->scanPath(*s);
        if (!fs::exists(source))
            return rcFileNotExist;
        auto [named, added] = sources.emplace(fs::path(s->file).filename(), source);
        if (!added && !fs::equivalent(named->second, source))
            return rcDuplicateFiles;
    }
    fs::path folder = p->path.stem();
    std::error_code error;
    fs::create_directories(p->path.parent_path() / folder, error);
    for (auto& s : p->scans)
    {
        fs::path copy = folder / fs::path(s->file).filename();
        fs::path source = p->scanPath(*s), target = p->path.parent_path() / copy;
        if (!fs::exists(target) || !fs::equivalent(source, target))
            fs::copy_file(source, target, fs::copy_options::overwrite_existing, error);
        if (error)
            return rcFailed;
        s->file = copy.string();
    }
    return RCProject_Save(p);
}

RC_EXPORT bool RCProject_PermanentlyDeletePoints(Project* p)
{
    uint64_t deleted = 0;
    for (auto& s : p->scans)
        deleted += s->deleted;
    if (p->access == ReadOnly || deleted == 0)
        return false;
    for (auto& s : p->scans)
    {
        s->points -= std::min(s->deleted, s->points);
        s->deleted = 0;
    }
    return true;
}

static Scan* scan(RCHandle* cell) { return static_cast<Scan*>(cell->mNativeObject); }

RC_EXPORT uint64_t RCScan_GetNumberOfPoints(RCHandle* c) { return scan(c)->points; }
RC_EXPORT int RCScan_GetGroupId(RCHandle* c) { return scan(c)->group; }
RC_EXPORT float RCScan_GetIntensityMaxValue(RCHandle* c) { return scan(c)->intensityMax; }
RC_EXPORT float RCScan_GetIntensityMinValue(RCHandle* c) { return scan(c)->intensityMin; }
RC_EXPORT bool RCScan_IsStructured(RCHandle* c) { return scan(c)->structured(); }
RC_EXPORT int RCScan_GetType(RCHandle* c) { return scan(c)->type; }
RC_EXPORT bool RCScan_HasNormals(RCHandle* c) { return scan(c)->normals; }
RC_EXPORT bool RCScan_HasColors(RCHandle* c) { return scan(c)->colors; }
RC_EXPORT bool RCScan_HasIntensities(RCHandle* c) { return scan(c)->intensities; }
RC_EXPORT bool RCScan_HasSegmentInfo(RCHandle* c) { return scan(c)->segmentInfo; }
RC_EXPORT bool RCScan_HasTimeStamp(RCHandle* c) { return scan(c)->timeStamps; }
RC_EXPORT uint64_t RCScan_GetStructuredScanWidth(RCHandle* c) { return scan(c)->width; }
RC_EXPORT uint64_t RCScan_GetStructuredScanHeight(RCHandle* c) { return scan(c)->height; }
RC_EXPORT double RCScan_GetStructuredScanAzimuthStart(RCHandle* c) { return scan(c)->azimuthStart; }
RC_EXPORT double RCScan_GetStructuredScanAzimuthEnd(RCHandle* c) { return scan(c)->azimuthEnd; }
RC_EXPORT double RCScan_GetStructuredScanElevationStart(RCHandle* c) { return scan(c)->elevationStart; }
RC_EXPORT double RCScan_GetStructuredScanElevationEnd(RCHandle* c) { return scan(c)->elevationEnd; }

// A structured scan is its project's scan; Load reads nothing but checks that its file is there.
RC_EXPORT bool RCStructuredScan_Load(Scan* s) { return s->loaded = fs::exists(s->project->scanPath(*s)); }
RC_EXPORT void RCStructuredScan_Unload(Scan* s) { s->loaded = false; }
RC_EXPORT bool RCStructuredScan_IsLoaded(Scan* s) { return s->loaded; }
RC_EXPORT bool RCStructuredScan_Process(Scan* s) { return s->loaded; }
RC_EXPORT int RCStructuredScan_Save(Scan* s)
{
    if (s->project->access == ReadOnly)
        return rcReadOnly;
    return s->loaded ? rcOK : rcFailed;
}
RC_EXPORT uint64_t RCStructuredScan_GetSegmentCount(Scan* s) { return s->segments; }
