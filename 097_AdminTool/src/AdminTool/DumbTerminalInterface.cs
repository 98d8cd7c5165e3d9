/*
 * Runs the admin tool as a console program. Execute walks the command-line arguments from index 1
 * and hands each recognised command word (id, activate, install, set, get, list, commute, return)
 * to CESWrapper, printing the outcome. When only one argument was given, it runs an interactive
 * prompt instead. Some commands move the loop index past the values they read; others leave it, so
 * those values are then tested as commands too. Listing goes through DisplayLicenses, which fills
 * Licenses data sets from CESWrapper by category and prints them with two row formatters.
 */
using System;
using System.Globalization;
using System.IO;

namespace AdminTool
{
    public class DumbTerminalInterface : IAdminInterface
    {                
        /// <summary>
        /// Licensing error text passed in at construction; Execute prints it only when it is not
        /// the empty string, and calls Equals on it, so it must not be null.
        /// </summary>
        private string errorMessage;
        
        #region Constructors

        /// <summary>
        /// Calls CESWrapper.Once before storing the message, so the wrapper is set up before any
        /// command in Execute uses it.
        /// </summary>
        public DumbTerminalInterface(string paramErrorMessage)
        {
            CESWrapper.Once();
            this.errorMessage = paramErrorMessage;
        }

        /// <summary>
        /// Private, so code outside the class must use the public constructor, which sets
        /// errorMessage.
        /// </summary>
        private DumbTerminalInterface()
        {

        }
        #endregion Constructors
        #region Implementation of AdminInterface
        public void Execute(string[] args)
        {       
            Console.WriteLine("Terminal Interface Called");

            if (!errorMessage.Equals(""))
                Console.WriteLine("Licensing error: " + errorMessage);
                        
            // Starts at index 1, so args[0] is never treated as a command; with args = [x, get,
            // Key], i = 1 matches "get", which reads args[2].
            for (uint i = 1; i < args.Length; i++)
                switch (args[i])
                {
                
                    case "id":
                        try
                        {
                            // Splits the machine id on '-' and parses the first two parts as hex
                            // only to check their format; a missing part or non-hex text throws,
                            // and the catch below prints the message.
                            string[] id = CESWrapper.CurrentMachineId.Split('-');
                            UInt32.Parse(id[0], NumberStyles.HexNumber);
                            UInt32.Parse(id[1], NumberStyles.HexNumber);
                            Console.WriteLine("Machine Id OK");

                            // An optional hex value after "id" is turned into an old lock code and
                            // compared with the second id part; i is not advanced, so the loop
                            // then tests that value as a command, which matches no case.
                            if (args.Length > i + 1)
                            {
                                string oldCode = CESWrapper.getOldLockCode(UInt32.Parse(args[i + 1], NumberStyles.HexNumber));
                                UInt32.Parse(oldCode, NumberStyles.HexNumber);
                                // The thrown LicenseException is caught by the handler just below
                                // and printed like any other error.
                                if (id[1].CompareTo(oldCode) == 0) 
                                    throw new LicenseException("Selected Machine Id same as default");
                            }
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine("Error: {0}", e.Message);
                        }
                        break;

                    case "activate":
                        // Needs one value after "activate"; i is not advanced past it.
                        if (i + 1 < args.Length)
                        {
                            try
                            {
                                CESWrapper.Activate(args[i + 1]);
                                Console.WriteLine("Licences installed successfully");
                            }
                            catch (Exception e)
                            {

                                Console.WriteLine("Error: {0}", e.Message);
                            }
                            
                        }
                        else Console.WriteLine("Error - missing arguments.");
                        break;

                    case "install":
                        if (i + 1 < args.Length)
                        {
                            // Without "-f", every argument after "install" is a license; with args
                            // = [x, install, A, B] and i = 1, the array has 4 - 2 = 2 entries, A
                            // and B.
                            if (args[i + 1].CompareTo("-f") != 0)
                            {
                                string[] licenses = new string[args.Length - (i + 1)];
                                // ConstrainedCopy either copies all elements or none, so a failed
                                // copy leaves no half-filled array.
                                System.Array.ConstrainedCopy(args, (int)i + 1, licenses, 0, licenses.Length);
                                try
                                {   
                                    CESWrapper.InstallLicenses(licenses);
                                    Console.WriteLine("Licences installed successfully");
                                }
                                catch (Exception e)
                                {
                                    Console.WriteLine("Error:{0}",e.Message);                                    
                                }

                            } 
                            else
                            {
                                // The "-f" form needs a file name after it: an .xml file goes to
                                // InstallLicensesFromFile, and any other file is read so each line
                                // is one license.
                                if (i + 2 < args.Length)
                                {
                                    try
                                    {
                                        string fName = args[i + 2];
                                        if (fName.EndsWith(".xml"))
                                        {
                                            CESWrapper.InstallLicensesFromFile(fName);
                                        }
                                        else
                                        {
                                            CESWrapper.InstallLicenses(File.ReadAllLines(fName));
                                            // Only in standalone mode, the newly installed
                                            // licenses are then handed to NewStandaloneLics.
                                            if (CESWrapper.isStandalone)
                                            {
                                                CESWrapper.NewStandaloneLics();
                                            }
                                        }
                                    }
                                    catch(Exception e)
                                    {
                                        // Failures in the "-f" form go to SystemLogger, not the
                                        // console, and this branch prints no success line.
                                        SystemLogger.LogError("Unable to install licenses - " + e.Message);
                                    }
                                }                              
                                else Console.WriteLine("Error - missing arguments.");
                            }
                            
                        }
                        else Console.WriteLine("Error - missing arguments.");
                        break;

                    case "set":
                        // Needs a key and a value; i += 2 runs only when SetIni succeeds, so after
                        // a failure the key and value are then tested as commands.
                        if (i + 2 < args.Length)
                        {
                            try {
                                CESWrapper.SetIni(args[i + 1], args[i + 2]);
                                Console.WriteLine("Set {0}={1}", args[i + 1], args[i + 2]);
                                i += 2;
                            }
                            catch (Exception e)
                            {
                                Console.WriteLine("Error: {0}", e.Message);
                            }
                        }
                        else Console.WriteLine("Error - missing arguments.");
                        break;

                    case "get":
                        if (i + 1 < args.Length)
                        {
                            // Arguments are evaluated left to right, so args[++i] moves i to the
                            // key, and GetIni(args[i]) reads that same key.
                            Console.WriteLine("{0}={1}", args[++i], CESWrapper.GetIni(args[i]));
                        }
                        else Console.WriteLine("Error - missing arguments.");
                        break;

                    case "list":
                        // The pre-increment moves i onto the category, and the check is true when
                        // that index exists; with no category, the full "both" listing is shown
                        // and i is already past the end.
                        if (++i + 1 <= args.Length)
                        {
                            switch (args[i])
                            {
                                case LIC_BOTH:
                                case LIC_SERVER:
                                case LIC_STANDALONE:
                                case LIC_COMMUTABLE:
                                case LIC_COMMUTED:
                                    DisplayLicenses(args[i]);
                                    break;

                                // An unknown category is still consumed by the pre-increment, so
                                // it is not tested as a command.
                                default:
                                    Console.WriteLine("Error invalid argument");
                                    break;
                            }
                        }
                        else
                        {
                            DisplayLicenses();
                        }
                        break;

                    case "commute":
                        // Needs a product name and a day count; after the pre-increment, i points
                        // at the name, and the two post-increments leave i on the day count, which
                        // the loop's i++ then skips.
                        if (++i + 2 <= args.Length)
                        {
                            try
                            {
                                // size and duration are passed by ref to CommuteLicenses, which
                                // may change them; size starts at 1 and duration at the parsed day
                                // count.
                                uint size = 1;
                                int duration = 0;
                                String commuteName = args[i++];
                                // Only LicenseException is caught around this block, so a day
                                // count that Int32.Parse rejects throws out of Execute.
                                duration = Int32.Parse(args[i++]);

                                Licenses commuterLics = new Licenses();
                                // The product list is built from the commutable server licenses,
                                // so only a product that can be commuted is found.
                                CESWrapper.AddCommutableServerLicenses(commuterLics);
                                // DataTable.Select takes a filter expression, so single quotes in
                                // the name are doubled to stay inside the string literal; for
                                // example, A'B becomes 'A''B'.
                                Licenses.ProductRow[] prodLicenses = (Licenses.ProductRow[])
                                    commuterLics.Product.Select("ProductName = '" + commuteName.Replace("'", "''") + "'");

                                // Exactly one matching product is required; with zero or several,
                                // the message reports the match count.
                                if (prodLicenses.GetLength(0) == 1)
                                {
                                    try
                                    {
                                        CESWrapper.CommuteLicenses(prodLicenses[0], ref duration, ref size);
                                        Console.WriteLine("Licenses commuted.");
                                    }
                                    catch (LicenseException le)
                                    {
                                        Console.WriteLine("Error: {0}", le.Message);
                                    }
                                }
                                else
                                {
                                    Console.WriteLine("Error product ...{0}... not-commutable or not unique[{1}].", 
                                                        commuteName, prodLicenses.GetLength(0));
                                }
                            }
                            catch (LicenseException le)
                            {
                                Console.WriteLine("Error:" + le.Message);
                            }

                        }
                        else Console.WriteLine("Error - missing arguments.");
                        break;

                    case "return":
                        // Needs a product name, which is looked up among the currently commuted
                        // licenses; exactly one match is required before ReturnLicenses is called.
                        if (++i + 1 <= args.Length)
                        {
                            try
                            {
                                String returnName = args[i++];
                                Licenses.ProductRow[] prodLicenses = (Licenses.ProductRow[])
                                    CESWrapper.GetCommutedLicenses().Product.Select("ProductName = '" + returnName.Replace("'", "''") + "'");

                                if (prodLicenses.GetLength(0) == 1)
                                {
                                    try
                                    {

                                        CESWrapper.ReturnLicenses(prodLicenses[0]);
                                        Console.WriteLine("Licenses returned.");
                                    }
                                    catch (LicenseException le)
                                    {
                                        Console.WriteLine("Error:" + le.Message);
                                    }
                                }
                                else
                                {
                                    Console.WriteLine("Error product {0} unknown or not unique.",returnName);
                                }
                            }
                            catch (LicenseException le)
                            {
                                Console.WriteLine("Error:" + le.Message);
                            }

                        }
                        else Console.WriteLine("Error - missing arguments.");
                        break;
                }

            // Terminal Mode - Only when no arguments received
            if (args.Length == 1)
            {
                // Reached only when args has a single entry; unknown lines are ignored, and only
                // "quit" leaves the loop.
                while (true)
                {
                    Console.Write("> ");
                    string line = Console.ReadLine();

                    if (line.Equals("list"))
                    {
                        DisplayLicenses();
                    }
                    else if (line.Equals("config"))
                    {
                        do
                        {
                            Console.Write("Config> ");
                            line = Console.ReadLine();
                            // Inside config mode, "get" and "set" each prompt for their
                            // parameters, and an empty key skips the call; any other non-empty
                            // line just shows the Config prompt again.
                            switch (line)
                            {
                                case "get":
                                    Console.Write("Config|get> ");
                                    string param = Console.ReadLine();
                                    if (param.Length > 0)
                                        Console.WriteLine("{0} = {1}", param, CESWrapper.GetIni(param));
                                    break;
                                case "set":
                                    Console.Write("Config|set> ");
                                    string param1 = Console.ReadLine();
                                    if (param1.Length > 0)
                                    {
                                        Console.Write("Config|set|value> ");
                                        string param2 = Console.ReadLine();
                                        CESWrapper.SetIni(param1, param2);
                                    }
                                    break;
                            }
                        } while (line.Length != 0);
                        // Runs once an empty line ends config mode, before control returns to the
                        // main prompt.
                        CESWrapper.Shutdown();
                    }
                    else if (line.Equals("quit"))
                    {
                        break;
                    }
                }
            }
        }

        #endregion Implementation of AdminInterface

        /// <summary>
        /// Category words accepted by "list"; "both" means the server and standalone sets together.
        /// </summary>
        private const string LIC_BOTH = "both";
        private const string LIC_SERVER = "server";
        private const string LIC_STANDALONE = "standalone";
        private const string LIC_COMMUTABLE = "commutable";
        private const string LIC_COMMUTED = "commuted";

        private void DisplayLicenses()
        {
            DisplayLicenses(LIC_BOTH);
        }
        private void DisplayLicenses(string which)
        {

            // "both" shows the server and standalone sections; commutable and commuted are reached
            // only through the else-if chain, so "both" never lists them.
            if ((which == LIC_BOTH) || (which == LIC_SERVER))
            {
                Licenses serverLics = new Licenses();
                CESWrapper.GetServerLicenses(serverLics);

                Console.WriteLine("Server Licenses");
                Console.WriteLine("===============");
                DisplayLicenseDetails(serverLics);
            }

            if ((LIC_BOTH == which) || (LIC_STANDALONE == which))
            {
                Licenses StandLics = new Licenses();
                Licenses trialLics = new Licenses();

                CESWrapper.GetStandaloneFullLicenses(StandLics);
                CESWrapper.GetStandaloneTrialLicenses(trialLics);

                Console.WriteLine("Standalone Licenses");
                Console.WriteLine("===================");
                DisplayLicenseDetails(StandLics);
                DisplayLicenseDetails(trialLics);
            }
            else if (LIC_COMMUTABLE == which)
            {
                Licenses commutedLics = CESWrapper.GetCommutedLicenses();
                // For the commutable view, the commutable server licenses are added into the same
                // set as the commuted ones, so both kinds appear in one listing.
                CESWrapper.AddCommutableServerLicenses(commutedLics);

                Console.WriteLine("Commutable Licenses");
                Console.WriteLine("===================");
                DisplayCommuterDetails(commutedLics);
            }
            else if (LIC_COMMUTED == which)
            {
                Licenses commutedLics = CESWrapper.GetCommutedLicenses();
                Console.WriteLine("Commuted Licenses");
                Console.WriteLine("===================");
                DisplayCommuterDetails(commutedLics);
            }
            // The end marker is printed for every category, even when no section matched.
            Console.WriteLine("==End of licenses list==");
        }

        private static void DisplayCommuterDetails(Licenses commuterLics)
        {
            foreach (Licenses.LicenseRow dr in commuterLics.License.Rows)
            {
                // Only rows flagged IsCommuter are printed; for a commuted row, the
                // available-to-commute field shows "-".
                if (dr.IsCommuter)
                {
                    Console.WriteLine("Product: " + dr.Product);
                    Console.WriteLine("Feature: " + dr.FeatureName);
                    Console.WriteLine("Version: " + dr.FeatureVersion);
                    Console.WriteLine("Commute avl: " + (dr.Commuted?"-": 
                        String.Format("{0}", dr.CommuteAvailable) ));                   
                    Console.WriteLine("Commuted: " + (dr.Commuted ? "Y" : "N"));                   
                    Console.WriteLine("Left: " + String.Format("{0}", dr.CommuteDaysLeft));
                }
            }
        }

        /// <summary>
        /// Prints every license row with its feature, version, total count and count in use, then a
        /// separator line.
        /// </summary>
        private void DisplayLicenseDetails(Licenses lics)
        {
            foreach (Licenses.LicenseRow dr in lics.License.Rows)
            {
                Console.WriteLine("Feature: " + dr.FeatureName);
                Console.WriteLine("Version: " + dr.FeatureVersion);
                Console.WriteLine("Count  : " + dr.LicenseCount.ToString());
                Console.WriteLine("In use : " + dr.LicensesInUseCount.ToString());
                Console.WriteLine("------------------------");
            }
        }
    }
}
