/*
 * Keeps an integer flag named "HCOAdvancedOptions " (with a trailing space) under REX_REGISTRY in
 * the current user's registry. The flag counts as set only when it equals REX_ACCEPTED. Each
 * method opens and closes the key itself and returns false on any exception instead of throwing.
 */
using System;
using Microsoft.Win32;


namespace ValvoZa
{
    public class ApplicationAssessmentSecurity
    {
        public bool SetFlag()
        {
            RegistryKey key;
            try
            {
                // Opening for write returns null when the key is missing, so CreateSubKey then
                // makes it. SetValue with an Int32 stores a DWORD.
                key = Registry.CurrentUser.OpenSubKey(GarraZoCommon.REX_REGISTRY, true);
                if (key == null)
                {
                    key = Registry.CurrentUser.CreateSubKey(GarraZoCommon.REX_REGISTRY);
                }
                key.SetValue("HCOAdvancedOptions ", GarraZoCommon.REX_ACCEPTED);
                key.Close();
            }
            catch (Exception)
            {
                return false;
            }
            key = null;
            return true;
        }

        public bool GetFlag()
        {
            Int32 flagValue;
            try
            {
                RegistryKey key = Registry.CurrentUser.OpenSubKey(GarraZoCommon.REX_REGISTRY, false);
                // A missing key leaves key null, so this throws and the method returns false. An
                // absent value yields 0, and a non-integer value fails the cast; both read as not
                // set.
                flagValue = (Int32)key.GetValue("HCOAdvancedOptions ", 0);
                key.Close();
            }
            catch (Exception)
            {
                return false;
            }
            if (flagValue != GarraZoCommon.REX_ACCEPTED)
            {
                return false;
            }
            return true;
        }

        public bool ClearFlag()
        {
            RegistryKey key;
            try
            {
                key = Registry.CurrentUser.OpenSubKey(GarraZoCommon.REX_REGISTRY, true);
                if (key == null)
                {
                    key = Registry.CurrentUser.CreateSubKey(GarraZoCommon.REX_REGISTRY);
                }
                // Writing 0 keeps the value present but makes GetFlag return false.
                key.SetValue("HCOAdvancedOptions ", 0);
                key.Close();
            }
            catch (Exception)
            {
                return false;
            }
            key = null;
            return true;
        }

        public bool DeleteFlag()
        {
            RegistryKey key;
            try
            {
                key = Registry.CurrentUser.OpenSubKey(GarraZoCommon.REX_REGISTRY, true);
                // All four methods use the same value name, trailing space included. A missing key
                // makes this throw, which is reported as false.
                if (key.GetValue("HCOAdvancedOptions ")!=null)
                {
                    key.DeleteValue("HCOAdvancedOptions ");
                    key.Close();
                }
            }
            catch (Exception)
            {
                return false;
            }
            key = null;
            return true;
        }
    }
}
