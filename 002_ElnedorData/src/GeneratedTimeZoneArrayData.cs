/*
 * Fills a caller-supplied TimeZoneElement array with a fixed table of 90 time zones, one per slot
 * from index 0 to 89. LoadGeneratedData runs LoadGeneratedData1, which fills slots 0 through 49,
 * and then LoadGeneratedData2, which fills slots 50 through 89. The ranges do not overlap, so both
 * must run before every slot is set, but either may run first. Nothing is kept between calls: each
 * call creates new TimeZoneElement objects and overwrites whatever the array held. The array must
 * have at least NO_OF_TIMEZONES slots, or the first write past its end throws
 * IndexOutOfRangeException.
 */
using System;


/// <summary>
/// GENERATED CODE FROM TIME ZONE DATA SET - Do not modify.
/// 
/// Contains TimeZone information generated from the Windows registry:
/// Computer\HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion\Time Zones
/// </summary>
namespace Elnedor.Data
{
    /// <summary>
    /// Has no fields; every method is static and works only on the array passed in.
    /// </summary>
    class GeneratedTimeZoneArrayData
    {
        public GeneratedTimeZoneArrayData()
        {
        }

        /// <summary>Load timezone data from a generated array.</summary>
        public static bool LoadGeneratedData(TimeZoneElement[] arr)
        {
            // The two halves' results are discarded. Each one always returns true, so this method
            // also always returns true and reports a problem, such as a null or too-short array,
            // only by throwing.
            LoadGeneratedData1(arr);
            LoadGeneratedData2(arr);
            return true;
        }
        /// <summary>Load timezone data from a generated array. This function was split into two to get around JIT compiler limitations.</summary>
        public static bool LoadGeneratedData1(TimeZoneElement[] arr)
        {
            // Each entry's third argument equals the GMT offset in its label, in minutes, with the
            // sign flipped. Here (GMT+04:00) gives -240; (GMT-04:30) Caracas at arr[11] gives 270;
            // (GMT+05:45) Kathmandu at arr[61] gives -345. Keep that relation when adding or
            // editing an entry, because nothing in this code checks it.
            arr[0] = new TimeZoneElement(-2147483584, "(GMT+04:00) Baku", -240,
                "Azerbaijan Standard Time", 0,
                "Azerbaijan Daylight Time", -60
                , 10, 0, 5, 5, 0, 3, 0, 5, 4, 0
                );
            // The fourth and fifth arguments are a standard-time name and 0 in every entry. The
            // sixth and seventh are a daylight name and -60 everywhere except Windhoek at arr[6],
            // where the seventh is 60.
            arr[1] = new TimeZoneElement(-2147483583, "(GMT+02:00) Beirut", -120,
                "Middle East Standard Time", 0,
                "Middle East Daylight Time", -60
                , 10, 6, 5, 23, 59, 3, 0, 5, 0, 0
                );
            arr[2] = new TimeZoneElement(-2147483582, "(GMT+02:00) Amman", -120,
                "Jordan Standard Time", 0,
                "Jordan Daylight Time", -60
                , 10, 5, 5, 1, 0, 3, 4, 5, 23, 59
                );
            // arr[3] and arr[22] share a label apart from the "- New" and "- Old" suffix, and also
            // share the offset and the ten trailing values. They differ in the first argument
            // (-2147483581 against 30) and in the standard and daylight names. arr[4] and arr[18]
            // pair up the same way, so an edit to one of a pair does not reach the other.
            arr[3] = new TimeZoneElement(-2147483581, "(GMT-06:00) Guadalajara; Mexico City; Monterrey - New", 360,
                "Central Standard Time (Mexico)", 0,
                "Central Daylight Time (Mexico)", -60
                , 10, 0, 5, 2, 0, 4, 0, 1, 2, 0
                );
            arr[4] = new TimeZoneElement(-2147483580, "(GMT-07:00) Chihuahua; La Paz; Mazatlan - New", 420,
                "Mountain Standard Time (Mexico)", 0,
                "Mountain Daylight Time (Mexico)", -60
                , 10, 0, 5, 2, 0, 4, 0, 1, 2, 0
                );
            arr[5] = new TimeZoneElement(-2147483579, "(GMT-08:00) Tijuana; Baja California", 480,
                "Pacific Standard Time (Mexico)", 0,
                "Pacific Daylight Time (Mexico)", -60
                , 10, 0, 5, 2, 0, 4, 0, 1, 2, 0
                );
            arr[6] = new TimeZoneElement(-2147483578, "(GMT+02:00) Windhoek", -120,
                "Namibia Standard Time", 0,
                "Namibia Daylight Time", 60
                , 9, 0, 1, 2, 0, 4, 0, 1, 2, 0
                );
            // Entries take one of two forms: seven arguments, as here and at arr[11], or those
            // seven followed by ten more integers, as at arr[0]. The two forms use different
            // TimeZoneElement constructor overloads.
            arr[7] = new TimeZoneElement(-2147483577, "(GMT+03:00) Tbilisi", -180,
                "Georgian Standard Time", 0,
                "Georgian Daylight Time", -60
                );
            // Manaus here and Brasilia at arr[31] carry the same ten trailing values, written out
            // separately in each entry.
            arr[8] = new TimeZoneElement(-2147483576, "(GMT-04:00) Manaus", 240,
                "Central Brazilian Standard Time", 0,
                "Central Brazilian Daylight Time", -60
                , 2, 0, 3, 0, 0, 10, 0, 2, 0, 0
                );
            arr[9] = new TimeZoneElement(-2147483575, "(GMT-03:00) Montevideo", 180,
                "Montevideo Standard Time", 0,
                "Montevideo Daylight Time", -60
                , 3, 0, 2, 2, 0, 10, 0, 1, 2, 0
                );
            arr[10] = new TimeZoneElement(-2147483574, "(GMT+04:00) Yerevan", -240,
                "Armenian Standard Time", 0,
                "Armenian Daylight Time", -60
                , 10, 0, 5, 3, 0, 3, 0, 5, 2, 0
                );
            arr[11] = new TimeZoneElement(-2147483573, "(GMT-04:30) Caracas", 270,
                "Venezuela Standard Time", 0,
                "Venezuela Daylight Time", -60
                );
            // The first non-negative first argument. The twelve entries above it use consecutive
            // values from -2147483584 (int.MinValue + 64) up to -2147483573, all below every other
            // entry's value. From this slot on, the values rise in array order up to 902.
            arr[12] = new TimeZoneElement(0, "(GMT-12:00) International Date Line West", 720,
                "Dateline Standard Time", 0,
                "Dateline Daylight Time", -60
                );
            arr[13] = new TimeZoneElement(1, "(GMT-11:00) Midway Island; Samoa", 660,
                "Samoa Standard Time", 0,
                "Samoa Daylight Time", -60
                );
            arr[14] = new TimeZoneElement(2, "(GMT-10:00) Hawaii", 600,
                "Hawaiian Standard Time", 0,
                "Hawaiian Daylight Time", -60
                );
            arr[15] = new TimeZoneElement(3, "(GMT-09:00) Alaska", 540,
                "Alaskan Standard Time", 0,
                "Alaskan Daylight Time", -60
                , 11, 0, 1, 2, 0, 3, 0, 2, 2, 0
                );
            // The same ten trailing values appear in arr[15], arr[16], arr[17], arr[20], arr[24]
            // and arr[27], each typed out again. Newfoundland at arr[30] uses a different
            // sequence.
            arr[16] = new TimeZoneElement(4, "(GMT-08:00) Pacific Time (US & Canada)", 480,
                "Pacific Standard Time", 0,
                "Pacific Daylight Time", -60
                , 11, 0, 1, 2, 0, 3, 0, 2, 2, 0
                );
            arr[17] = new TimeZoneElement(10, "(GMT-07:00) Mountain Time (US & Canada)", 420,
                "Mountain Standard Time", 0,
                "Mountain Daylight Time", -60
                , 11, 0, 1, 2, 0, 3, 0, 2, 2, 0
                );
            arr[18] = new TimeZoneElement(13, "(GMT-07:00) Chihuahua; La Paz; Mazatlan - Old", 420,
                "Mexico Standard Time 2", 0,
                "Mexico Daylight Time 2", -60
                , 10, 0, 5, 2, 0, 4, 0, 1, 2, 0
                );
            arr[19] = new TimeZoneElement(15, "(GMT-07:00) Arizona", 420,
                "US Mountain Standard Time", 0,
                "US Mountain Daylight Time", -60
                );
            arr[20] = new TimeZoneElement(20, "(GMT-06:00) Central Time (US & Canada)", 360,
                "Central Standard Time", 0,
                "Central Daylight Time", -60
                , 11, 0, 1, 2, 0, 3, 0, 2, 2, 0
                );
            arr[21] = new TimeZoneElement(25, "(GMT-06:00) Saskatchewan", 360,
                "Canada Central Standard Time", 0,
                "Canada Central Daylight Time", -60
                );
            arr[22] = new TimeZoneElement(30, "(GMT-06:00) Guadalajara; Mexico City; Monterrey - Old", 360,
                "Mexico Standard Time", 0,
                "Mexico Daylight Time", -60
                , 10, 0, 5, 2, 0, 4, 0, 1, 2, 0
                );
            arr[23] = new TimeZoneElement(33, "(GMT-06:00) Central America", 360,
                "Central America Standard Time", 0,
                "Central America Daylight Time", -60
                );
            arr[24] = new TimeZoneElement(35, "(GMT-05:00) Eastern Time (US & Canada)", 300,
                "Eastern Standard Time", 0,
                "Eastern Daylight Time", -60
                , 11, 0, 1, 2, 0, 3, 0, 2, 2, 0
                );
            arr[25] = new TimeZoneElement(40, "(GMT-05:00) Indiana (East)", 300,
                "US Eastern Standard Time", 0,
                "US Eastern Daylight Time", -60
                );
            arr[26] = new TimeZoneElement(45, "(GMT-05:00) Bogota; Lima; Quito; Rio Branco", 300,
                "SA Pacific Standard Time", 0,
                "SA Pacific Daylight Time", -60
                );
            arr[27] = new TimeZoneElement(50, "(GMT-04:00) Atlantic Time (Canada)", 240,
                "Atlantic Standard Time", 0,
                "Atlantic Daylight Time", -60
                , 11, 0, 1, 2, 0, 3, 0, 2, 2, 0
                );
            arr[28] = new TimeZoneElement(55, "(GMT-04:00) La Paz", 240,
                "SA Western Standard Time", 0,
                "SA Western Daylight Time", -60
                );
            arr[29] = new TimeZoneElement(56, "(GMT-04:00) Santiago", 240,
                "Pacific SA Standard Time", 0,
                "Pacific SA Daylight Time", -60
                , 3, 6, 2, 23, 59, 10, 6, 2, 23, 59
                );
            // The half-hour offset shows the minutes relation: -(-3 × 60 - 30) = 210.
            arr[30] = new TimeZoneElement(60, "(GMT-03:30) Newfoundland", 210,
                "Newfoundland Standard Time", 0,
                "Newfoundland Daylight Time", -60
                , 11, 0, 1, 0, 1, 3, 0, 2, 0, 1
                );
            arr[31] = new TimeZoneElement(65, "(GMT-03:00) Brasilia", 180,
                "E. South America Standard Time", 0,
                "E. South America Daylight Time", -60
                , 2, 0, 3, 0, 0, 10, 0, 2, 0, 0
                );
            arr[32] = new TimeZoneElement(70, "(GMT-03:00) Buenos Aires; Georgetown", 180,
                "SA Eastern Standard Time", 0,
                "SA Eastern Daylight Time", -60
                );
            arr[33] = new TimeZoneElement(73, "(GMT-03:00) Greenland", 180,
                "Greenland Standard Time", 0,
                "Greenland Daylight Time", -60
                , 10, 0, 5, 2, 0, 4, 0, 1, 2, 0
                );
            // The label, standard name and daylight name here are repeated exactly at arr[89]. The
            // two entries differ only in the first argument (75 against 902) and in this one
            // carrying ten trailing values, so anything matching on the label or names finds two
            // entries.
            arr[34] = new TimeZoneElement(75, "(GMT-02:00) Mid-Atlantic", 120,
                "Mid-Atlantic Standard Time", 0,
                "Mid-Atlantic Daylight Time", -60
                , 9, 0, 5, 2, 0, 3, 0, 5, 2, 0
                );
            arr[35] = new TimeZoneElement(80, "(GMT-01:00) Azores", 60,
                "Azores Standard Time", 0,
                "Azores Daylight Time", -60
                , 10, 0, 5, 3, 0, 3, 0, 5, 2, 0
                );
            arr[36] = new TimeZoneElement(83, "(GMT-01:00) Cape Verde Is.", 60,
                "Cape Verde Standard Time", 0,
                "Cape Verde Daylight Time", -60
                );
            arr[37] = new TimeZoneElement(85, "(GMT) Greenwich Mean Time : Dublin; Edinburgh; Lisbon; London", 0,
                "GMT Standard Time", 0,
                "GMT Daylight Time", -60
                , 10, 0, 5, 2, 0, 3, 0, 5, 1, 0
                );
            // The first argument is the constant NO_OF_TIMEZONES, 90. It falls between its
            // neighbours' 85 and 95, so the ascending order holds. Changing the constant also
            // changes this entry's value.
            arr[38] = new TimeZoneElement(NO_OF_TIMEZONES, "(GMT) Casablanca; Monrovia; Reykjavik", 0,
                "Greenwich Standard Time", 0,
                "Greenwich Daylight Time", -60
                );
            // Central and western European entries in slots 39 to 42 share their trailing sequence
            // with several others, such as Yerevan at arr[10] and Moscow at arr[50].
            arr[39] = new TimeZoneElement(95, "(GMT+01:00) Belgrade; Bratislava; Budapest; Ljubljana; Prague", -60,
                "Central Europe Standard Time", 0,
                "Central Europe Daylight Time", -60
                , 10, 0, 5, 3, 0, 3, 0, 5, 2, 0
                );
            arr[40] = new TimeZoneElement(100, "(GMT+01:00) Sarajevo; Skopje; Warsaw; Zagreb", -60,
                "Central European Standard Time", 0,
                "Central European Daylight Time", -60
                , 10, 0, 5, 3, 0, 3, 0, 5, 2, 0
                );
            arr[41] = new TimeZoneElement(105, "(GMT+01:00) Brussels; Copenhagen; Madrid; Paris", -60,
                "Romance Standard Time", 0,
                "Romance Daylight Time", -60
                , 10, 0, 5, 3, 0, 3, 0, 5, 2, 0
                );
            arr[42] = new TimeZoneElement(110, "(GMT+01:00) Amsterdam; Berlin; Bern; Rome; Stockholm; Vienna", -60,
                "W. Europe Standard Time", 0,
                "W. Europe Daylight Time", -60
                , 10, 0, 5, 3, 0, 3, 0, 5, 2, 0
                );
            arr[43] = new TimeZoneElement(113, "(GMT+01:00) West Central Africa", -60,
                "W. Central Africa Standard Time", 0,
                "W. Central Africa Daylight Time", -60
                );
            arr[44] = new TimeZoneElement(115, "(GMT+02:00) Minsk", -120,
                "E. Europe Standard Time", 0,
                "E. Europe Daylight Time", -60
                , 10, 0, 5, 3, 0, 3, 0, 5, 2, 0
                );
            arr[45] = new TimeZoneElement(120, "(GMT+02:00) Cairo", -120,
                "Egypt Standard Time", 0,
                "Egypt Daylight Time", -60
                , 9, 4, 5, 23, 59, 4, 4, 5, 23, 59
                );
            arr[46] = new TimeZoneElement(125, "(GMT+02:00) Helsinki; Kyiv; Riga; Sofia; Tallinn; Vilnius", -120,
                "FLE Standard Time", 0,
                "FLE Daylight Time", -60
                , 10, 0, 5, 4, 0, 3, 0, 5, 3, 0
                );
            arr[47] = new TimeZoneElement(130, "(GMT+02:00) Athens; Bucharest; Istanbul", -120,
                "GTB Standard Time", 0,
                "GTB Daylight Time", -60
                , 10, 0, 5, 4, 0, 3, 0, 5, 3, 0
                );
            arr[48] = new TimeZoneElement(135, "(GMT+02:00) Jerusalem", -120,
                "Jerusalem Standard Time", 0,
                "Jerusalem Daylight Time", -60
                , 10, 0, 1, 2, 0, 3, 5, 5, 2, 0
                );
            arr[49] = new TimeZoneElement(140, "(GMT+02:00) Harare; Pretoria", -120,
                "South Africa Standard Time", 0,
                "South Africa Daylight Time", -60
                );
            // Only slots 0 to 49 are written here, so an array passed to this method alone keeps
            // its previous contents in slots 50 to 89.
            return true;
        }
        /// <summary>Load timezone data from a generated array. This function was split into two to get around JIT compiler limitations.</summary>
        public static bool LoadGeneratedData2(TimeZoneElement[] arr)
        {
            // Starts at slot 50, right after the last slot LoadGeneratedData1 writes, and
            // continues without gaps to slot 89.
            arr[50] = new TimeZoneElement(145, "(GMT+03:00) Moscow; St. Petersburg; Volgograd", -180,
                "Russian Standard Time", 0,
                "Russian Daylight Time", -60
                , 10, 0, 5, 3, 0, 3, 0, 5, 2, 0
                );
            arr[51] = new TimeZoneElement(150, "(GMT+03:00) Kuwait; Riyadh", -180,
                "Arab Standard Time", 0,
                "Arab Daylight Time", -60
                );
            arr[52] = new TimeZoneElement(155, "(GMT+03:00) Nairobi", -180,
                "E. Africa Standard Time", 0,
                "E. Africa Daylight Time", -60
                );
            arr[53] = new TimeZoneElement(158, "(GMT+03:00) Baghdad", -180,
                "Arabic Standard Time", 0,
                "Arabic Daylight Time", -60
                , 10, 3, 1, 4, 0, 4, 2, 1, 3, 0
                );
            arr[54] = new TimeZoneElement(160, "(GMT+03:30) Tehran", -210,
                "Iran Standard Time", 0,
                "Iran Daylight Time", -60
                );
            arr[55] = new TimeZoneElement(165, "(GMT+04:00) Abu Dhabi; Muscat", -240,
                "Arabian Standard Time", 0,
                "Arabian Daylight Time", -60
                );
            arr[56] = new TimeZoneElement(170, "(GMT+04:00) Caucasus Standard Time", -240,
                "Caucasus Standard Time", 0,
                "Caucasus Daylight Time", -60
                );
            arr[57] = new TimeZoneElement(175, "(GMT+04:30) Kabul", -270,
                "Afghanistan Standard Time", 0,
                "Afghanistan Daylight Time", -60
                );
            arr[58] = new TimeZoneElement(180, "(GMT+05:00) Ekaterinburg", -300,
                "Ekaterinburg Standard Time", 0,
                "Ekaterinburg Daylight Time", -60
                , 10, 0, 5, 3, 0, 3, 0, 5, 2, 0
                );
            arr[59] = new TimeZoneElement(185, "(GMT+05:00) Islamabad; Karachi; Tashkent", -300,
                "West Asia Standard Time", 0,
                "West Asia Daylight Time", -60
                );
            arr[60] = new TimeZoneElement(190, "(GMT+05:30) Chennai; Kolkata; Mumbai; New Delhi", -330,
                "India Standard Time", 0,
                "India Daylight Time", -60
                );
            arr[61] = new TimeZoneElement(193, "(GMT+05:45) Kathmandu", -345,
                "Nepal Standard Time", 0,
                "Nepal Daylight Time", -60
                );
            arr[62] = new TimeZoneElement(195, "(GMT+06:00) Astana; Dhaka", -360,
                "Central Asia Standard Time", 0,
                "Central Asia Daylight Time", -60
                );
            arr[63] = new TimeZoneElement(200, "(GMT+05:30) Sri Jayawardenepura", -330,
                "Sri Lanka Standard Time", 0,
                "Sri Lanka Daylight Time", -60
                );
            arr[64] = new TimeZoneElement(201, "(GMT+06:00) Almaty; Novosibirsk", -360,
                "N. Central Asia Standard Time", 0,
                "N. Central Asia Daylight Time", -60
                , 10, 0, 5, 3, 0, 3, 0, 5, 2, 0
                );
            arr[65] = new TimeZoneElement(203, "(GMT+06:30) Yangon (Rangoon)", -390,
                "Myanmar Standard Time", 0,
                "Myanmar Daylight Time", -60
                );
            arr[66] = new TimeZoneElement(205, "(GMT+07:00) Bangkok; Hanoi; Jakarta", -420,
                "SE Asia Standard Time", 0,
                "SE Asia Daylight Time", -60
                );
            arr[67] = new TimeZoneElement(207, "(GMT+07:00) Krasnoyarsk", -420,
                "North Asia Standard Time", 0,
                "North Asia Daylight Time", -60
                , 10, 0, 5, 3, 0, 3, 0, 5, 2, 0
                );
            arr[68] = new TimeZoneElement(210, "(GMT+08:00) Beijing; Chongqing; Hong Kong; Urumqi", -480,
                "China Standard Time", 0,
                "China Daylight Time", -60
                );
            arr[69] = new TimeZoneElement(215, "(GMT+08:00) Kuala Lumpur; Singapore", -480,
                "Malay Peninsula Standard Time", 0,
                "Malay Peninsula Daylight Time", -60
                );
            arr[70] = new TimeZoneElement(220, "(GMT+08:00) Taipei", -480,
                "Taipei Standard Time", 0,
                "Taipei Daylight Time", -60
                );
            arr[71] = new TimeZoneElement(225, "(GMT+08:00) Perth", -480,
                "W. Australia Standard Time", 0,
                "W. Australia Daylight Time", -60
                , 3, 0, 5, 3, 0, 10, 0, 5, 2, 0
                );
            arr[72] = new TimeZoneElement(227, "(GMT+08:00) Irkutsk; Ulaan Bataar", -480,
                "North Asia East Standard Time", 0,
                "North Asia East Daylight Time", -60
                , 10, 0, 5, 3, 0, 3, 0, 5, 2, 0
                );
            arr[73] = new TimeZoneElement(230, "(GMT+09:00) Seoul", -540,
                "Korea Standard Time", 0,
                "Korea Daylight Time", -60
                );
            arr[74] = new TimeZoneElement(235, "(GMT+09:00) Osaka; Sapporo; Tokyo", -540,
                "Tokyo Standard Time", 0,
                "Tokyo Daylight Time", -60
                );
            arr[75] = new TimeZoneElement(240, "(GMT+09:00) Yakutsk", -540,
                "Yakutsk Standard Time", 0,
                "Yakutsk Daylight Time", -60
                , 10, 0, 5, 3, 0, 3, 0, 5, 2, 0
                );
            arr[76] = new TimeZoneElement(245, "(GMT+09:30) Darwin", -570,
                "AUS Central Standard Time", 0,
                "AUS Central Daylight Time", -60
                );
            arr[77] = new TimeZoneElement(250, "(GMT+09:30) Adelaide", -570,
                "Cen. Australia Standard Time", 0,
                "Cen. Australia Daylight Time", -60
                , 4, 0, 1, 3, 0, 10, 0, 1, 2, 0
                );
            // Adelaide at arr[77], this entry and Hobart at arr[80] share one trailing sequence.
            arr[78] = new TimeZoneElement(255, "(GMT+10:00) Canberra; Melbourne; Sydney", -600,
                "AUS Eastern Standard Time", 0,
                "AUS Eastern Daylight Time", -60
                , 4, 0, 1, 3, 0, 10, 0, 1, 2, 0
                );
            arr[79] = new TimeZoneElement(260, "(GMT+10:00) Brisbane", -600,
                "E. Australia Standard Time", 0,
                "E. Australia Daylight Time", -60
                );
            arr[80] = new TimeZoneElement(265, "(GMT+10:00) Hobart", -600,
                "Tasmania Standard Time", 0,
                "Tasmania Daylight Time", -60
                , 4, 0, 1, 3, 0, 10, 0, 1, 2, 0
                );
            arr[81] = new TimeZoneElement(270, "(GMT+10:00) Vladivostok", -600,
                "Vladivostok Standard Time", 0,
                "Vladivostok Daylight Time", -60
                , 10, 0, 5, 3, 0, 3, 0, 5, 2, 0
                );
            arr[82] = new TimeZoneElement(275, "(GMT+10:00) Guam; Port Moresby", -600,
                "West Pacific Standard Time", 0,
                "West Pacific Daylight Time", -60
                );
            arr[83] = new TimeZoneElement(280, "(GMT+11:00) Magadan; Solomon Is.; New Caledonia", -660,
                "Central Pacific Standard Time", 0,
                "Central Pacific Daylight Time", -60
                );
            arr[84] = new TimeZoneElement(285, "(GMT+12:00) Fiji; Kamchatka; Marshall Is.", -720,
                "Fiji Standard Time", 0,
                "Fiji Daylight Time", -60
                );
            arr[85] = new TimeZoneElement(290, "(GMT+12:00) Auckland; Wellington", -720,
                "New Zealand Standard Time", 0,
                "New Zealand Daylight Time", -60
                , 4, 0, 1, 3, 0, 9, 0, 5, 2, 0
                );
            arr[86] = new TimeZoneElement(300, "(GMT+13:00) Nuku'alofa", -780,
                "Tonga Standard Time", 0,
                "Tonga Daylight Time", -60
                );
            // The first arguments jump from 300 to 900, 901 and 902 here. The values follow no
            // fixed step, so an array index cannot be worked out from them by arithmetic.
            arr[87] = new TimeZoneElement(900, "(GMT-04:00) Falkland Islands", 240,
                "Falkland Islands Standard Time", 0,
                "Falkland Islands Daylight Time", -60
                , 4, 0, 3, 2, 0, 9, 0, 2, 2, 0
                );
            arr[88] = new TimeZoneElement(901, "(GMT+11:30) Norfolk Islands", -690,
                "Norfolk Islands Standard Time", 0,
                "Norfolk Islands Daylight Time", -60
                );
            arr[89] = new TimeZoneElement(902, "(GMT-02:00) Mid-Atlantic", 120,
                "Mid-Atlantic Standard Time", 0,
                "Mid-Atlantic Daylight Time", -60
                );
            // Like the first half, this always returns true, once slots 50 to 89 are set.
            return true;
        }
        /// <summary>
        /// Equals the number of slots written, 0 through 89, and so is the smallest array length
        /// the loaders accept without throwing. It is also arr[38]'s first argument, so raising it
        /// after adding an entry changes that entry's value too.
        /// </summary>
        public const int NO_OF_TIMEZONES = 90;
    }
}
