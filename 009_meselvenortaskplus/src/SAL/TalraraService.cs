using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using Android.App;
using me.selvenor.taskplus.BL;
using me.selvenor.taskplus.DAL;

namespace me.selvenor.taskplus.SAL
{
    /// <summary>
    /// The task service, at the address of the setting task_service_url. Each history entry is
    /// posted to it as JSON; it answers with its stored copy, which carries the service's RemoteId.
    /// </summary>
    public static class TalraraService
    {
        static readonly HttpClient Client = new HttpClient();

        /// <summary>
        /// Sends the entry, named after the task whose RemoteId is its TaskId, and returns the
        /// service's copy; null when the service can't be reached or refuses it. Blocks: call it off
        /// the UI thread.
        /// </summary>
        public static TaskHistory UpdateTask(TaskHistory history)
        {
            var task = TaskRepository.GetTasks().FirstOrDefault(t => t.RemoteId == history.TaskId);
            if (task != null)
                history.TaskName = task.Title;
            var url = Application.Context.GetString(Resource.String.task_service_url);
            try
            {
                var content = new StringContent(JsonSerializer.Serialize(history), Encoding.UTF8, "application/json");
                var response = Client.PostAsync(url, content).GetAwaiter().GetResult();
                if (!response.IsSuccessStatusCode)
                    return null;
                return JsonSerializer.Deserialize<TaskHistory>(response.Content.ReadAsStringAsync().GetAwaiter().GetResult());
            }
            catch (HttpRequestException)
            {
                return null;
            }
        }
    }
}
