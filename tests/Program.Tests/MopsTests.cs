/*
 * Each test opens a new XML-backed database in the temp folder and takes its root through
 * ObjectMapper. Objects are built through the C# wrappers, or, where a test uses no wrapper,
 * through raw CDLLFunctions calls whose handles ObjectMapper then wraps. The asserts check stored
 * and derived values, check that ObjectMapper returns the same C# object for a handle it has
 * already wrapped, and check that a save followed by a second open rebuilds values and cross
 * references. Every handle opened, including those from reopening, is recorded and closed in
 * Dispose before the file is deleted.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using Mops;
using Xunit;

// Mops as a caller uses it, over the csdbc stand-in (stubs/libcsdbc.so on LD_LIBRARY_PATH).
public class MopsTests : IDisposable
{
    /// <summary>
    /// A GUID in the name gives each test its own database file.
    /// </summary>
    private readonly string file = Path.Combine(Path.GetTempPath(), "mops-" + Guid.NewGuid() + ".xml");
    /// <summary>
    /// SaveAndReopen adds a second handle on the same file, so more than one handle may need
    /// closing.
    /// </summary>
    private readonly List<uint> opened = new();
    private readonly uint db;
    /// <summary>
    /// The wrapper for this database's root object; almost every test builds from it.
    /// </summary>
    private readonly CSRoot root;

    public MopsTests()
    {
        // The file does not exist yet, and the returned handle acts as a new, empty database whose
        // root has neither a project root nor a resource root.
        db = CDLLFunctions.CIDB_open(file);
        opened.Add(db);
        root = RootOf(db);
    }

    public void Dispose()
    {
        // Every handle is closed before its file is deleted.
        opened.ForEach(CDLLFunctions.CIDB_close);
        File.Delete(file);
    }

    /// <summary>
    /// The root handle goes through ObjectMapper, so later lookups of the same handle return this
    /// same wrapper.
    /// </summary>
    private static CSRoot RootOf(uint database) => (CSRoot)ObjectMapper.createCSObject(CDLLFunctions.CIDB_getRootObject(database));

    /// <summary>
    /// Saving overwrites the file this database came from; the second open builds a separate object
    /// graph, so its wrappers are never the first database's.
    /// </summary>
    private CSRoot SaveAndReopen()
    {
        // saveToXML takes the handle as a UIntPtr, while open and close use uint.
        Assert.True(CDLLFunctions.CIDB_saveToXML((UIntPtr)db, file));
        uint again = CDLLFunctions.CIDB_open(file);
        opened.Add(again);
        return RootOf(again);
    }

    /// <summary>
    /// create is a bound CreateTask of a project root, a task or another parent, so one helper
    /// names tasks at any depth.
    /// </summary>
    private static CSTask NewTask(Func<CSTask> create, string name)
    {
        CSTask task = create();
        task.Name = name;
        return task;
    }

    /// <summary>
    /// Walks a non-generic enumerator and casts each item to CSNamedItem; an item that is not named
    /// makes the cast throw.
    /// </summary>
    private static List<string> Names(System.Collections.IEnumerator items)
    {
        var names = new List<string>();
        while (items.MoveNext())
        {
            names.Add(((CSNamedItem)items.Current).Name);
        }
        return names;
    }

    /// <summary>
    /// Compares colours by their three channels only, leaving out alpha and anything else Color
    /// equality weighs.
    /// </summary>
    private static string Rgb(Color color) => $"{color.R},{color.G},{color.B}";

    [Fact]
    public void OpensSavesAndReopensADatabaseWithItsContent()
    {
        root.CostUnit = "EUR";
        NewTask(root.CreateProjectRoot().CreateTask, "Design");
        // The engine returns the file name as a pointer to a UTF-16 string, read with
        // PtrToStringUni.
        Assert.Equal(file, Marshal.PtrToStringUni(CDLLFunctions.CIDB_getFileName(db)));

        CSRoot again = SaveAndReopen();

        // The reopened root is a different wrapper, yet the cost unit and the task name come back
        // from the file.
        Assert.NotSame(root, again);
        Assert.Equal("EUR", again.CostUnit);
        Assert.Equal("Design", again.ProjectRoot.GetTaskAt(0).Name);
    }

    [Fact]
    public void RootKeepsItsFieldsAndItsTwoSingletons()
    {
        // Each root field reads back exactly as written, the server size and time parts as
        // unsigned values.
        root.StartDay = new DateTime(2024, 1, 15);
        root.CostUnit = "EUR";
        root.ServerFile = "//srv/plan";
        root.ServerProject = true;
        root.ServerFileSize = 4096;
        root.ServerTimeHigh = 7;
        root.ServerTimeLow = 9;
        root.ClientGuid = "0f8fad5b-d9cb-469f-a165-70867728950e";
        Assert.Equal(new DateTime(2024, 1, 15), root.StartDay);
        Assert.Equal(("EUR", "//srv/plan", true), (root.CostUnit, root.ServerFile, root.ServerProject));
        Assert.Equal((4096u, 7u, 9u), (root.ServerFileSize, root.ServerTimeHigh, root.ServerTimeLow));
        Assert.Equal("0f8fad5b-d9cb-469f-a165-70867728950e", root.ClientGuid);

        // There is no project root until one is created, and a second CreateProjectRoot returns
        // the existing one instead of making another.
        Assert.Null(root.ProjectRoot);
        CSProjectRoot project = root.CreateProjectRoot();
        Assert.Same(project, root.CreateProjectRoot());
        Assert.Same(project, root.ProjectRoot);
        CSResourceRoot resources = root.CreateResourceRoot();
        Assert.Same(resources, root.ResourceRoot);
        // Removing one of the two singletons leaves the other untouched.
        root.RemoveProjectRoot();
        Assert.Null(root.ProjectRoot);
        Assert.Same(resources, root.ResourceRoot);
        root.RemoveResourceRoot();
        Assert.Null(root.ResourceRoot);
    }

    [Fact]
    public void TasksKeepTheirPropertiesDeriveTheirValuesAndAreFoundRemovedAndEnumerated()
    {
        CSProjectRoot project = root.CreateProjectRoot();
        project.StartDay = new DateTime(2024, 3, 4);
        project.TaskCustomName03 = "Ticket";
        CSTask build = NewTask(project.CreateTask, "Build");
        build.Identifier = "B-1";
        build.StartTime = new DateTime(2024, 3, 4, 9, 0, 0);
        // Work is counted in hours, as the EndTime check below shows.
        build.Work = 8;
        build.Progress = 25;
        build.AllocationType = AllocationType.FixedDuration;
        build.ScheduleType = ScheduleType.FixedStart;
        build.Priority = Priority.High;
        build.Type = TaskType.Sprint;
        build.UserValue03 = "T-42";
        build.IsMileStone = true;
        build.Frozen = true;
        build.AdditionalCost = 12.5;
        // Test is a child of Build, so it is absent from the project's own task list.
        CSTask test = NewTask(build.CreateTask, "Test");
        // A task can also hang under a resource, and then its Parent is that resource.
        CSTask errand = root.CreateResourceRoot().CreateResource().CreateTask();

        Assert.Equal(("B-1", 8.0, 25u, 12.5), (build.Identifier, build.Work, build.Progress, build.AdditionalCost));
        Assert.Equal((AllocationType.FixedDuration, ScheduleType.FixedStart), (build.AllocationType, build.ScheduleType));
        Assert.Equal((Priority.High, TaskType.Sprint, "T-42"), (build.Priority, build.Type, build.UserValue03));
        // AutoDependencies and ExtraTimeAllocation were never set and read as false.
        Assert.Equal((true, true, false, false), (build.IsMileStone, build.Frozen, build.AutoDependencies, build.ExtraTimeAllocation));
        Assert.Equal((new DateTime(2024, 3, 4), "Ticket"), (project.StartDay, project.TaskCustomName03));
        // Start 9:00 plus 8 hours of work gives 17:00 on the same day.
        Assert.Equal(new DateTime(2024, 3, 4, 17, 0, 0), build.EndTime);
        Assert.Equal((build.StartTime, build.EndTime), (build.CalculatedStartTime, build.CalculatedEndTime));
        Assert.Equal((build.StartTime, build.EndTime), (build.AllocationStartTime, build.AllocationEndTime));
        // Remaining work is the unfinished share of the work: 8 × (100 − 25) / 100 = 6; with no
        // assignment, the calculated cost is just the additional cost of 12.5.
        Assert.Equal((8u, 8u, 6u, 25.0, 12.5), (build.CalculatedWork, build.AllocatedWork, build.CalculatedRemainingWork, build.CalculatedProgress, build.CalculatedCost));

        Assert.Same(test, build.FindTask("Test"));
        Assert.Same(build, test.Parent);
        Assert.Equal(ClassType.Resource, errand.Parent.ClassType);
        NewTask(project.CreateTask, "Ship");
        // Only direct children are listed, and in creation order.
        Assert.Equal(new[] { "Build", "Ship" }, Names(project.Tasks.GetEnumerator()));
        // removeTask deletes the task, so a later lookup by name finds nothing.
        Assert.True(project.removeTask(build));
        Assert.Null(project.FindTask("Build"));
        Assert.Equal(new[] { "Ship" }, Names(project.Tasks.GetEnumerator()));
    }

    [Fact]
    public void TasksLinkToResourcesTasksSprintsAndIssues()
    {
        CSResourceRoot resources = root.CreateResourceRoot();
        CSResource ann = resources.CreateResource();
        CSResource bob = resources.CreateResource();
        ann.CostPerHour = 50;
        ann.ExternCostPerTask = 30;
        CSProjectRoot project = root.CreateProjectRoot();
        CSTask design = NewTask(project.CreateTask, "Design");
        CSTask build = NewTask(project.CreateTask, "Build");
        build.Work = 10;

        Assert.Null(build.Assignment);
        CSResourceAssignment assignment = build.CreateAssignment();
        assignment.Resource = ann;
        assignment.Percentage = 50;
        assignment.OvertimeAllocation = true;
        // A second CreateAssignment returns the existing assignment rather than a new one.
        Assert.Same(assignment, build.CreateAssignment());
        Assert.Equal((ann, 50u, true), (build.Assignment.Resource, build.Assignment.Percentage, build.Assignment.OvertimeAllocation));
        // Cost is 10 hours × 50 per hour = 500, with the 50 percentage not entering it; the extern
        // cost is the flat 30 per task.
        Assert.Equal((500.0, 30.0), (build.CalculatedCost, build.CalculatedExternCost));
        build.RemoveAssignment();
        Assert.Null(build.Assignment);

        CSDependency dependency = build.CreateDependency();
        dependency.Predecessor = design;
        dependency.Strong = true;
        Assert.Same(design, build.Dependencies[0].Predecessor);
        // Linking was never set and reads false; Dependencies[0] and GetDependencyAt(0) reach the
        // same dependency.
        Assert.Equal((true, false), (build.GetDependencyAt(0).Strong, build.GetDependencyAt(0).Linking));

        CSSprintAssignment sprint = build.CreateSprintAssign();
        sprint.Resource = bob;
        // CreateReservation makes a task held by the sprint assignment, and RemoveReservation
        // clears it again.
        CSTask slot = sprint.CreateReservation();
        Assert.Same(slot, sprint.Reservation);
        Assert.Same(bob, build.SprintAssigns[0].Resource);
        sprint.RemoveReservation();
        Assert.Null(sprint.Reservation);

        CSIssue issue = build.CreateIssue();
        issue.Name = "Late";
        issue.Sender = ann;
        issue.Recipient = bob;
        issue.SendTime = new DateTime(2024, 3, 4, 10, 30, 0);
        issue.TargetDate = new DateTime(2024, 3, 8, 12, 0, 0);
        issue.TimeOffset = new DateTime(1980, 1, 3);
        issue.State = IssueState.InProcess;
        issue.DateType = DateType.AfterEnd;
        // The Issues indexer finds an issue by name, just as FindIssue does.
        CSIssue found = build.Issues["Late"];
        Assert.Same(issue, build.FindIssue("Late"));
        Assert.Equal((ann, bob), (found.Sender, found.Recipient));
        Assert.Equal((new DateTime(2024, 3, 4, 10, 30, 0), new DateTime(2024, 3, 8, 12, 0, 0)), (found.SendTime, found.TargetDate));
        // TimeOffset is a DateTime, and it reads back as set along with State and DateType.
        Assert.Equal((new DateTime(1980, 1, 3), IssueState.InProcess, DateType.AfterEnd), (found.TimeOffset, found.State, found.DateType));
    }

    [Fact]
    public void ResourcesKeepTheirPropertiesAndCalendarReferences()
    {
        CSResourceRoot resources = root.CreateResourceRoot();
        CSResource ann = resources.CreateResource();
        ann.Name = "Ann";
        ann.Initials = "AK";
        ann.MailAddress = "ann@example.org";
        ann.TaskColor = Color.FromArgb(200, 100, 50);
        ann.EntryDate = new DateTime(2023, 5, 1);
        ann.CostPerHour = 60.5;
        ann.CostPerTask = 5;
        ann.ExternCostPerHour = 80;
        ann.ExternCostPerTask = 7;
        ann.OverTimePercent = 25;
        ann.OverTimePercentCost = 150;
        ann.CostPerExtraHour = 90;
        CSResource bob = resources.CreateResource();
        bob.Name = "Bob";

        // FindResource matches by name and returns the wrapper made when the resource was created.
        CSResource found = resources.FindResource("Ann");
        Assert.Same(ann, found);
        Assert.Equal(("AK", "ann@example.org", new DateTime(2023, 5, 1)), (found.Initials, found.MailAddress, found.EntryDate));
        Assert.Equal("200,100,50", Rgb(found.TaskColor));
        Assert.Equal((60.5, 5.0, 80.0, 7.0, 90.0), (found.CostPerHour, found.CostPerTask, found.ExternCostPerHour, found.ExternCostPerTask, found.CostPerExtraHour));
        Assert.Equal((25u, 150u), (found.OverTimePercent, found.OverTimePercentCost));

        CSCalendar standard = resources.CreateCalendar();
        // A calendar reference ties a resource to a calendar over a span of days.
        CSCalendarReference reference = ann.CreateCalendarReference();
        reference.Calendar = standard;
        reference.StartDay = new DateTime(2024, 1, 1);
        reference.EndDay = new DateTime(2024, 6, 30);
        Assert.Same(standard, ann.GetCalendarReferenceAt(0).Calendar);
        Assert.Equal((new DateTime(2024, 1, 1), new DateTime(2024, 6, 30)), (ann.CalendarReferences[0].StartDay, ann.CalendarReferences[0].EndDay));

        Assert.Equal(new[] { "Ann", "Bob" }, Names(resources.Resources.GetEnumerator()));
        // Removing the second resource leaves a count of one.
        Assert.True(resources.removeResource(bob));
        Assert.Null(resources.FindResource("Bob"));
        Assert.Equal(1u, resources.GetResourceCount());
    }

    [Fact]
    public void CalendarsHoldAvailabilitiesExtraTimesAndFreeDays()
    {
        CSResourceRoot resources = root.CreateResourceRoot();
        CSCalendar standard = resources.CreateCalendar();
        standard.Name = "Standard";
        standard.AllowFreedayExtratimes = true;
        standard.CreateAvailability().WorkingTime = 480;
        // Extra times are CSDailyAvailability objects too, told apart from availabilities by
        // ClassType ExtraAvailability.
        CSDailyAvailability extra = standard.CreateExtraTimes();
        extra.WorkingTime = 120;
        CSFreeDaySet holidays = resources.CreateFreeDaySet();
        holidays.Name = "Holidays";
        CSCalendarEntry newYear = holidays.CreateFreeDayEntry();
        newYear.Name = "New Year";
        newYear.Date = new DateTime(2025, 1, 1);
        // FreeDays points at a set owned by the resource root: the same wrapper comes back through
        // the calendar and through FreeDaySets.
        standard.FreeDays = holidays;

        CSCalendar found = resources.FindCalendar("Standard");
        Assert.Same(standard, found);
        Assert.True(found.AllowFreedayExtratimes);
        Assert.Equal((1u, 480u), (found.GetAvailabilityCount(), found.Availabilities[0].WorkingTime));
        Assert.Equal(ClassType.ExtraAvailability, extra.ClassType);
        Assert.Same(extra, found.GetExtraTimesAt(0));
        // ExtraTimess is the collection property as it is named.
        Assert.Equal(120u, found.ExtraTimess[0].WorkingTime);
        Assert.Same(holidays, found.FreeDays);
        Assert.Same(holidays, resources.FreeDaySets["Holidays"]);
        Assert.Same(newYear, holidays.FindFreeDayEntry("New Year"));
        Assert.Equal(new DateTime(2025, 1, 1), holidays.FreeDayEntries[0].Date);

        // Removing the only extra time and the only free day leaves both counts at zero.
        Assert.True(found.removeExtraTimes(extra));
        Assert.Equal(0u, found.GetExtraTimesCount());
        Assert.True(holidays.removeFreeDayEntry(newYear));
        Assert.Equal(0u, holidays.GetFreeDayEntryCount());
    }

    [Fact]
    public void ConfigurationsIncludesAndStoredObjectsAreReachedThroughTheRoot()
    {
        // Configurations and stored objects are reached here through raw CDLLFunctions calls on
        // the root handle, with ObjectMapper wrapping each returned handle.
        UIntPtr rootHandle = root.Handle;
        var release = (CSConfiguration)ObjectMapper.createCSObject(CDLLFunctions.createConfiguration_Root(rootHandle));
        release.Name = "Release";
        CSFileInclude include = release.CreateInclude();
        include.Name = "Base";
        include.FileName = "base.mops";
        CSTask task = root.CreateProjectRoot().CreateTask();
        // addObject records a reference to a task that the project still owns.
        include.addObject(task);
        var layout = (CSStoredObject)ObjectMapper.createCSObject(CDLLFunctions.createStoredObject_Root(rootHandle));
        layout.Name = "Layout";

        // The configuration collection is itself a wrapped object with lookup by name.
        var configurations = (CSCollection)ObjectMapper.createCSObject(CDLLFunctions.getConfigurationCollection_Root(rootHandle));
        Assert.Same(release, configurations.find("Release"));
        // An index lookup through a raw call yields the wrapper already made for that
        // configuration.
        Assert.Same(release, ObjectMapper.createCSObject(CDLLFunctions.getConfigurationAt_Root(rootHandle, 0)));
        Assert.Same(include, release.FindInclude("Base"));
        Assert.Same(include, release.Includes[0]);
        Assert.Equal("base.mops", release.GetIncludeAt(0).FileName);
        Assert.Equal(1u, include.getObjectCount());
        Assert.Same(task, include.getObjectCollection().getAt(0));
        Assert.Same(layout, ObjectMapper.createCSObject(CDLLFunctions.findStoredObject_Root(rootHandle, "Layout")));
        Assert.Equal(1u, CDLLFunctions.getStoredObjectCount_Root(rootHandle));

        // Both removals report success and leave both counts at zero.
        Assert.True(CDLLFunctions.removeConfiguration_Root(rootHandle, release.Handle));
        Assert.True(CDLLFunctions.removeStoredObject_Root(rootHandle, layout.Handle));
        Assert.Equal((0u, 0u), (CDLLFunctions.getConfigurationCount_Root(rootHandle), CDLLFunctions.getStoredObjectCount_Root(rootHandle)));
    }

    [Fact]
    public void ObjectsAnswerTheirBasicsAndKeepOneCSharpObjectPerHandle()
    {
        CSProjectRoot project = root.CreateProjectRoot();
        CSTask build = NewTask(project.CreateTask, "Build");
        CSTask test = NewTask(build.CreateTask, "Unit tests");

        // Parent and getParent reach the same wrapper, and the root has no parent.
        Assert.Same(project, build.Parent);
        Assert.Same(build, test.getParent());
        Assert.Null(root.Parent);
        Assert.Equal((ClassType.Task, ClassType.Task, true), (test.ClassType, test.getClassType(), test.IsWritable));
        Assert.NotEqual(build.UniqueId, test.UniqueId);
        // The object path joins the names from the project root down with slashes, keeping spaces.
        Assert.Equal("/ProjectRoot/Build/Unit tests", test.CIObjectPath);

        test.StartTime = new DateTime(2024, 3, 4, 9, 0, 0);
        test.Work = 8;
        // The target of 12:00 lies before the end, 9:00 + 8 hours = 17:00.
        test.TargetTime = new DateTime(2024, 3, 4, 12, 0, 0);
        // Until the check is switched on, no state is reported.
        Assert.Equal(CheckState.None, test.CheckState);
        test.CheckTargetTime = true;
        // With the check on, the task reports Error; its parent keeps None for itself but carries
        // Error as its ChildCheckState.
        Assert.Equal((CheckState.Error, CheckState.None, CheckState.Error), (test.CheckState, build.CheckState, build.ChildCheckState));
        build.ConflictDetected = true;
        // A detected conflict on the parent raises its own state to Warning.
        Assert.Equal((true, CheckState.Warning), (build.ConflictDetected, build.CheckState));

        // A task reports five aggregations; aggregation 0 is of type Task and holds the single
        // child task.
        Assert.Equal(5u, build.CIAggregationCount);
        Assert.Equal(((uint)ClassType.Task, 1u), (build.getCIAggregationType(0), build.getCIAggregationMemberCount(0)));
        Assert.Same(test, build.getCIAggregationMemberAt(0, 0));
        Assert.Same(test, build.FindTask("Unit tests"));
        Assert.Same(test, build.Tasks[0]);

        // Dispose clears only the wrapper's handle: the native task remains and is still found by
        // name through a raw call.
        test.Dispose();
        Assert.Equal(UIntPtr.Zero, test.Handle);
        UIntPtr again = CDLLFunctions.findTask_Task(build.Handle, "Unit tests");
        Assert.Equal("Unit tests", CDLLFunctions.getName_NamedItem(again));
    }

    [Fact]
    public void DatesAndColoursCrossToTheEngineInItsUnitsBothWays()
    {
        CSTask task = root.CreateProjectRoot().CreateTask();
        // The engine counts time in minutes from midnight at the start of 1980: one day and 90
        // minutes is 1440 + 90 = 1530, and 90 converts back to 1:30 on the first day.
        task.StartTime = new DateTime(1980, 1, 2, 1, 30, 0);
        Assert.Equal(1530u, CDLLFunctions.getStartTime_Task(task.Handle));
        CDLLFunctions.setTargetTime_Task(task.Handle, 90);
        Assert.Equal(new DateTime(1980, 1, 1, 1, 30, 0), task.TargetTime);

        CSResource ann = root.CreateResourceRoot().CreateResource();
        // Days count from the same origin: January gives 31, and 366 reaches the next year because
        // 1980 has 366 days.
        ann.EntryDate = new DateTime(1980, 2, 1);
        Assert.Equal(31u, CDLLFunctions.getEntryDate_Resource(ann.Handle));
        CDLLFunctions.setEntryDate_Resource(ann.Handle, 366);
        Assert.Equal(new DateTime(1981, 1, 1), ann.EntryDate);

        // Colours are stored with red in the low byte: hex 12, 34, 56 becomes 0x563412, and
        // 0x0000FF comes back as pure red.
        ann.TaskColor = Color.FromArgb(0x12, 0x34, 0x56);
        Assert.Equal(0x563412u, CDLLFunctions.getTaskColor_Resource(ann.Handle));
        CDLLFunctions.setTaskColor_Resource(ann.Handle, 0x0000FF);
        Assert.Equal("255,0,0", Rgb(ann.TaskColor));
        // Colours read from the engine are opaque, with alpha 255.
        Assert.Equal(255, ann.TaskColor.A);
    }

    [Fact]
    public void RemoveOfNullOrOfANonMemberIsRefusedAndChangesNothing()
    {
        CSProjectRoot project = root.CreateProjectRoot();
        CSTask build = project.CreateTask();
        CSTask test = build.CreateTask();
        CSCalendar standard = root.CreateResourceRoot().CreateCalendar();
        CSDailyAvailability monday = standard.CreateAvailability();

        // A null task is refused.
        Assert.False(project.removeTask(null));
        // test is a grandchild of project, not a direct child, so project refuses it.
        Assert.False(project.removeTask(test));
        Assert.False(build.removeDependency(null));
        // An availability is not in the extra times list, even though both kinds share one wrapper
        // type.
        Assert.False(standard.removeExtraTimes(monday));
        // None of the refused removals changed any count.
        Assert.Equal((1u, 1u, 1u), (project.GetTaskCount(), build.GetTaskCount(), standard.GetAvailabilityCount()));

        Assert.True(build.removeTask(test));
        // Removing the same task a second time is refused.
        Assert.False(build.removeTask(test));
        Assert.True(project.removeTask(build));
        // Tasks.Count is an int, unlike the uint count from GetTaskCount.
        Assert.Equal(0, project.Tasks.Count);
    }

    [Fact]
    public void FindOfAMissingNameGivesNull()
    {
        CSProjectRoot project = root.CreateProjectRoot();
        CSTask build = NewTask(project.CreateTask, "Build");
        CSResourceRoot resources = root.CreateResourceRoot();
        CSResource ann = resources.CreateResource();
        var release = (CSConfiguration)ObjectMapper.createCSObject(CDLLFunctions.createConfiguration_Root(root.Handle));

        // Name lookups are case-sensitive: "build" does not match "Build".
        Assert.Null(project.FindTask("build"));
        Assert.Null(project.Tasks["Nothing"]);
        // FindTask searches only the object's own children, so a task does not find itself and a
        // resource sees no project task.
        Assert.Null(build.FindTask("Build"));
        Assert.Null(build.FindIssue("Build"));
        Assert.Null(ann.FindTask("Build"));
        Assert.Null(resources.FindResource("Build"));
        Assert.Null(resources.FindCalendar("Build"));
        Assert.Null(resources.FindFreeDaySet("Build"));
        Assert.Null(resources.CreateFreeDaySet().FindFreeDayEntry("Build"));
        Assert.Null(release.FindInclude("Build"));
        // A failed raw lookup yields a handle that ObjectMapper turns into null.
        Assert.Null(ObjectMapper.createCSObject(CDLLFunctions.findConfiguration_Root(root.Handle, "Build")));
    }

    [Fact]
    public void CollectionsEnumerateIndexAndChangeTheirList()
    {
        CSProjectRoot project = root.CreateProjectRoot();
        foreach (string name in new[] { "Ship", "Build", "Design" })
        {
            NewTask(project.CreateTask, name);
        }
        // The collection handle is wrapped once, and a second raw call yields the same wrapper.
        var tasks = (CSCollection)ObjectMapper.createCSObject(CDLLFunctions.getTaskCollection_ProjectRoot(project.Handle));
        Assert.Same(tasks, ObjectMapper.createCSObject(CDLLFunctions.getTaskCollection_ProjectRoot(project.Handle)));
        Assert.Equal(new[] { "Ship", "Build", "Design" }, Names(tasks.GetEnumerator()));
        Assert.Same(project.GetTaskAt(1), project.Tasks["Build"]);
        // An index past the end gives null rather than throwing.
        Assert.Null(project.Tasks[3]);

        // sortNames reorders the project's own list, which project.Tasks shows afterwards.
        tasks.sortNames();
        Assert.Equal(new[] { "Build", "Design", "Ship" }, Names(project.Tasks.GetEnumerator()));

        var release = (CSConfiguration)ObjectMapper.createCSObject(CDLLFunctions.createConfiguration_Root(root.Handle));
        CSCollection included = release.CreateInclude().getObjectCollection();
        // After sorting, index 2 is Ship.
        included.add(project.GetTaskAt(2));
        // addCollection skips Ship, which is already present, and appends Build and Design in
        // their order, giving three entries rather than four.
        included.addCollection(tasks);
        Assert.Equal(new[] { "Ship", "Build", "Design" }, Names(included.GetEnumerator()));
        // Removing from an include's collection drops only the reference; the task stays in the
        // project.
        included.removeAt(0);
        Assert.Equal(2u, included.getCount());
        Assert.NotNull(project.FindTask("Ship"));

        // Removing from the owning collection deletes Build, and its entry also vanishes from the
        // include, leaving only Design.
        tasks.removeAt(0);
        Assert.Null(project.FindTask("Build"));
        Assert.Equal(new[] { "Design" }, Names(included.GetEnumerator()));
    }

    [Fact]
    public void SaveAndReopenKeepsValuesReferencesOrderAndIds()
    {
        // The name mixes XML markup characters, quotes, an entity-like sequence that must stay
        // literal, a non-ASCII letter and a character outside the Basic Multilingual Plane. All of
        // them must survive the XML round trip unchanged.
        const string odd = "Ä <b> &#65; \"quoted\" \U0001F600";
        CSResourceRoot resources = root.CreateResourceRoot();
        CSResource ann = resources.CreateResource();
        ann.Name = odd;
        // 0.1 has no exact binary form, so it compares equal only if the file keeps the full
        // double.
        ann.CostPerHour = 0.1;
        CSCalendar standard = resources.CreateCalendar();
        standard.FreeDays = resources.CreateFreeDaySet();
        ann.CreateCalendarReference().Calendar = standard;
        CSProjectRoot project = root.CreateProjectRoot();
        CSTask design = NewTask(project.CreateTask, "Design");
        CSTask build = NewTask(project.CreateTask, "Build");
        build.IsMileStone = true;
        build.Priority = Priority.Medium;
        build.CreateAssignment().Resource = ann;
        build.CreateDependency().Predecessor = design;
        CSIssue issue = build.CreateIssue();
        issue.Sender = ann;
        var release = (CSConfiguration)ObjectMapper.createCSObject(CDLLFunctions.createConfiguration_Root(root.Handle));
        release.CreateInclude().addObject(build);

        CSRoot again = SaveAndReopen();

        CSResource ann2 = again.ResourceRoot.GetResourceAt(0);
        CSTask build2 = again.ProjectRoot.FindTask("Build");
        // The reopened resource keeps its name, its cost and the original UniqueId.
        Assert.Equal((odd, 0.1, ann.UniqueId), (ann2.Name, ann2.CostPerHour, ann2.UniqueId));
        // Creation order survives the save.
        Assert.Equal(new[] { "Design", "Build" }, Names(again.ProjectRoot.Tasks.GetEnumerator()));
        Assert.Equal((true, Priority.Medium), (build2.IsMileStone, build2.Priority));
        // References are rebuilt to point at the reopened objects' wrappers, not at the originals.
        Assert.Same(ann2, build2.Assignment.Resource);
        Assert.Same(again.ProjectRoot.FindTask("Design"), build2.GetDependencyAt(0).Predecessor);
        Assert.Same(ann2, build2.GetIssueAt(0).Sender);
        Assert.Same(again.ResourceRoot.GetCalendarAt(0), ann2.GetCalendarReferenceAt(0).Calendar);
        Assert.Same(again.ResourceRoot.GetFreeDaySetAt(0), again.ResourceRoot.GetCalendarAt(0).FreeDays);
        var release2 = (CSConfiguration)ObjectMapper.createCSObject(CDLLFunctions.getConfigurationAt_Root(again.Handle, 0));
        Assert.Same(build2, release2.GetIncludeAt(0).getObjectCollection().getAt(0));
    }
}
