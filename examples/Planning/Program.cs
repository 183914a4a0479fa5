/*
 * Opens the database handle named by the first argument, wraps its root object as a CSRoot and
 * builds the plan through find-or-create helpers. Running again on a saved file therefore reuses
 * the resources, tasks and dependency instead of adding copies. The same handle is used to save
 * back to the input path and is closed last.
 */
using System;
using Mops;

// The example of the Mops library: opens the planning database named on the command line, builds a small
// plan in it (or finds it, when the file already holds it), prints the tasks and saves.
// Run: LD_LIBRARY_PATH=stubs mono examples/Planning/bin/Debug/net48/Planning.exe plan.xml
class Program
{
    static void Main(string[] args)
    {
        uint db = CDLLFunctions.CIDB_open(args[0]);
        var root = (CSRoot)ObjectMapper.createCSObject(CDLLFunctions.CIDB_getRootObject(db));
        // A null ProjectRoot marks a file that holds no plan yet.
        Console.WriteLine(root.ProjectRoot == null ? $"New plan in {args[0]}" : $"Plan read from {args[0]}");

        CSResourceRoot resources = root.ResourceRoot ?? root.CreateResourceRoot();
        CSResource ann = Resource(resources, "Ann", 60);
        CSResource bob = Resource(resources, "Bob", 45);
        CSProjectRoot project = root.ProjectRoot ?? root.CreateProjectRoot();
        // Task gets both the lookup result and the creator, so one helper serves top-level tasks
        // and the Tests subtask of Build; a task that is found keeps its stored values.
        CSTask design = Task(project.FindTask("Design"), project.CreateTask, "Design", new DateTime(2024, 3, 4, 9, 0, 0), 8, ann);
        CSTask build = Task(project.FindTask("Build"), project.CreateTask, "Build", new DateTime(2024, 3, 5, 9, 0, 0), 6, bob);
        Task(build.FindTask("Tests"), build.CreateTask, "Tests", new DateTime(2024, 3, 5, 15, 0, 0), 2, ann);
        // Adds the Design link only when Build has none, which keeps reruns from stacking
        // dependencies.
        if (build.GetDependencyCount() == 0)
        {
            build.CreateDependency().Predecessor = design;
        }

        foreach (CSTask task in project.Tasks)
        {
            Print(task, "");
        }
        Console.WriteLine(CDLLFunctions.CIDB_saveToXML((UIntPtr)db, args[0]) ? $"Saved {args[0]}" : $"Could not save {args[0]}");
        CDLLFunctions.CIDB_close(db);
    }

    static CSResource Resource(CSResourceRoot resources, string name, double costPerHour)
    {
        CSResource resource = resources.FindResource(name);
        if (resource == null)
        {
            resource = resources.CreateResource();
            resource.Name = name;
            resource.CostPerHour = costPerHour;
        }
        return resource;
    }

    static CSTask Task(CSTask found, Func<CSTask> create, string name, DateTime start, double hours, CSResource resource)
    {
        if (found != null)
        {
            return found;
        }
        CSTask task = create();
        task.Name = name;
        task.StartTime = start;
        task.Work = hours;
        task.CreateAssignment().Resource = resource;
        return task;
    }

    static void Print(CSTask task, string indent)
    {
        // Only the first dependency is shown, so Build prints ", after Design".
        string after = task.GetDependencyCount() > 0 ? $", after {task.GetDependencyAt(0).Predecessor.Name}" : "";
        Console.WriteLine($"{indent}{task.Name}: {task.Assignment.Resource.Name}, {task.StartTime:yyyy-MM-dd HH:mm} to {task.EndTime:yyyy-MM-dd HH:mm}, cost {task.CalculatedCost}{after}");
        // Each level adds two spaces, so Tests prints indented under Build.
        foreach (CSTask subtask in task.Tasks)
        {
            Print(subtask, indent + "  ");
        }
    }
}
