/*
 * Sends usage and error events to Google Analytics as JSON posts, and queues any event whose post
 * throws so it can be retried later. Each public send method builds an anonymous object of
 * parameters and passes it to sendAnalytics. sendAnalytics flattens that object's properties into
 * the event's params, adds a client id kept in local settings, and posts the result. A failed post
 * puts the event on the enum queue when its name parses as a ScreenShotEvent, and on the string
 * queue otherwise. A 30-minute timer flushes both queues through OnTimedEvent, and so does every
 * successful send except sendRunEvent.
 */
using Microsoft.UI.Xaml;
using Newtonsoft.Json;
using Mitalia.Contracts.Services;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Timers;
using Windows.ApplicationModel;

namespace Mitalia.Services
{
    internal class GoogleAnalyticsService
    {
        Timer timer;

        private static GoogleAnalyticsService _instance;
        public const string STORAGE_KEY = "ComputerUniqueId";

        /// <summary>
        /// Created on first read and then reused. The public constructor still allows other
        /// instances, each with its own timer and queues.
        /// </summary>
        public static GoogleAnalyticsService Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new GoogleAnalyticsService();
                }
                return _instance;
            }
        }

        public enum ScreenShotEvent
        {
            Upload, 
            Copy, 
            Save, 
            Run,
        }

        private List<KeyValuePair<ScreenShotEvent, object>> forSending = new List<KeyValuePair<ScreenShotEvent, object>>();
        private List<KeyValuePair<string, object>> forSendingCustom = new List<KeyValuePair<string, object>>();
        // Flushes and failed sends run on the UI thread and on the timer's pool thread alike, so
        // both queues are read and changed only under this lock.
        private readonly object queueLock = new object();

        public GoogleAnalyticsService()
        {
            // The interval is 30 minutes in milliseconds (1,800,000). AutoReset makes it fire
            // repeatedly, and setting Enabled starts it here, so the first timed flush comes 30
            // minutes after construction.
            timer = new Timer(TimeSpan.FromMinutes(30).TotalMilliseconds);
            timer.Elapsed += OnTimedEvent;
            timer.AutoReset = true;
            timer.Enabled = true;
        }

        /// <summary>
        /// The send methods call this with null arguments after a success, so it must not read
        /// source or e. Being async void, callers do not wait for it to finish.
        /// </summary>
        private async void OnTimedEvent(Object source, ElapsedEventArgs e)
        {
            // Walks from the end so RemoveAt never shifts items not yet visited. Each item is
            // removed before it is sent, and a failed send queues it again. The loop stops at the
            // first failure and leaves the rest for the next tick. Another flush may run at the
            // same time and shrink the queue, so an index past its end is skipped.
            for (int i = forSending.Count - 1; i >= 0; i--)
            {
                if (!TryTake(forSending, i, out var data))
                    continue;
                // Sends the enum name, so an event first queued under a lowercase name such as
                // "upload" goes out as "Upload" on retry.
                var result = await sendAnalytics(data.Key.ToString(), data.Value);
                if (!result)
                {
                    break;
                }
            }
            for (int i = forSendingCustom.Count - 1; i >= 0; i--)
            {
                if (!TryTake(forSendingCustom, i, out var data))
                    continue;
                var result = await sendAnalytics(data.Key, data.Value);
                if (!result)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Removes and returns the item at index under the lock; false when a parallel flush has
        /// already shrunk the queue past it.
        /// </summary>
        private bool TryTake<T>(List<T> queue, int index, out T item)
        {
            lock (queueLock)
            {
                if (index >= queue.Count)
                {
                    item = default!;
                    return false;
                }
                item = queue[index];
                queue.RemoveAt(index);
                return true;
            }
        }

        public async void sendScreenShotEvent(ScreenShotEvent screenShotEvent, int elementCount, bool hasWatermark)
        {
            var sendingResult = await sendAnalytics(screenShotEvent.ToString(), new { ElementCount = elementCount, hasWatermark = hasWatermark });
            // After a successful post the queues are flushed at once rather than at the next timer
            // tick.
            if (sendingResult)
            {
                OnTimedEvent(null, null);
            }
        }

        public async void sendRunEvent(int runCount, string version)
        {
            // Unlike the other senders, a success here does not flush the queues. A failure still
            // queues the event under Run.
            await sendAnalytics(ScreenShotEvent.Run.ToString(), new { RunCount = runCount, Version = version });
        }

        public async void sendSurveyEvent(string eventName)
        {
            // An empty anonymous object adds no properties, so the event carries only session_id
            // and engagement_time_msec.
            var sendingResult = await sendAnalytics(eventName, new { });
            if (sendingResult)
            {
                OnTimedEvent(null, null);
            }
        }
        public async void sendScreenRecordedEvent(string saveMode, double durationMinutes, bool usedCamera, int elementCount, string videoQuality, bool hasWatermark)
        {
            string durationCategory;
            // Buckets include their lower bound: 0.5 gives "<1", 3 gives "3-5", 20 gives "20-60"
            // and 60 gives ">60". A negative value falls in "<1", and NaN, failing every
            // comparison, falls in ">60".
            if (durationMinutes < 1)
                durationCategory = "<1";
            else if (durationMinutes < 3)
                durationCategory = "1-3";
            else if (durationMinutes < 5)
                durationCategory = "3-5";
            else if (durationMinutes < 20)
                durationCategory = "5-20";
            else if (durationMinutes < 60)
                durationCategory = "20-60";
            else
                durationCategory = ">60";

            // ScreenRecorded is not a ScreenShotEvent member, so on failure this event goes to the
            // string queue.
            var sendingResult = await sendAnalytics("ScreenRecorded", new
            {
                SaveMode = saveMode,
                DurationCategory = durationCategory,
                UsedCamera = usedCamera,
                ElementCount = elementCount,
                VideoQuality = videoQuality,
                HasWatermark = hasWatermark
            });

            if (sendingResult)
            {
                OnTimedEvent(null, null);
            }
        }

        public async void sendScreenRecordFailedEvent(string errorMessage)
        {

            // The ?? binds tighter than ?:, so a null message gives "Unknown error" (null > 100 is
            // false). A 150-character message keeps its first 100, and one of 100 or fewer stays
            // whole.
            string truncatedMessage = errorMessage?.Length > 100 ? errorMessage.Substring(0, 100) : errorMessage ?? "Unknown error";

            var sendingResult = await sendAnalytics("ScreenRecordFailed", new
            {
                ErrorMessage = truncatedMessage
            });
            if (sendingResult)
            {
                OnTimedEvent(null, null);
            }
        }

        public async void sendErrorEvent(string source, Exception ex)
        {
            // The message is cut to its first 100 characters, as in sendScreenRecordFailedEvent.
            string message = ex?.Message ?? "Unknown error";
            string truncatedMessage = message.Length > 100 ? message.Substring(0, 100) : message;

            // When ex is null, ErrorType is null while ErrorMessage reads "Unknown error".
            var sendingResult = await sendAnalytics("Error", new
            {
                Source = source,
                ErrorType = ex?.GetType().Name,
                ErrorMessage = truncatedMessage
            });
            if (sendingResult)
            {
                OnTimedEvent(null, null);
            }
        }

        /// <summary>
        /// Returns true once the post completes without throwing. PostAsync does not throw on an
        /// error status code, so a rejected request still counts as sent and is not queued.
        /// </summary>
        private async Task<bool> sendAnalytics(string eventName, object parameters)
        {
            try
            {
                // A new client is made for each event and disposed when the post finishes.
                using (HttpClient client = new HttpClient())
                {
                    // Construct the Google Analytics Measurement Protocol endpoint
                    string measurementUrl = "https://www.google-analytics.com/mp/collect?measurement_id=YOUR_MEASUREMENT_ID&api_secret=YOUR_API_SECRET";

                    // session_id is the current Unix time in seconds, taken at each attempt, so a
                    // retried event gets a new one.
                    var properties = new Dictionary<string, object>
                    {
                        { "session_id", DateTimeOffset.UtcNow.ToUnixTimeSeconds() },
                        { "engagement_time_msec", 100 },
                    };

                    // Copies every public instance property of the parameters object by name. A
                    // property named session_id or engagement_time_msec would replace the default
                    // above.
                    foreach (PropertyInfo prop in parameters.GetType().GetProperties())
                    {
                        properties[prop.Name] = prop.GetValue(parameters, null);
                    }

                    var payload = new Dictionary<string, object>
                    {
                        { "name", eventName },
                        { "params", properties }
                    };

                    var json = JsonConvert.SerializeObject(new
                    {
                        client_id = GetComputerUniqueId(),
                        events = new[] { payload }
                    });

                    var content = new StringContent(json, Encoding.UTF8, "application/json");

                    // The response is not read. Only an exception, such as a network failure,
                    // leads to the catch below.
                    await client.PostAsync(measurementUrl, content);
                    return true;
                }
            }
            catch (Exception ex)
            {
                try
                {
                    // The parse ignores case. A name that is not a member, such as
                    // "ScreenRecorded" or "Error", throws and lands in the string queue instead.
                    ScreenShotEvent eventNameEnum = (ScreenShotEvent)Enum.Parse(typeof(ScreenShotEvent), eventName, true);
                    lock (queueLock)
                        forSending.Add(new KeyValuePair<ScreenShotEvent, object>(eventNameEnum, parameters));
                }
                catch
                {
                    lock (queueLock)
                        forSendingCustom.Add(new KeyValuePair<string, object>(eventName, parameters));
                }
                // Callers skip the flush on false, and the queued copy waits for the timer or the
                // next successful send.
                return false;
            }
        }

        private string GetComputerUniqueId()
        {
            var localSettings = App.GetService<ILocalSettingsService>();
            // The id is made once, as a new GUID, and stored under STORAGE_KEY. Later calls read
            // the stored value, so every event sent through this settings store shares one
            // client_id.
            if (!localSettings.HasKey(GoogleAnalyticsService.STORAGE_KEY))
            {
                localSettings.SaveString(GoogleAnalyticsService.STORAGE_KEY, Guid.NewGuid().ToString());
            }

            return localSettings.ReadString(GoogleAnalyticsService.STORAGE_KEY);
        }
    }
}
