/*
 * Builds ErrorDetails records from integer error codes, taking the message text from a message
 * source keyed by the code's decimal string. Beyond single lookups, it can list the constants on
 * ExceptionConstants that convert to Int32, found through reflection, and it maps integer keys to
 * fixed lists of codes so getApiErrorDetails can return the records for one key. All members are
 * static; the message source is fetched once, in the static constructor, and shared by every
 * lookup.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using com.hp.autopassn.common.message;

namespace com.hp.autopassn.exception
{
    public sealed class ExceptionUtility
    {
        /// <summary>
        /// Message source shared by all lookups; the static constructor fills it before any static
        /// method of this class runs.
        /// </summary>
        private static MessageImpl MESSAGES = null;

        static ExceptionUtility()
        {
            MESSAGES = MessageFactory.getMessageSource();
        }

        /// <summary>
        /// Turns the code into its decimal text, e.g. 1710 becomes "1710" and -591107 becomes
        /// "-591107", and uses that as the key into the message source; what comes back for a key
        /// it lacks depends on MessageImpl.
        /// </summary>
        public static string getErrorMessage(int argErrorCode)
        {
            return MESSAGES.getMessage(Convert.ToString(argErrorCode));
        }

        /// <summary>
        /// Looks the message up from the code and keeps the caller's custom text exactly as given,
        /// null included.
        /// </summary>
        public static ErrorDetails getErrorDetails(int argErrorCode,
                                                   string argCustomErrorMessage)
        {
            ErrorDetails errorDetails = new ErrorDetails();
            errorDetails.ErrorCode = argErrorCode;
            errorDetails.ErrorMessage = getErrorMessage(argErrorCode);
            errorDetails.CustomMessage = argCustomErrorMessage;
            return errorDetails;
        }

        /// <summary>
        /// Unlike the two-argument overload, takes the message from the caller, so the message
        /// source is not consulted at all.
        /// </summary>
        public static ErrorDetails getErrorDetails(int argErrorCode,
                                                   string argErrorMessage,
                                                   string argCustomErrorMessage)
        {
            ErrorDetails errorDetails = new ErrorDetails();
            errorDetails.ErrorCode = argErrorCode;
            errorDetails.ErrorMessage = argErrorMessage;
            errorDetails.CustomMessage = argCustomErrorMessage;
            return errorDetails;
        }

        /// <summary>
        /// Same as the two-argument getErrorDetails but with an empty custom message instead of a
        /// caller value; getApiErrorDetails builds each of its entries through this method.
        /// </summary>
        public static ErrorDetails getErrorDetail(int argErrorCode)
        {
            ErrorDetails errorDetails = new ErrorDetails();
            errorDetails.ErrorCode = argErrorCode;
            errorDetails.ErrorMessage = getErrorMessage(argErrorCode);
            errorDetails.CustomMessage = "";
            return errorDetails;
        }

        /// <summary>
        /// Builds one record per code from getAllErrorCodes, in that order, each with its looked-up
        /// message and an empty custom message; a new ErrorDetails is made on each pass so the list
        /// entries are distinct objects.
        /// </summary>
        public static List<ErrorDetails> getErrorDetails()
        {
            List<int> listOfErrorCodes = getAllErrorCodes();
            List<ErrorDetails> listOfErrorDetails = new List<ErrorDetails>();
            ErrorDetails errorDetails;
            foreach (int errorCode in listOfErrorCodes)
            {
                errorDetails = new ErrorDetails();
                errorDetails.ErrorCode = errorCode;
                errorDetails.ErrorMessage = getErrorMessage(errorCode);
                errorDetails.CustomMessage = "";
                listOfErrorDetails.Add(errorDetails);
            }
            return listOfErrorDetails;
        }

        public static List<int> getAllErrorCodes()
        {
            // Public, non-public, static and instance fields are all requested, so private
            // constants count too; the array order is whatever reflection returns, which .NET does
            // not promise to be declaration order.
            FieldInfo[] fieldInfos = typeof(ExceptionConstants).GetFields(
               BindingFlags.Public |
               BindingFlags.Static |
               BindingFlags.Instance |
               BindingFlags.NonPublic
           );

            // Duplicates are kept: two constants with the same value put that value in the list
            // twice.
            List<int> listOfErrorCodes = new List<int>();
            foreach (FieldInfo fieldInfo in fieldInfos)
            {
                // GetRawConstantValue throws for fields that are not compile-time constants, such
                // as static readonly or instance fields, and Convert.ToInt32 throws for text that
                // is not a number or a value outside Int32; the empty catch skips each such field,
                // so only constants convertible to Int32 are collected. A numeric string constant
                // such as "1710" would be added as 1710.
                try
                {
                    listOfErrorCodes.Add(Convert.ToInt32(fieldInfo.GetRawConstantValue()));
                }
                catch (Exception)
                {
                }
            }
            return listOfErrorCodes;
        }

        /// <summary>
        /// Finds the code list for the given key in the mapping below and returns one record per
        /// code, in list order, via getErrorDetail. Example: key 6 gives three records, for
        /// -591107, 6000 and 5997, each with its looked-up message and an empty custom message.
        /// </summary>
        public static List<ErrorDetails> getApiErrorDetails(int apiName)
        {
            List<ErrorDetails> listOfErrorDetails = new List<ErrorDetails>();
            // The mapping is rebuilt from scratch on every call.
            Dictionary<int, List<int>> apiExceptionCodeMapping = getApiExceptionCodeMapping();
            List<int> listOfErrorCodes;
            // A key the mapping lacks, e.g. 11 or 14, becomes an empty list rather than an error.
            if (!apiExceptionCodeMapping.TryGetValue(apiName, out listOfErrorCodes))
            {
                listOfErrorCodes = new List<int>();
            }

            // Each list in the mapping has at least three codes, so the else branch is reached
            // only for keys missing from it; the result is then an empty list, not null.
            if (listOfErrorCodes.Count > 0)
            {
                ErrorDetails errorDetails;
                foreach (int errorCode in listOfErrorCodes)
                {
                    errorDetails = getErrorDetail(errorCode);
                    // Each code and its message are also written to standard output as the record
                    // is added.
                    System.Console.WriteLine("ErrorCode : " + errorDetails.ErrorCode);
                    System.Console.WriteLine("ErrorMessage : " + errorDetails.ErrorMessage);
                    listOfErrorDetails.Add(errorDetails);
                }
            }
            else
            {
                System.Console.WriteLine("Select proper API");
            }

            return listOfErrorDetails;
        }

        /// <summary>
        /// Hard-coded table from an integer key to the error codes listed for it; list order is the
        /// order getApiErrorDetails returns. Keys are not contiguous: within 3 to 34, the keys 11,
        /// 14, 22 to 26 and 29 are absent, while 100, 200, 300, 600, 700 and 1104 are present.
        /// Dictionary.Add throws ArgumentException on a repeated key, so a new entry needs a key
        /// not used here.
        /// </summary>
        private static Dictionary<int, List<int>> getApiExceptionCodeMapping()
        {
            Dictionary<int, List<int>> apiExceptionCodeMapping = new Dictionary<int, List<int>>();

            List<int> listOfErrorCodes = new List<int>();
            // -591107 equals SMException.DUMMY_ERROR; it comes first in most lists, and only keys
            // 10 and 1104 lack it.
            listOfErrorCodes.Add(-591107);
            listOfErrorCodes.Add(6000);
            listOfErrorCodes.Add(7025);
            listOfErrorCodes.Add(5997);
            listOfErrorCodes.Add(7004);
            // Each key gets its own list object even where contents match, e.g. keys 15 to 20 hold
            // the same six codes and keys 200, 300 and 27 the same ten, so editing one key's list
            // leaves the others unchanged.
            apiExceptionCodeMapping.Add(3, listOfErrorCodes);

            List<int> listOfErrorCodes1 = new List<int>();
            listOfErrorCodes1.Add(-591107);
            listOfErrorCodes1.Add(6000);
            listOfErrorCodes1.Add(7025);
            listOfErrorCodes1.Add(5997);
            apiExceptionCodeMapping.Add(4, listOfErrorCodes1);

            List<int> listOfErrorCodes2 = new List<int>();
            listOfErrorCodes2.Add(-591107);
            listOfErrorCodes2.Add(6000);
            listOfErrorCodes2.Add(7004);
            listOfErrorCodes2.Add(5997);
            listOfErrorCodes2.Add(7040);
            listOfErrorCodes2.Add(7037);
            apiExceptionCodeMapping.Add(5, listOfErrorCodes2);

            List<int> listOfErrorCodes3 = new List<int>();
            listOfErrorCodes3.Add(-591107);
            listOfErrorCodes3.Add(6000);
            listOfErrorCodes3.Add(5997);
            apiExceptionCodeMapping.Add(6, listOfErrorCodes3);

            List<int> listOfErrorCodes4 = new List<int>();
            listOfErrorCodes4.Add(-591107);
            listOfErrorCodes4.Add(6000);
            listOfErrorCodes4.Add(5997);
            apiExceptionCodeMapping.Add(7, listOfErrorCodes4);

            List<int> listOfErrorCodes5 = new List<int>();
            listOfErrorCodes5.Add(-591107);
            listOfErrorCodes5.Add(6000);
            listOfErrorCodes5.Add(5997);
            apiExceptionCodeMapping.Add(8, listOfErrorCodes5);

            List<int> listOfErrorCodes6 = new List<int>();
            listOfErrorCodes6.Add(-591107);
            listOfErrorCodes6.Add(6000);
            listOfErrorCodes6.Add(5997);
            listOfErrorCodes6.Add(1010);
            listOfErrorCodes6.Add(1006);
            listOfErrorCodes6.Add(5979);
            listOfErrorCodes6.Add(1012);
            apiExceptionCodeMapping.Add(9, listOfErrorCodes6);

            // Key 10 holds the codes of key 21 minus -591107, in the same order.
            List<int> listOfErrorCodes7 = new List<int>();
            listOfErrorCodes7.Add(6000);
            listOfErrorCodes7.Add(2010);
            listOfErrorCodes7.Add(5907);
            listOfErrorCodes7.Add(5997);
            listOfErrorCodes7.Add(1010);
            apiExceptionCodeMapping.Add(10, listOfErrorCodes7);

            List<int> listOfErrorCodes9 = new List<int>();
            listOfErrorCodes9.Add(-591107);
            listOfErrorCodes9.Add(6000);
            listOfErrorCodes9.Add(2010);
            listOfErrorCodes9.Add(5997);
            listOfErrorCodes9.Add(5983);
            apiExceptionCodeMapping.Add(12, listOfErrorCodes9);

            List<int> listOfErrorCodes1104 = new List<int>();
            listOfErrorCodes1104.Add(6000);
            listOfErrorCodes1104.Add(1010);
            listOfErrorCodes1104.Add(5997);
            listOfErrorCodes1104.Add(1012);
            apiExceptionCodeMapping.Add(1104, listOfErrorCodes1104);

            List<int> listOfErrorCodes10 = new List<int>();
            listOfErrorCodes10.Add(-591107);
            listOfErrorCodes10.Add(6000);
            listOfErrorCodes10.Add(5997);
            listOfErrorCodes10.Add(7025);
            listOfErrorCodes10.Add(7040);
            listOfErrorCodes10.Add(7037);
            apiExceptionCodeMapping.Add(13, listOfErrorCodes10);

            List<int> listOfErrorCodes11 = new List<int>();
            listOfErrorCodes11.Add(-591107);
            listOfErrorCodes11.Add(6000);
            listOfErrorCodes11.Add(7025);
            listOfErrorCodes11.Add(7040);
            listOfErrorCodes11.Add(7037);
            listOfErrorCodes11.Add(7004);
            apiExceptionCodeMapping.Add(15, listOfErrorCodes11);

            List<int> listOfErrorCodes12 = new List<int>();
            listOfErrorCodes12.Add(-591107);
            listOfErrorCodes12.Add(6000);
            listOfErrorCodes12.Add(7025);
            listOfErrorCodes12.Add(7040);
            listOfErrorCodes12.Add(7037);
            listOfErrorCodes12.Add(7004);
            apiExceptionCodeMapping.Add(16, listOfErrorCodes12);

            List<int> listOfErrorCodes13 = new List<int>();
            listOfErrorCodes13.Add(-591107);
            listOfErrorCodes13.Add(6000);
            listOfErrorCodes13.Add(7025);
            listOfErrorCodes13.Add(7040);
            listOfErrorCodes13.Add(7037);
            listOfErrorCodes13.Add(7004);
            apiExceptionCodeMapping.Add(17, listOfErrorCodes13);

            List<int> listOfErrorCodes14 = new List<int>();
            listOfErrorCodes14.Add(-591107);
            listOfErrorCodes14.Add(6000);
            listOfErrorCodes14.Add(7025);
            listOfErrorCodes14.Add(7040);
            listOfErrorCodes14.Add(7037);
            listOfErrorCodes14.Add(7004);
            apiExceptionCodeMapping.Add(18, listOfErrorCodes14);

            List<int> listOfErrorCodes15 = new List<int>();
            listOfErrorCodes15.Add(-591107);
            listOfErrorCodes15.Add(6000);
            listOfErrorCodes15.Add(7025);
            listOfErrorCodes15.Add(7040);
            listOfErrorCodes15.Add(7037);
            listOfErrorCodes15.Add(7004);
            apiExceptionCodeMapping.Add(19, listOfErrorCodes15);

            List<int> listOfErrorCodes16 = new List<int>();
            listOfErrorCodes16.Add(-591107);
            listOfErrorCodes16.Add(6000);
            listOfErrorCodes16.Add(7025);
            listOfErrorCodes16.Add(7040);
            listOfErrorCodes16.Add(7037);
            listOfErrorCodes16.Add(7004);
            apiExceptionCodeMapping.Add(20, listOfErrorCodes16);

            List<int> listOfErrorCodes17 = new List<int>();
            listOfErrorCodes17.Add(-591107);
            listOfErrorCodes17.Add(6000);
            listOfErrorCodes17.Add(2010);
            listOfErrorCodes17.Add(5907);
            listOfErrorCodes17.Add(5997);
            listOfErrorCodes17.Add(1010);
            apiExceptionCodeMapping.Add(21, listOfErrorCodes17);

            List<int> listOfErrorCodes18 = new List<int>();
            listOfErrorCodes18.Add(-591107);
            listOfErrorCodes18.Add(6000);
            listOfErrorCodes18.Add(7878);
            listOfErrorCodes18.Add(7063);
            listOfErrorCodes18.Add(7062);
            listOfErrorCodes18.Add(7066);
            listOfErrorCodes18.Add(7067);
            listOfErrorCodes18.Add(7069);
            listOfErrorCodes18.Add(6002);
            // Key 100 is the only list containing 7878 and 6002.
            apiExceptionCodeMapping.Add(100, listOfErrorCodes18);

            List<int> listOfErrorCodes19 = new List<int>();
            listOfErrorCodes19.Add(-591107);
            listOfErrorCodes19.Add(6000);
            listOfErrorCodes19.Add(7063);
            listOfErrorCodes19.Add(7062);
            listOfErrorCodes19.Add(7066);
            listOfErrorCodes19.Add(7067);
            listOfErrorCodes19.Add(7069);
            listOfErrorCodes19.Add(7071);
            listOfErrorCodes19.Add(7070);
            listOfErrorCodes19.Add(7004);
            apiExceptionCodeMapping.Add(200, listOfErrorCodes19);

            List<int> listOfErrorCodes8 = new List<int>();
            listOfErrorCodes8.Add(-591107);
            listOfErrorCodes8.Add(6000);
            listOfErrorCodes8.Add(7063);
            listOfErrorCodes8.Add(7062);
            listOfErrorCodes8.Add(7066);
            listOfErrorCodes8.Add(7067);
            listOfErrorCodes8.Add(7069);
            listOfErrorCodes8.Add(7071);
            listOfErrorCodes8.Add(7070);
            listOfErrorCodes8.Add(7004);
            apiExceptionCodeMapping.Add(300, listOfErrorCodes8);

            List<int> listOfErrorCodes20 = new List<int>();
            listOfErrorCodes20.Add(-591107);
            listOfErrorCodes20.Add(6000);
            listOfErrorCodes20.Add(7063);
            listOfErrorCodes20.Add(7062);
            listOfErrorCodes20.Add(7066);
            listOfErrorCodes20.Add(7067);
            listOfErrorCodes20.Add(7069);
            listOfErrorCodes20.Add(7071);
            listOfErrorCodes20.Add(7070);
            listOfErrorCodes20.Add(7004);
            apiExceptionCodeMapping.Add(27, listOfErrorCodes20);

            List<int> listOfErrorCodes21 = new List<int>();
            listOfErrorCodes21.Add(-591107);
            listOfErrorCodes21.Add(6000);
            listOfErrorCodes21.Add(7004);
            listOfErrorCodes21.Add(567);
            apiExceptionCodeMapping.Add(28, listOfErrorCodes21);

            // Key 30 lacks 6000, as do keys 31, 32, 34 and 600; keys 31 and 32 hold identical
            // codes.
            List<int> listOfErrorCodes22 = new List<int>();
            listOfErrorCodes22.Add(-591107);
            listOfErrorCodes22.Add(1008);
            listOfErrorCodes22.Add(7040);
            listOfErrorCodes22.Add(7037);
            listOfErrorCodes22.Add(7004);
            listOfErrorCodes22.Add(7024);
            apiExceptionCodeMapping.Add(30, listOfErrorCodes22);

            List<int> listOfErrorCodes23 = new List<int>();
            listOfErrorCodes23.Add(-591107);
            listOfErrorCodes23.Add(6000);
            listOfErrorCodes23.Add(1008);
            listOfErrorCodes23.Add(7004);
            listOfErrorCodes23.Add(567);
            apiExceptionCodeMapping.Add(33, listOfErrorCodes23);

            List<int> listOfErrorCodes24 = new List<int>();
            listOfErrorCodes24.Add(-591107);
            listOfErrorCodes24.Add(2010);
            listOfErrorCodes24.Add(5907);
            apiExceptionCodeMapping.Add(32, listOfErrorCodes24);

            List<int> listOfErrorCodes25 = new List<int>();
            listOfErrorCodes25.Add(-591107);
            listOfErrorCodes25.Add(2010);
            listOfErrorCodes25.Add(5907);
            apiExceptionCodeMapping.Add(31, listOfErrorCodes25);

            List<int> listOfErrorCodes26 = new List<int>();
            listOfErrorCodes26.Add(-591107);
            listOfErrorCodes26.Add(2010);
            listOfErrorCodes26.Add(5997);
            apiExceptionCodeMapping.Add(34, listOfErrorCodes26);

            List<int> listOfErrorCodes27 = new List<int>();
            listOfErrorCodes27.Add(-591107);
            listOfErrorCodes27.Add(2010);
            listOfErrorCodes27.Add(7026);
            listOfErrorCodes27.Add(7004);
            listOfErrorCodes27.Add(567);
            apiExceptionCodeMapping.Add(600, listOfErrorCodes27);

            List<int> listOfErrorCodes28 = new List<int>();
            listOfErrorCodes28.Add(-591107);
            listOfErrorCodes28.Add(6000);
            listOfErrorCodes28.Add(5997);
            listOfErrorCodes28.Add(7004);
            apiExceptionCodeMapping.Add(700, listOfErrorCodes28);

            return apiExceptionCodeMapping;
        }


    }
}
