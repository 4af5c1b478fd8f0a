using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32.TaskScheduler;

namespace RalleZa.Service.Configuration
{
    /// <summary>
    /// The scheduled tasks of this computer through Windows' Task Scheduler (the TaskScheduler
    /// package's wrapper of its COM interface): listing, running and stopping them, and adding or
    /// removing the tasks the agent owns.
    /// </summary>
    public sealed class ScheduledTaskController
    {
        /// <summary>Every task of every folder, with its name, description and path.</summary>
        public List<RalleZa.Types.Task> GetTasks()
        {
            using (TaskService service = OpenTaskService())
            {
                return service.AllTasks.Select(task => new RalleZa.Types.Task
                {
                    Name = task.Name,
                    Path = task.Path,
                    Description = task.Definition.RegistrationInfo.Description
                }).ToList();
            }
        }

        /// <summary>Runs the task at the given path (or name); an unknown task throws.</summary>
        public void RunTask(string taskName)
        {
            using (TaskService service = OpenTaskService())
            {
                FindTask(service, taskName).Run();
            }
        }

        public void StopTask(string taskName)
        {
            using (TaskService service = OpenTaskService())
            {
                FindTask(service, taskName).Stop();
            }
        }

        public bool HasTask(string taskName)
        {
            using (TaskService service = OpenTaskService())
            {
                return service.GetTask(taskName) != null;
            }
        }

        /// <summary>
        /// Adds (or replaces) a task in the root folder that runs the program with the arguments
        /// as the local system account, at start-up and then every given number of minutes.
        /// </summary>
        public void InstallTask(string taskName, string description, string program, string arguments, int everyMinutes)
        {
            using (TaskService service = OpenTaskService())
            {
                TaskDefinition definition = service.NewTask();
                definition.RegistrationInfo.Description = description;
                definition.Principal.UserId = "SYSTEM";
                definition.Principal.LogonType = TaskLogonType.ServiceAccount;
                definition.Triggers.Add(new BootTrigger());
                definition.Triggers.Add(new TimeTrigger(DateTime.Now) { Repetition = new RepetitionPattern(TimeSpan.FromMinutes(everyMinutes), TimeSpan.Zero) });
                definition.Actions.Add(new ExecAction(program, arguments));
                service.RootFolder.RegisterTaskDefinition(taskName, definition);
            }
        }

        /// <summary>Removes the task from the root folder; a task that is not there is no error.</summary>
        public void UninstallTask(string taskName)
        {
            using (TaskService service = OpenTaskService())
            {
                service.RootFolder.DeleteTask(taskName, false);
            }
        }

        private static Task FindTask(TaskService service, string taskName)
        {
            Task task = service.GetTask(taskName) ?? service.FindTask(taskName, true);
            if (task == null)
            {
                throw new ArgumentException("No scheduled task " + taskName, nameof(taskName));
            }

            return task;
        }

        /// <summary>
        /// The Task Scheduler is a Windows service. Elsewhere the wrapper's TaskService cannot find
        /// its library version, and a TaskService that failed to construct ends the process from its
        /// finalizer, so none is made there.
        /// </summary>
        private static TaskService OpenTaskService()
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                throw new PlatformNotSupportedException("The Task Scheduler is a Windows service; there is none on " + Environment.OSVersion.Platform + ".");
            }

            return new TaskService();
        }
    }
}
