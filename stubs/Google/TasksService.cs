// Stands in for Google.Apis.Tasks.v1 (not served) and Google's Tasks API server: task lists and tasks
// (list/get/insert/update/delete, move with parent/previous, clear), done on the account's store (GoogleStore).
// Positions are zero-padded numbers ordering a task among its siblings; clear hides the completed tasks, and
// lists leave hidden and deleted tasks out, as Google's defaults do.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Google.Apis.Services;
using Google.Apis.StandIn;
using Google.Apis.Tasks.v1.Data;
using GTask = Google.Apis.Tasks.v1.Data.Task;

namespace Google.Apis.Tasks.v1
{
    /// <summary>
    /// The real TasksService is a BaseClientService with its own HTTP plumbing and Dispose, but
    /// this one only hands the initializer to its two resources.
    /// </summary>
    public class TasksService
    {
        public TasksService(BaseClientService.Initializer initializer)
        {
            Tasklists = new TasklistsResource(initializer);
            Tasks = new TasksResource(initializer);
        }

        public virtual TasklistsResource Tasklists { get; }
        public virtual TasksResource Tasks { get; }
    }

    public abstract class TasksBaseServiceRequest<TResponse> : StandInRequest<TResponse>
    {
        protected TasksBaseServiceRequest(BaseClientService.Initializer initializer) : base(initializer, "tasks")
        {
        }

        internal GoogleApiException NotFound() => Error("tasks", HttpStatusCode.NotFound, "Not Found");

        internal TaskList ListOf(AccountData data, string tasklist) =>
            data.TaskLists.FirstOrDefault(l => l.Id == tasklist || (tasklist == "@default" && l == data.TaskLists.FirstOrDefault()))
            ?? throw NotFound();

        internal List<GTask> TasksOf(AccountData data, string tasklist) => data.Tasks[ListOf(data, tasklist).Id];

        internal GTask TaskOf(AccountData data, string tasklist, string task) =>
            TasksOf(data, tasklist).FirstOrDefault(t => t.Id == task && t.Deleted != true) ?? throw NotFound();

        internal static void Stamp(AccountData data, GTask task)
        {
            task.Updated = GoogleStore.Now;
            task.ETag = $"\"{data.Next()}\"";
            task.Kind = "tasks#task";
            task.Status ??= "needsAction";
            if (task.Status == "completed")
            {
                task.Completed ??= task.Updated;
            }
            else
            {
                task.Completed = null;
            }
        }

        /// <summary>Puts the task among the children of parent, right after previous (first when none).</summary>
        internal void Place(List<GTask> tasks, GTask task, string parent, string previous)
        {
            if (!string.IsNullOrEmpty(parent) && !tasks.Any(t => t.Id == parent && t.Deleted != true))
            {
                throw NotFound();
            }

            var siblings = tasks.Where(t => t != task && t.Parent == (string.IsNullOrEmpty(parent) ? null : parent) && t.Deleted != true)
                .OrderBy(t => t.Position).ToList();
            var index = string.IsNullOrEmpty(previous) ? 0 : siblings.FindIndex(t => t.Id == previous) + 1;
            if (index == 0 && !string.IsNullOrEmpty(previous))
            {
                throw NotFound();
            }

            task.Parent = string.IsNullOrEmpty(parent) ? null : parent;
            siblings.Insert(index, task);
            for (var i = 0; i < siblings.Count; i++)
            {
                siblings[i].Position = i.ToString("D20");
            }
        }
    }

    public class TasklistsResource
    {
        private readonly BaseClientService.Initializer initializer;

        public TasklistsResource(BaseClientService.Initializer initializer) => this.initializer = initializer;

        /// <summary>
        /// The real TasklistsResource also offers Patch, and its list request takes MaxResults and
        /// PageToken, but here List hands back every task list in one response.
        /// </summary>
        public virtual ListRequest List() => new(initializer);
        public virtual GetRequest Get(string tasklist) => new(initializer, tasklist);
        public virtual InsertRequest Insert(TaskList body) => new(initializer, body);
        public virtual UpdateRequest Update(TaskList body, string tasklist) => new(initializer, body, tasklist);
        public virtual DeleteRequest Delete(string tasklist) => new(initializer, tasklist);

        public class ListRequest : TasksBaseServiceRequest<TaskLists>
        {
            public ListRequest(BaseClientService.Initializer initializer) : base(initializer)
            {
            }

            internal override TaskLists Answer(AccountData data) => new() { Items = data.TaskLists, Kind = "tasks#taskLists" };
        }

        public class GetRequest : TasksBaseServiceRequest<TaskList>
        {
            private readonly string tasklist;

            public GetRequest(BaseClientService.Initializer initializer, string tasklist) : base(initializer) => this.tasklist = tasklist;

            internal override TaskList Answer(AccountData data) => ListOf(data, tasklist);
        }

        public class InsertRequest : TasksBaseServiceRequest<TaskList>
        {
            private readonly TaskList body;

            public InsertRequest(BaseClientService.Initializer initializer, TaskList body) : base(initializer) => this.body = body;

            internal override TaskList Answer(AccountData data)
            {
                var list = GoogleStore.Copy<TaskList>(body);
                list.Id = GoogleStore.NewId();
                list.Updated = GoogleStore.Now;
                list.ETag = $"\"{data.Next()}\"";
                list.Kind = "tasks#taskList";
                data.TaskLists.Add(list);
                data.Tasks[list.Id] = new List<GTask>();
                return list;
            }
        }

        public class UpdateRequest : TasksBaseServiceRequest<TaskList>
        {
            private readonly TaskList body;
            private readonly string tasklist;

            public UpdateRequest(BaseClientService.Initializer initializer, TaskList body, string tasklist) : base(initializer)
            {
                this.body = body;
                this.tasklist = tasklist;
            }

            internal override TaskList Answer(AccountData data)
            {
                var list = ListOf(data, tasklist);
                list.Title = body.Title;
                list.Updated = GoogleStore.Now;
                list.ETag = $"\"{data.Next()}\"";
                return list;
            }
        }

        public class DeleteRequest : TasksBaseServiceRequest<string>
        {
            private readonly string tasklist;

            public DeleteRequest(BaseClientService.Initializer initializer, string tasklist) : base(initializer) => this.tasklist = tasklist;

            internal override string Answer(AccountData data)
            {
                var list = ListOf(data, tasklist);
                data.TaskLists.Remove(list);
                data.Tasks.Remove(list.Id);
                return "";
            }
        }
    }

    public class TasksResource
    {
        private readonly BaseClientService.Initializer initializer;

        public TasksResource(BaseClientService.Initializer initializer) => this.initializer = initializer;

        /// <summary>
        /// The real TasksResource also offers Patch, which this stub does not provide.
        /// </summary>
        public virtual ListRequest List(string tasklist) => new(initializer, tasklist);
        public virtual GetRequest Get(string tasklist, string task) => new(initializer, tasklist, task);
        public virtual InsertRequest Insert(GTask body, string tasklist) => new(initializer, body, tasklist);
        public virtual UpdateRequest Update(GTask body, string tasklist, string task) => new(initializer, body, tasklist, task);
        public virtual DeleteRequest Delete(string tasklist, string task) => new(initializer, tasklist, task);
        public virtual MoveRequest Move(string tasklist, string task) => new(initializer, tasklist, task);
        public virtual ClearRequest Clear(string tasklist) => new(initializer, tasklist);

        /// <summary>
        /// The real list request takes MaxResults, PageToken, ShowCompleted, ShowHidden,
        /// ShowDeleted and due or updated bounds, but this one takes none of them, so deleted and
        /// hidden tasks are always left out and every remaining task comes back in one response.
        /// </summary>
        public class ListRequest : TasksBaseServiceRequest<Data.Tasks>
        {
            private readonly string tasklist;

            public ListRequest(BaseClientService.Initializer initializer, string tasklist) : base(initializer) => this.tasklist = tasklist;

            internal override Data.Tasks Answer(AccountData data) => new()
            {
                Kind = "tasks#tasks",
                Items = TasksOf(data, tasklist)
                    .Where(t => t.Deleted != true && t.Hidden != true)
                    .OrderBy(t => t.Parent != null).ThenBy(t => t.Position).ToList()
            };
        }

        public class GetRequest : TasksBaseServiceRequest<GTask>
        {
            private readonly string tasklist;
            private readonly string task;

            public GetRequest(BaseClientService.Initializer initializer, string tasklist, string task) : base(initializer)
            {
                this.tasklist = tasklist;
                this.task = task;
            }

            internal override GTask Answer(AccountData data) => TaskOf(data, tasklist, task);
        }

        /// <summary>
        /// The real insert request also takes Parent and Previous, but this one has neither, so a
        /// new task always goes first among the top-level tasks.
        /// </summary>
        public class InsertRequest : TasksBaseServiceRequest<GTask>
        {
            private readonly GTask body;
            private readonly string tasklist;

            public InsertRequest(BaseClientService.Initializer initializer, GTask body, string tasklist) : base(initializer)
            {
                this.body = body;
                this.tasklist = tasklist;
            }

            internal override GTask Answer(AccountData data)
            {
                var tasks = TasksOf(data, tasklist);
                var task = GoogleStore.Copy<GTask>(body);
                task.Id = GoogleStore.NewId();
                task.Deleted = null;
                task.Hidden = null;
                Place(tasks, task, null, null);
                Stamp(data, task);
                tasks.Add(task);
                return task;
            }
        }

        public class UpdateRequest : TasksBaseServiceRequest<GTask>
        {
            private readonly GTask body;
            private readonly string tasklist;
            private readonly string task;

            public UpdateRequest(BaseClientService.Initializer initializer, GTask body, string tasklist, string task) : base(initializer)
            {
                this.body = body;
                this.tasklist = tasklist;
                this.task = task;
            }

            internal override GTask Answer(AccountData data)
            {
                var tasks = TasksOf(data, tasklist);
                var old = TaskOf(data, tasklist, task);
                var updated = GoogleStore.Copy<GTask>(body);
                updated.Id = old.Id;
                updated.Parent = old.Parent;
                updated.Position = old.Position;
                updated.Hidden = old.Hidden;
                Stamp(data, updated);
                tasks[tasks.IndexOf(old)] = updated;
                return updated;
            }
        }

        public class DeleteRequest : TasksBaseServiceRequest<string>
        {
            private readonly string tasklist;
            private readonly string task;

            public DeleteRequest(BaseClientService.Initializer initializer, string tasklist, string task) : base(initializer)
            {
                this.tasklist = tasklist;
                this.task = task;
            }

            internal override string Answer(AccountData data)
            {
                var tasks = TasksOf(data, tasklist);
                var doomed = new HashSet<string> { TaskOf(data, tasklist, task).Id };
                foreach (var t in tasks.Where(t => t.Parent != null && doomed.Contains(t.Parent)).ToList())
                {
                    doomed.Add(t.Id);
                }

                foreach (var t in tasks.Where(t => doomed.Contains(t.Id)))
                {
                    t.Deleted = true;
                    Stamp(data, t);
                }

                return "";
            }
        }

        public class MoveRequest : TasksBaseServiceRequest<GTask>
        {
            private readonly string tasklist;
            private readonly string task;

            public MoveRequest(BaseClientService.Initializer initializer, string tasklist, string task) : base(initializer)
            {
                this.tasklist = tasklist;
                this.task = task;
            }

            public virtual string Parent { get; set; }
            public virtual string Previous { get; set; }

            internal override GTask Answer(AccountData data)
            {
                var moved = TaskOf(data, tasklist, task);
                if (moved.Id == Parent)
                {
                    throw Error("tasks", HttpStatusCode.BadRequest, "Invalid parent.");
                }

                Place(TasksOf(data, tasklist), moved, Parent, Previous);
                Stamp(data, moved);
                return moved;
            }
        }

        public class ClearRequest : TasksBaseServiceRequest<string>
        {
            private readonly string tasklist;

            public ClearRequest(BaseClientService.Initializer initializer, string tasklist) : base(initializer) => this.tasklist = tasklist;

            internal override string Answer(AccountData data)
            {
                foreach (var t in TasksOf(data, tasklist).Where(t => t.Status == "completed" && t.Hidden != true))
                {
                    t.Hidden = true;
                    Stamp(data, t);
                }

                return "";
            }
        }
    }
}
