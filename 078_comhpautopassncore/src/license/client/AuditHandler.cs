/*
 * Writes audit events for license client traffic, gated by two configuration values read once in
 * the constructor. onRequest builds one INFO event per checked-out feature, or per server license
 * named in a check-in or renew request, while onResponse writes one event carrying the response
 * code and message. Each event takes its host name and transaction id from the caller's property
 * map and goes to the auditor that AuditFactory returns for the stored configuration. Errors
 * inside either handler are logged rather than thrown.
 */
using System;
using System.Collections.Generic;
using com.hp.autopassn.audit;
using com.hp.autopassn.common.interfaces;
using com.hp.autopassn.common.message;
using com.hp.autopassn.common.util;
using Properties = com.hp.autopassn.common.util.Properties;
using com.hp.autopassn.services.logger;

namespace com.hp.autopassn.core.license.client {

	public class AuditHandler {

		private static readonly string CLASS;

		private static readonly MessageImpl MESSAGES = global::com.hp.autopassn.common.message.MessageFactory.getMessageSource(global::com.hp.autopassn.common.constants.SystemConstants.BUNDLE_NAME);

		private static readonly Logger LOG = Logger.getLogger(AuditHandler.CLASS);

		private Properties configProp = new Properties();
		/// <summary>
		/// Selects what is audited: 1 means requests only, 2 responses only, 3 both; any other
		/// value audits neither.
		/// </summary>
		private int auditType = 3;
		private bool auditRequired = true;

		public AuditHandler(Properties configProp) {
			this.configProp = configProp;
			// A missing key falls back to 3, so both directions are audited.
			this.auditType = ((configProp.getProperty("com.hp.autopass.ls.audit.audit.type") != null) ? int.Parse(configProp.getProperty("com.hp.autopass.ls.audit.audit.type").ToString()) : 3);

			try {
				string auditRequired = configProp.getProperty("com.hp.autopass.ls.audit.audit.required");
				// Only an exact, case-sensitive YES after trimming enables auditing, so yes or Y
				// turns it off; a missing or empty value leaves the default true.
				if (!string.IsNullOrEmpty(auditRequired)) this.auditRequired = "YES".Equals(auditRequired.Trim());
			} catch (Exception ex) {
				this.auditRequired = false;
			}

		}

		public void onRequest(Request request, IDictionary<string, string> propertyMap) {

			try {

				if (this.auditRequired) {
					if ((this.auditType == 3) || (this.auditType == 1)) {
						List<Groups> groups = null;
						List<string> serverLicenseData = new List<string>();
						ClientRequest clientRequest = request.ClientRequest;

						// Only one request kind is used, checked in the order check-in, check-out,
						// renew; a check-out leaves serverLicenseData empty, so the groups branch
						// below handles it.
						if (clientRequest.CheckInRequest != null) {
							serverLicenseData = clientRequest.CheckInRequest.ServerLicenses;
						} else if (clientRequest.CheckOutRequest != null) {
							groups = clientRequest.CheckOutRequest.Groups;
						} else if (clientRequest.RenewRequest != null) {
							List<LicenseRequestData> licenseRequestDatas = clientRequest.RenewRequest.LicenseRequestData;
							foreach (LicenseRequestData licenseRequestData in licenseRequestDatas) {
								serverLicenseData.AddRange(licenseRequestData.ServerLicenses);
							}
						}
						string featureStr = "";

						if (groups != null && groups.Count > 0) {
							foreach (Groups groups1 in groups) {
								foreach (FeatureData features in groups1.Features) {
									// featureStr is not reset between features, so each message
									// holds every feature seen so far: with features A 1 then B 2,
									// the second message carries both tab-separated pairs.
									featureStr = featureStr + "\t" + features.FeatureID + "\t" + features.FeatureVersion;

									AuditEvent auditEvent = new AuditEvent();
									auditEvent.EventType = "INFO";
									// Indexing a missing key in the generic dictionary throws
									// KeyNotFoundException, which the outer catch logs, and no
									// further events are written for this request.
									auditEvent.HostName = ((propertyMap["client.hostname"] != null) ? propertyMap["client.hostname"].ToString() : "");
									auditEvent.Message = request.PdfID + featureStr + "\t" + ((request.PdfCurrentVersion != null) ? request.PdfCurrentVersion : "") + "\t" + 
										((request.ProductCode != null) ? request.ProductCode : "");
									auditEvent.TransId = ((propertyMap["transid"] != null) ? propertyMap["transid"].ToString() : "");
									AuditFactory.getAuditEvent(this.configProp).audit(auditEvent);
								}
							}
						} else if (serverLicenseData != null && serverLicenseData.Count > 0) {
							foreach (string serverLicenseDataObj in serverLicenseData) {
								featureStr = featureStr + "\t" + serverLicenseDataObj + "\t";

								AuditEvent auditEvent = new AuditEvent();
								auditEvent.EventType = "INFO";
								auditEvent.HostName = ((propertyMap["client.hostname"] != null) ? propertyMap["client.hostname"].ToString() : "");
								auditEvent.Message = request.PdfID + featureStr + "\t" + ((request.PdfCurrentVersion != null) ? request.PdfCurrentVersion : "") + "\t" + 
									((request.ProductCode != null) ? request.ProductCode : "");
								auditEvent.TransId = ((propertyMap["transid"] != null) ? propertyMap["transid"].ToString() : "");
								AuditFactory.getAuditEvent(this.configProp).audit(auditEvent);
							}
						}
					}
				}
			} catch (Exception E) {
				LOG.error("onRequest", E.Message);

			}

		}

		public void onResponse(Response response, System.Collections.IDictionary propertyMap) {

			try {

				if (this.auditRequired) {
					// Type 2 or 3 audits responses; the message is the response code, a tab, then
					// the response message or an empty string.
					if ((this.auditType == 3) || (this.auditType == 2)) {
						AuditEvent auditEvent = new AuditEvent();

						auditEvent.EventType = "INFO";
						auditEvent.HostName = ((propertyMap["client.hostname"] != null) ? propertyMap["client.hostname"].ToString() : "");
						auditEvent.Message = response.ResponseCode + "\t"
							 + ((response.ResponseMessage != null) ? response.ResponseMessage : "");
						auditEvent.TransId = ((propertyMap["transid"] != null) ? propertyMap["transid"].ToString() : "");
						AuditFactory.getAuditEvent(this.configProp).audit(auditEvent);
					}
				}
			} catch (Exception E) {
				LOG.error("onResponse", E.Message);

			}

		}

		public long getLastModified() {
			// Always reports 0, whatever the configuration or the audits written.
			return 0;
		}
	}

}
