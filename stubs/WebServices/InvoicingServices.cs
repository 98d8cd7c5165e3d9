// Stand-in for the e-invoicing provider services that 075 briteTec calls: identity (OAuth
// password grant), general API (company provisioning, users, document upload and queries),
// voucher balance, files management and support utilities. Companies, users, tokens and
// documents exist only once the programs have sent them. The voucher balance is a purchase: it
// answers "not bought" until a test sets it with SetVoucherBalance. The licence package validator
// always refuses. Kept the same way: payroll lots, invoice events, V4 bills, POS and support
// documents, the DIAN acquirer lookup (from the provisioned companies), the DIAN shopping tray
// (invoices that other companies loaded naming this company's NIT), DIAN resolutions associated
// to entry types, and identity validation (codes "mailed" to the company's e-mail, kept in
// Outbox; the provisioning validation of a NIT stays pending until such a code is validated), and
// the e-mails and additional attachments of loaded documents.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using Newtonsoft.Json.Linq;

namespace WebServices
{
    public sealed class InvoicingServices
    {
        public sealed class Company
        {
            public string Tenant, CompanyKey, Nit, Name, Email;
            public readonly ConcurrentDictionary<string, string> Users = new ConcurrentDictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            public readonly List<Document> Documents = new List<Document>();
            public readonly List<JObject> Payrolls = new List<JObject>();
            public readonly List<JObject> Events = new List<JObject>();
            public readonly List<JObject> Entries = new List<JObject>();
            public readonly List<JObject> Resolutions = new List<JObject>();
            /// <summary>Download requests of the DIAN shopping tray, and the invoices received by them.</summary>
            public readonly List<JObject> TrayRequests = new List<JObject>();
            public readonly List<Tuple<Company, Document>> Received = new List<Tuple<Company, Document>>();
        }

        public sealed class Document
        {
            public long EntryId;
            public string Name, Cufe, Status, ContactMail;
            public bool TestStage;
            public byte[] Xml, Pdf;
            public readonly List<string> MailedTo = new List<string>();
            public readonly List<string> Attachments = new List<string>();
        }

        private readonly ConcurrentDictionary<string, Company> _companies = new ConcurrentDictionary<string, Company>(StringComparer.OrdinalIgnoreCase);
        /// <summary>Access token to (company, user).</summary>
        private readonly ConcurrentDictionary<string, Tuple<Company, string>> _tokens = new ConcurrentDictionary<string, Tuple<Company, string>>();
        /// <summary>Tenant to (balance, expiration yyyy-MM-dd); set only by SetVoucherBalance.</summary>
        private readonly ConcurrentDictionary<string, Tuple<int, string>> _balances = new ConcurrentDictionary<string, Tuple<int, string>>(StringComparer.OrdinalIgnoreCase);
        private long _nextEntry = 1000;
        /// <summary>(NIT, ERP serial) to the identity validation code sent.</summary>
        private readonly ConcurrentDictionary<string, int> _identityCodes = new ConcurrentDictionary<string, int>();
        private readonly Random _random = new Random();
        /// <summary>(NIT, ERP serial) to the provisioning identity validation: pending until validated.</summary>
        private readonly ConcurrentDictionary<string, JObject> _provisioningValidations = new ConcurrentDictionary<string, JObject>();

        /// <summary>Mails the services sent: (address, text).</summary>
        public ConcurrentQueue<Tuple<string, string>> Outbox { get; } = new ConcurrentQueue<Tuple<string, string>>();

        /// <summary>Records a voucher purchase for the tenant (for tests).</summary>
        public void SetVoucherBalance(string tenant, int balance, DateTime expiration)
        {
            _balances[tenant] = Tuple.Create(balance, expiration.ToString("yyyy-MM-dd"));
        }

        public Company FindCompany(string tenant)
        {
            Company company;
            return _companies.TryGetValue(tenant ?? "", out company) ? company : null;
        }

        public Reply Handle(Request request)
        {
            switch (request.Service)
            {
                case "identity":
                    return request.Path == "connect/token" && request.Method == "POST" ? Token(request) : null;
                case "supportutils":
                    return request.Path == "connectiontest/gettlsvalidation" ? Reply.Ok("true") : null;
                case "voucherbalance":
                    string tenant = request.After("api/v1/purchase/getpurchasequery/");
                    if (tenant == null) return null;
                    Tuple<int, string> balance;
                    return _balances.TryGetValue(tenant, out balance)
                        ? Reply.Json(new { balance = balance.Item1, expirationDate = balance.Item2 })
                        : Reply.Status(204);
                case "licensepackagevalidator":
                    return Reply.Status(403, "Licencia no valida");
                case "filesmanagement":
                    return Files(request);
                case "generalapi":
                    return GeneralApi(request);
                case "company":
                    return CompanyServices(request);
                case "thirdparty":
                    return request.Path == "api/v1/thirdpartydian/getacquirerlegacy" ? Acquirer(request) : null;
                case "electronicpayroll":
                case "events":
                case "electronicinvoicebillv4":
                case "electronicinvoicepos":
                case "supportdocument":
                case "documentemailmanagement":
                case "revalidatedocuments":
                case "dianresolution":
                case "dianscraping":
                case "documentsearch":
                    if (request.Path == "api/v1/shoppingtray/downloadxml") return TrayXml(request);
                    Company company = Caller(request);
                    if (company == null) return Reply.Status(401, "Token no valido");
                    lock (company.Documents)
                        return request.Service == "revalidatedocuments" ? Revalidate(company, request)
                            : request.Service == "documentemailmanagement" ? Mail(company, request)
                            : request.Service == "dianresolution" ? Resolutions(company, request)
                            : request.Service == "dianscraping" || request.Service == "documentsearch" ? Tray(company, request)
                            : request.Service == "events" ? Events(company, request)
                            : request.Service == "electronicpayroll" ? Payroll(company, request)
                            : JsonInvoices(company, request);
            }
            return null;
        }

        private Reply CompanyServices(Request request)
        {
            if (request.Path == "api/v1/companysearch/exists")
                return Reply.Ok(_companies.Values.Any(c => c.Nit == request.Query["nit"]) ? "true" : "false");
            if (request.Method != "POST" || !request.Path.StartsWith("api/v1/identityvalidation/")) return null;

            JObject body = JObject.Parse(request.Body);
            string nit = (string)body["Nit"], serial = (string)body["ERPSerial"];
            Company company = _companies.Values.FirstOrDefault(c => c.Nit == nit);
            if (request.Path == "api/v1/identityvalidation/create")
            {
                if (company == null || string.IsNullOrEmpty(serial))
                    return new Reply(404, new JObject { ["Message"] = "No existe una empresa con el NIT " + nit }.ToString());
                int code;
                lock (_random) code = _random.Next(100000, 1000000);
                _identityCodes[nit + "|" + serial] = code;
                Outbox.Enqueue(Tuple.Create(company.Email, "Código de validación de identidad: " + code));
                return Reply.Json(new { TransactionID = Guid.NewGuid().ToString(), Message = "Código enviado al correo de la empresa" });
            }
            if (request.Path == "api/v1/identityvalidation/validate")
            {
                int sent;
                if (company == null || !_identityCodes.TryGetValue(nit + "|" + serial, out sent) || sent != (int)body["Code"])
                    return new Reply(400, new JObject { ["Message"] = "Código de validación no válido" }.ToString());
                _identityCodes.TryRemove(nit + "|" + serial, out sent);
                string user = ((string)body["User"] ?? "usuario").Split('@')[0], password = Guid.NewGuid().ToString("N").Substring(0, 12);
                company.Users[user] = password;
                JObject provisioning;
                if (_provisioningValidations.TryGetValue(nit + "|" + serial, out provisioning))
                    _provisioningValidations[nit + "|" + serial] = new JObject
                    {
                        ["State"] = true, ["IdentityValidationStatus"] = 1, ["Nit"] = nit, ["CloudTenantCode"] = company.Tenant,
                        ["TenantID"] = company.Tenant, ["Username"] = user, ["Password"] = password, ["CompanyKey"] = company.CompanyKey
                    };
                return Reply.Json(new { CompanyKey = company.CompanyKey, User = user, Password = password, EsiigoCloudTenantCode = company.Tenant, Email = company.Email, Message = "Identidad validada" });
            }
            return null;
        }

        private Reply Acquirer(Request request)
        {
            // Only the presence of the X-HMAC-SIGNATURE header is checked here, and its value is
            // ignored. A service that signs requests with HMAC recomputes the signature over the
            // request with its shared key and refuses a request whose signature does not match.
            if (string.IsNullOrEmpty(request.Headers["X-HMAC-SIGNATURE"])) return Reply.Status(401);
            if (string.IsNullOrEmpty(request.Query["IdentificationType"]) || string.IsNullOrEmpty(request.Query["IdentificationNumber"])) return Reply.Status(422);
            Company company = _companies.Values.FirstOrDefault(c => c.Nit == request.Query["IdentificationNumber"]);
            return company == null
                ? Reply.Status(204)
                : Reply.Json(new { ThirdPartyAcquirer = new { ReceiverName = company.Name, ReceiverEmail = company.Email, IsFictitious = false } });
        }

        /// <summary>
        /// A lot of payroll documents costs one voucher each; every document is valid when its
        /// source is a JSON object, and gets its CUNE.
        /// </summary>
        private Reply Payroll(Company company, Request request)
        {
            if (request.Method == "POST" && request.Path == "api/v1/siigopyme/processpayroll")
            {
                JObject lot = JObject.Parse(request.Body);
                JArray items = lot["payrollitems"] as JArray;
                if (items == null || items.Count == 0 || items.Any(i => i["Key"]?.Type != JTokenType.Object))
                    return Reply.Status(400, "{\"Status\":400,\"Errors\":[{\"Code\":\"10001\",\"Message\":\"Nomina sin documentos o sin llave\"}]}");
                Tuple<int, string> balance;
                if (!_balances.TryGetValue(company.Tenant, out balance) || balance.Item1 < items.Count)
                    return Reply.Status(400, "{\"Status\":400,\"Errors\":[{\"Code\":\"10002\",\"Message\":\"Saldo de documentos insuficiente\"}]}");
                _balances[company.Tenant] = Tuple.Create(balance.Item1 - items.Count, balance.Item2);
                string transaction = Guid.NewGuid().ToString();
                foreach (JToken item in items)
                {
                    JToken key = item["Key"];
                    string source = (string)item["Source"] ?? "";
                    bool valid = source.TrimStart().StartsWith("{");
                    try { if (valid) JObject.Parse(source); } catch (Exception) { valid = false; }
                    company.Payrolls.Add(new JObject
                    {
                        ["lotkey"] = lot["lotkey"],
                        ["Transaction"] = transaction,
                        ["Cune"] = valid ? Hash(company.Nit + (string)key["Prefix"] + (string)key["Consecutive"] + source) : null,
                        ["Key"] = company.Tenant + "-" + (string)key["Documenttype"]?["Id"] + "-" + (string)key["Prefix"] + "-" + (string)key["Consecutive"],
                        ["Process_State"] = 1,
                        ["Is_Valid"] = valid,
                        ["Creation_Date"] = DateTime.Now,
                        ["Description"] = valid ? new JArray() : new JArray(new JObject { ["Error_Code"] = "NIE001", ["Error_Message"] = "El documento no es un JSON valido" }),
                        ["Has_time_out_d_i_a_n"] = false,
                        ["Has_response_d_i_a_n"] = valid
                    });
                }
                return Reply.Ok("\"" + transaction + "\"");
            }
            if (request.Method == "GET" && request.Path == "api/v1/payrolllog/gettransactionids")
                return Reply.Json(company.Payrolls.Where(p => (string)p["lotkey"] == request.Query["lotkey"]).ToList());
            if (request.Method == "GET" && request.Path == "api/v1/payrolllog/gettransactionid")
            {
                JObject payroll = company.Payrolls.LastOrDefault(p => (string)p["Key"] == company.Tenant + "-" + request.Query["key"] || (string)p["Key"] == request.Query["key"]);
                return payroll == null ? Reply.Status(404, "Documento no encontrado") : Reply.Json(payroll);
            }
            if (request.Method == "GET" && request.Path == "api/v1/siigopyme/getmaxconsecutive")
                return Reply.Ok(company.Payrolls.Select(p => ((string)p["Key"]).Substring(company.Tenant.Length + 1).Split('-'))
                    .Where(k => k.Length == 3 && k[1] == request.Query["prefix"]).Select(k => long.Parse(k[2])).DefaultIfEmpty(0).Max().ToString());
            return null;
        }

        /// <summary>
        /// An event on a received invoice is valid when the CUFE is of a document loaded by
        /// another company, its supplier.
        /// </summary>
        private Reply Events(Company company, Request request)
        {
            if (request.Method == "POST" && request.Path == "api/v1/billingevent/billreceived")
            {
                JObject sent = JObject.Parse(request.Body);
                if (company.Events.Any(e => (string)e["key"] == (string)sent["Key"])) return Reply.Status(409);
                Company supplier = null;
                Document invoice = null;
                foreach (Company other in _companies.Values.Where(c => c != company))
                    lock (other.Documents)
                        if ((invoice = other.Documents.FirstOrDefault(d => d.Cufe == (string)sent["Cufe"])) != null) { supplier = other; break; }
                int type = (int)sent["EventTypeID"];
                company.Events.Add(new JObject
                {
                    ["key"] = sent["Key"],
                    ["cudeEvent"] = Hash((string)sent["Key"] + (string)sent["Cufe"] + type),
                    ["cufeDocument"] = sent["Cufe"],
                    ["eventType"] = new JObject { ["id"] = type, ["name"] = type.ToString() },
                    ["isValid"] = invoice != null,
                    ["status"] = new JObject { ["id"] = invoice != null ? 1 : 2, ["name"] = invoice != null ? "Aceptado" : "Rechazado" },
                    ["responseDetail"] = invoice != null ? new JArray() : new JArray(new JObject { ["code"] = "90", ["message"] = "El CUFE no corresponde a una factura recibida" }),
                    ["documentData"] = new JObject
                    {
                        ["issueDate"] = DateTime.Today,
                        ["id"] = invoice?.Name,
                        ["supplierId"] = supplier?.Nit,
                        ["supplierName"] = supplier?.Name
                    },
                    ["HasResponseDIAN"] = true,
                    ["HasTimeOutDIAN"] = false
                });
                return Reply.Ok("\"" + sent["Key"] + "\"");
            }
            string cufe = request.Method == "GET" ? request.After("api/v1/eventstatus/events/") : null;
            if (cufe != null)
            {
                Document own = company.Documents.FirstOrDefault(d => d.Cufe == cufe);
                if (own == null) return Reply.Status(404, "Documento no encontrado");
                var events = _companies.Values.SelectMany(c => c == company ? c.Events : Locked(c, () => c.Events.ToList()))
                    .Where(e => (string)e["cufeDocument"] == cufe && (bool)e["isValid"])
                    .Select(e => new { CUDE = (string)e["cudeEvent"], EventType = e["eventType"], ReceivedDate = DateTime.Today.ToString("yyyy-MM-dd") }).ToList();
                return Reply.Json(new { Code = "200", Status = own.Status, CUFE = cufe, CanModifyInvoice = events.Count == 0, Events = events });
            }
            if (request.Method == "GET" && request.Path == "api/v1/billingevent/response")
            {
                string[] keys = request.Query.GetValues("keys") ?? new string[0];
                return Reply.Json(company.Events.Where(e => keys.Contains((string)e["key"])).ToList());
            }
            return null;
        }

        /// <summary>
        /// V4 bills, POS and support documents: each document costs one voucher and is validated
        /// at once (its source must be JSON). V4 documents are found by "tenant-transaction", the
        /// others, sent inside a Billing, by "tenant-type-prefix-consecutive".
        /// </summary>
        private Reply JsonInvoices(Company company, Request request)
        {
            if (request.Method == "POST" && (request.Path == "api/v2/siigopyme/processinvoicing" || request.Path == "api/v1/siigopyme/processbilling" || request.Path == "api/v1/siigopyme/processbillingpos"))
            {
                bool v4 = request.Path.StartsWith("api/v2/");
                string source = request.Body, id;
                JObject billing = null;
                try
                {
                    if (!v4)
                    {
                        billing = JObject.Parse(request.Body);
                        source = (string)billing["Source"] ?? "";
                    }
                    JObject.Parse(source);
                }
                catch (Exception ex)
                {
                    if (v4 || billing == null) return Reply.Status(400, new JObject { ["error_code"] = "10001", ["error_message"] = "JSON no valido: " + ex.Message }.ToString());
                    source = null;
                }
                if (!v4 && billing["Key"]?.Type != JTokenType.Object)
                    return Reply.Status(400, new JObject { ["error_code"] = "10001", ["error_message"] = "Documento sin llave" }.ToString());
                Tuple<int, string> balance;
                if (!_balances.TryGetValue(company.Tenant, out balance) || balance.Item1 <= 0)
                    return Reply.Status(400, new JObject { ["error_code"] = "10002", ["error_message"] = "Saldo de documentos insuficiente" }.ToString());
                _balances[company.Tenant] = Tuple.Create(balance.Item1 - 1, balance.Item2);
                JToken key = billing?["Key"];
                id = v4 ? Guid.NewGuid().ToString("N") : (string)key["Invoicetype"]?["id"] + "-" + (string)key["Prefix"] + "-" + (string)key["Consecutive"];
                if (company.Entries.Any(e => (string)e["key"] == company.Tenant + "-" + id)) return Reply.Status(409);
                string uuid = source == null ? null : Hash(company.Nit + id + source);
                company.Entries.Add(new JObject
                {
                    ["key"] = company.Tenant + "-" + id,
                    ["validation_date"] = DateTimeOffset.Now.ToString("o"),
                    ["uuid"] = uuid,
                    ["qr_data"] = uuid == null ? null : "NumFac: " + id + "\nNitFac: " + company.Nit + "\nCUFE: " + uuid,
                    ["document_state"] = new JObject { ["id"] = uuid == null ? 2 : 1, ["name"] = uuid == null ? "Rechazado" : "Validado" },
                    ["is_valid"] = uuid != null,
                    ["error_list"] = uuid == null ? new JArray(new JObject { ["error_code"] = "JSON01", ["error_message"] = "El documento no es un JSON valido" }) : new JArray(),
                    ["Has_time_out_d_i_a_n"] = false,
                    ["Has_response_d_i_a_n"] = true
                });
                return Reply.Ok("\"" + id + "\"");
            }
            if (request.Method == "GET" && (request.Path == "api/v2/billingresponse/getbilling" || request.Path == "api/v1/entryresponse/getentryresponsepos" || request.Path == "api/v1/entryresponse/getentryresponse"))
            {
                JObject entry = company.Entries.FirstOrDefault(e => (string)e["key"] == request.Query["key"]);
                return entry == null ? Reply.Status(404, "Documento no encontrado") : Reply.Json(entry);
            }
            return null;
        }

        /// <summary>
        /// Resolutions the company associated to its entry types; the last consecutive of one is
        /// the highest number of the loaded documents with its prefix (name: prefix of 4 and
        /// number times 10000).
        /// </summary>
        private Reply Resolutions(Company company, Request request)
        {
            switch (request.Method + " " + request.Path)
            {
                case "PUT api/v1/dianresolutions/entrytypedianresolution":
                    JObject resolution = JObject.Parse(request.Body);
                    if (string.IsNullOrEmpty((string)resolution["Number"]) || string.IsNullOrEmpty((string)resolution["Prefix"]))
                        return Reply.Json("La resolución requiere número y prefijo");
                    company.Resolutions.RemoveAll(r => (string)r["Number"] == (string)resolution["Number"]);
                    resolution["DianResolutionID"] = Guid.NewGuid().ToString();
                    resolution["Active"] = true;
                    company.Resolutions.Add(resolution);
                    return Reply.Json("Resolución " + resolution["Number"] + " asociada");
                case "PUT api/v1/dianresolutions/disassociateresolutionlegacy":
                    string number = (string)JObject.Parse(request.Body)["Number"];
                    return Reply.Json(company.Resolutions.RemoveAll(r => (string)r["Number"] == number) > 0 ? "Resolución desasociada" : "Resolución no encontrada");
                case "GET api/v1/dianresolutions/listdianresolutions":
                    List<JObject> list = company.Resolutions.Where(r => request.Query["resolutionType"] == null || (string)r["ResolutionType"] == request.Query["resolutionType"]).ToList();
                    return list.Count > 0 ? Reply.Json(list) : new Reply(202, "\"No hay resoluciones asociadas\"");
                case "GET api/v1/dianresolutions/getlastconsecutive":
                    JObject found = company.Resolutions.FirstOrDefault(r => (string)r["Number"] == request.Query["number"]);
                    if (found == null) return Reply.Json("Resolución no encontrada");
                    string prefix = (string)found["Prefix"];
                    long last = company.Documents.Where(d => d.Name.StartsWith(prefix) && d.Name.Length > 4)
                        .Select(d => { long n; return long.TryParse(d.Name.Substring(4), out n) ? n / 10000 : 0; })
                        .DefaultIfEmpty((long?)found["StartNumber"] - 1 ?? 0).Max();
                    return Reply.Json(last.ToString());
            }
            return null;
        }

        private Reply Tray(Company company, Request request)
        {
            switch (request.Method + " " + request.Path)
            {
                case "POST api/v1/legacylogindian/downloadreceiveddocuments":
                    JObject ask = JObject.Parse(request.Body);
                    DateTime from, to;
                    if (string.IsNullOrEmpty((string)ask["urlTokenDian"]) || !DateTime.TryParse((string)ask["startDate"], out from) || !DateTime.TryParse((string)ask["endDate"], out to))
                        return new Reply(400, new JObject { ["Status"] = 400, ["Message"] = "Token DIAN y fechas son obligatorios" }.ToString());
                    company.Received.Clear();
                    foreach (Company supplier in _companies.Values.Where(c => c != company))
                        lock (supplier.Documents)
                            company.Received.AddRange(supplier.Documents.Where(d => !d.TestStage && Encoding.UTF8.GetString(d.Xml).Contains(company.Nit)
                                && DateTime.Today >= from.Date && DateTime.Today <= to.Date).Select(d => Tuple.Create(supplier, d)));
                    JObject job = new JObject { ["IdKey"] = Guid.NewGuid().ToString(), ["Status"] = 2, ["Message"] = company.Received.Count + " documentos descargados" };
                    company.TrayRequests.Add(job);
                    return Reply.Json(job);
                case "GET api/v1/legacydianreport/getstatusbyid":
                    JObject found = company.TrayRequests.FirstOrDefault(j => (string)j["IdKey"] == request.Query["idkey"]);
                    return found == null ? new Reply(400, new JObject { ["Status"] = 400, ["Message"] = "Solicitud no encontrada" }.ToString()) : Reply.Json(found);
                case "GET api/v1/legacydocumentsearch/finddownloadeddocuments":
                    if (request.Query["Nit"] != company.Nit) return new Reply(404, new JObject { ["Message"] = "NIT no corresponde" }.ToString());
                    return Reply.Json(new
                    {
                        Pagination = new { Page = 1, PageSize = company.Received.Count, TotalResults = company.Received.Count },
                        Items = company.Received.Select(r => new
                        {
                            DocumentType = 1,
                            UpdateDate = DateTime.Today.ToString("yyyy-MM-dd"),
                            Cufe = r.Item2.Cufe,
                            Consecutive = r.Item2.Name.Length > 4 ? r.Item2.Name.Substring(4) : r.Item2.Name,
                            Prefix = r.Item2.Name.Substring(0, Math.Min(4, r.Item2.Name.Length)),
                            IssueDate = DateTime.Today.ToString("yyyy-MM-dd"),
                            ReceiptDate = DateTime.Today.ToString("yyyy-MM-dd"),
                            CustomerID = company.Nit,
                            SupplierID = r.Item1.Nit,
                            SupplierName = r.Item1.Name,
                            Status = 1
                        }).ToArray()
                    });
            }
            return null;
        }

        private Reply TrayXml(Request request)
        {
            Company company = FindCompany(request.Query["tenantCode"]);
            Tuple<Company, Document> received = company?.Received.FirstOrDefault(r => r.Item2.Cufe == request.Query["cufe"]);
            return received == null
                ? Reply.Json(new { Code = 404, Message = "Documento no recibido" })
                : Reply.Json(new { Code = 200, Message = received.Item2.Name, XmlBase64 = Convert.ToBase64String(received.Item2.Xml) });
        }

        /// <summary>
        /// E-mail of a loaded document: the JSON names it by a "Cufe" or "Uuid" property and its
        /// recipients by properties whose name holds "mail".
        /// </summary>
        private Reply Mail(Company company, Request request)
        {
            if (request.Method == "POST" && request.Path == "api/v1/pyme/send")
            {
                JObject mail = JObject.Parse(request.Body);
                List<JProperty> properties = mail.Descendants().OfType<JProperty>().ToList();
                string cufe = properties.Where(p => p.Name.Equals("cufe", StringComparison.OrdinalIgnoreCase) || p.Name.Equals("uuid", StringComparison.OrdinalIgnoreCase))
                    .Select(p => (string)p.Value).FirstOrDefault();
                List<string> to = properties.Where(p => p.Name.IndexOf("mail", StringComparison.OrdinalIgnoreCase) >= 0 && p.Value.Type == JTokenType.String && ((string)p.Value).Contains("@"))
                    .Select(p => (string)p.Value).ToList();
                Document mailed = company.Documents.FirstOrDefault(d => d.Cufe == cufe);
                if (mailed == null || to.Count == 0) return Reply.Ok("false");
                mailed.MailedTo.AddRange(to);
                return Reply.Ok("true");
            }
            if (request.Method == "GET" && request.Path == "api/v2/frontpt/getstatus")
            {
                Document tracked = company.Documents.FirstOrDefault(d => d.Cufe == request.Query["uuid"]);
                return tracked == null ? Reply.Status(404, "Documento no encontrado") : Reply.Json(new
                {
                    emailTrackreport = tracked.MailedTo.Select(m => new { DocName = tracked.Name, DestinationMail = m, Cufe = tracked.Cufe, Status = 0 }).ToList()
                });
            }
            return null;
        }

        /// <summary>
        /// State of a loaded document found by its CUFE or by prefix and consecutive (name: prefix
        /// of 4 and consecutive times 10000); 204 when there is none.
        /// </summary>
        private Reply Revalidate(Company company, Request request)
        {
            Document document;
            if (request.Method == "POST" && request.Path == "api/v1/revalidatedocuments/validateuuid")
                document = company.Documents.FirstOrDefault(d => d.Cufe == request.Query["uuid"]);
            else if (request.Method == "POST" && request.Path == "api/v1/revalidatedocuments/validatedocname")
            {
                long consecutive;
                if (!long.TryParse(request.Query["consecutive"], out consecutive)) return Reply.Status(400, "Consecutivo no valido");
                string name = request.Query["erpPrefix"] + (consecutive * 10000).ToString().PadLeft(11, '0');
                document = company.Documents.FirstOrDefault(d => string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase));
            }
            else return null;
            if (document == null) return Reply.Status(204);
            return Reply.Json(new
            {
                ValidationDate = DateTime.Now,
                Uuid = document.Cufe,
                DocumentState = 1,
                IsValid = document.Status == "Aceptado",
                QrData = "CUFE: " + document.Cufe,
                ErrorList = new object[0]
            });
        }

        private static T Locked<T>(Company company, Func<T> read)
        {
            lock (company.Documents) return read();
        }

        private static string Hash(string text)
        {
            using (SHA384 sha = SHA384.Create())
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
        }

        private Reply Token(Request request)
        {
            var form = HttpUtility.ParseQueryString(request.Body);
            string[] user = (form["username"] ?? "").Split('\\');
            Company company = user.Length == 2 ? _companies.Values.FirstOrDefault(c => c.CompanyKey == user[0]) : null;
            string password;
            // Only the password grant is accepted, so the refresh_token handed out below can never
            // be redeemed. An OAuth server that issues a refresh token accepts it later in a
            // refresh_token grant.
            if (form["grant_type"] != "password" || company == null || !company.Users.TryGetValue(user[1], out password) || password != form["password"])
                return Reply.Status(400, "{\"error\":\"invalid_grant\"}");
            string token = Guid.NewGuid().ToString("N") + Guid.NewGuid().ToString("N");
            // The token is stored with no lifetime, and Caller accepts it for as long as this
            // instance lives, even though the reply announces an expires_in of 3600 seconds. An
            // OAuth server stops honouring an access token once that lifetime has passed.
            _tokens[token] = Tuple.Create(company, user[1]);
            return Reply.Json(new { access_token = token, expires_in = 3600, token_type = "Bearer", refresh_token = Guid.NewGuid().ToString("N") });
        }

        private Company Caller(Request request)
        {
            string[] auth = (request.Headers["Authorization"] ?? "").Split(' ');
            Tuple<Company, string> owner;
            return _tokens.TryGetValue(auth[auth.Length - 1], out owner) ? owner.Item1 : null;
        }

        private Reply GeneralApi(Request request)
        {
            JObject body = request.Body.TrimStart().StartsWith("{") ? JObject.Parse(request.Body) : new JObject();
            switch (request.Path)
            {
                case "test/testcx": return Reply.Ok("true");
                case "supply/checkversion": return Reply.Ok("true");
                case "packageinfo/getsupplycost": return Reply.Ok("0");
                case "supply/updatetlsjsoncloudtenant": return Reply.Ok("true");
                case "supply/checkcompanykey": return CheckCompanyKey(body);
                case "password/checkmultiuser":
                    return Reply.Ok(_companies.Values.Any(c => c.Users.TryGetValue((string)body["UserName"] ?? "", out string pw) && pw != (string)body["Password"]) ? "true" : "false");
                case "supply/supplycompany": return SupplyCompany(body);
                case "supply/getcompanykey":
                    Company byTenant = FindCompany((string)body["Data"]);
                    return Reply.Json(new { Success = byTenant != null, InternalMessage = byTenant?.CompanyKey ?? "" });
                case "password/validatepassword":
                    Company byKey = _companies.Values.FirstOrDefault(c => c.CompanyKey == (string)body["CompanyKey"]);
                    return Reply.Ok(byKey != null && byKey.Users.TryGetValue((string)body["UserName"] ?? "", out string password) && password == (string)body["Password"] ? "true" : "false");
                case "supply/getactiveuserscompanybycloudtenantid":
                    Company withUsers = FindCompany(request.Query["CloudTenantCode"]);
                    return withUsers == null ? Reply.Status(404) : Reply.Json(withUsers.Users.Keys.OrderBy(u => u).ToArray());
                case "supply/tenantsinfobynit":
                    var tenants = _companies.Values.Where(c => c.Nit == request.Query["Nit"]).Select(c => new { CloudTenantID = c.Tenant, Nit = c.Nit, Serial = "", ProductType = 0 }).ToList();
                    return tenants.Count == 0 ? Reply.Status(404) : Reply.Json(tenants);
                case "supply/provisioningidentityvalidations":
                    if (!_companies.Values.Any(c => c.Nit == (string)body["nit"])) return Reply.Ok("false");
                    _provisioningValidations[(string)body["nit"] + "|" + (string)body["fensatixCloudSerial"]] = new JObject { ["State"] = false, ["IdentityValidationStatus"] = 0 };
                    return Reply.Ok("true");
                case "supply/getidentityvalidationstatusbyerp":
                    JObject validation;
                    return _provisioningValidations.TryGetValue(request.Query["Nit"] + "|" + request.Query["serial"], out validation)
                        ? Reply.Json(validation)
                        : Reply.Status(404);
                case "supply/createprivateuser":
                    Company owner = FindCompany(request.Query["CloudTenantCode"]);
                    if (owner == null || owner.CompanyKey != request.Query["CompanyKey"]) return Reply.Json(new { Success = false, Message = "Empresa no encontrada" });
                    string privateUser = "pu" + owner.Nit, privatePass = Guid.NewGuid().ToString("N").Substring(0, 12);
                    owner.Users[privateUser] = privatePass;
                    return Reply.Json(new { Success = true, Message = "Usuario privado creado", PrivateUserName = privateUser, PrivateUserPass = privatePass });
            }

            Company company = Caller(request);
            if (company == null) return Reply.Status(401, "Token no valido");
            lock (company.Documents)
            {
                switch (request.Path)
                {
                    case "document/loaddocument": return LoadDocument(company, body);
                    case "document/getcufebyconsecutive":
                        Document named = company.Documents.LastOrDefault(d => string.Equals(d.Name, request.Query["documentName"], StringComparison.OrdinalIgnoreCase));
                        return named == null
                            ? Reply.Json(new { Message = "Documento no encontrado" })
                            : Reply.Json(new { IdEntry = named.EntryId, Cufe = named.Cufe, Emmited = 1, InsuingId = named.EntryId.ToString(), ERPPrefix = named.Name.Substring(0, Math.Min(4, named.Name.Length)), Message = named.Status });
                    case "document/downloadpdf":
                        Document withPdf = company.Documents.FirstOrDefault(d => d.Cufe == request.Query["cufe"] && d.Pdf != null);
                        return Reply.Json(withPdf == null
                            ? (object)new { Success = false, Message = "El documento no tiene PDF" }
                            : new { Success = true, Message = "PDF", Response = Convert.ToBase64String(withPdf.Pdf) });
                    case "document/sendemail":
                        Document mailed = company.Documents.FirstOrDefault(d => d.Cufe == (string)body["CUFE"]);
                        if (mailed == null) return Reply.Json(new { Success = false, Message = "Documento no encontrado" });
                        mailed.MailedTo.Add((string)body["ContactMail"]);
                        return Reply.Json(new { Success = true, Message = "Correo enviado" });
                    case "document/getstatusmail":
                        Document tracked = company.Documents.FirstOrDefault(d => d.Cufe == request.Query["cufe"]);
                        return tracked == null ? Reply.Status(404, "Documento no encontrado") : Reply.Json(new
                        {
                            emailTrackreport = tracked.MailedTo.Select(m => new { DocName = tracked.Name, DestinationMail = m, Cufe = tracked.Cufe, Status = 0 }).ToList()
                        });
                    case "document/getincorrectdocuments":
                        return Reply.Json(company.Documents.Where(d => d.Status != "Aceptado").Select(d => new { EntryId = d.EntryId, DocumentStatus = d.Status }).ToList());
                    case "company/updateprofilebyerp":
                        if ((string)body["NIT"] != company.Nit) return Reply.Status(400, "{\"Success\":false,\"Message\":\"El NIT no corresponde a la empresa\"}");
                        company.Name = (string)body["CompanyName"] ?? company.Name;
                        company.Email = (string)body["CompanyEmail"] ?? company.Email;
                        return Reply.Json(new { Success = true, Message = "Perfil actualizado" });
                    case "notification/testnotification":
                        return Reply.Json(new { Success = true, Message = "Notificacion enviada a " + (string)body["Username"] });
                    case "dianresolution/list":
                        return Reply.Json(company.Resolutions.Select(r => new
                        {
                            Number = (string)r["Number"], Prefix = (string)r["Prefix"], StartNumber = (long?)r["StartNumber"] ?? 0, EndNumber = (long?)r["EndNumber"] ?? 0,
                            AuthorizationDate = (DateTime?)r["AuthorizationDate"], StartDate = (DateTime?)r["StartDate"], EndDate = (DateTime?)r["EndDate"], EntryType = (int?)r["ResolutionType"] ?? 0
                        }).ToList());
                }
            }
            return null;
        }

        private Reply CheckCompanyKey(JObject body)
        {
            JObject data = JObject.Parse(Encoding.GetEncoding("iso-8859-1").GetString(Convert.FromBase64String((string)body["Data"])));
            Company company = _companies.Values.FirstOrDefault(c => c.Nit == (string)data["NIT"]);
            if (company == null) return Reply.Json(new { Success = false, InternalMessage = "" });
            bool sameUser = company.Users.TryGetValue((string)data["UserName"] ?? "", out string password) && password == (string)data["Passwd"];
            return Reply.Json(new { Success = true, InternalMessage = sameUser ? company.Tenant : "" });
        }

        private Reply SupplyCompany(JObject body)
        {
            JObject data = JObject.Parse(Encoding.GetEncoding("iso-8859-1").GetString(Convert.FromBase64String((string)body["Data"])));
            string nit = (string)data["NIT"], user = (string)data["UserName"], password = (string)data["Passwd"];
            if (string.IsNullOrWhiteSpace(nit) || string.IsNullOrWhiteSpace(user) || string.IsNullOrWhiteSpace(password))
                return Reply.Json(new { Success = false, Message = "NIT, usuario y contraseña son obligatorios" });
            if (_companies.Values.Any(c => c.Nit == nit))
                return Reply.Json(new { Success = false, Message = "La empresa ya se encuentra registrada" });
            Company company = new Company { Tenant = Guid.NewGuid().ToString(), CompanyKey = "CK" + nit, Nit = nit, Name = (string)data["CompanyName"], Email = (string)data["CompanyEmail"] };
            company.Users[user] = password;
            _companies[company.Tenant] = company;
            return Reply.Json(new { Success = true, Message = "Empresa aprovisionada", InternalMessage = company.Tenant, CloudTenantCode = company.Tenant });
        }

        private Reply LoadDocument(Company company, JObject body)
        {
            string name = (string)body["DocumentName"];
            byte[] xml = Convert.FromBase64String((string)body["Data"] ?? "");
            if (string.IsNullOrEmpty(name) || xml.Length == 0)
                return Reply.Json(new { Success = false, Message = "Documento sin nombre o sin contenido" });
            try { new System.Xml.XmlDocument().LoadXml(Encoding.UTF8.GetString(xml).TrimStart('\uFEFF')); }
            catch (System.Xml.XmlException ex) { return Reply.Json(new { Success = false, Message = "XML mal formado: " + ex.Message }); }

            Tuple<int, string> balance;
            bool test = (bool?)body["TestStage"] ?? false;
            if (!test)
            {
                if (!_balances.TryGetValue(company.Tenant, out balance) || balance.Item1 <= 0)
                    return Reply.Json(new { Success = false, LicenseException = false, Message = "Sin saldo de documentos" });
                _balances[company.Tenant] = Tuple.Create(balance.Item1 - 1, balance.Item2);
            }
            string cufe = Hash(company.Nit + name + Convert.ToBase64String(xml));
            Document document = new Document { EntryId = ++_nextEntry, Name = name, Cufe = cufe, Xml = xml, TestStage = test, Status = "Aceptado", ContactMail = (string)body["ContactEmail"] };
            company.Documents.Add(document);
            return Reply.Json(new
            {
                Success = true,
                Message = "Documento recibido",
                ReferenceCode = document.EntryId,
                InternalMessage = cufe,
                VoucherBalance = _balances.TryGetValue(company.Tenant, out balance) ? balance.Item1 : 0,
                IsTestEntry = test
            });
        }

        private Reply Files(Request request)
        {
            JObject body = JObject.Parse(request.Body);
            Company company = FindCompany((string)body["tenantcode"]);
            if (company == null) return Reply.Json(new { Status = false });
            lock (company.Documents)
            {
                Document document = company.Documents.FirstOrDefault(d => d.Cufe == (string)body["uuid"] || d.Name == (string)body["uuid"]);
                switch (request.Path)
                {
                    case "api/v1/savepdf":
                    case "api/v1/savepdfasync":
                        if (document == null) return Reply.Json(new { Status = false });
                        document.Pdf = Convert.FromBase64String((string)body["base64"]);
                        return Reply.Json(new { Status = true });
                    case "api/v1/saveadditionalattachmentsasync":
                        if (document == null || !(((JArray)body["attachments"])?.Count > 0)) return Reply.Json(new { Status = false });
                        document.Attachments.AddRange(((JArray)body["attachments"]).Select(a => (string)a["filename"]));
                        return Reply.Json(new { Status = true });
                }
            }
            return null;
        }
    }
}
