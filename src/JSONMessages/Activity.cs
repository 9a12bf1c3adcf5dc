using Newtonsoft.Json;

namespace BelriRix.JSONMessages
{
    /// <summary>
    /// One span of time spent on one thing, as it is uploaded. Times are text in
    /// DataConverter.date_format_utc; IsManual is "1" for what the user entered, "0" for what the
    /// tracker saw.
    /// </summary>
    public class Activity
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("start")]
        public string Start { get; set; }

        [JsonProperty("end")]
        public string End { get; set; }

        [JsonProperty("app_name")]
        public string ProcessName { get; set; }

        [JsonProperty("is_manual")]
        public string IsManual { get; set; }

        [JsonProperty("task_name")]
        public string TaskName { get; set; }

        [JsonProperty("app_details")]
        public string AppDetails { get; set; }

        public Activity(string name, string start, string end, string app_name, string is_manual, string task_name, string app_details)
        {
            Name = name;
            Start = start;
            End = end;
            ProcessName = app_name;
            IsManual = is_manual;
            TaskName = task_name;
            AppDetails = app_details;
        }
    }
}
