// Stand-in for csdbc.dll, the native planning engine under the Mops classes (declarations:
// src/Mops/CDLLFunctions.cs; class types: enum ClassType in src/Projects/PlanningAPI/CSPlanningAPI.cs).
// It exports what the Mops classes call, the CIDB_ entry points a caller needs to open, save and close a
// database, and the root's configuration and stored-object functions.
//
// One table holds the objects of every open database: handle -> class type, parent, stored values (numbers,
// strings, object references), single children and child lists. Handles come from one counter and are never
// reused in the process. An object leaves the table once it is out of its database (removed, or the database
// closed) and every handle given out for it was released with releaseHandle. Each child list has one
// Collection object (class 32) that works on the list itself. CIDB_saveToXML writes the whole tree as plain
// XML, references as the unique ids of their targets; CIDB_open reads it back and resolves them.
// The aggregation queries walk an object's single children and lists in the order of the table `slots`;
// an aggregation's type is the class type of its members.
//
// The scheduler is not rebuilt: calculated values come from the stored ones in the plainest way
// (Work in hours, times in minutes since 1980-01-01):
//   EndTime = CalculatedEndTime = AllocationEndTime = StartTime + Work * 60;
//   CalculatedStartTime = AllocationStartTime = StartTime; CalculatedWork = AllocatedWork = Work;
//   AllocatedExtraWork = 0 (no extra time is planned); CalculatedProgress = Progress;
//   CalculatedRemainingWork = Work * (100 - Progress) / 100;
//   CalculatedCost = AdditionalCost + Work * CostPerHour + CostPerTask of the assigned resource;
//   CalculatedExternCost = Work * ExternCostPerHour + ExternCostPerTask of the assigned resource;
//   CheckState = Error when CheckTargetTime is set and EndTime is after TargetTime, else Warning when
//   ConflictDetected is set, else None; ChildCheckState = the worst CheckState or ChildCheckState of the children.
//
// Marshalling as declared: strings are UTF-16 (char16_t); a `string` return is a malloc'ed copy that the runtime
// frees; an IntPtr string return stays valid in the object; bool returns with MarshalAs(U1) are one byte, bool
// arguments and returns without it four; enums are uint32_t; UIntPtr is uintptr_t.
#include <algorithm>
#include <cstdint>
#include <cstdio>
#include <cstdlib>
#include <fstream>
#include <iterator>
#include <map>
#include <mutex>
#include <string>
#include <unordered_map>
#include <vector>

typedef uintptr_t H;
typedef std::u16string S;
#define X extern "C"
#define L std::lock_guard<std::recursive_mutex> lock_(mu)

enum : uint32_t { Object = 0, Calendar = 1, Resource = 2, Task = 3, ProjectRoot = 5, FreeDaySet = 6, ResourceAssignment = 7,
  Root = 8, Configuration = 9, FileInclude = 10, ResourceRoot = 11, SprintAssignment = 12, Issue = 13, StoredObject = 24,
  CalendarEntry = 27, DailyAvailability = 28, CalendarReference = 29, Dependency = 30, ExtraAvailability = 31, Collection = 32 };

// Which class owns which single child or list, of what class. Class Object: a list of references, no create.
struct Slot { uint32_t owner; const char* name; uint32_t cls; bool single; };
static const Slot slots[] = {
  {Root, "ProjectRoot", ProjectRoot, true}, {Root, "ResourceRoot", ResourceRoot, true},
  {Root, "Configuration", Configuration, false}, {Root, "StoredObject", StoredObject, false},
  {ProjectRoot, "Task", Task, false},
  {ResourceRoot, "Resource", Resource, false}, {ResourceRoot, "Calendar", Calendar, false}, {ResourceRoot, "FreeDaySet", FreeDaySet, false},
  {Task, "Task", Task, false}, {Task, "Assignment", ResourceAssignment, true}, {Task, "Dependency", Dependency, false},
  {Task, "SprintAssign", SprintAssignment, false}, {Task, "Issue", Issue, false},
  {Resource, "Task", Task, false}, {Resource, "CalendarReference", CalendarReference, false},
  {Calendar, "Availability", DailyAvailability, false}, {Calendar, "ExtraTimes", ExtraAvailability, false},
  {FreeDaySet, "FreeDayEntry", CalendarEntry, false}, {SprintAssignment, "Reservation", Task, true},
  {Configuration, "Include", FileInclude, false}, {FileInclude, "Object", Object, false}};

struct Obj {
  H id = 0, parent = 0, db = 0;
  uint32_t cls = 0;
  S uid, path;
  std::map<std::string, double> num;
  std::map<std::string, S> str;
  std::map<std::string, H> ref;                 // object-valued properties and single children
  std::map<std::string, std::vector<H>> lists;  // child lists (the file include's list holds references)
  std::map<std::string, H> colls;               // list name -> its Collection object
  H owner = 0;                                  // a Collection object: the list it works on
  std::string list;
  int refs = 0;
  bool live = true;
};
struct Db { S file; H root = 0; unsigned long next = 1; };

static std::recursive_mutex mu;
static std::unordered_map<H, Obj> objs;
static std::map<H, Db> dbs;
static H nextId = 1;

template <class T> static T get(const std::map<std::string, T>& m, const std::string& n) {
  auto i = m.find(n);
  return i == m.end() ? T() : i->second;
}
static Obj* O(H h) { auto i = objs.find(h); return i == objs.end() ? nullptr : &i->second; }
static bool alive(H h) { Obj* o = O(h); return o && o->live; }
static bool owns(const Obj& o, H c) { Obj* k = O(c); return k && k->parent == o.id; }
static H give(H h) { Obj* o = O(h); if (!o) return 0; o->refs++; return h; }
static S wide(const std::string& s) { return S(s.begin(), s.end()); }
static double V(H h, const char* n) { Obj* o = O(h); return o ? get(o->num, n) : 0; }

static H make(H parent, uint32_t cls, H db) {
  H h = nextId++;
  Obj& o = objs[h];
  o.id = h, o.parent = parent, o.cls = cls, o.db = db, o.uid = wide(std::to_string(dbs[db].next++));
  return h;
}
static const Slot* slot(H h, const std::string& n) {
  if (Obj* o = O(h)) for (auto& s : slots) if (s.owner == o->cls && n == s.name) return &s;
  return nullptr;
}
static std::vector<H>* seq(H h, const std::string& n) { auto s = slot(h, n); return s && !s->single ? &O(h)->lists[n] : nullptr; }
static std::vector<H>* cseq(H c) { Obj* o = O(c); return o && o->cls == Collection ? seq(o->owner, o->list) : nullptr; }
template <class F> static void eachOwned(Obj& o, F f) {
  for (auto& l : o.lists) for (H c : l.second) if (owns(o, c)) f(*O(c));
  for (auto& r : o.ref) if (owns(o, r.second)) f(*O(r.second));
}

// Removal: the object, its own children and its collections leave the database; references to them go.
static void kill(Obj& o) {
  o.live = false;
  for (auto& c : o.colls) if (Obj* k = O(c.second)) k->live = false;
  eachOwned(o, kill);
}
static void sweep() {
  for (auto& e : objs) {
    for (auto& l : e.second.lists) l.second.erase(std::remove_if(l.second.begin(), l.second.end(), [](H c) { return !alive(c); }), l.second.end());
    for (auto i = e.second.ref.begin(); i != e.second.ref.end();) i = alive(i->second) ? std::next(i) : e.second.ref.erase(i);
  }
  for (auto i = objs.begin(); i != objs.end();) i = !i->second.live && i->second.refs <= 0 ? objs.erase(i) : std::next(i);
}
static int32_t drop(H h, std::vector<H>* v, H c) {
  if (!v || std::find(v->begin(), v->end(), c) == v->end()) return 0;
  v->erase(std::find(v->begin(), v->end(), c));
  if (owns(*O(h), c)) kill(*O(c));
  sweep();
  return 1;
}

// The generic get/set/create/count/at/remove/find behind the exports.
static char16_t* dup(const S& s) {
  auto p = (char16_t*)malloc((s.size() + 1) * sizeof(char16_t));
  std::copy(s.begin(), s.end(), p);
  p[s.size()] = 0;
  return p;
}
static char16_t* getStr(H h, const char* n) { Obj* o = O(h); return dup(o ? get(o->str, n) : S()); }
static void setStr(H h, const char* n, const char16_t* v) { if (Obj* o = O(h)) o->str[n] = v ? v : u""; }
static void setNum(H h, const char* n, double v) { if (Obj* o = O(h)) o->num[n] = v; }
static H getRef(H h, const char* n) { Obj* o = O(h); H c = o ? get(o->ref, n) : 0; return alive(c) ? give(c) : 0; }
static void setRef(H h, const char* n, H v) {
  if (Obj* o = O(h)) {
    if (alive(v)) o->ref[n] = v;
    else o->ref.erase(n);
  }
}
static H create(H h, const char* n) {
  auto s = slot(h, n);
  if (!s || s->single || s->cls == Object) return 0;
  H c = make(h, s->cls, O(h)->db);
  O(h)->lists[n].push_back(c);
  return give(c);
}
static H createSingle(H h, const char* n) {
  auto s = slot(h, n);
  if (!s || !s->single) return 0;
  if (H c = getRef(h, n)) return c;
  H c = make(h, s->cls, O(h)->db);
  O(h)->ref[n] = c;
  return give(c);
}
static void removeSingle(H h, const char* n) {
  if (!slot(h, n)) return;
  Obj& o = *O(h);
  auto i = o.ref.find(n);
  if (i == o.ref.end()) return;
  H c = i->second;
  o.ref.erase(i);
  if (owns(o, c)) kill(*O(c));
  sweep();
}
static uint32_t count(std::vector<H>* v) { return v ? v->size() : 0; }
static H at(std::vector<H>* v, uint32_t i) { return v && i < v->size() ? give((*v)[i]) : 0; }
static H findIn(std::vector<H>* v, const char16_t* n) {
  if (v && n) for (H c : *v) if (get(O(c)->str, "Name") == n) return give(c);
  return 0;
}
static void addTo(std::vector<H>* v, H c) { if (v && alive(c) && std::find(v->begin(), v->end(), c) == v->end()) v->push_back(c); }
static H collOf(H h, const char* n) {
  if (!seq(h, n)) return 0;
  Obj& o = *O(h);
  H& c = o.colls[n];
  if (!c) c = make(h, Collection, o.db), O(c)->owner = h, O(c)->list = n;
  return give(c);
}

// Calculated values (see the top of the file).
static double endMin(H h) { return V(h, "StartTime") + V(h, "Work") * 60; }
static double cost(H h, const char* perHour, const char* perTask) {
  Obj* o = O(h);
  Obj* a = O(o ? get(o->ref, "Assignment") : 0);
  H r = a ? get(a->ref, "Resource") : 0;
  return alive(r) ? V(h, "Work") * V(r, perHour) + V(r, perTask) : 0;
}
static uint32_t check(H h) { return V(h, "CheckTargetTime") && endMin(h) > V(h, "TargetTime") ? 2 : V(h, "ConflictDetected") ? 1 : 0; }
static uint32_t childCheck(Obj& o) {
  uint32_t m = 0;
  eachOwned(o, [&](Obj& k) { m = std::max({m, check(k.id), childCheck(k)}); });
  return m;
}

static S pathOf(const Obj& o) {
  Obj* p = O(o.parent);
  if (!p) return S();
  S name = get(o.str, "Name");
  if (name.empty()) {
    for (auto& r : p->ref) if (r.second == o.id) name = wide(r.first);
    for (auto& l : p->lists) if (std::count(l.second.begin(), l.second.end(), o.id)) name = wide(l.first);
  }
  return pathOf(*p) + u"/" + name;
}
static std::vector<const Slot*> aggs(H h) {
  std::vector<const Slot*> v;
  if (Obj* o = O(h)) for (auto& s : slots) if (s.owner == o->cls) v.push_back(&s);
  return v;
}
static std::vector<H> members(H h, uint32_t a) {
  auto v = aggs(h);
  if (a >= v.size()) return {};
  if (!v[a]->single) return *seq(h, v[a]->name);
  H c = get(O(h)->ref, v[a]->name);
  return alive(c) ? std::vector<H>{c} : std::vector<H>{};
}

// Plain XML of the whole tree. Text is ASCII; other characters and & < > " are written as &#N; (code points).
template <class F> static void points(const S& s, F f) {
  for (size_t i = 0; i < s.size(); i++) {
    uint32_t c = s[i];
    if (c >= 0xD800 && c < 0xDC00 && i + 1 < s.size() && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000) c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
    f(c);
  }
}
static std::string esc(const S& s) {
  std::string r;
  points(s, [&](uint32_t c) { r += c < 0x20 || c > 0x7E || c == '&' || c == '<' || c == '>' || c == '"' ? "&#" + std::to_string(c) + ";" : std::string(1, char(c)); });
  return r;
}
static void append(S& r, uint32_t c) {
  if (c > 0xFFFF) c -= 0x10000, r += char16_t(0xD800 + (c >> 10)), c = 0xDC00 + (c & 0x3FF);
  r += char16_t(c);
}
static S unesc(const std::string& s) {
  S r;
  for (size_t i = 0; i < s.size(); i++) {
    if (s.compare(i, 2, "&#") != 0) { append(r, (unsigned char)s[i]); continue; }
    char* e;
    append(r, strtoul(s.c_str() + i + 2, &e, 10));
    i = e - s.c_str();
  }
  return r;
}
static std::string utf8(const S& s) {
  static const unsigned char lead[] = {0, 0xC0, 0xE0, 0xF0};
  std::string r;
  points(s, [&](uint32_t c) {
    int n = c < 0x80 ? 0 : c < 0x800 ? 1 : c < 0x10000 ? 2 : 3;
    r += char(lead[n] | c >> 6 * n);
    for (int k = n - 1; k >= 0; k--) r += char(0x80 | (c >> 6 * k & 0x3F));
  });
  return r;
}

static void put(std::string& out, const Obj& o);
static void entry(std::string& out, const Obj& o, H c) {
  if (owns(o, c)) put(out, *O(c));
  else out += "<item id=\"" + esc(O(c)->uid) + "\"/>";
}
static void put(std::string& out, const Obj& o) {
  out += "<object class=\"" + std::to_string(o.cls) + "\" id=\"" + esc(o.uid) + "\">\n";
  char b[32];
  for (auto& v : o.num) snprintf(b, sizeof b, "%.17g", v.second), out += "<num name=\"" + v.first + "\" value=\"" + b + "\"/>\n";
  for (auto& v : o.str) out += "<str name=\"" + v.first + "\" value=\"" + esc(v.second) + "\"/>\n";
  for (auto& r : o.ref) out += "<ref name=\"" + r.first + "\">", entry(out, o, r.second), out += "</ref>\n";
  for (auto& l : o.lists) {
    if (l.second.empty()) continue;
    out += "<list name=\"" + l.first + "\">\n";
    for (H c : l.second) entry(out, o, c);
    out += "</list>\n";
  }
  out += "</object>\n";
}

struct El { std::string tag; std::map<std::string, std::string> at; std::vector<El> kids; };
static bool parse(const std::string& s, size_t& i, El& e) {
  const size_t no = std::string::npos;
  i = s.find('<', i);
  while (i != no && s.compare(i, 2, "<?") == 0) i = s.find('<', i + 1);
  size_t j = i == no ? no : s.find_first_of(" />", ++i);
  if (j == no) return false;
  e.tag = s.substr(i, j - i);
  for (i = j;;) {
    i = s.find_first_not_of(" \t\r\n", i);
    if (i == no) return false;
    if (s[i] == '/') return (i += 2) <= s.size();
    if (s[i] == '>') break;
    size_t q = s.find("=\"", i), r = q == no ? no : s.find('"', q + 2);
    if (r == no) return false;
    e.at[s.substr(i, q - i)] = s.substr(q + 2, r - q - 2);
    i = r + 1;
  }
  for (++i;;) {
    i = s.find('<', i);
    if (i == no) return false;
    if (s.compare(i, 2, "</") == 0) {
      i = s.find('>', i);
      return i++ != no;
    }
    e.kids.emplace_back();
    if (!parse(s, i, e.kids.back())) return false;
  }
}
struct Link { H obj; std::string name; long index; std::string id; };  // a reference to resolve after loading
static H build(const El& e, H parent, H db, std::map<std::string, H>& ids, std::vector<Link>& links) {
  std::string id = get(e.at, "id");
  H h = make(parent, strtoul(get(e.at, "class").c_str(), nullptr, 10), db);
  Obj& o = *O(h);
  o.uid = unesc(id), ids[id] = h, dbs[db].next = std::max(dbs[db].next, strtoul(id.c_str(), nullptr, 10) + 1);
  for (auto& k : e.kids) {
    std::string n = get(k.at, "name"), v = get(k.at, "value");
    if (k.tag == "num") o.num[n] = strtod(v.c_str(), nullptr);
    else if (k.tag == "str") o.str[n] = unesc(v);
    else for (auto& c : k.kids) {
      H x = c.tag == "object" ? build(c, h, db, ids, links) : 0;
      if (!x) links.push_back({h, n, k.tag == "ref" ? -1 : (long)o.lists[n].size(), get(c.at, "id")});
      if (k.tag == "ref") o.ref[n] = x;
      else o.lists[n].push_back(x);
    }
  }
  return h;
}
static H load(const std::string& s, H db) {
  El e;
  size_t i = 0;
  std::map<std::string, H> ids;
  std::vector<Link> links;
  if (!parse(s, i, e) || e.tag != "object" || get(e.at, "class") != std::to_string(Root)) return 0;
  H root = build(e, 0, db, ids, links);
  for (auto& l : links) {
    Obj& o = *O(l.obj);
    if (l.index < 0) o.ref[l.name] = get(ids, l.id);
    else o.lists[l.name][l.index] = get(ids, l.id);
  }
  sweep();  // drops references whose target was not in the file
  return root;
}

// ---- Exports ----
X void releaseHandle(H h) { L; Obj* o = O(h); if (o && --o->refs <= 0 && !o->live) objs.erase(h); }
X uint32_t getClassType(H h) { L; Obj* o = O(h); return o ? o->cls : 0; }
X uint32_t getClassType_Object(H h) { return getClassType(h); }
X bool getIsWritable_Object(H h) { L; return O(h) != nullptr; }
X H getParent_Object(H h) { L; Obj* o = O(h); return o ? give(o->parent) : 0; }
X const char16_t* getUniqueID_Item(H h) { L; Obj* o = O(h); return o ? o->uid.c_str() : nullptr; }
X const char16_t* getCIObjectPath_Object(H h) {
  L; Obj* o = O(h);
  if (!o) return nullptr;
  o->path = pathOf(*o);
  return o->path.c_str();
}
X uint32_t getCIAggregationCount(H h) { L; return aggs(h).size(); }
X uint32_t getCIAggregationMemberCount(H h, uint32_t a) { L; return members(h, a).size(); }
X uint32_t getCIAggregationType(H h, uint32_t a) { L; auto v = aggs(h); return a < v.size() ? v[a]->cls : 0; }
X H getCIAggregationMemberAt(H h, uint32_t a, uint32_t m) { L; auto v = members(h, a); return m < v.size() ? give(v[m]) : 0; }

X void CIDB_close(uint32_t d) {
  L; for (auto& e : objs) if (e.second.db == d) e.second.live = false;
  dbs.erase(d);
  sweep();
}
X uint32_t CIDB_open(const char16_t* name) {  // a missing or empty file is a new database
  L; H d = nextId++;
  dbs[d].file = name ? name : u"";
  std::ifstream in(utf8(dbs[d].file), std::ios::binary);
  std::string s((std::istreambuf_iterator<char>(in)), std::istreambuf_iterator<char>());
  H root = s.find_first_not_of(" \t\r\n") == std::string::npos ? make(0, Root, d) : load(s, d);
  if (!root) return CIDB_close(d), 0;
  dbs[d].root = root;
  return d;
}
X uint32_t CIDB_getRootObject(uint32_t d) { L; auto i = dbs.find(d); return i == dbs.end() ? 0 : give(i->second.root); }
X const char16_t* CIDB_getFileName(uint32_t d) { L; auto i = dbs.find(d); return i == dbs.end() ? nullptr : i->second.file.c_str(); }
X int32_t CIDB_saveToXML(H h, const char16_t* name) {  // h: the database or any of its objects; no name: its own file
  L; Obj* o = O(h);
  auto i = dbs.find(o ? o->db : h);
  if (i == dbs.end()) return 0;
  std::string out = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n";
  put(out, *O(i->second.root));
  std::ofstream f(utf8(name && *name ? S(name) : i->second.file), std::ios::binary);
  f << out;
  f.close();
  return f.good();
}

// Collections: each works on the list it was made for.
X void add_Collection(H h, H c) { L; addTo(cseq(h), c); }
X uint32_t getCount_Collection(H h) { L; return count(cseq(h)); }
X H getAt_Collection(H h, uint32_t i) { L; return at(cseq(h), i); }
X void addCollection_Collection(H h, H other) { L; if (auto w = cseq(other)) for (H c : std::vector<H>(*w)) addTo(cseq(h), c); }
X void removeAt_Collection(H h, uint32_t i) { L; auto v = cseq(h); if (v && i < v->size()) drop(O(h)->owner, v, (*v)[i]); }
X H find_Collection(H h, const char16_t* n) { L; return findIn(cseq(h), n); }
X void sortNames_Collection(H h) {
  L; if (auto v = cseq(h)) std::stable_sort(v->begin(), v->end(), [](H a, H b) { return get(O(a)->str, "Name") < get(O(b)->str, "Name"); });
}
X void addObject_FileInclude(H h, H c) { L; addTo(seq(h, "Object"), c); }
X uint32_t getCheckState_Item(H h) { L; return check(h); }
X uint32_t getChildCheckState_Item(H h) { L; Obj* o = O(h); return o ? childCheck(*o) : 0; }

// One line per stored value, single child or list (P: its name, C: the class in the export's name).
#define NUM(T, P, C) X T get##P##_##C(H h) { L; return T(V(h, #P)); } X void set##P##_##C(H h, T v) { L; setNum(h, #P, v); }
#define FLAG(P, C) X bool get##P##_##C(H h) { L; return V(h, #P) != 0; } X void set##P##_##C(H h, int32_t v) { L; setNum(h, #P, v != 0); }
#define STR(P, C) X char16_t* get##P##_##C(H h) { L; return getStr(h, #P); } X void set##P##_##C(H h, const char16_t* v) { L; setStr(h, #P, v); }
#define STR10(P, C) STR(P##00, C) STR(P##01, C) STR(P##02, C) STR(P##03, C) STR(P##04, C) STR(P##05, C) STR(P##06, C) STR(P##07, C) STR(P##08, C) STR(P##09, C)
#define REF(P, C) X H get##P##_##C(H h) { L; return getRef(h, #P); } X void set##P##_##C(H h, H v) { L; setRef(h, #P, v); }
#define SINGLE(P, C) X H get##P##_##C(H h) { L; return getRef(h, #P); } X H create##P##_##C(H h) { L; return createSingle(h, #P); } \
  X void remove##P##_##C(H h) { L; removeSingle(h, #P); }
#define LIST(P, C) X uint32_t get##P##Count_##C(H h) { L; return count(seq(h, #P)); } X H get##P##At_##C(H h, uint32_t i) { L; return at(seq(h, #P), i); } \
  X H get##P##Collection_##C(H h) { L; return collOf(h, #P); } X bool remove##P##_##C(H h, H c) { L; return drop(h, seq(h, #P), c); }
#define OWN(P, C) LIST(P, C) X H create##P##_##C(H h) { L; return create(h, #P); }
#define FIND(P, C) OWN(P, C) X H find##P##_##C(H h, const char16_t* n) { L; return findIn(seq(h, #P), n); }
#define CALC(T, P, E) X T get##P##_Task(H h) { L; return T(E); }

STR(Name, NamedItem) STR(Documentation, NamedItem) FLAG(ConflictDetected, Item)
NUM(uint32_t, StartDay, Root) STR(ServerFile, Root) FLAG(ServerProject, Root) NUM(uint32_t, ServerFileSize, Root)
NUM(uint32_t, ServerTimeHigh, Root) NUM(uint32_t, ServerTimeLow, Root) STR(ClientGuid, Root) STR(CostUnit, Root)
SINGLE(ProjectRoot, Root) SINGLE(ResourceRoot, Root) FIND(Configuration, Root) FIND(StoredObject, Root)
FIND(Include, Configuration) STR(FileName, FileInclude) LIST(Object, FileInclude)
NUM(uint32_t, StartDay, ProjectRoot) STR10(TaskCustomName, ProjectRoot) FIND(Task, ProjectRoot)

NUM(double, Work, Task) FLAG(IsMileStone, Task) NUM(uint32_t, Progress, Task) STR(Identifier, Task) NUM(uint32_t, StartTime, Task)
NUM(uint32_t, AllocationType, Task) NUM(uint32_t, ScheduleType, Task) NUM(uint32_t, TargetTime, Task) FLAG(CheckTargetTime, Task)
NUM(uint32_t, Priority, Task) NUM(uint32_t, Type, Task) FLAG(ExtraTimeAllocation, Task) STR10(UserValue, Task)
FLAG(AutoDependencies, Task) FLAG(Frozen, Task) NUM(double, AdditionalCost, Task)
FIND(Task, Task) SINGLE(Assignment, Task) OWN(Dependency, Task) OWN(SprintAssign, Task) FIND(Issue, Task)
CALC(uint32_t, EndTime, endMin(h)) CALC(uint32_t, CalculatedStartTime, V(h, "StartTime")) CALC(uint32_t, CalculatedEndTime, endMin(h))
CALC(uint32_t, AllocationStartTime, V(h, "StartTime")) CALC(uint32_t, AllocationEndTime, endMin(h))
CALC(double, CalculatedProgress, V(h, "Progress")) CALC(uint32_t, CalculatedWork, V(h, "Work") + 0.5) CALC(uint32_t, AllocatedWork, V(h, "Work") + 0.5)
CALC(uint32_t, AllocatedExtraWork, 0) CALC(uint32_t, CalculatedRemainingWork, V(h, "Work") * (100 - std::min(V(h, "Progress"), 100.0)) / 100 + 0.5)
CALC(double, CalculatedCost, V(h, "AdditionalCost") + cost(h, "CostPerHour", "CostPerTask"))
CALC(double, CalculatedExternCost, cost(h, "ExternCostPerHour", "ExternCostPerTask"))

NUM(uint32_t, Percentage, ResourceAssignment) FLAG(OvertimeAllocation, ResourceAssignment) REF(Resource, ResourceAssignment)
STR(Initials, Resource) NUM(uint32_t, TaskColor, Resource) NUM(double, CostPerHour, Resource) NUM(uint32_t, EntryDate, Resource)
STR(MailAddress, Resource) NUM(double, CostPerTask, Resource) NUM(double, ExternCostPerHour, Resource) NUM(double, ExternCostPerTask, Resource)
NUM(uint32_t, OverTimePercent, Resource) NUM(uint32_t, OverTimePercentCost, Resource) NUM(double, CostPerExtraHour, Resource)
FIND(Task, Resource) OWN(CalendarReference, Resource)
FIND(Calendar, ResourceRoot) FIND(Resource, ResourceRoot) FIND(FreeDaySet, ResourceRoot) FIND(FreeDayEntry, FreeDaySet)
NUM(uint32_t, Date, CalendarEntry) NUM(uint32_t, WorkingTime, DailyAvailability)
NUM(uint32_t, StartDay, CalendarReference) NUM(uint32_t, EndDay, CalendarReference) REF(Calendar, CalendarReference)
FLAG(Strong, Dependency) FLAG(Linking, Dependency) REF(Predecessor, Dependency)
FLAG(AllowFreedayExtratimes, Calendar) OWN(Availability, Calendar) OWN(ExtraTimes, Calendar) REF(FreeDays, Calendar)
SINGLE(Reservation, SprintAssignment) REF(Resource, SprintAssignment)
NUM(uint32_t, SendTime, Issue) NUM(uint32_t, TargetDate, Issue) NUM(uint32_t, State, Issue) NUM(uint32_t, DateType, Issue)
NUM(uint32_t, TimeOffset, Issue) REF(Sender, Issue) REF(Recipient, Issue)
