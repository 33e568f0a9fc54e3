/*
 * Wraps the Google Tasks API for one account: reading, creating, updating and deleting task lists
 * and tasks, moving tasks, and clearing completed ones. Every method builds a new TasksService
 * from the account's access token, issues one request and reports the outcome as a
 * GCalClientResult, paired with the returned object where the API returns one. Google API errors
 * are mapped through the base class's HandleGCalException. Any other exception is logged with
 * Logger.CaptureException, and the method returns UnknownError with a null payload.
 */
using Astral.Core.GoogOAuth;
using Astral.Data.Log;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Calendar.v3;
using Google.Apis.Services;
using Google.Apis.Tasks.v1;
using Google.Apis.Tasks.v1.Data;
using System;
using System.Threading.Tasks;
using GTask = Google.Apis.Tasks.v1.Data.Task;

namespace Astral.Core.Clients;

/// <summary>
/// Keeps no per-account state, so a single instance can be reused across accounts.
/// </summary>
public class GTaskClient : GBaseClient
{
    private const string AppName = "Astral";

    public GTaskClient()
    {
    }

    /// <summary>
    /// A new service is created on every call using the token as it is, with no refresh here, so an
    /// expired token surfaces as a Google API error mapped by the base class.
    /// </summary>
    private TasksService CreateTaskService(GoogleAccount gAccount)
    {
        var credential = GoogleCredential.FromAccessToken(gAccount.AccessToken);

        return new TasksService(new BaseClientService.Initializer
        {
            HttpClientInitializer = credential,
            ApplicationName = AppName,
            GZipEnabled = true,
        });
    }

    public async Task<(GCalClientResult res, TaskLists? taskLists)> GetTaskLists(GoogleAccount gAccount)
    {
        // Defaults to UnknownError so the catch-all branch, which only logs, still reports a
        // failure.
        var result = GCalClientResult.UnknownError;
        TaskLists? taskLists = null;
        try
        {
            var service = CreateTaskService(gAccount);
            // Only the first page of task lists returned by a single List call is included.
            taskLists = await service.Tasklists.List().ExecuteAsync();
            result = GCalClientResult.Ok;
        }
        catch (Google.GoogleApiException ex)
        {
            result = HandleGCalException(ex);
        }
        catch (Exception ex)
        {
            Logger.CaptureException(ex);
        }

        return (result, taskLists);
    }

    public async Task<(GCalClientResult res, TaskList? taskList)> GetTaskList(GoogleAccount gAccount, string taskListId)
    {
        var result = GCalClientResult.UnknownError;
        TaskList? taskList = null;
        try
        {
            var service = CreateTaskService(gAccount);
            taskList = await service.Tasklists.Get(taskListId).ExecuteAsync();
            result = GCalClientResult.Ok;
        }
        catch (Google.GoogleApiException ex)
        {
            result = HandleGCalException(ex);
        }
        catch (Exception ex)
        {
            Logger.CaptureException(ex);
        }

        return (result, taskList);
    }

    /// <summary>
    /// Issues one List request and does not follow NextPageToken, so only the tasks on the first
    /// page are returned.
    /// </summary>
    public async Task<(GCalClientResult res, Tasks? tasks)> GetTasks(GoogleAccount gAccount, string taskListId)
    {
        var result = GCalClientResult.UnknownError;
        Tasks? tasks = null;
        try
        {
            var service = CreateTaskService(gAccount);
            tasks = await service.Tasks.List(taskListId).ExecuteAsync();
            result = GCalClientResult.Ok;
        }
        catch (Google.GoogleApiException ex)
        {
            result = HandleGCalException(ex);
        }
        catch (Exception ex)
        {
            Logger.CaptureException(ex);
        }

        return (result, tasks);
    }

    public async Task<(GCalClientResult res, GTask? task)> GetTask(GoogleAccount gAccount, string taskListId, string taskId)
    {
        var result = GCalClientResult.UnknownError;
        GTask? task = null;
        try
        {
            var service = CreateTaskService(gAccount);
            // Both the task list id and the task id are required, because task ids are addressed
            // within their list.
            task = await service.Tasks.Get(taskListId, taskId).ExecuteAsync();
            result = GCalClientResult.Ok;
        }
        catch (Google.GoogleApiException ex)
        {
            result = HandleGCalException(ex);
        }
        catch (Exception ex)
        {
            Logger.CaptureException(ex);
        }

        return (result, task);
    }

    public async Task<(GCalClientResult res, GTask? task)> CreateTask(GoogleAccount gAccount, string taskListId, GTask task)
    {
        var result = GCalClientResult.UnknownError;
        GTask? createdTask = null;
        try
        {
            var service = CreateTaskService(gAccount);
            // The task is inserted into taskListId. The returned task carries the server-assigned
            // id and fields, which callers should keep instead of the object they passed in.
            createdTask = await service.Tasks.Insert(task, taskListId).ExecuteAsync();
            result = GCalClientResult.Ok;
        }
        catch (Google.GoogleApiException ex)
        {
            result = HandleGCalException(ex);
        }
        catch (Exception ex)
        {
            Logger.CaptureException(ex);
        }

        return (result, createdTask);
    }

    public async Task<(GCalClientResult res, GTask? task)> UpdateTask(GoogleAccount gAccount, string taskListId, string taskId, GTask task)
    {
        var result = GCalClientResult.UnknownError;
        GTask? updatedTask = null;
        try
        {
            var service = CreateTaskService(gAccount);
            // Update replaces the whole task resource, so fields absent from the passed task are
            // not kept on the server.
            updatedTask = await service.Tasks.Update(task, taskListId, taskId).ExecuteAsync();
            result = GCalClientResult.Ok;
        }
        catch (Google.GoogleApiException ex)
        {
            result = HandleGCalException(ex);
        }
        catch (Exception ex)
        {
            Logger.CaptureException(ex);
        }

        return (result, updatedTask);
    }

    public async Task<GCalClientResult> DeleteTask(GoogleAccount gAccount, string taskListId, string taskId)
    {
        var result = GCalClientResult.UnknownError;
        try
        {
            var service = CreateTaskService(gAccount);
            // The response of the delete call is awaited only to surface errors. Its content plays
            // no part in the result.
            await service.Tasks.Delete(taskListId, taskId).ExecuteAsync();
            result = GCalClientResult.Ok;
        }
        catch (Google.GoogleApiException ex)
        {
            result = HandleGCalException(ex);
        }
        catch (Exception ex)
        {
            Logger.CaptureException(ex);
        }

        return result;
    }

    /// <summary>
    /// Reorders or reparents a task within its list. Parent makes it a subtask of that task, and
    /// previous places it directly after that sibling.
    /// </summary>
    public async Task<(GCalClientResult res, GTask? task)> MoveTask(GoogleAccount gAccount, string taskListId, string taskId, string? parent = null, string? previous = null)
    {
        var result = GCalClientResult.UnknownError;
        GTask? movedTask = null;
        try
        {
            var service = CreateTaskService(gAccount);
            var moveRequest = service.Tasks.Move(taskListId, taskId);
            // Null and empty strings are treated the same here, so an empty string never reaches
            // the API as a parent id.
            if (!string.IsNullOrEmpty(parent))
            {
                moveRequest.Parent = parent;
            }
            // When previous is left unset, the API chooses the position itself rather than placing
            // the task after a specific sibling.
            if (!string.IsNullOrEmpty(previous))
            {
                moveRequest.Previous = previous;
            }
            movedTask = await moveRequest.ExecuteAsync();
            result = GCalClientResult.Ok;
        }
        catch (Google.GoogleApiException ex)
        {
            result = HandleGCalException(ex);
        }
        catch (Exception ex)
        {
            Logger.CaptureException(ex);
        }

        return (result, movedTask);
    }

    public async Task<(GCalClientResult res, TaskList? taskList)> CreateTaskList(GoogleAccount gAccount, TaskList taskList)
    {
        var result = GCalClientResult.UnknownError;
        TaskList? createdTaskList = null;
        try
        {
            var service = CreateTaskService(gAccount);
            // The task list is created with whatever fields the passed object carries. The
            // returned list holds the new id to use in later task calls.
            createdTaskList = await service.Tasklists.Insert(taskList).ExecuteAsync();
            result = GCalClientResult.Ok;
        }
        catch (Google.GoogleApiException ex)
        {
            result = HandleGCalException(ex);
        }
        catch (Exception ex)
        {
            Logger.CaptureException(ex);
        }

        return (result, createdTaskList);
    }

    public async Task<(GCalClientResult res, TaskList? taskList)> UpdateTaskList(GoogleAccount gAccount, string taskListId, TaskList taskList)
    {
        var result = GCalClientResult.UnknownError;
        TaskList? updatedTaskList = null;
        try
        {
            var service = CreateTaskService(gAccount);
            // Replaces the whole task list resource identified by taskListId with the passed
            // object.
            updatedTaskList = await service.Tasklists.Update(taskList, taskListId).ExecuteAsync();
            result = GCalClientResult.Ok;
        }
        catch (Google.GoogleApiException ex)
        {
            result = HandleGCalException(ex);
        }
        catch (Exception ex)
        {
            Logger.CaptureException(ex);
        }

        return (result, updatedTaskList);
    }

    public async Task<GCalClientResult> DeleteTaskList(GoogleAccount gAccount, string taskListId)
    {
        var result = GCalClientResult.UnknownError;
        try
        {
            var service = CreateTaskService(gAccount);
            // Deleting a list also removes access to the tasks it held through the other methods
            // here, since each of them addresses tasks by list id.
            await service.Tasklists.Delete(taskListId).ExecuteAsync();
            result = GCalClientResult.Ok;
        }
        catch (Google.GoogleApiException ex)
        {
            result = HandleGCalException(ex);
        }
        catch (Exception ex)
        {
            Logger.CaptureException(ex);
        }

        return result;
    }

    public async Task<GCalClientResult> ClearCompletedTasks(GoogleAccount gAccount, string taskListId)
    {
        var result = GCalClientResult.UnknownError;
        try
        {
            var service = CreateTaskService(gAccount);
            // Clear acts on the completed tasks in the list and leaves open tasks in place.
            // Success only means the request was accepted.
            await service.Tasks.Clear(taskListId).ExecuteAsync();
            result = GCalClientResult.Ok;
        }
        catch (Google.GoogleApiException ex)
        {
            result = HandleGCalException(ex);
        }
        catch (Exception ex)
        {
            Logger.CaptureException(ex);
        }

        return result;
    }
}
