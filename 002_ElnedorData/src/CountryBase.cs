/*
 * Loads one country's ISO name, display name, international dial and access codes, area-code
 * prefix and driving side, and exposes them as read-only properties. SetCountry takes them from
 * DataSetCollection when its city data sets are loaded, and otherwise from ArrayCollection. The
 * constructor calls SetCountry, so an unknown name makes construction throw.
 */
using System;
using System.Data;

namespace Elnedor.Data
{
    /// <summary>
    /// Base for CountryCollection, providing access to base info.
    /// Cannot be copied, but can be assigned a new value.
    /// </summary>
    public abstract class CountryBase
    {
        public CountryBase(string isoName)
        {
            SetCountry(isoName);
        }
        public void SetCountry(string isoName)
        {
            // Only one source is consulted. If the data sets are loaded but hold no row for the
            // name, the code does not try the arrays and goes straight to the exception.
            if (DataSetCollection.CityDataSetsLoaded())
            {
                DataRow tempDR = DataSetCollection.GetCountry(isoName);
                if (tempDR != null)
                {
                    // Fields are written only after a match is found, so a failed lookup throws
                    // and leaves the object's earlier values unchanged.
                    m_strIsoName = isoName;
                    m_strDisplayName = tempDR["displayName"].ToString();
                    m_strIntDialCode = tempDR["intDialCode"].ToString();
                    m_strIntAccessCode = tempDR["intAccessCode"].ToString();
                    m_strAreaCodePrefix = tempDR["areaCodePrefix"].ToString();
                    // Enum.ToObject keeps the stored number even when it matches no named member;
                    // DriveSideStr then reports "Unknown".
                    m_driveSide = (DriveSideType)Enum.ToObject(typeof(DriveSideType), tempDR["carDriveSide"]);
                    return;
                }
            }
            else
            {
                CountryElement country = ArrayCollection.FindCountry(isoName);
                // The name must match exactly, including case, because string == compares
                // ordinally.
                if (country._iso2Name != null && country._iso2Name == isoName)
                {
                    m_strIsoName = country._iso2Name;
                    m_strDisplayName = country._countryName;
                    m_strIntDialCode = country._dialCode;
                    m_strIntAccessCode = country._accessCode;
                    m_strAreaCodePrefix = country._areaCodePrefix;
                    m_driveSide = (DriveSideType)Enum.ToObject(typeof(DriveSideType), country._carDriveSide);
                    return;
                }
            }
            // Reached when the row is null or the array entry's name does not match.
            throw (new Exception("Cannot find country: " + isoName));
        }


        public string IsoName
        {
            get { return m_strIsoName; }
        }
        public string DisplayName
        {
            get { return m_strDisplayName; }
        }
        public string InternationalDialCode
        {
            get { return m_strIntDialCode; }
        }
        public string InternationalAccessCode
        {
            get { return m_strIntAccessCode; }
        }
        public string AreaCodePrefix
        {
            get { return m_strAreaCodePrefix; }
        }
        public DriveSideType DriveSide
        {
            get { return m_driveSide; }
        }
        public string DriveSideStr
        {
            get
            {
                switch (m_driveSide)
                {
                    case DriveSideType.Left: return "Left";
                    case DriveSideType.Right: return "Right";
                    default: return "Unknown";
                }
            }
        }


        protected DriveSideType m_driveSide;
        protected string m_strIsoName = "";
        protected string m_strDisplayName = "";
        protected string m_strIntDialCode = "";
        protected string m_strIntAccessCode = "";
        protected string m_strAreaCodePrefix = "";
    }
}
