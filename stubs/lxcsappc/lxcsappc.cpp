// Stand-in for lxcsappc.dll, the log viewer's native bridge that Welvezo's Application, View, Settings,
// FileWriter and MarshalTest call (declarations: src/lxcsdb/Source/CSAPPDLL.cs). The viewer itself is not
// rebuilt: this plain C++17 stand-in exports only what the C# code calls.
// - Streams are real: a list of tagged values (integer, double, UTF-16 string) with a read cursor; reads
//   convert between the numeric types and answer 0, false or "" past the end.
// - Objects are handles (application, views, settings, file writers, marshal tests); one mutex guards them.
//   Each function answers a new stream: true then its results, or false then a message. Input streams
//   are released once read. X_setP stores its input values on the object, X_getP answers them.
// - Real: macro output and log file, views over a file's lines (0-based line numbers) with find,
//   settings Push/Pop, file writers, marshal tests, IsMatch, version, ticks, time strings, ShowGraph.
//   Every other function answers true with no results.
#include <algorithm>
#include <cctype>
#include <chrono>
#include <cstdint>
#include <cstdio>
#include <cstdlib>
#include <ctime>
#include <deque>
#include <filesystem>
#include <fstream>
#include <map>
#include <memory>
#include <mutex>
#include <regex>
#include <sstream>
#include <stdexcept>
#include <string>
#include <unistd.h>
#include <vector>

using Str = std::u16string;
using H = uintptr_t;

struct Val { char k; int64_t i; double d; Str s; };  // k: 'i' integer/bool/pointer, 'd' double, 's' string
static Val I(int64_t x) { return {'i', x, 0, {}}; }
static Val D(double x) { return {'d', 0, x, {}}; }
static Val S(Str x) { return {'s', 0, 0, std::move(x)}; }
template <class T> static T as(const Val* x) { return !x ? T() : x->k == 'i' ? (T)x->i : x->k == 'd' ? (T)x->d : T(); }

struct Stream {
    std::deque<Val> v;  // a deque keeps readString's pointers valid
    size_t pos = 0;
    const Val* next() { return pos < v.size() ? &v[pos++] : nullptr; }
    template <class T> T num() { return as<T>(next()); }
    const Str& str() { static const Str none; const Val* x = next(); return x && x->k == 's' ? x->s : none; }
    std::vector<Val> rest() { std::vector<Val> r(v.begin() + std::min(pos, v.size()), v.end()); pos = v.size(); return r; }
};
using Vals = std::vector<Val>;
using Props = std::map<std::string, Vals>;

static std::string u8(const Str& s) {
    std::string r;
    for (size_t i = 0; i < s.size(); ++i) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < s.size()) c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (c < 0x80) r += char(c);
        else if (c < 0x800) r += {char(0xC0 | c >> 6), char(0x80 | (c & 63))};
        else if (c < 0x10000) r += {char(0xE0 | c >> 12), char(0x80 | (c >> 6 & 63)), char(0x80 | (c & 63))};
        else r += {char(0xF0 | c >> 18), char(0x80 | (c >> 12 & 63)), char(0x80 | (c >> 6 & 63)), char(0x80 | (c & 63))};
    }
    return r;
}
static Str u16(const std::string& s) {
    Str r;
    for (size_t i = 0; i < s.size();) {
        unsigned char b = s[i];
        int n = b < 0x80 ? 0 : b < 0xE0 ? 1 : b < 0xF0 ? 2 : 3;
        uint32_t c = n == 0 ? b : b & (0x3F >> n);
        for (int j = 1; j <= n && i + j < s.size(); ++j) c = c << 6 | (s[i + j] & 63);
        i += n + 1;
        if (c < 0x10000) r += char16_t(c);
        else r += {char16_t(0xD800 + ((c - 0x10000) >> 10)), char16_t(0xDC00 + (c & 0x3FF))};
    }
    return r;
}

struct Obj {
    std::string kind;
    Props props;
    std::string path;                // view: its file; file writer: the file written
    std::vector<std::string> lines;  // view: the file's lines (UTF-8)
    int64_t size = 0;                // view: bytes
    std::vector<int64_t> matches;    // view: lines of the last Find
    std::vector<Props> pushed;       // settings: Push/Pop
    bool unicode = false, open = false;  // file writer
};
using P = std::shared_ptr<Obj>;
static P make(const char* kind) { P o = std::make_shared<Obj>(); o->kind = kind; return o; }

// Never destroyed: finalizers may still call Release_... while the process ends.
struct State {
    std::recursive_mutex mtx;
    std::map<H, P> objs;
    H last = 0x100;
    P app = make("Application"), settings = make("Settings"), active;
    std::vector<P> views;
    Str output;
    std::string logPath;
    std::chrono::steady_clock::time_point start = std::chrono::steady_clock::now();
};
static State& st = *new State;

static H handleOf(const P& o) { if (!o) return 0; st.objs[++st.last] = o; return st.last; }
static void fail(const std::string& m) { throw std::runtime_error(m); }
static void answer(Stream& out, const Vals& vals) { out.v.insert(out.v.end(), vals.begin(), vals.end()); }
static P lookup(H h, const char* kind) {
    auto it = st.objs.find(h);
    if (it == st.objs.end() || it->second->kind != kind) fail(std::string("Invalid ") + kind + " handle");
    return it->second;
}

using Fn = void (*)(Obj&, Stream&, Stream&);
static H run(H h, const char* kind, H in, Fn f) {
    std::lock_guard<std::recursive_mutex> lock(st.mtx);
    Stream none, *out = new Stream, &input = in ? *(Stream*)in : none;
    try {
        P o = lookup(h, kind);
        out->v.push_back(I(1));
        f(*o, input, *out);
    } catch (std::exception& e) {
        out->v.clear();
        out->v.push_back(I(0));
        out->v.push_back(S(u16(e.what())));
    }
    if (in) delete (Stream*)in;
    return (H)out;
}

// FN0/FN1 define X_F(handle) / X_F(handle, inputStream); the block that follows is its body, with o, in, out.
#define FN(X, F, ARGS, INPUT) static void X##_##F##_(Obj&, Stream&, Stream&); \
    extern "C" H X##_##F ARGS { return run(h, #X, INPUT, X##_##F##_); } \
    static void X##_##F##_([[maybe_unused]] Obj& o, [[maybe_unused]] Stream& in, [[maybe_unused]] Stream& out)
#define FN0(X, F) FN(X, F, (H h), 0)
#define FN1(X, F) FN(X, F, (H h, H s), s)
#define NOP0(X, F) FN0(X, F) {}
#define NOP1(X, F) FN1(X, F) {}
#define PROP(X, P) FN1(X, set##P) { o.props[#P] = in.rest(); } FN0(X, get##P) { answer(out, o.props[#P]); }
#define RELEASE(X) extern "C" void Release_##X(H h) { \
    std::lock_guard<std::recursive_mutex> lock(st.mtx); auto it = st.objs.find(h); \
    if (it != st.objs.end() && it->second->kind == #X) st.objs.erase(it); }
#define WRITE(N, T, MK) extern "C" void write##N(H s, T x) { ((Stream*)s)->v.push_back(MK(x)); }
#define READ(N, T) extern "C" T read##N(H s) { return ((Stream*)s)->num<T>(); }

// Streams
extern "C" H createStream() { return (H) new Stream; }
extern "C" void releaseStream(H s) { delete (Stream*)s; }
extern "C" void writeString(H s, const char16_t* x) { ((Stream*)s)->v.push_back(S(x ? Str(x) : Str())); }
extern "C" const char16_t* readString(H s) { return ((Stream*)s)->str().c_str(); }
WRITE(Double, double, D) WRITE(Bool, bool, I) WRITE(Long, int64_t, I) WRITE(Int, int32_t, I) WRITE(UInt, uint32_t, I)
WRITE(UIntPtr, uintptr_t, I)
READ(Double, double) READ(Bool, bool) READ(Long, int64_t) READ(Int, int32_t) READ(UInt, uint32_t) READ(UIntPtr, uintptr_t)

extern "C" H AppHandle() {
    std::lock_guard<std::recursive_mutex> lock(st.mtx);
    static H h = handleOf(st.app);
    return h;
}
RELEASE(View) RELEASE(Settings) RELEASE(FileWriter) RELEASE(MarshalTest)

// Application: output, log, views
static void writeOutput(const Str& line) {
    std::printf("%s\n", u8(line).c_str());
    std::fflush(stdout);
    st.output += line + u'\n';
}
FN1(Application, WriteMessage) { writeOutput(in.str()); }
FN1(Application, WriteLastMessage) { writeOutput(in.str()); }
FN0(Application, getMacroOutput) { out.v.push_back(S(st.output)); }
FN0(Application, ClearMacroOutput) { st.output.clear(); }
FN1(Application, StartLogging) { st.logPath = u8(in.str()); }
FN1(Application, WriteLogMessage) { if (!st.logPath.empty()) std::ofstream(st.logPath, std::ios::app) << u8(in.str()) << '\n'; }
FN1(Application, ShowGraph) {
    in.num<int>();
    writeOutput(u"Graph: " + (in.num<bool>() ? in.str() : Str()));
}

static std::string readText(const std::string& path) {
    std::ifstream f(path, std::ios::binary);
    std::string b((std::istreambuf_iterator<char>(f)), std::istreambuf_iterator<char>());
    if (b.size() >= 2 && (unsigned char)b[0] == 0xFF && (unsigned char)b[1] == 0xFE) {  // UTF-16LE with BOM
        Str w;
        for (size_t i = 2; i + 1 < b.size(); i += 2) w += char16_t((unsigned char)b[i] | (unsigned char)b[i + 1] << 8);
        return u8(w);
    }
    return b.compare(0, 3, "\xEF\xBB\xBF") == 0 ? b.substr(3) : b;
}
FN1(Application, Open) {
    std::string path = u8(in.str());
    bool second = in.num<bool>(), mustExist = in.num<bool>();
    for (auto& v : st.views)
        if (!second && v->path == path) { st.active = v; out.v.push_back(I(handleOf(v))); return; }
    bool exists = std::filesystem::is_regular_file(path);
    if (!exists && mustExist) fail("File not found: " + path);
    auto v = make("View");
    v->path = path;
    if (exists) {
        std::istringstream text(readText(path));
        for (std::string line; std::getline(text, line);) v->lines.push_back(line.empty() || line.back() != '\r' ? line : line.substr(0, line.size() - 1));
        v->size = std::filesystem::file_size(path);
    }
    st.views.push_back(v);
    st.active = v;
    out.v.push_back(I(handleOf(v)));
}
static P viewByPath(const std::string& path) { for (auto& v : st.views) if (v->path == path) return v; return nullptr; }
FN1(Application, GetView) { size_t i = in.num<int>(); out.v.push_back(I(handleOf(i < st.views.size() ? st.views[i] : nullptr))); }
FN0(Application, getViewCount) { out.v.push_back(I(st.views.size())); }
FN0(Application, getActiveView) { out.v.push_back(I(handleOf(st.active))); }
FN1(Application, setActiveView) { st.active = in.num<bool>() ? lookup(in.num<uintptr_t>(), "View") : nullptr; }
FN1(Application, IsOpen) { out.v.push_back(I(viewByPath(u8(in.str())) != nullptr)); }
FN1(Application, GetViewByPath) { out.v.push_back(I(handleOf(viewByPath(u8(in.str()))))); }
FN0(Application, CloseAll) { st.views.clear(); st.active = nullptr; }
FN0(View, Close) {
    st.views.erase(std::remove_if(st.views.begin(), st.views.end(), [&](const P& v) { return v.get() == &o; }), st.views.end());
    if (st.active.get() == &o) st.active = st.views.empty() ? nullptr : st.views.back();
}

// Application: utilities
static std::regex makeRegex(const Str& expression, bool matchCase) {
    return std::regex(u8(expression), matchCase ? std::regex::ECMAScript : std::regex::ECMAScript | std::regex::icase);
}
FN1(Application, IsMatch) { std::string value = u8(in.str()); out.v.push_back(I(std::regex_search(value, makeRegex(in.str(), true)))); }
FN0(Application, getVersion) { out.v.push_back(S(u"lxcsappc stand-in 1.0")); }
FN0(Application, getTicks) { out.v.push_back(I(std::chrono::duration_cast<std::chrono::milliseconds>(std::chrono::steady_clock::now() - st.start).count())); }
static void timeString(Stream& out, const char* format) {
    char buf[64];
    std::time_t now = std::time(nullptr);
    std::tm tm{};
    localtime_r(&now, &tm);
    std::strftime(buf, sizeof buf, format, &tm);
    out.v.push_back(S(u16(buf)));
}
FN0(Application, getTimeString) { timeString(out, "%H:%M:%S"); }
FN0(Application, getDateString) { timeString(out, "%Y-%m-%d"); }
FN0(Application, getTimeDateString) { timeString(out, "%Y-%m-%d %H:%M:%S"); }
FN0(Application, getSixtyFour) { out.v.push_back(I(sizeof(void*) == 8)); }
FN0(Application, getSettings) { out.v.push_back(I(handleOf(st.settings))); }
FN0(Application, CreateFileWriter) { out.v.push_back(I(handleOf(make("FileWriter")))); }
FN0(Application, CreateMarshalTest) { out.v.push_back(I(handleOf(make("MarshalTest")))); }

// View
static const std::string& lineAt(Obj& v, int64_t line) {
    if (line < 0 || line >= (int64_t)v.lines.size()) fail("Line " + std::to_string(line) + " is out of range");
    return v.lines[line];
}
FN0(View, getPath) { out.v.push_back(S(u16(o.path))); }
FN0(View, getName) { out.v.push_back(S(u16(std::filesystem::path(o.path).filename()))); }
FN0(View, getTitle) { out.v.push_back(S(u16(std::filesystem::path(o.path).filename()))); }
FN0(View, getLines) { out.v.push_back(I(o.lines.size())); }
FN0(View, getSize) { out.v.push_back(I(o.size)); }
FN1(View, GetLineContent) { out.v.push_back(S(u16(lineAt(o, in.num<int64_t>())))); }
FN0(View, getCurrentLineContent) { auto& l = o.props["CurrentLine"]; out.v.push_back(S(u16(lineAt(o, as<int64_t>(l.empty() ? nullptr : &l[0]))))); }
static std::string lower(std::string s) { for (auto& c : s) c = std::tolower((unsigned char)c); return s; }
FN1(View, Find) {
    Str expression = in.str();
    bool matchCase = in.num<bool>(), regex = in.num<int>() == 1;  // SearchType.Regex; the other types search plain text
    std::regex re = regex ? makeRegex(expression, matchCase) : std::regex();
    std::string text = matchCase ? u8(expression) : lower(u8(expression));
    o.matches.clear();
    for (size_t i = 0; i < o.lines.size(); ++i)
        if (regex ? std::regex_search(o.lines[i], re) : (matchCase ? o.lines[i] : lower(o.lines[i])).find(text) != std::string::npos) o.matches.push_back(i);
    out.v.push_back(I(o.matches.size()));
}
FN0(View, getFindMatches) { out.v.push_back(I(o.matches.size())); }
FN1(View, GetFindMatch) {
    size_t i = in.num<uint32_t>();
    if (i >= o.matches.size()) fail("Find match " + std::to_string(i) + " is out of range");
    out.v.push_back(I(o.matches[i]));
}
FN0(View, ClearFindResults) { o.matches.clear(); }

// Settings
FN0(Settings, Push) { o.pushed.push_back(o.props); }
FN0(Settings, Pop) {
    if (o.pushed.empty()) fail("Settings.Pop without Push");
    o.props = o.pushed.back();
    o.pushed.pop_back();
}

// FileWriter
static void append(Obj& w, const Str& text) {
    if (!w.open) fail("No file created");
    std::ofstream f(w.path, std::ios::app | std::ios::binary);
    if (!w.unicode) f << u8(text);
    else for (char16_t c : text) f << char(c & 0xFF) << char(c >> 8);
}
FN1(FileWriter, CreateFile) {
    o.path = u8(in.str());
    o.unicode = in.num<bool>();
    if (o.path.empty()) {
        std::string name = (std::filesystem::temp_directory_path() / "lxcsappcXXXXXX").string();
        int fd = mkstemp(name.data());
        if (fd < 0) fail("Cannot create a temporary file");
        close(fd);
        o.path = name;
    }
    if (!std::ofstream(o.path, std::ios::trunc | std::ios::binary)) fail("Cannot create " + o.path);
    o.open = true;
    if (o.unicode) append(o, u"\xFEFF");
    out.v.push_back(S(u16(o.path)));
}
FN1(FileWriter, Write) { append(o, in.str()); }
FN1(FileWriter, WriteLine) { append(o, in.str() + u'\n'); }
FN1(FileWriter, Close) {
    if (o.open && in.num<bool>()) std::filesystem::remove(o.path);
    o.open = false;
}
FN0(FileWriter, getPath) { out.v.push_back(S(u16(o.path))); }

// MarshalTest: each ...InputFunction stores its value as the matching property, each ...RetFunction answers it.
#define IN(T, P) FN1(MarshalTest, T##InputFunction) { o.props[#P] = in.rest(); }
#define RET(T, P) FN0(MarshalTest, T##RetFunction) { answer(out, o.props[#P]); }
IN(String, StringValue) IN(StringArray, StringValueArray) IN(DoubleArray, DoubleValueArray) IN(IntArray, IntValueArray)
IN(Int64Array, Int64ValueArray) IN(BoolArray, BoolValueArray) IN(UIntArray, UIntValueArray)
RET(String, StringValue) RET(StringArray, StringValueArray) RET(Int, IntValue) RET(IntArray, IntValueArray)
RET(Int64, Int64Value) RET(Int64Array, Int64ValueArray) RET(Bool, BoolValue) RET(BoolArray, BoolValueArray)
RET(Double, DoubleValue) RET(DoubleArray, DoubleValueArray) RET(UInt, UIntValue) RET(UIntArray, UIntValueArray)
RET(Enum, IntValue)
PROP(MarshalTest, IntValue) PROP(MarshalTest, IntValueArray) PROP(MarshalTest, BoolValue) PROP(MarshalTest, BoolValueArray)
PROP(MarshalTest, Int64Value) PROP(MarshalTest, Int64ValueArray) PROP(MarshalTest, StringValue)
PROP(MarshalTest, StringValueArray) PROP(MarshalTest, DoubleValue) PROP(MarshalTest, DoubleValueArray)
PROP(MarshalTest, UIntValue) PROP(MarshalTest, UIntValueArray)

// Stored properties
PROP(Application, DisablePaint) PROP(Application, Clipboard) PROP(Application, ReturnValue)
PROP(Application, AutomationLogging) PROP(Application, DisableMessageBoxes)
PROP(View, CurrentLine) PROP(View, DeleteOnClose) PROP(View, Filter) PROP(View, Highlighting) PROP(View, ScrollOffset)
PROP(View, SyncLock) PROP(View, QuickHighlightString)
PROP(FileWriter, Paused)
PROP(Settings, FindBlockSize) PROP(Settings, FindBlockCount) PROP(Settings, FindBlockDivider)
PROP(Settings, MaxFindMatchCount) PROP(Settings, BufferSize) PROP(Settings, UpdateInterval)
#define COLORS(P) PROP(Settings, P##ForegroundColor) PROP(Settings, P##BackgroundColor)
COLORS(Standard) COLORS(ExactLine) COLORS(FindMatch) COLORS(CurrentLine) COLORS(EstimatedLine) COLORS(DeltaTime)
COLORS(OutputGood) COLORS(OutputWarning) COLORS(OutputError) COLORS(Selection) COLORS(OutputStandard) COLORS(Highlight)
PROP(Settings, FindMarkupColor) PROP(Settings, BookmarkMarkupColor)
PROP(Settings, StoreLineInfos) PROP(Settings, ThreadSplitBufferSize) PROP(Settings, LineThreads)
PROP(Settings, DumpOutputToStdout) PROP(Settings, TailOpen) PROP(Settings, ReloadFilters) PROP(Settings, DetectPatterns)

// Everything else answers true with no results.
NOP0(Application, Quit) NOP0(Application, UpdateWindow) NOP0(Application, Minimize) NOP0(Application, Maximize)
NOP0(Application, Show) NOP0(Application, CreateGraphData) NOP0(Application, RestartLogging)
NOP0(Application, getFindInFileMatches) NOP0(Application, getPaneCount) NOP0(Application, getFindInFilesFiles)
NOP0(Application, getFindInFileMatchInfos)
NOP1(Application, CreateTimingTestFile) NOP1(Application, Sleep) NOP1(Application, ExtractValue)
NOP1(Application, ArrangeWindows) NOP1(Application, FindInFiles) NOP1(Application, Run) NOP1(Application, MakePath)
NOP1(Application, SelectFindInFilesMatch) NOP1(Application, SplitFile) NOP1(Application, ModifyFileName)
NOP1(Application, ConcatFiles) NOP1(Application, CompareFiles) NOP1(Application, CreateTestFile)
NOP1(Application, ChangeEncoding) NOP1(Application, OpenUrl) NOP1(Application, SelectQuery)
NOP1(Application, RotateViews) NOP1(Application, ClearRecentSettings) NOP1(Application, OpenClipboard)
NOP1(Application, ScheduleRun) NOP1(Application, StartProcess) NOP1(Application, SaveImage)
NOP1(Application, queryUserInput) NOP1(Application, MergeFiles)
NOP0(View, StopFind) NOP0(View, FindMatchesToBookmarks) NOP0(View, KeepSelectionOnly) NOP0(View, ToggleBookmark)
NOP0(View, Resume) NOP0(View, Clear) NOP0(View, Duplicate) NOP0(View, ClearFilters) NOP0(View, CloseAndDelete)
NOP0(View, AddFindMatchesToSnippets) NOP0(View, AddSelectionToSnippets) NOP0(View, ClearSnippets)
NOP0(View, BackToOrigin) NOP0(View, Save) NOP0(View, AddBookmarksToSnippets) NOP0(View, InvertSelection)
NOP0(View, SelectAll) NOP0(View, ClearSelection) NOP0(View, CloseAllButThis) NOP0(View, DeleteSelection)
NOP0(View, GetStringCountValues) NOP0(View, SendPositionSync) NOP0(View, WaitForValidLines) NOP0(View, SyncBlock)
NOP0(View, CreateValue) NOP0(View, RemoveAllValues) NOP0(View, StopFilter) NOP0(View, ClearAllValues)
NOP0(View, Edit) NOP0(View, DetectTimePattern) NOP0(View, getSelectedLines) NOP0(View, getSnippetView)
NOP0(View, getLinePositionsValid) NOP0(View, getLastSearchTime) NOP0(View, getPatternMatchCounts)
NOP0(View, getIndexRunning) NOP0(View, getFindRunning) NOP0(View, getFilterRunning) NOP0(View, getPaneIndex)
NOP0(View, getTabIndex) NOP0(View, getVisibleLines) NOP0(View, getCurrentLineOffset) NOP0(View, getID)
NOP0(View, getMonotoneTimestamps)
NOP1(View, StartFind) NOP1(View, SelectFindMatches) NOP1(View, SaveSelectionAs) NOP1(View, AddFilter)
NOP1(View, ApplyFilter) NOP1(View, GetSelectedLine) NOP1(View, GetTime) NOP1(View, Select) NOP1(View, SaveAs)
NOP1(View, SplitThreads) NOP1(View, GetFindMatchInfo) NOP1(View, AppendFile) NOP1(View, MultiFind)
NOP1(View, GetDoubleValues) NOP1(View, GetTimeStampValues) NOP1(View, RemoveValue) NOP1(View, AddValue)
NOP1(View, FilterContent) NOP1(View, GetDeltaTime) NOP1(View, GetMatchCount) NOP1(View, ClearValue) NOP1(View, Move)
NOP1(View, AddLineToSnippets) NOP1(View, AddLinesToSnippets) NOP1(View, CopySelection) NOP1(View, SaveCopyAs)
NOP1(View, Modify) NOP1(View, FilterContentEx) NOP1(View, SplitFile) NOP1(View, Open)
NOP0(Settings, ResetColors) NOP1(Settings, AddTimePattern)
NOP0(FileWriter, Reset) NOP0(FileWriter, Stop) NOP1(FileWriter, WriteLines) NOP1(FileWriter, StartWriting)
