using System;
using System.IO;
using System.Collections.Generic;
using System.Net;
using System.Text;
using Microsoft.Win32;
using System.Collections;

using com.hp.autopassn.services.logger;

namespace com.hp.autopassn.core.pdf
{
	/// <summary>
	/// Pass pdf file and post parameters like username and password to the servlet in autopass backend server.
	/// </summary>
	public class ProductDefinationFileUploader
	{
		private static readonly Logger LOG = Logger.getLogger(typeof(ProductDefinationFileUploader).FullName);

		/// <summary>
		/// This method will pass a file object and a dictionary to another upload file
		/// method with input as Stream object. Returns boolean.
		/// </summary>
		/// <param name="serverUrl"> server url for pdf file to be uploaded. </param>
		/// <param name="absoluteFilePath"> location of the file to be uploaded. </param>
		/// <param name="postMap"> a map containing post header information for uploading file. </param>
		/// <returns> true if file successfully uploaded or false. </returns>
		public bool pdfUpload(string serverUrl, string absoluteFilePath, IDictionary postMap)
		{
			FileStream fileStream = null;

			try
			{
				// A missing or unreadable file is logged and reported as false, not thrown.
				fileStream = new FileStream(new FileInfo(absoluteFilePath).FullName, FileMode.Open, FileAccess.Read);
			}
			catch (Exception e)
			{
				LOG.error("pdfUpload", e.Message);
				return false;
			}

			return pdfUpload(serverUrl, absoluteFilePath, fileStream, postMap);
		}


		/// <summary>
		/// This method will take the inputs in form of input stream objects and upload it to the server.
		/// </summary>
		/// <param name="serverUrl"> the URL of the server where file will be uploaded. </param>
		/// <param name="fileName"> name of the file to be uploaded. </param>
		/// <param name="input"> input stream </param>
		/// <param name="postMap"> map containing all post parameters to be passed while uploading data to the server.
		/// </param>
		/// <returns> true, if file upload is successful, false otherwise </returns>
		public bool pdfUpload(string serverUrl, string fileName, Stream input, IDictionary postMap)
		{


			HttpWebRequest httpReq = null;

			// Only a FileStream is accepted; any other stream makes the upload return false before
			// any request is created.
			if (!(input is FileStream))
			{
				return false;
			}

			bool response = false;
			try
			{

				Uri url = new Uri(serverUrl);
				httpReq = (HttpWebRequest)WebRequest.Create(url);
				httpReq.Method = "POST";

				string encodingValue = "UTF-8";

				// Boundary is the count of milliseconds since the Unix epoch written in hex, so it
				// changes on every call; 621355968000000000 is the tick count of 1970-01-01, e.g.
				// 1700000000000 ms gives "18bcfe56800".
				string boundary = Convert.ToString((DateTime.Now.Ticks - 621355968000000000L) / TimeSpan.TicksPerMillisecond, 16);
				httpReq.ContentType = "multipart/form-data;boundary=" + boundary;

				StreamWriter writer = null;

				try
				{

					Stream outputStream = httpReq.GetRequestStream();

					// Both inner writers wrap the same request stream, so the outer writer writes
					// straight to it with UTF-8; the inner writers are only used for their stream
					// and encoding.
					writer = new StreamWriter(new StreamWriter(outputStream, Encoding.GetEncoding(encodingValue)).BaseStream, new StreamWriter(outputStream, Encoding.GetEncoding(encodingValue)).Encoding);
					// AutoFlush keeps the text headers ahead of the raw file bytes, which go to
					// outputStream directly and bypass the writer's buffer.
					writer.AutoFlush = true;
					if (postMap != null)
					{
						foreach (DictionaryEntry entry in postMap)
						{
							string key = Convert.ToString(entry.Key);
							string value = Convert.ToString(entry.Value);

							// postParam is built but never sent; each field goes out as its own
							// multipart part below.
							string postParam = key + "=" + System.Web.HttpUtility.UrlEncode(value, System.Text.Encoding.UTF8) + "&";

							writer.WriteLine("--" + boundary);
							writer.WriteLine("Content-Disposition: form-data; name=\"" + key + "\"");
							writer.WriteLine("Content-Type: text/plain; charset=" + encodingValue);
							writer.WriteLine();
							writer.WriteLine(value);
						}
					}

					writer.WriteLine("--" + boundary);
					writer.WriteLine("Content-Disposition: form-data; name=\"binaryFile\"; filename=\"" + fileName + "\"");
					writer.WriteLine("Content-Type: " + GetContentType(fileName));
					writer.WriteLine("Content-Transfer-Encoding: binary");
					writer.WriteLine();

					try
					{
						byte[] buffer = new byte[1024];
						int bytesRead = 0;
						// File bytes are copied in 1 KB chunks straight to the request stream so
						// the binary content is not re-encoded as text.
						while ((bytesRead = input.Read(buffer, 0, buffer.Length)) > 0)
						{
							outputStream.Write(buffer, 0, bytesRead);
						}

						outputStream.Flush();
					}
					catch (Exception ex)
					{
						LOG.error("pdfUpload", ex.Message);
						response = false;
						throw;
					}
					finally
					{

						// The input stream is closed here even when the copy fails, so callers
						// must not reuse it after this call.
						if (input != null)
						{
							try
							{
								input.Close();
							}
							catch (IOException)
							{
							}
						}
					}

					// The closing boundary is written only after a successful copy, and response then
					// becomes true.
					writer.WriteLine();
					writer.WriteLine("--" + boundary + "--");

					response = true;
				}
				catch (Exception ex)
				{
					LOG.error("pdfUpload", ex.Message);
					response = false;
				}
				finally
				{
					if (writer != null)
					{
						writer.Close();
					}
				}


			}
			catch (Exception ex)
			{
				LOG.error("pdfUpload", ex.Message);
				response = false;
			}

			/*
			 * Response to the pdf upload request is not used.
			 */
			try
			{
				// Getting the response sends the request; its body is only opened and closed, and
				// a failure here is logged and makes the result false.
				if (httpReq != null)
				{
					BinaryReader postResponseStream = new BinaryReader(httpReq.GetResponse().GetResponseStream());
					postResponseStream.Close();
				}
			}
			catch (Exception ex)
			{
				LOG.error("pdfUpload", ex.Message);
				response = false;
			}

			return response;
		}

		private string GetContentType(string fileName)
		{
			string contenttype = "application/octetstream";

			// Path.GetExtension returns an empty string when there is no extension; the registry
			// lookup then finds nothing and the default type is kept.
			string ext = Path.GetExtension(fileName).ToLower();
			// The MIME type comes from the Windows registry, so the same file can get different
			// content types on different machines.
			RegistryKey registryKey = Registry.ClassesRoot.OpenSubKey(ext);

			if (registryKey != null && registryKey.GetValue("Content Type") != null)
				contenttype = registryKey.GetValue("Content Type").ToString();

			return contenttype;
		}

		[STAThread]
		public static void Main(string[] args)
		{
			String serverUrl = args.Length > 0 ? args[0] : "http://localhost:8080/autopass/cs/pdfupload";

			String absoluteFilePath = args.Length > 1 ? args[1] : "C:\\Users\\user1\\Desktop\\LicenseServer.txtEnc.pd";

			IDictionary postMap = new Dictionary<string, string>();
			postMap.Add("username", "jdoe");
			postMap.Add("pwd", "password");

			bool uploaded = new ProductDefinationFileUploader().pdfUpload(serverUrl, absoluteFilePath, postMap);
			Console.WriteLine((uploaded ? "Uploaded " : "Upload failed: ") + absoluteFilePath + " -> " + serverUrl);

		}

	}
}
