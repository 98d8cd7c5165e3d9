/*
 * Stores licenses in one file that holds a serialized LicenseList XML document. Every public read,
 * persist and remove call goes through fileAccess with an operation code. Under a static lock,
 * fileAccess opens the file and takes an OS byte-range lock over the first m_fileLockSize bytes.
 * It then deserializes the list and, for writes, truncates the file and serializes the whole
 * changed list back. A read can also convert a plain-text key file into that XML form. isDirty and
 * CurrentAccessTime compare the file's last write time in milliseconds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using com.hp.autopassn.common.message;
using com.hp.autopassn.common.util;
using com.hp.autopassn.core.hplicense;
using com.hp.autopassn.exception;
using com.hp.autopassn.exception.core;
using com.hp.autopassn.exception.license;
using com.hp.autopassn.services.crypto;
using com.hp.autopassn.services.logger;

namespace com.hp.autopassn.core.license
{
	/// <summary>
	/// This class is used to read a license path .
	/// </summary>
	public class LicenseTextDataSource:LicenseDataSource
	{
		/// <summary>
		/// Path used by every file operation and timestamp check; existence is only tested inside
		/// fileAccess, not in the constructor.
		/// </summary>
		private string licFilePath = null;
		/// <summary>
		/// Per-instance list that a read replaces several times: first with raw file lines, then
		/// with one serialized string per license entry. The final list object is handed to the
		/// caller through Result.
		/// </summary>
		private volatile List<string> licStringsFromDS = null;
		/// <summary>
		/// Length in bytes, starting at offset 0, of the range passed to every FileStream.Lock and
		/// Unlock call; the same range is used for both.
		/// </summary>
		private long m_fileLockSize = 0;
		/// <summary>
		/// Operation codes that select a switch branch in fileAccess; any other value runs no
		/// branch, so setSuccess is never called.
		/// </summary>
		const int read_All_licenses = 1;
		const int persist_Licenses = 2;
		const int remove_Licenses = 3;
		private static readonly Assembly PACKAGE;
		private static MessageImpl MESSAGES = MessageFactory.getMessageSource();
		static readonly string CLASS = typeof(LicenseTextDataSource).FullName;
		private static Logger LOG = Logger.getLogger(CLASS);
		private static bool s_isReadLock = false;
		
		/// <summary>
		/// Only stores its arguments; nothing touches the file until the first operation.
		/// </summary>
		public LicenseTextDataSource(String filePath, long argFileLockSize):base()
		{
			this.licFilePath = filePath;
			this.m_fileLockSize = argFileLockSize;
		}
		
		/// <summary>
		/// Gets the list of licenses saved in the license file as a List of Strings. 
		/// </summary>
		/// <returns></returns>
		/// <exception cref="LicenseConstructException"></exception>
		
		
		public override List<string> getLicenses()
		{
			
			
				Result readLicResult;
				// Only DataSourcePersistException is translated into LicenseConstructException,
				// keeping its error code and custom message; every other exception type passes
				// through as thrown.
				try
				{
					readLicResult = fileAccess(licFilePath, null, read_All_licenses);
				}
				catch (DataSourcePersistException dspe)
				{
					String errString = MESSAGES.getFormattedMessage("exception.license.construction.from.datasource", licFilePath);
					LOG.error("fileAccess", errString, dspe);
					throw new LicenseConstructException(dspe.AutopassNErrorDetails.ErrorCode, dspe.AutopassNErrorDetails.CustomMessage);
				}
				return readLicResult.getLicFromDS();
			
		}
		
		/// <summary>
		/// Saves the given license as string to the license file.  The string is the xml format of the license. 
		/// </summary>
		/// <param name="license"></param>
		/// <returns></returns>
		/// <exception cref="LicenseXMLExportException"></exception>
		
		
		public override bool persist(String licString)
		{
			// Wraps the single string in a one-element list so it takes the same path as the list
			// overload. Failures surface as exceptions, so a normal return is always true.
			List<string> licStrngs = new List<string>();
			licStrngs.Add(licString);
			Result persistLicResult = fileAccess(licFilePath, licStrngs, persist_Licenses);
			return (persistLicResult.isSuccess());
		}
		
		
		/// <summary>
		/// Save the given List of licenses to the license file.  This string is the xml format of the license. 
		/// </summary>
		/// <param name="license"></param>
		/// <returns></returns>
		/// <exception cref="LicenseXMLExportException"></exception>
		
		
		public override bool persist(List<string> arlStrLics)
		{
			
			// Each string is added as a new entry with no duplicate check, so persisting the same
			// license twice leaves two entries in the file.
			Result persistLicResult = fileAccess(licFilePath, arlStrLics, persist_Licenses);
			return (persistLicResult.isSuccess());
		}
		
		
		/// <summary>
		/// Removes the given license as string from the license file.
		/// </summary>
		/// <param name="license"></param>
		/// <returns></returns>
		
		
		public override bool remove(String licString)
		{
			// Removes at most one matching entry from the file for this string; a string that
			// matches nothing still returns true.
			List<string> licStrngs = new List<string>();
			licStrngs.Add(licString);
			Result persistLicResult = fileAccess(licFilePath, licStrngs, remove_Licenses);
			return (persistLicResult.isSuccess());
		}
		/// <summary>
		/// Reads, persists or removes a license from/to the lic file.
		/// </summary>
		/// <param name="licFilePath"></param>
		/// <param name="lic"></param>
		/// <param name="fileOperation"></param>
		/// <returns></returns>
		/// <exception cref="LicenseConstructException"></exception>
		/// <exception cref="LicenseXMLExportException"></exception>
		
		
		static readonly Object LockObject = new Object();
		
		/// <summary>
		/// Serializes all callers in this process through the static LockObject, even instances
		/// pointing at different files. The byte-range lock coordinates with other handles to the
		/// file. The write branches follow one order: read and parse under lock, unlock and close,
		/// reopen, lock, truncate to zero, seek to start, then serialize the whole list. A failed
		/// parse means nothing is written.
		/// </summary>
		private Result fileAccess(string licFilePath, List<string> lics, int fileOperation)
		{
			lock (LockObject)
			{
				FileInfo licFile = new FileInfo(licFilePath);
				// so that no two license related, (i/o) operations are performed at the same time.
				
				//BEGIN LOGIC
				
				Result result = new Result();
				FileStream scrFStream = null;
				StreamReader scrSReader = null;
				StreamWriter scrSWriter = null;
				Stream mStream = null;
				
				try
				{
					// A missing file fails every operation with code 5994; persist never creates
					// the file.
					if (!File.Exists(licFilePath))
					{
						throw new LicenseConstructException(5994, MESSAGES.getFormattedMessage("exception.license.construction.from.datasource", licFilePath));
					}
					else
					{
						switch (fileOperation)
						{
							
							case read_All_licenses:
								string tempLicString = null;
								// FileShare.ReadWrite lets other handles open the file, so
								// exclusion relies on the Lock call on the next lines.
								scrFStream = new FileStream(licFilePath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
								scrSReader = new StreamReader(scrFStream);
								scrFStream.Lock(0, m_fileLockSize);
								
								LOG.debug("fileAccess", "Reading the license file" + licFilePath);
								licStringsFromDS = new List<string>();
								// Lines are trimmed and blank ones dropped. Any line containing
								// "!DOCTYPE", in any letter case, aborts with code 18000 before
								// the text is handed to a deserializer. That exception is thrown
								// outside the inner try, so the fallback below never sees it.
								while ((tempLicString = scrSReader.ReadLine()) != null)
								{
									tempLicString = tempLicString.Trim();
									if (tempLicString.Length > 0)
									{
										if (tempLicString.IndexOf("!DOCTYPE", StringComparison.OrdinalIgnoreCase) != -1)
										{
											string logMsg1 = MESSAGES.getMessage("xxe.doc.type.found");
											LOG.error("fileAccess : read_All_licenses", logMsg1);
											throw new XXEDocTypeFoundException(18000, logMsg1);
										}
										licStringsFromDS.Add(tempLicString);
									}
								}
								LicenseList allLicenseList = null;
								try
								{
									// Joins the trimmed lines with no separator; for example,
									// "<LicenseList>" and "<APLicense>" become
									// "<LicenseList><APLicense>". Whitespace at line ends inside
									// element text is lost.
									string fileContent = string.Join("", licStringsFromDS);
									allLicenseList = (LicenseList)UnMarshallerFactory.getLicenseListUnMarshaller().Deserialize(new StringReader(fileContent));
									licStringsFromDS = new List<string>();
									foreach (object li in allLicenseList.getAPLicenseOrHPLicenseOrRawLicense())
									{
										using (MemoryStream licMStream = new MemoryStream())
										{
											// Each entry is re-serialized with the marshaller for
											// its own type. An entry of another type, or one whose
											// serialization fails, still adds whatever bytes
											// reached the stream, possibly an empty string.
											try
											{
												if (li is APLicenseType)
												{
													MarshallerFactory.getAPLicenseMarshaller().Serialize(licMStream, li);
												}
												else if (li is HPLicenseType)
												{
													MarshallerFactory.getHPLicenseMarshaller().Serialize(licMStream, li);
												}
												else if (li is RawLicenseType)
												{
													MarshallerFactory.getRawLicenseMarshaller().Serialize(licMStream, li);
												}
											}
											catch (Exception e)
											{
												LOG.error("fileAccess", e.Message);
											}
											licStringsFromDS.Add(Encoding.UTF8.GetString(licMStream.ToArray()).Trim());
										}
									}
								}
								catch (Exception e)
								{
									// Parsing failed. If any line mentions "LicenseList" or
									// "RawLicense", the file is treated as damaged XML and the
									// read fails with 8024. Otherwise the lines are taken as
									// plain-text keys to convert.
									if (licStringsFromDS.FindAll(delegate(string list)
									{
										return list.Contains("LicenseList");
									}).Count > 0 || licStringsFromDS.FindAll(delegate(string list)
									{
										return list.Contains("RawLicense");
									}).Count > 0)
									{
										string errMsg = MESSAGES.getMessage("exception.license.datasource.xml.parse.operation.failed");
										LOG.error("unmarshal " , errMsg, e);
										throw new DataSourcePersistException(8024, e.Message);
									}
									
									// Each line not starting with "#" becomes a RawLicense of type
									// "OvKey4". For example, lines "# note" and "ABCD 1234" yield
									// one entry whose Value is "ABCD 1234". An empty file gives an
									// empty list, which is written back and returned.
									allLicenseList = new LicenseList();
									
									foreach (string item in licStringsFromDS)
									{
										string str = item;
										RawLicenseType newRawLic = new RawLicenseType();
										newRawLic.Value = str;
										newRawLic.type = "OvKey4";
										if (!str.Trim().StartsWith("#"))
										{
											allLicenseList.getAPLicenseOrHPLicenseOrRawLicense().Add(newRawLic);
										}
									}

									try
									{
										// The caller then receives serialized RawLicense elements,
										// not the original text lines.
										licStringsFromDS = new List<string>();
										foreach (object li in allLicenseList.getAPLicenseOrHPLicenseOrRawLicense())
										{
											using (MemoryStream rawMStream = new MemoryStream())
											{
												MarshallerFactory.getRawLicenseMarshaller().Serialize(rawMStream, li);
												licStringsFromDS.Add(Encoding.UTF8.GetString(rawMStream.ToArray()).Trim());
											}
										}
										// The read handle is unlocked and closed before the file
										// is reopened for writing, matching the write branches.
										scrFStream.Unlock(0, m_fileLockSize);
										if (scrFStream != null)
										{
											scrFStream.Close();
										}
										scrFStream = new FileStream(licFilePath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
										scrSWriter = new StreamWriter(scrFStream);
										scrFStream.Lock(0, m_fileLockSize);
										// Truncating first keeps a shorter output from leaving the
										// old tail of the file behind.
										scrFStream.SetLength(0);
										scrFStream.Seek(0, SeekOrigin.Begin);
										// The file is now XML, so the next read takes the normal
										// parse path instead of converting again.
										MarshallerFactory.getLicenseListMarshaller().Serialize(scrSWriter, allLicenseList);
										LOG.debug("fileAccess", MESSAGES.getMessage("info.all.lic.removed"));
									}
									catch (Exception ex)
									{
										// Any failure while converting or rewriting becomes code
										// 5808.
										String errMsg = MESSAGES.getFormattedMessage("exception.license.datasource.i/o.operation.failed", licFilePath);
										LOG.error("fileAccess", errMsg, ex);
										throw new DataSourcePersistException(5808, errMsg);
									}
								}
								// A successful read always sets the list, which may be empty.
								result.setSuccess(true);
								result.setLicFromDS(licStringsFromDS);
								break;

							case persist_Licenses:
								scrFStream = new FileStream(licFilePath, FileMode.Open, FileAccess.ReadWrite,FileShare.ReadWrite);
								scrSReader = new StreamReader(scrFStream);
								// On Windows the VirtualStore check runs before the lock and
								// outside the inner try. Its DataSourcePersistException codes 1 to
								// 6 reach the caller unchanged.
								if(PlatformUtils.Windows)
								{
									vistaFileVirtualizationCheck();
								}
								scrFStream.Lock(0, m_fileLockSize);
								LicenseList licenseList = null;
								try
								{
									LOG.debug("fileAccess", MESSAGES.getMessage("info.persisting.all.file "));
									int licsCount = lics.Count;
									// The whole file must already parse as a LicenseList. A
									// plain-text file makes persist fail with 5805 until a read
									// has converted it.
									string fileOutput = scrSReader.ReadToEnd();
									licenseList = (LicenseList)UnMarshallerFactory.getLicenseListUnMarshaller().Deserialize(new StringReader(fileOutput));
									for (int count = 0; count < licsCount;count ++)
									{
										string lic = lics[count];
										try
										{
											using (MemoryStream newMSFirst = new MemoryStream(Encoding.UTF8.GetBytes(lic)))
											{
												using (StreamReader newMSReadFirst = new StreamReader(newMSFirst))
												{
													string strFirst = newMSReadFirst.ReadToEnd();
													// DTD processing is prohibited for each incoming
													// string. CanDeserialize tests the root element
													// against the AP, HP and Raw serializers in that
													// order. A string matching none is skipped silently,
													// and a parse error is only logged, so persist still
													// succeeds.
													using (XmlReader xmrfirst = new XmlTextReader(new StringReader(strFirst)) { DtdProcessing = DtdProcessing.Prohibit })
													{
														if (UnMarshallerFactory.getAPLicenseUnMarshaller().CanDeserialize(xmrfirst))
														{
															APLicenseType apLic = (APLicenseType)UnMarshallerFactory.getAPLicenseUnMarshaller().Deserialize(xmrfirst);
															licenseList.getAPLicenseOrHPLicenseOrRawLicense().Add(apLic);
														}
														else if (UnMarshallerFactory.getHPLicenseUnMarshaller().CanDeserialize(xmrfirst))
														{
															HPLicenseType hpLic = (HPLicenseType)UnMarshallerFactory.getHPLicenseUnMarshaller().Deserialize(xmrfirst);
															licenseList.getAPLicenseOrHPLicenseOrRawLicense().Add(hpLic);
														}
														else if (UnMarshallerFactory.getRawLicenseUnMarshaller().CanDeserialize(xmrfirst))
														{
															RawLicenseType rawLic = (RawLicenseType)UnMarshallerFactory.getRawLicenseUnMarshaller().Deserialize(xmrfirst);
															licenseList.getAPLicenseOrHPLicenseOrRawLicense().Add(rawLic);
														}
													}
												}
											}	
																							
										}
										catch (Exception e)
										{
											LOG.error("fileAccess", e.Message);
										}
									}
									// Same unlock, close, reopen, lock and truncate sequence as
									// the read conversion, so the list is written from offset 0.
									scrFStream.Unlock(0, m_fileLockSize);
									scrFStream.Close();
									scrFStream = new FileStream(licFilePath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
									scrSWriter = new StreamWriter(scrFStream);
									UnicodeEncoding uniEncoding = new UnicodeEncoding();
									scrFStream.Lock(0, m_fileLockSize);
									scrFStream.SetLength(0);//truncate(0);												
									scrFStream.Seek(0, SeekOrigin.Begin);
									MarshallerFactory.getLicenseListMarshaller().Serialize(scrSWriter, licenseList);
								}
								catch (Exception ex)
								{
									String errMsg = MESSAGES.getFormattedMessage("exception.license.datasource.i/o.operation.failed", licFilePath);
									LOG.error("fileAccess", errMsg, ex);
									throw new DataSourcePersistException(5805, errMsg);
								}
								result.setSuccess(true);
								break;
							case remove_Licenses:
								// Unlike the read branch, the file is deserialized straight from
								// the reader, with no line scan beforehand.
								LOG.debug("fileAccess", "remove_Many_License");
								scrFStream = new FileStream(licFilePath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
								scrSReader = new StreamReader(scrFStream);
								if(PlatformUtils.Windows)
								{
									vistaFileVirtualizationCheck();
								}
								scrFStream.Lock(0, m_fileLockSize);
								LicenseList newLicenseList = null;
								try
								{
									LOG.debug("fileAccess", MESSAGES.getMessage("info.persisting.all.file"));
									int licsCount = lics.Count;
									newLicenseList = (LicenseList)UnMarshallerFactory.getLicenseListUnMarshaller().Deserialize(scrSReader);
									// Each string is tried as AP, then HP, then Raw, each fallback
									// running when the previous deserialization throws. AP and HP
									// entries match on licenseID, Raw entries on Value. The break
									// stops after the first match, so with two AP entries of id 7,
									// one id 7 string removes only the first entry.
									for (int count = 0; count < licsCount; count ++)
									{
										string lic = lics[count];
										byte[] unicodeBytes = Encoding.UTF8.GetBytes(lic);
										try
										{
											using (MemoryStream newMSFirst = new MemoryStream(unicodeBytes))
											{
												using (StreamReader newMSReadFirst = new StreamReader(newMSFirst))
												{
													string strFirst = newMSReadFirst.ReadToEnd();
													APLicenseType apLic = (APLicenseType)UnMarshallerFactory.getAPLicenseUnMarshaller().Deserialize(new StringReader(strFirst));
													if (newLicenseList.Items != null && newLicenseList.Items.Count > 0)
													{
														foreach (object li in newLicenseList.Items)
														{
															if (li is APLicenseType && apLic.licenseID.Equals(((APLicenseType)li).licenseID))
															{
																newLicenseList.Items.Remove(li);
																break;
															}
														}
													}
												}
											}
										}
										catch (Exception e)
										{
											//try HPLicenseType/RawLicenseType
											
											try
											{
												using (MemoryStream newMSSecond = new MemoryStream(unicodeBytes))
												{
													using (StreamReader newMSReadSecond = new StreamReader(newMSSecond))
													{
														string strSecond = newMSReadSecond.ReadToEnd();
														HPLicenseType hpLic = (HPLicenseType)UnMarshallerFactory.getHPLicenseUnMarshaller().Deserialize(new StringReader(strSecond));
														if (newLicenseList.Items != null && newLicenseList.Items.Count > 0)
														{
															foreach (object li in newLicenseList.Items)
															{
																if (li is HPLicenseType && hpLic.licenseID.Equals(((HPLicenseType)li).licenseID))
																{
																	newLicenseList.Items.Remove(li);
																	break;
																}
															}
														}
													}
												}
											}
											catch (Exception e1)
											{
												try
												{
													using (MemoryStream newMSThird = new MemoryStream(unicodeBytes))
													{
														using (StreamReader newMSThirdRead = new StreamReader(newMSThird))
														{
															string strThird = newMSThirdRead.ReadToEnd();
															RawLicenseType rawLic = (RawLicenseType)UnMarshallerFactory.getRawLicenseUnMarshaller().Deserialize(new StringReader(strThird));
															if (newLicenseList.Items != null && newLicenseList.Items.Count > 0)
															{
																foreach (object li in newLicenseList.Items)
																{
																	if (li is RawLicenseType && rawLic.Value.Equals(((RawLicenseType)li).Value))
																	{
																		newLicenseList.Items.Remove(li);
																		break;
																	}
																}
															}
														}
													}
												}
												catch (Exception)
												{
													// Only the HP attempt's message is logged; a string
													// that parses as no type is skipped and the
													// operation continues.
													LOG.error("fileAccess", e1.Message);
												}
											}											
										}
									}
									// The file is rewritten even when nothing was removed.
									scrFStream.Unlock(0, m_fileLockSize);
									if (scrFStream != null)
									{
										scrFStream.Close();
									}
									scrFStream = new FileStream(licFilePath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
									scrSWriter = new StreamWriter(scrFStream);
									scrFStream.Lock(0, m_fileLockSize);
									scrFStream.SetLength(0);//truncate(0);
									scrFStream.Seek(0, SeekOrigin.Begin);
									MarshallerFactory.getLicenseListMarshaller().Serialize(scrSWriter, newLicenseList);
								}
								catch (Exception ex)
								{
									String errMsg = MESSAGES.getFormattedMessage("exception.license.datasource.i/o.operation.failed", licFilePath);
									LOG.error("fileAccess", errMsg, ex);
									throw new DataSourcePersistException(5808, errMsg);
								}
								result.setSuccess(true);
								break;
						}

					}
				}
				catch (IOException ioe)
				{
					String errMsg = MESSAGES.getFormattedMessage("exception.license.datasource.i/o.operation.failed", licFilePath);
					LOG.error("fileAccess", errMsg, ioe);
					throw new DataSourcePersistException(5808, errMsg);
				}
				finally
				{
					// Unlock can fail when the range is not currently locked, for instance after
					// an exception between an unlock and the next lock. That error is only logged
					// at debug level.
					if (scrFStream != null)
					{
						try
						{
							scrFStream.Unlock(0, m_fileLockSize);
						}
						catch (Exception fe)
						{
							LOG.debug("fileAccess", fe.Message);
						}
					}
					
					if (mStream != null)
					{
						try
						{
							mStream.Close();
						}
						catch (Exception fe)
						{
							LOG.debug("fileAccess", fe.Message);
						}
					}

					// Closing the writer also closes the stream beneath it and flushes its
					// buffered text. In the write branches the reader still wraps the first,
					// already closed stream.
					if (scrSReader != null && scrSWriter != null)
					{
						try
						{
							scrSWriter.Close();
							scrSReader.Close();
						}
						catch (Exception cf)
						{
							LOG.debug("fileAccess", cf.Message);
						}
					}
					else
					{
						if (scrSReader != null) { 
							try
							{
								scrSReader.Close ();
							}
							catch (Exception e1)
							{
								LOG.debug ("fileAccess", e1.Message);
							}
						}
						if (scrSWriter != null)
						{
							try
							{
								scrSWriter.Close();
							}
							catch (Exception e1)
							{
								LOG.debug("fileAccess", MESSAGES.getMessage ("info.unable.to.close.the.write.stream") + e1.Message);
							}
						}
					}
					
					// Closes the current stream in every path; if the writer already closed it,
					// this second close has no further effect.
					if (scrFStream != null)
					{
						try
						{
							scrFStream.Close();
						}
						catch (Exception e1)
						{
							LOG.debug("fileAccess", MESSAGES.getMessage ("info.unable.to.close.the.write.stream") + e1.Message);
						}
					}
				}
				return result;
			}
		}
		
		/// <summary>
		/// Checks if the lic  file is dirty i.e. has changed from the last sync time
		/// </summary>
		/// <param name="lastSyncTime"></param>
		/// <returns></returns>
		public override bool isDirty(long lastSyncTime)
		{
			// Ticks count 100-nanosecond units, so dividing by 10000 gives milliseconds, the same
			// scale as CurrentAccessTime. Any difference, earlier or later, counts as dirty.
			FileInfo licFile = new FileInfo(licFilePath);
			return (!((licFile.LastWriteTime.Ticks / 10000) == lastSyncTime));
		}
		
		/// <summary>
		/// Returns the current last modified date of the lic file
		/// </summary>
		/// <returns></returns>
		public override long CurrentAccessTime
		{
			get
			{
				// Refresh reloads the cached file attributes; an IOException is only logged, and a
				// possibly stale time is still returned. For example, 638000000000000000 ticks
				// returns 63800000000000.
				FileInfo licFile = new FileInfo(licFilePath);
				try
				{
					licFile.Refresh();
				}
				catch (IOException e)
				{
					LOG.info("LicenseTextDataSource:CurrentAccessTime", e.StackTrace);
				}
				return (licFile.LastWriteTime.Ticks / 10000);
			}
		}
		
		/// <summary>
		/// Locks the data source 
		/// </summary>
		public override void  lockDataSource(bool readOnly)
		{
		}
		
		/// <summary>
		///  Releases the locked data source 
		/// </summary>
		
		public override void  releaseDataSource()
		{
		}
		
		public override bool removeLicenseSet(List<string> licStrings)
		{
			// Uses the same remove branch with the caller's list, so each string removes at most
			// one entry.
			Result output = fileAccess(licFilePath, licStrings, remove_Licenses);
			return output.isSuccess();
		}
		//used by win to detect vista virtualization
		private void vistaFileVirtualizationCheck()
		{
			
			
				// A null or empty OS version fails with code 2; only a parsed version of at least
				// 6.0 runs the checks below.
				string output = PlatformUtils.OSVersion;
				if (!StringUtils.isNull(output))
				{
					float osVer = StringUtils.getFloatValue(output);
					if (osVer >= 6.0)
					{
						FileInfo licFileInfo;
						try{
							licFileInfo = new FileInfo(licFilePath);
						}catch(Exception e) {
							string errMsg = MESSAGES.getFormattedMessage("exception.invalid.licensefile.path", licFilePath);
							LOG.error("fileAccess", errMsg, e);
							throw new DataSourcePersistException(3, MESSAGES.getFormattedMessage("exception.invalid.licensefile.path", licFilePath));
						}
						// A license file that cannot be written fails with code 6 before the
						// VirtualStore location is examined.
						if (!SupportClass.FileCanWrite(licFileInfo))
						{
							throw new DataSourcePersistException(6, MESSAGES.getMessage("exception.licfile.not.writable"));
						}
						licFileInfo = null;
						
						//virtual store file creation check
						string userHome = PlatformUtils.UserHome;
						// Drops the first three characters. For example, "C:\ProgramData\lic.dat"
						// becomes "ProgramData\lic.dat", which is appended to the user home's
						// AppData\Local\VirtualStore folder.
						string loc = licFilePath.Substring(3);
						if (userHome.Length != 0)
						{
							StringBuilder sb = new StringBuilder("");
							sb.Append(userHome);
							sb.Append(Path.DirectorySeparatorChar);
							sb.Append("AppData");
							sb.Append(Path.DirectorySeparatorChar);
							sb.Append("Local");
							sb.Append(Path.DirectorySeparatorChar);
							sb.Append("VirtualStore");
							sb.Append(Path.DirectorySeparatorChar);
							sb.Append(loc);
							FileInfo virtualStorePath = new FileInfo(sb.ToString());
							// If a file or directory exists at that path it is deleted and the
							// operation still aborts with an exception, so the caller must retry.
							// A non-empty directory makes Directory.Delete throw instead.
							if (File.Exists(virtualStorePath.FullName) || Directory.Exists(virtualStorePath.FullName))
							{
								bool deleted;
								if (File.Exists(virtualStorePath.FullName))
								{
									File.Delete(virtualStorePath.FullName);
									deleted = true;
								}
								else if (Directory.Exists(virtualStorePath.FullName))
								{
									Directory.Delete(virtualStorePath.FullName);
									deleted = true;
								}
								else
								{
									deleted = false;
								}
								if (deleted)
								{
									LOG.error("VistaFileVirtualizationCheck", MESSAGES.getMessage("info.vista.check.lic.deneid"));
									throw new DataSourcePersistException(1, MESSAGES.getFormattedMessage("exception.licensefile.write", licFilePath));
								}
								else
								{
									LOG.error("VistaFileVirtualizationCheck", MESSAGES.getMessage("info.vista.check.license.file.delete"));
									throw new DataSourcePersistException(5, MESSAGES.getFormattedMessage("exception.virtual.licfile.delete", licFilePath));
								}
							}
						}
						else
						{
							// An empty user home means the VirtualStore path cannot be built, so
							// the check fails with code 4.
							LOG.error("VistaFileVirtualizationCheck", MESSAGES.getMessage("info.vista.check.local.application.data.directory"));
							throw new DataSourcePersistException(4, MESSAGES.getMessage("exception.local.app.data"));
						}
					}
				}
				else
				{
					throw new DataSourcePersistException(2, MESSAGES.getMessage("exception.os.version"));
				}
			
		}
		
		/// <summary>
		/// Builds an array one slot shorter than the input. It copies HP entries whose licenseID
		/// differs from obj's and Raw entries whose Value differs; entries of any other type are
		/// not copied. For example, [HP a, HP b] with obj HP b gives [HP a].
		/// </summary>
		private Object[] removeobj(Object[] objarr, Object obj)
		{
			Object[] newObjArray = new Object[objarr.Length - 1];
			int j = 0;
			for (int i = 0; i < objarr.Length; i++)
			{
				if (objarr[i] is HPLicenseType)
				{
					if (!((HPLicenseType)objarr[i]).licenseID.Equals(((HPLicenseType)obj).licenseID))
					{
						newObjArray[j] = objarr[i];
						j++;
					}
				}
				else if (objarr[i] is RawLicenseType)
				{
					if (!((RawLicenseType)objarr[i]).Value.Equals(((RawLicenseType)obj).Value))
					{
						newObjArray[j] = objarr[i];
						j++;
					}
				}
			}
			return newObjArray;
		}
	}
}
