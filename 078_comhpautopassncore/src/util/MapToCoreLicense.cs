/*
 * Converts license beans from the license service into core License objects, one new License per
 * input item, in input order. Most properties are assigned directly, and a few get conversion or
 * guards. The format goes through License.toLicenseFormat and the model through setLicenseModel.
 * Enabler and capacity licenses are rebuilt with their constructors only when the item holds an
 * object of that class. ClusterInfo is set only when non-null, and the attribute list is rebuilt
 * as a dictionary only when non-empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.hp.autopassn.core.license;
using com.hp.autopassn.core.ls.web.service.bean;

namespace com.hp.autopassn.core.util
{
    /*
     * Interface for Mapping License bean in ls service to core AutoPassN license
     */
    public class MapToCoreLicense

    {
        /**
         * Map LicenseForToken with Core Autopass License for Windows
         *
         * @param LicenseList List<LicenseForToken> License Object creaged in ls service
         * @return List<License> Returns Mapped License Object for core Autopass
         */
        public static List<License> ConvertTokenLicenseToCoreLicense(List<LicenseForToken> LicenseList)
        {
           
            // Returned empty, not null, when the input list is empty; a null input list throws
            // NullReferenceException at the foreach below.
            List<License> listOfCoreLicense = new List<License>();
            foreach (LicenseForToken licItem in LicenseList)
            {
                // A fresh License for each item; properties not assigned below keep whatever the
                // License constructor gives them.
                License tempLicense = new License();
                tempLicense.isDecrypted = licItem.isDecrypted;
                tempLicense.PasswordType = licItem.PasswordType;
                tempLicense.FeatureID = licItem.FeatureID;
                tempLicense.EncryptionType = licItem.EncryptionType;
                tempLicense.FeatureVersion = licItem.FeatureVersion;
                tempLicense.FeatureDescription = licItem.FeatureDescription;

                tempLicense.ProductNumber = licItem.ProductNumber;
                tempLicense.LTU = licItem.LTU;

                tempLicense.Capacity = licItem.Capacity;
                tempLicense.ActualCapacity = licItem.ActualCapacity;
                tempLicense.ExtStartDate = licItem.ExtStartDate;
                tempLicense.ExtExpiryDate = licItem.ExtExpiryDate;
                tempLicense.IODuration = licItem.IODuration;
                tempLicense.BIOStartFlag = licItem.BIOStartFlag;
                tempLicense.IOStartDate = licItem.IOStartDate;
                tempLicense.IPAddresses = licItem.IPAddresses;
                tempLicense.HostIDs = licItem.HostIDs;
                tempLicense.DeviceIDs = licItem.DeviceIDs;
                tempLicense.MacAdds = licItem.MacAdds;
                tempLicense.UserName = licItem.UserName;
                tempLicense.ProductBundle = licItem.ProductBundle;
                // When the source has no cluster information the assignment is skipped, leaving
                // the new License's own ClusterInfo value in place instead of overwriting it with
                // null.
                if (licItem.ClusterInfo != null)
                    tempLicense.ClusterInfo = licItem.ClusterInfo;
                tempLicense.Annotation = licItem.Annotation;
                tempLicense.LicenseID = licItem.LicenseID;
                tempLicense.Signature = licItem.Signature;
                tempLicense.CreatedTime = licItem.CreatedTime;
                tempLicense.LockedType = licItem.LockedType;

                tempLicense.RawLicense = licItem.RawLicense;
                tempLicense.IODaysRemaining = licItem.IODaysRemaining;
                tempLicense.isValid = licItem.isValid;
                tempLicense.ErrorMessage = licItem.ErrorMessage;
                // The bean's LicenseFormat is converted by License.toLicenseFormat before it is
                // stored in the lower-case licenseFormat field.
                tempLicense.licenseFormat = License.toLicenseFormat(licItem.LicenseFormat);

                // Read as Object and tested with is, so an item holding no enabler, or an object
                // of another class, leaves EnablerLicense at its default; a match is passed to the
                // EnablerLicense constructor to build a new object.
                Object enabler = licItem.EnablerLicense;
                if (enabler is EnablerLicense && enabler != null)
                {
                    tempLicense.EnablerLicense = new EnablerLicense((EnablerLicense)enabler);
                }
                // Same pattern for the capacity license: only an actual CapacityLicense is passed
                // to a new CapacityLicense.
                Object capacity = licItem.CapacityLicense;
                if (capacity is CapacityLicense && capacity != null)
                {
                    tempLicense.CapacityLicense = new CapacityLicense((CapacityLicense)capacity);
                }
                tempLicense.LockedCapacity = licItem.LockedCapacity;
                tempLicense.LicenseID = licItem.LicenseID;
                tempLicense.Signature = licItem.Signature;

                // Only a non-null, non-empty list is converted; otherwise AttibuteList keeps the
                // License default. ToDictionary builds a new dictionary from each entry's Key and
                // Value, and throws ArgumentException if two entries share a key.
                if (licItem.AttibuteList != null && licItem.AttibuteList.Any())
                    tempLicense.AttibuteList = licItem.AttibuteList.ToDictionary(i => i.Key, i => i.Value);
                tempLicense.Continents = licItem.Continents;
                tempLicense.Countries = licItem.Countries;
                tempLicense.DependsOnLicenseList = licItem.DependsOnLicenseList;
                tempLicense.GraceCapacity = licItem.GraceCapacity;
                tempLicense.GraceCapacityType = licItem.GraceCapacityType;
                tempLicense.GracePeriod = licItem.GracePeriod;
                tempLicense.GracePeriodType = licItem.GracePeriodType;
                tempLicense.setLicenseModel(licItem.LicenseModel);
                tempLicense.LicenseVersion = licItem.LicenseVersion;
                tempLicense.MachinesAllowed = licItem.MachinesAllowed;
                tempLicense.MachinesBlocked = licItem.MachinesBlocked;
                tempLicense.OrderID = licItem.OrderID;
                tempLicense.OverridesLicenseList = licItem.OverridesLicenseList;
                tempLicense.Purpose = licItem.Purpose;
                tempLicense.ProductVersion = licItem.ProductVersion;
                tempLicense.Regions = licItem.Regions;
                tempLicense.SAID = licItem.SAID;
                tempLicense.SubscriptionRenewalPeriod = licItem.SubscriptionRenewalPeriod;
                tempLicense.SubscriptionRenewalPeriodType = licItem.SubscriptionRenewalPeriodType;
                tempLicense.SupportedOS = licItem.SupportedOS;
                tempLicense.SystemName = licItem.SystemName;
                tempLicense.Uom = licItem.Uom;
                tempLicense.UserName = licItem.UserName;
                tempLicense.Days = licItem.Days;
                tempLicense.Months = licItem.Months;
                tempLicense.Years = licItem.Years;
                // Added in input order, so index i of the result corresponds to index i of
                // LicenseList.
                listOfCoreLicense.Add(tempLicense);
            }

            return listOfCoreLicense;
        }

    }
}
