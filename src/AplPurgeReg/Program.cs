/*
 * Removes COM class registrations from HKEY_CLASSES_ROOT. It looks for CLSID entries whose default
 * value starts with the given class name and that have a ProgId whose value starts with that name
 * plus a dot, then deletes the ProgId tree and after it the CLSID tree. Main parses the arguments,
 * sets the shared LogFileName, scans CLSID and sends every message through OutLogFun, which echoes
 * to the console and optionally writes to the log file. Failures go through RetErrFun, which
 * closes the CLSID key and gives exit code 2; bad usage gives 1 and success gives 0.
 */
using System;
using System.IO;
using Microsoft.Win32;
using System.Reflection;
using System.Security;

namespace AplPurgeReg
{
    class Program
    {
        /// <summary>
        /// Empty means console only. It is set from the "/l" argument and cleared after a failed
        /// write, so later messages go only to the console.
        /// </summary>
        static string LogFileName = "";

        static void OutLogFun(string sText)
        {
            Console.WriteLine(sText);
            if (LogFileName == "")
                return;
            try
            {
                // The file is reopened for each message. An empty text opens it with append false,
                // which truncates it, so the first call from Main starts a fresh log; any other
                // text is appended.
                using(StreamWriter sw = new StreamWriter(LogFileName, (sText=="" ? false : true)))
                {
                    if(sText != "")
                        sw.WriteLine(sText);
                    sw.Close();
                }
            }
            catch(Exception esw)
            {
                string sFailedFileName = LogFileName;
                // Clearing the name stops later calls from retrying the file and repeating this
                // error for every message.
                LogFileName = "";
                Console.WriteLine("Can't write to output file: " + sFailedFileName + "\n" + esw.Message);
            }
        }

        /// <summary>
        /// Close errors are swallowed so the message is still logged, and the returned 2 becomes
        /// Main's exit code.
        /// </summary>
        static int RetErrFun(RegistryKey rkCLSID, string sMsg)
        {
            try
            {
                if(rkCLSID != null)
                    rkCLSID.Close();
            }
            catch(Exception) {} // e - ignore any error

            OutLogFun(sMsg);
            return 2; // return abend code
        }

        static int Main(string[] args)
        {
            // Only "/a name" or "/a name /l file" is accepted, with case-sensitive flags in fixed
            // positions; for example "/a Foo /L x.log" is rejected because args[2] is "/L".
            if ((args.Length != 2 && args.Length != 4) || args[0]!="/a" || (args.Length == 4 && args[2] != "/l"))
            {
                Console.WriteLine("AplPurgeReg usage:");
                Console.WriteLine("  AplPurgeReg /a main_class_name [/l log_file]");
                Console.WriteLine("     remove all subclasses-entries for 'main_class_name'");
                Console.WriteLine("     if '/l log_file' is present then messages are stored in given file");
                return 1;
            }

            if(args.Length == 4)
                LogFileName = args[3];

            OutLogFun("");
            OutLogFun("===== " + DateTime.Now.ToString() + " START AplPurgeReg ver " + Assembly.GetExecutingAssembly().GetName().Version.ToString());
            OutLogFun("Purging class name: " + args[1]);
            if (args.Length == 4)
                OutLogFun("Log file: " + args[3]);

            RegistryKey rkClassesRoot = Registry.ClassesRoot;
            RegistryKey rkCurrCLSID = null;
            bool bKeysFound = false;
            // Holds the key currently being handled so that error messages can name it; it is
            // reassigned before each delete.
            string sKeyName = "HKCR\\CLSID";
            try
            {
                // Opened writable because subtrees are deleted through this key. If CLSID is
                // missing, OpenSubKey returns null and the next line throws, which the general
                // handler reports as a read error.
                rkCurrCLSID = rkClassesRoot.OpenSubKey("CLSID", true);
                // GetSubKeyNames returns an array, so deleting CLSID entries inside the loop does
                // not disturb the enumeration.
                foreach (string subkeyName in rkCurrCLSID.GetSubKeyNames())
                {
                    using (RegistryKey rkSubkey = rkCurrCLSID.OpenSubKey(subkeyName))
                    {
                        string sDefaultValue = rkSubkey.GetValue("", "").ToString();

                        // check if this id was added for class we are purging
                        if (sDefaultValue.StartsWith(args[1]))
                        {
                            // key found - check if it has "ProgId" subkey
                            foreach (string sClassSubKey in rkSubkey.GetSubKeyNames())
                            {
                                // The subkey name is compared case-insensitively, so "ProgID" and
                                // "ProgId" both match.
                                if (sClassSubKey.ToUpperInvariant() == "PROGID")
                                {
                                    // yes - this is our object
                                    using (RegistryKey rkProgIdKey = rkSubkey.OpenSubKey(sClassSubKey))
                                    {
                                        string sProgId = rkProgIdKey.GetValue("", "").ToString();
                                        // The dot makes this test stricter than the CLSID
                                        // default-value test: with name "Foo", ProgId "Foo.Bar"
                                        // matches but "FooBar.X" does not.
                                        if (sProgId.StartsWith(args[1] + "."))
                                        {
                                            bKeysFound = true;
                                            OutLogFun("Key found: HKCR\\CLSID\\" + subkeyName);

                                            sKeyName = "HKCR\\" + sProgId;
                                            bool bKeyNotExist = false;
                                            try
                                            {
                                                // The ProgId tree is removed from the classes root
                                                // before the CLSID tree. A missing key raises
                                                // ArgumentException, which is logged as already
                                                // removed rather than treated as a failure.
                                                rkClassesRoot.DeleteSubKeyTree(sProgId);
                                            }
                                            catch(ArgumentException) // 'key not exist' error
                                            {
                                                bKeyNotExist = true;
                                            }
                                            catch(SecurityException)
                                            {
                                                return RetErrFun(rkCurrCLSID, "User has no rights to delete the registry key " + sKeyName);     // exit - abend
                                            }
                                            catch(Exception e)
                                            {
                                                return RetErrFun(rkCurrCLSID, "Error while accessing registry key " + sKeyName + ": " + e.Message);    // exit - abend
                                            }

                                            if(bKeyNotExist == true)
                                                OutLogFun("Key already removed: " + sKeyName);
                                            else
                                                OutLogFun("Key removed: " + sKeyName);

                                            // Next the CLSID entry itself is deleted through the
                                            // writable CLSID key.
                                            sKeyName = "HKCR\\CLSID\\" + subkeyName;
                                            try
                                            {
                                                rkCurrCLSID.DeleteSubKeyTree(subkeyName);
                                            }
                                            catch(ArgumentException)  // 'key not exist' error
                                            {
                                                // this should never happen, because the key was just enumerated
                                                return RetErrFun(rkCurrCLSID, "Cannot find registry key " + sKeyName);   // exit - abend
                                            }
                                            catch(SecurityException)
                                            {
                                                return RetErrFun(rkCurrCLSID, "User has no rights to delete the registry key " + sKeyName);     // exit - abend
                                            }
                                            catch(Exception e)
                                            {
                                                return RetErrFun(rkCurrCLSID, "Error while accessing registry key " + sKeyName + ": " + e.Message);    // exit - abend
                                            }
                                            OutLogFun("Key removed: " + sKeyName);

                                            // This class id's subtree is now deleted, so its
                                            // remaining subkey names are not inspected.
                                            break;   // stop searching subkeys of this class id
                                        }
                                    } // end using(RegistryKey rkProgIdKey = ...
                                }
                            } // end foreach (string sClassSubKey ...
                        } // end if (sDefaultValue.StartsWith(args[1]))

                        rkSubkey.Close();
                    } // end using (RegistryKey rkSubkey = ...
                } // end foreach (string subkeyName in rkCurrCLSID.GetSubKeyNames())

                // Finding no match is only logged; the program still returns 0.
                if( ! bKeysFound)
                    OutLogFun("Class not found in registry: " + args[1]);
            }
            catch (SecurityException e)
            {
                // This also catches errors from reading subkeys and values inside the loop, which
                // have no handler of their own.
                return RetErrFun(rkCurrCLSID, "Error! User has no access to the registry key " + sKeyName + ": " + e.Message);   // exit - abend
            }
            catch (Exception e)
            {
                return RetErrFun(rkCurrCLSID, "Error! Can't read registry key " + sKeyName + ": " + e.Message);   // exit - abend
            }

            // Close errors are ignored, so a failure here does not change the success exit code.
            try
            {
                if(rkCurrCLSID != null)
                    rkCurrCLSID.Close(); // close CLSID key->
            }
            catch(Exception) {} // ignore errors

            return 0; // successful return
        }
    }
}
