/*
 * Collects usage events for Google Analytics 4 and posts them as one JSON batch to the Measurement
 * Protocol collect endpoint. Callers build Ga4Event objects and pass them to AddEvent, which
 * merges an event into an already queued one that compares equal by summing their Value counters.
 * Send turns the queue into a JSON body with Serialize, posts it to BaseAddress, blocks until the
 * response arrives and then empties the queue. DebugMode only changes the path segment of the
 * endpoint address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;

namespace Valrizo.T4I.Labs.GA4
{
    class Ga4EventsLogger
    {
        private readonly string apiSecret;
        private readonly string clientId;
        private readonly string measurementId;

        public Ga4EventsLogger(string measurementId, string apiSecret, string clientId)
        {
            this.measurementId = measurementId;
            this.apiSecret = apiSecret;
            this.clientId = clientId;
        }

        /// <summary>
        /// Queue of distinct events waiting for Send; duplicates are folded into one entry by
        /// AddEvent rather than appended.
        /// </summary>
        private List<Ga4Event> ga4Events = new List<Ga4Event>();
        public bool DebugMode { get; set; }

        private Uri BaseAddress
        {
            get
            {
                // The address is rebuilt on each read, so a DebugMode change takes effect on the
                // next Send; with DebugMode set the path becomes "/debug/mp/collect".
                return new Uri($"https://www.google-analytics.com{debug}/mp/collect?api_secret={apiSecret}&measurement_id={measurementId}");
            }
        }

        private string debug
        {
            get
            {
                if(!DebugMode)
                {
                    return "";
                }

                return "/debug";
            }
        }

        /// <summary>
        /// The linear search uses Ga4Event.Equals, which ignores Value; for example, two "Save"
        /// events with equal fields and Value 1 each leave one queued entry with Value 2.
        /// </summary>
        public void AddEvent(Ga4Event ga4Event)
        {
            var existingEvent = ga4Events.FirstOrDefault(e => e.Equals(ga4Event));
            if (existingEvent != null)
            {
                existingEvent.Value += ga4Event.Value;
            }
            else
            {
                ga4Events.Add(ga4Event);
            }
        }

        public class Ga4Event
        {

            public Ga4Event(string name, string platformName, string platformVersion, string applicationName, string applicationVersion, int status)
            { 
                Name = name;
                PlatformName = platformName;
                PlatformVersion = platformVersion;
                ApplicationName = applicationName;
                ApplicationVersion = applicationVersion;
                Status = status;
            }

            public string ApplicationName { get; }

            public string ApplicationVersion { get; }

            public string Name { get; }

            public string PlatformName { get; }

            public string PlatformVersion { get; }

            public int Status { get; }

            /// <summary>
            /// Occurrence count sent as the "value" parameter; it starts at 1 and grows when
            /// AddEvent merges equal events.
            /// </summary>
            public int Value { get; set; } = 1;

            /// <summary>
            /// Equality covers the five strings and Status but not Value, so counting does not stop
            /// later events from merging into an entry.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj == null || GetType() != obj.GetType())
                {
                    return false;
                }

                var ga4Event = (Ga4Event)obj;

                return this.Name == ga4Event.Name && 
                    this.PlatformName == ga4Event.PlatformName && 
                    this.PlatformVersion == ga4Event.PlatformVersion && 
                    this.ApplicationName == ga4Event.ApplicationName && 
                    this.ApplicationVersion == ga4Event.ApplicationVersion && 
                    this.Status == ga4Event.Status;
            }

            /// <summary>
            /// Hash is built from the same fields that Equals compares, so equal events hash alike.
            /// </summary>
            public override int GetHashCode()
            {
                return $"{this.Name}{this.PlatformName}{this.PlatformVersion}{this.ApplicationName}{this.ApplicationVersion}{this.Status}".GetHashCode();
            }
        }

        /// <summary>
        /// Builds the JSON text by hand, one object per queued event with its fields under
        /// "params", and each object ends with a comma.
        /// </summary>
        private string Serialize()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            sb.Append("\"client_id\":\"" + clientId + "\",");
            sb.Append("\"events\":[");

            foreach (var ga4Event in ga4Events)
            {
                sb.Append("{");
                sb.Append("\"name\":\"" + ga4Event.Name + "\",");
                sb.Append("\"params\":{");
                sb.Append("\"app_name\":\"" + ga4Event.ApplicationName + "\",");
                sb.Append("\"app_version\":\"" + ga4Event.ApplicationVersion + "\",");
                sb.Append("\"platform_name\":\"" + ga4Event.PlatformName + "\",");
                sb.Append("\"platform_version\":\"" + ga4Event.PlatformVersion + "\",");
                sb.Append($"\"status\":{ga4Event.Status},");
                sb.Append($"\"value\":{ga4Event.Value}");

                sb.Append("}");
                sb.Append("},");
            }

            // Removes the comma left after the last event object; Send calls this only when at
            // least one event is queued, so the character removed is that comma.
            sb.Remove(sb.Length - 1, 1);


            sb.Append("]");
            sb.Append("}");


            return sb.ToString();
        }

        public void Send()
        {
            if(ga4Events.Count == 0)
            {
                return;
            }

            var client = new HttpClient();
            client.BaseAddress = BaseAddress;

            var request = new HttpRequestMessage();
            request.Method = HttpMethod.Post;
            request.Content = new StringContent(Serialize(), Encoding.UTF8, "application/json");
            
            var responseTask = client.SendAsync(request);
            // Blocks the calling thread until the POST completes; the response is read but its
            // status is not checked.
            responseTask.Wait();
            var response = responseTask.Result;
            // Sent events are dropped, so that a later Send does not post them again.
            ga4Events.Clear();
        }
    }
}
