// Stand-in for the token service and the "cross" mail API that 081 EnvioMail calls
// (Utilities/TokenUtils.cs, Processes/EDocument.cs, Processes/EHistory.cs): it issues tokens for
// serials, accepts mails, keeps their send history and answers history queries with it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace WebServices
{
    public sealed class MailServices
    {
        /// <summary>Issued token to serial.</summary>
        private readonly ConcurrentDictionary<string, string> _tokens = new ConcurrentDictionary<string, string>();
        /// <summary>Mail service ("services.crossapi", "servicesqa.crossapi") to its send history.</summary>
        private readonly ConcurrentDictionary<string, List<JObject>> _history = new ConcurrentDictionary<string, List<JObject>>();

        public Reply Handle(Request request)
        {
            if (request.Service == "token-service" && request.Path == "api/auth")
                return IssueToken(request);
            if (!request.Service.EndsWith("crossapi")) return null;

            if (request.Method == "POST" && Regex.IsMatch(request.Path, @"^cross/api/(v[23]/)?send/mail$"))
                return SendMail(request);
            if (request.Method == "GET")
            {
                if (!_tokens.ContainsKey(request.Headers["auth"] ?? "")) return Reply.Status(401, "Token no valido");
                string id;
                if ((id = request.After("cross/api/history/getgroupid/")) != null) return History(request.Service, h => Same(h["GroupId"], id));
                if ((id = request.After("cross/api/history/get/")) != null) return History(request.Service, h => Same(h["ExternalSendID"], id));
                if ((id = request.After("cross/api/blacklist/")) != null) return History(request.Service, h => Same(h["GroupId"], id) && (string)h["Event"] == "BlockedEMail");
            }
            return null;
        }

        private Reply IssueToken(Request request)
        {
            if (request.Method != "POST") return Reply.Status(405);
            string serial = (string)JObject.Parse(request.Body)["Serial"];
            if (string.IsNullOrWhiteSpace(serial)) return Reply.Ok("");
            string token = Guid.NewGuid().ToString("N");
            _tokens[token] = serial;
            return Reply.Ok(token);
        }

        private Reply SendMail(Request request)
        {
            if (string.IsNullOrEmpty(request.Headers["Authorization"])) return Reply.Status(401, "Authorization required");
            JObject mail = JObject.Parse(request.Body);
            JArray to = mail["To"] as JArray;
            if (to == null || to.Count == 0 || string.IsNullOrWhiteSpace((string)mail["Subject"]) || mail["From"]?.Type != JTokenType.Object)
                return Reply.Status(400, "To, From y Subject son obligatorios");
            foreach (JToken recipient in to)
                if (!Regex.IsMatch((string)recipient["Email"] ?? "", @"^[^@\s]+@[^@\s]+\.[^@\s]+$"))
                    return Reply.Status(400, "Correo no valido: " + recipient["Email"]);

            DateTime now = DateTime.Now;
            JObject entry = new JObject
            {
                ["ExternalSendID"] = mail["ExternalSendID"],
                ["Provider"] = "StandIn",
                ["Event"] = "Submited",
                ["Date"] = now.ToString("yyyy-MM-ddTHH:mm:ss.fffffff"),
                ["Success"] = true,
                ["Error"] = null,
                ["HistoryData"] = new JArray(to.Select(r => new JObject
                {
                    ["event"] = "Submited",
                    ["email"] = r["Email"],
                    ["time"] = now.ToString("o"),
                    ["eventDate"] = now.ToString("yyyy-MM-dd"),
                    ["eventTime"] = now.ToString("HH:mm:ss")
                })),
                ["SendID"] = Guid.NewGuid().ToString(),
                ["GroupId"] = mail["GroupId"],
                ["EmailData"] = new JObject { ["Subject"] = mail["Subject"], ["Attachments"] = (mail["Attachments"] as JArray)?.Count ?? 0 }
            };
            List<JObject> history = _history.GetOrAdd(request.Service, _ => new List<JObject>());
            lock (history) history.Add(entry);
            return Reply.Json(new { SendID = entry["SendID"] });
        }

        private Reply History(string service, Func<JObject, bool> match)
        {
            List<JObject> history = _history.GetOrAdd(service, _ => new List<JObject>());
            lock (history) return Reply.Json(new { Historys = history.Where(match).ToList() });
        }

        private static bool Same(JToken value, string id)
        {
            return string.Equals((string)value, id, StringComparison.OrdinalIgnoreCase);
        }
    }
}
