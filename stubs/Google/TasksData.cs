// Stands in for Google.Apis.Tasks.v1.Data (not served): the resources of the Tasks API v1 with Google's JSON names.
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Google.Apis.Tasks.v1.Data
{
    public class TaskLists
    {
        [JsonProperty("items")] public virtual IList<TaskList> Items { get; set; }
        [JsonProperty("kind")] public virtual string Kind { get; set; }
        [JsonProperty("etag")] public virtual string ETag { get; set; }
    }

    public class TaskList
    {
        [JsonProperty("id")] public virtual string Id { get; set; }
        [JsonProperty("title")] public virtual string Title { get; set; }
        [JsonProperty("updated")] public virtual string Updated { get; set; }
        [JsonProperty("kind")] public virtual string Kind { get; set; }
        [JsonProperty("etag")] public virtual string ETag { get; set; }
    }

    /// <summary>
    /// The real Tasks and TaskLists also carry a nextPageToken for paging, which these do not have.
    /// </summary>
    public class Tasks
    {
        [JsonProperty("items")] public virtual IList<Task> Items { get; set; }
        [JsonProperty("kind")] public virtual string Kind { get; set; }
        [JsonProperty("etag")] public virtual string ETag { get; set; }
    }

    /// <summary>
    /// The real Task also has fields such as Notes, Due and Links, which this stub does not
    /// declare.
    /// </summary>
    public class Task
    {
        [JsonProperty("id")] public virtual string Id { get; set; }
        [JsonProperty("title")] public virtual string Title { get; set; }
        [JsonProperty("status")] public virtual string Status { get; set; }
        [JsonProperty("completed")] public virtual string Completed { get; set; }
        [JsonProperty("deleted")] public virtual bool? Deleted { get; set; }
        [JsonProperty("hidden")] public virtual bool? Hidden { get; set; }
        [JsonProperty("parent")] public virtual string Parent { get; set; }
        [JsonProperty("position")] public virtual string Position { get; set; }
        [JsonProperty("updated")] public virtual string Updated { get; set; }
        [JsonProperty("kind")] public virtual string Kind { get; set; }
        [JsonProperty("etag")] public virtual string ETag { get; set; }
    }
}
