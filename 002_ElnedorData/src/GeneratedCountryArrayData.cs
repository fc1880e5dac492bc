/*
 * Fills a caller-supplied CountryElement array with 221 hard-coded country records, putting one
 * new element in each slot at a fixed index. LoadGeneratedData is the entry point and calls five
 * block methods in order, and each block writes a contiguous range: 0–49, 50–99, 100–149, 150–199
 * and 200–220. The array is the only state they share. Entries sit in ascending ordinal order of
 * their two-letter code, so a record's index matches its position in that order.
 */
using System.Resources;


namespace Elnedor.Data
{
    /// <summary>
    /// Internal, so only code in the same assembly can call these loaders. Every method is static
    /// and writes only into the array it is given.
    /// </summary>
    internal class GeneratedCountryArrayData
    {
        /// <summary>
        /// Must equal the highest index written plus one: the last assignment is arr[220], so 220 +
        /// 1 = 221. An array created as new CountryElement[NO_OF_COUNTRIES] has exactly the slots
        /// the loaders fill. Adding or removing a record means changing this value and renumbering
        /// every later index by hand.
        /// </summary>
        public const int NO_OF_COUNTRIES = 221;


        /// <summary>
        /// Runs the five block loaders in index order and returns true. The array must be non-null
        /// and hold at least 221 slots. A null array throws NullReferenceException at the first
        /// assignment, and a shorter one throws IndexOutOfRangeException partway through. Slots
        /// written before the throw keep their new elements, and slots past 220 are never touched.
        /// Existing contents of slots 0–220 are replaced, so calling it twice leaves fresh element
        /// instances.
        /// </summary>
        public static bool LoadGeneratedData(CountryElement[] arr)
        {
            // Order matters only when the array is too short. With a 100-slot array, blocks 1 and
            // 2 fill 0–99 completely, then block 3 throws on arr[100], and blocks 4 and 5 never
            // run.
            LoadGeneratedData1(arr);
            LoadGeneratedData2(arr);
            LoadGeneratedData3(arr);
            LoadGeneratedData4(arr);
            LoadGeneratedData5(arr);

            // The result is always true, and failure shows up only as an exception from the calls
            // above. A caller that tests the return value learns nothing extra.
            return true;
        }
        

        /// <summary>
        /// Writes slots 0 through 49 and returns true unconditionally. It does not check the
        /// length, so an array with fewer than 50 slots throws at the first missing index after
        /// filling the slots before it.
        /// </summary>
        public static bool LoadGeneratedData1(CountryElement[] arr)
        {
            // Each element takes, in order, a two-letter code, a display name, an integer, three
            // strings and a trailing integer. The string arguments are not all digits and may be
            // empty, as here, so code that consumes them must not parse them as numbers without
            // checking.
            arr[0] = new CountryElement("AD", "Andorra", 20, "376", "00", "", 2);
            arr[1] = new CountryElement("AE", "United Arab Emirates", 784, "971", "00", "", 2);
            arr[2] = new CountryElement("AF", "Afghanistan", 4, "93", "00", "0", 2);
            arr[3] = new CountryElement("AG", "Antigua and Barbuda", 28, "1268", "011", "1", 1);
            arr[4] = new CountryElement("AI", "Anguilla", 660, "1264", "011", "1", 1);
            arr[5] = new CountryElement("AL", "Albania", 8, "355", "00", "0", 2);
            arr[6] = new CountryElement("AM", "Armenia", 51, "374", "00", "8", 2);
            arr[7] = new CountryElement("AN", "Netherlands Antilles", 530, "599", "00", "0", 2);
            arr[8] = new CountryElement("AO", "Angola", 24, "244", "00", "0", 2);
            arr[9] = new CountryElement("AR", "Argentina", 32, "54", "00", "0", 2);
            arr[10] = new CountryElement("AS", "American Samoa", 16, "684", "00", "", 2);
            arr[11] = new CountryElement("AT", "Austria", 40, "43", "00", "0", 2);
            arr[12] = new CountryElement("AU", "Australia", 36, "61", "0011", "0", 1);
            arr[13] = new CountryElement("AW", "Aruba", 533, "297", "00", "", 2);
            arr[14] = new CountryElement("AZ", "Azerbaijan", 31, "994", "810", "8", 2);
            arr[15] = new CountryElement("BA", "Bosnia and Herzegowina", 70, "387", "00", "0", 2);
            arr[16] = new CountryElement("BB", "Barbados", 52, "1246", "011", "1", 1);
            arr[17] = new CountryElement("BD", "Bangladesh", 50, "880", "00", "0", 1);
            arr[18] = new CountryElement("BE", "Belgium", 56, "32", "00", "0", 2);
            arr[19] = new CountryElement("BF", "Burkina Faso", 854, "226", "00", "", 2);

            // Blank lines fall every ten indices (20, 30, ...). Keeping that grouping when
            // renumbering makes a misplaced index stand out.
            arr[20] = new CountryElement("BG", "Bulgaria", 100, "359", "00", "0", 2);
            arr[21] = new CountryElement("BH", "Bahrain", 48, "973", "00", "", 2);
            arr[22] = new CountryElement("BI", "Burundi", 108, "257", "90", "", 2);
            arr[23] = new CountryElement("BJ", "Benin", 204, "229", "00", "", 2);
            arr[24] = new CountryElement("BM", "Bermuda", 60, "1441", "011", "1", 1);
            arr[25] = new CountryElement("BN", "Brunei Darussalam", 96, "673", "00", "0", 1);
            arr[26] = new CountryElement("BO", "Bolivia", 68, "591", "0010", "010", 2);
            arr[27] = new CountryElement("BR", "Brazil", 76, "55", "0014", "014", 2);
            arr[28] = new CountryElement("BS", "Bahamas", 44, "1242", "011", "1", 1);
            arr[29] = new CountryElement("BT", "Bhutan", 64, "975", "00", "", 1);
            arr[30] = new CountryElement("BW", "Botswana", 72, "267", "00", "", 1);
            // The fifth argument holds a single Unicode ellipsis character between 8 and 10, not
            // three periods. Other entries, such as Georgia, use two ASCII periods instead, so an
            // exact string match against one form misses the other.
            arr[31] = new CountryElement("BY", "Belarus", 112, "375", "8…10", "8", 2);
            arr[32] = new CountryElement("BZ", "Belize", 84, "501", "00", "0", 2);
            arr[33] = new CountryElement("CA", "Canada", 124, "1", "011", "1", 2);
            arr[34] = new CountryElement("CD", "Congo; DR", 180, "243", "00", "", 2);
            arr[35] = new CountryElement("CF", "Central African Republic", 140, "236", "19", "", 2);
            arr[36] = new CountryElement("CG", "Congo", 178, "242", "00", "", 2);
            arr[37] = new CountryElement("CH", "Switzerland", 756, "41", "00", "0", 2);
            // The digits are followed by a trailing ellipsis character. Algeria and Morocco carry
            // the same form, so these strings are not plain digit sequences.
            arr[38] = new CountryElement("CI", "Cote d'Ivoire", 384, "225", "00…", "0", 2);
            arr[39] = new CountryElement("CK", "Cook Islands", 184, "682", "00", "00", 1);
            arr[40] = new CountryElement("CL", "Chile", 152, "56", "00", "0", 2);
            arr[41] = new CountryElement("CM", "Cameroon", 120, "237", "00", "", 2);
            arr[42] = new CountryElement("CN", "China", 156, "86", "00", "0", 2);
            arr[43] = new CountryElement("CO", "Colombia", 170, "57", "009", "09", 2);
            arr[44] = new CountryElement("CR", "Costa Rica", 188, "506", "00", "", 2);
            arr[45] = new CountryElement("CS", "Serbia and Montenegro", 891, "381", "99", "0", 2);
            arr[46] = new CountryElement("CU", "Cuba", 192, "53", "119", "0", 2);
            // Here the fifth argument is a single "0". Lengths vary across the table, from "0" to
            // "0011" and "8..10", so no fixed width can be assumed.
            arr[47] = new CountryElement("CV", "Cape Verde", 132, "238", "0", "", 2);
            arr[48] = new CountryElement("CX", "Christmas Island", 162, "618", "0011", "0", 1);
            arr[49] = new CountryElement("CY", "Cyprus", 196, "357", "00", "", 1);

            // Always true, like every block loader.
            return true;
        }


        /// <summary>
        /// Writes slots 50 through 99, continuing where block 1 stopped. It does not depend on
        /// block 1 having run, because every assignment targets an absolute index.
        /// </summary>
        public static bool LoadGeneratedData2(CountryElement[] arr)
        {
            arr[50] = new CountryElement("CZ", "Czech Republic", 203, "420", "00", "0", 2);
            arr[51] = new CountryElement("DE", "Germany", 276, "49", "00", "0", 2);
            arr[52] = new CountryElement("DJ", "Djibouti", 262, "253", "00", "", 2);
            arr[53] = new CountryElement("DK", "Denmark", 208, "45", "00", "", 2);
            arr[54] = new CountryElement("DM", "Dominica", 212, "1767", "011", "1", 1);
            arr[55] = new CountryElement("DO", "Dominican Republic", 214, "1809", "011", "1", 2);
            arr[56] = new CountryElement("DZ", "Algeria", 12, "213", "00…", "7", 2);
            arr[57] = new CountryElement("EC", "Ecuador", 218, "593", "00", "0", 2);
            arr[58] = new CountryElement("EE", "Estonia", 233, "372", "00", "0", 2);
            arr[59] = new CountryElement("EG", "Egypt", 818, "20", "00", "0", 2);

            // The fourth, fifth and sixth arguments are all empty for this entry, while both
            // integers are set. Consumers must handle a record with no values in those fields.
            arr[60] = new CountryElement("EH", "Western Sahara", 732, "", "", "", 2);
            arr[61] = new CountryElement("ER", "Eritrea", 232, "291", "00", "0", 2);
            arr[62] = new CountryElement("ES", "Spain", 724, "34", "00", "", 2);
            arr[63] = new CountryElement("ET", "Ethiopia", 231, "251", "00", "0", 2);
            arr[64] = new CountryElement("FI", "Finland", 246, "358", "00", "0", 2);
            arr[65] = new CountryElement("FJ", "Fiji", 242, "679", "00", "", 1);
            arr[66] = new CountryElement("FK", "Falkland Islands", 238, "500", "00", "", 1);
            arr[67] = new CountryElement("FO", "Faroe Islands", 234, "298", "009", "", 2);
            arr[68] = new CountryElement("FR", "France", 250, "33", "00", "0", 2);
            arr[69] = new CountryElement("GA", "Gabon", 266, "241", "00", "", 2);

            arr[70] = new CountryElement("GD", "Grenada", 308, "1473", "011", "1", 1);
            // Uses two ASCII periods in both the fifth and sixth arguments ("8..10" and "8..")
            // where Belarus and Moldova use the ellipsis character. The sixth value ends in the
            // periods with nothing after them.
            arr[71] = new CountryElement("GE", "Georgia", 268, "995", "8..10", "8..", 2);
            arr[72] = new CountryElement("GF", "French Guiana", 254, "594", "00", "", 2);
            arr[73] = new CountryElement("GH", "Ghana", 288, "233", "00", "", 2);
            arr[74] = new CountryElement("GI", "Gibraltar", 292, "350", "00", "", 2);
            arr[75] = new CountryElement("GL", "Greenland", 304, "299", "00", "", 2);
            arr[76] = new CountryElement("GM", "Gambia", 270, "220", "00", "", 2);
            arr[77] = new CountryElement("GN", "Guinea", 324, "224", "00", "0", 2);
            arr[78] = new CountryElement("GP", "Guadeloupe", 312, "590", "00", "", 2);
            arr[79] = new CountryElement("GQ", "Equatorial Guinea", 226, "240", "00", "", 2);

            arr[80] = new CountryElement("GR", "Greece", 300, "30", "00", "", 2);
            // The only entry whose trailing integer is 0; every other record in the five blocks
            // passes 1 or 2. Its fifth and sixth arguments are also empty.
            arr[81] = new CountryElement("GS", "Sth. Georgia and Sandwich", 239, "870", "", "", 0);
            arr[82] = new CountryElement("GT", "Guatemala", 320, "502", "00", "0", 2);
            arr[83] = new CountryElement("GU", "Guam", 316, "1671", "011", "1", 2);
            arr[84] = new CountryElement("GW", "Guinea-Bissau", 624, "245", "00", "", 2);
            arr[85] = new CountryElement("GY", "Guyana", 328, "592", "001", "0", 1);
            arr[86] = new CountryElement("HN", "Honduras", 340, "504", "00", "0", 2);
            arr[87] = new CountryElement("HR", "Croatia", 191, "385", "00", "0", 2);
            arr[88] = new CountryElement("HT", "Haiti", 332, "509", "00", "0", 2);
            arr[89] = new CountryElement("HU", "Hungary", 348, "36", "00", "06", 2);

            arr[90] = new CountryElement("ID", "Indonesia", 360, "62", "001", "0", 1);
            arr[91] = new CountryElement("IE", "Ireland", 372, "353", "00", "0", 1);
            arr[92] = new CountryElement("IL", "Israel", 376, "972", "00", "0", 2);
            arr[93] = new CountryElement("IN", "India", 356, "91", "00", "0", 1);
            arr[94] = new CountryElement("IQ", "Iraq", 368, "964", "00", "0", 2);
            arr[95] = new CountryElement("IR", "Iran", 364, "98", "00", "0", 2);
            arr[96] = new CountryElement("IS", "Iceland", 352, "354", "00", "0", 2);
            arr[97] = new CountryElement("IT", "Italy", 380, "39", "00", "", 2);
            arr[98] = new CountryElement("JM", "Jamaica", 388, "1876", "011", "1", 1);
            arr[99] = new CountryElement("JO", "Jordan", 400, "962", "00", "0", 2);

            // Always true.
            return true;
        }


        /// <summary>
        /// Writes slots 100 through 149, with the same argument layout as the other blocks.
        /// </summary>
        public static bool LoadGeneratedData3(CountryElement[] arr)
        {
            arr[100] = new CountryElement("JP", "Japan", 392, "81", "001", "0", 1);
            arr[101] = new CountryElement("KE", "Kenya", 404, "254", "000", "0", 1);
            arr[102] = new CountryElement("KG", "Kyrgyzstan", 417, "996", "00", "0", 2);
            arr[103] = new CountryElement("KH", "Cambodia", 116, "855", "00", "0", 2);
            arr[104] = new CountryElement("KI", "Kiribati", 296, "686", "00", "0", 1);
            // The fourth argument "269" also appears for Mayotte at index 217, so a lookup by that
            // field can match two records. The same holds for "39", "7" and "1" elsewhere in the
            // table.
            arr[105] = new CountryElement("KM", "Comoros", 174, "269", "10", "", 2);
            arr[106] = new CountryElement("KN", "Saint Kitts and Nevis", 659, "1869", "011", "1", 1);
            arr[107] = new CountryElement("KP", "Korea; DPR", 408, "850", "00", "0", 2);
            arr[108] = new CountryElement("KR", "Korea; Republic", 410, "82", "001", "1", 2);
            arr[109] = new CountryElement("KW", "Kuwait", 414, "965", "00", "0", 2);

            arr[110] = new CountryElement("KY", "Cayman Islands", 136, "1345", "011", "1", 1);
            // Shares "7" in the fourth argument with the Russian Federation at index 168. The
            // fifth argument uses two periods, not the ellipsis.
            arr[111] = new CountryElement("KZ", "Kazakhstan", 398, "7", "8..10", "8", 2);
            arr[112] = new CountryElement("LA", "Lao People's DR", 418, "856", "14", "0", 2);
            arr[113] = new CountryElement("LB", "Lebanon", 422, "961", "00", "0", 2);
            arr[114] = new CountryElement("LC", "Saint Lucia", 662, "1758", "011", "1", 1);
            arr[115] = new CountryElement("LI", "Liechtenstein", 438, "423", "00", "", 2);
            arr[116] = new CountryElement("LK", "Sri Lanka", 144, "94", "00", "", 1);
            arr[117] = new CountryElement("LR", "Liberia", 430, "231", "00", "22", 2);
            arr[118] = new CountryElement("LS", "Lesotho", 426, "266", "00", "0", 1);
            arr[119] = new CountryElement("LT", "Lithuania", 440, "370", "00", "8", 2);

            arr[120] = new CountryElement("LU", "Luxembourg", 442, "352", "00", "", 2);
            arr[121] = new CountryElement("LV", "Latvia", 428, "371", "00", "8", 2);
            arr[122] = new CountryElement("LY", "Libya", 434, "218", "00", "0", 2);
            arr[123] = new CountryElement("MA", "Morocco", 504, "212", "00…", "", 2);
            arr[124] = new CountryElement("MC", "Monaco", 492, "377", "00", "0", 2);
            arr[125] = new CountryElement("MD", "Moldova", 498, "373", "8…10", "8", 2);
            arr[126] = new CountryElement("MG", "Madagascar", 450, "261", "00", "0", 2);
            arr[127] = new CountryElement("MK", "Macedonia", 807, "389", "00", "0", 2);
            arr[128] = new CountryElement("ML", "Mali", 466, "223", "00", "0", 2);
            arr[129] = new CountryElement("MM", "Myanmar", 104, "95", "0", "", 2);

            arr[130] = new CountryElement("MN", "Mongolia", 496, "976", "00", "0", 2);
            arr[131] = new CountryElement("MP", "Northern Mariana Islands", 580, "1670", "011", "1", 2);
            arr[132] = new CountryElement("MQ", "Martinique", 474, "596", "00", "0", 2);
            arr[133] = new CountryElement("MR", "Mauritania", 478, "222", "00", "0", 2);
            arr[134] = new CountryElement("MS", "Montserrat", 500, "1664", "011", "1", 1);
            arr[135] = new CountryElement("MT", "Malta", 470, "356", "00", "0", 1);
            arr[136] = new CountryElement("MU", "Mauritius", 480, "230", "00", "0", 1);
            arr[137] = new CountryElement("MV", "Maldives", 462, "960", "00", "0", 1);
            arr[138] = new CountryElement("MW", "Malawi", 454, "265", "101", "", 1);
            arr[139] = new CountryElement("MX", "Mexico", 484, "52", "00", "01", 2);

            arr[140] = new CountryElement("MY", "Malaysia", 458, "60", "00", "0", 1);
            arr[141] = new CountryElement("MZ", "Mozambique", 508, "258", "00", "0", 1);
            arr[142] = new CountryElement("NA", "Namibia", 516, "264", "09", "0", 1);
            arr[143] = new CountryElement("NC", "New Caledonia", 540, "687", "00", "0", 2);
            arr[144] = new CountryElement("NE", "Niger", 562, "227", "00", "0", 2);
            arr[145] = new CountryElement("NF", "Norfolk Island", 574, "672", "00", "", 1);
            arr[146] = new CountryElement("NG", "Nigeria", 566, "234", "009", "0", 2);
            arr[147] = new CountryElement("NI", "Nicaragua", 558, "505", "00", "0", 2);
            arr[148] = new CountryElement("NL", "Netherlands", 528, "31", "00", "0", 2);
            arr[149] = new CountryElement("NO", "Norway", 578, "47", "00", "", 2);

            return true;
        }


        /// <summary>
        /// Writes slots 150 through 199. Like every block, it overwrites whatever those slots held.
        /// </summary>
        public static bool LoadGeneratedData4(CountryElement[] arr)
        {
            arr[150] = new CountryElement("NP", "Nepal", 524, "977", "00", "0", 1);
            arr[151] = new CountryElement("NR", "Nauru", 520, "674", "00", "0", 1);
            arr[152] = new CountryElement("NU", "Niue", 570, "683", "00", "0", 1);
            arr[153] = new CountryElement("NZ", "New Zealand", 554, "64", "00", "0", 1);
            arr[154] = new CountryElement("OM", "Oman", 512, "968", "00", "0", 2);
            arr[155] = new CountryElement("PA", "Panama", 591, "507", "00", "0", 2);
            arr[156] = new CountryElement("PE", "Peru", 604, "51", "00", "0", 2);
            arr[157] = new CountryElement("PF", "French Polynesia", 258, "689", "00", "", 2);
            arr[158] = new CountryElement("PG", "Papua New Guinea", 598, "675", "05", "", 1);
            arr[159] = new CountryElement("PH", "Philippines", 608, "63", "00", "0", 2);

            arr[160] = new CountryElement("PK", "Pakistan", 586, "92", "00", "0", 1);
            // The fifth argument is "0…0": a zero, an ellipsis character and a zero. No other
            // entry uses this form.
            arr[161] = new CountryElement("PL", "Poland", 616, "48", "0…0", "0", 2);
            arr[162] = new CountryElement("PR", "Puerto Rico", 630, "1787", "011", "1", 2);
            arr[163] = new CountryElement("PT", "Portugal", 620, "351", "00", "", 2);
            arr[164] = new CountryElement("PY", "Paraguay", 600, "595", "00", "0", 2);
            arr[165] = new CountryElement("QA", "Qatar", 634, "974", "0", "0", 2);
            arr[166] = new CountryElement("RE", "Reunion", 638, "262", "00", "0", 2);
            arr[167] = new CountryElement("RO", "Romania", 642, "40", "00", "0", 2);
            // Shares "7" with Kazakhstan at index 111 and uses the two-period forms in its fifth
            // and sixth arguments, matching Georgia.
            arr[168] = new CountryElement("RU", "Russian Federation", 643, "7", "8..10", "8..", 2);
            arr[169] = new CountryElement("RW", "Rwanda", 646, "250", "00", "0", 2);

            arr[170] = new CountryElement("SA", "Saudi Arabia", 682, "966", "00", "0", 2);
            arr[171] = new CountryElement("SB", "Solomon Islands", 90, "677", "00", "", 1);
            arr[172] = new CountryElement("SC", "Seychelles", 690, "248", "00", "0", 1);
            arr[173] = new CountryElement("SD", "Sudan", 736, "249", "00", "0", 2);
            arr[174] = new CountryElement("SE", "Sweden", 752, "46", "00", "0", 2);
            arr[175] = new CountryElement("SG", "Singapore", 702, "65", "001", "", 1);
            arr[176] = new CountryElement("SH", "St. Helena", 654, "290", "01", "", 1);
            arr[177] = new CountryElement("SI", "Slovenia", 705, "386", "00", "0", 2);
            arr[178] = new CountryElement("SK", "Slovakia", 703, "421", "00", "0", 2);
            arr[179] = new CountryElement("SL", "Sierra Leone", 694, "232", "00", "0", 2);

            arr[180] = new CountryElement("SM", "San Marino", 674, "378", "00", "0", 2);
            arr[181] = new CountryElement("SN", "Senegal", 686, "221", "00", "0", 2);
            arr[182] = new CountryElement("SO", "Somalia", 706, "252", "19", "", 2);
            arr[183] = new CountryElement("SR", "Suriname", 740, "597", "00", "", 1);
            arr[184] = new CountryElement("ST", "Sao Tome and Principe", 678, "239", "00", "0", 2);
            arr[185] = new CountryElement("SV", "El Salvador", 222, "503", "00", "", 2);
            arr[186] = new CountryElement("SY", "Syria", 760, "963", "00", "0", 2);
            arr[187] = new CountryElement("SZ", "Swaziland", 748, "268", "00", "0", 1);
            arr[188] = new CountryElement("TC", "Turks and Caicos Islands", 796, "1649", "011", "1", 1);
            arr[189] = new CountryElement("TD", "Chad", 148, "235", "15", "", 2);

            arr[190] = new CountryElement("TG", "Togo", 768, "228", "00", "", 2);
            arr[191] = new CountryElement("TH", "Thailand", 764, "66", "001", "0", 1);
            // Tajikistan and Turkmenistan use the ellipsis form, like Ukraine and Uzbekistan in
            // block 5.
            arr[192] = new CountryElement("TJ", "Tajikistan", 762, "992", "8…10", "8", 2);
            arr[193] = new CountryElement("TM", "Turkmenistan", 795, "993", "8…10", "8", 2);
            arr[194] = new CountryElement("TN", "Tunisia", 788, "216", "00", "0", 2);
            arr[195] = new CountryElement("TO", "Tonga", 776, "676", "00", "", 1);
            arr[196] = new CountryElement("TP", "Timor-Leste", 626, "670", "00", "", 1);
            arr[197] = new CountryElement("TR", "Turkey", 792, "90", "00", "0", 2);
            arr[198] = new CountryElement("TT", "Trinidad and Tobago", 780, "1868", "011", "1", 1);
            arr[199] = new CountryElement("TV", "Tuvalu", 798, "688", "00", "", 1);

            // Always true.
            return true;
        }


        /// <summary>
        /// Writes the final slots, 200 through 220: 21 entries rather than 50. A record whose code
        /// sorts after ZW would go here at index 221, with NO_OF_COUNTRIES raised to 222.
        /// </summary>
        public static bool LoadGeneratedData5(CountryElement[] arr)
        {
            arr[200] = new CountryElement("TW", "Taiwan", 158, "886", "002", "", 2);
            arr[201] = new CountryElement("TZ", "Tanzania; United Republic of", 834, "255", "000", "0", 1);
            arr[202] = new CountryElement("UA", "Ukraine", 804, "380", "8…10", "8", 2);
            arr[203] = new CountryElement("UG", "Uganda", 800, "256", "000", "0", 1);
            arr[204] = new CountryElement("UK", "United Kingdom", 826, "44", "00", "0", 1);
            // Shares "1" in the fourth argument with Canada at index 33, so that field does not
            // identify a single country.
            arr[205] = new CountryElement("US", "United States", 840, "1", "011", "1", 2);
            arr[206] = new CountryElement("UY", "Uruguay", 858, "598", "00", "0", 2);
            arr[207] = new CountryElement("UZ", "Uzbekistan", 860, "998", "8…10", "8", 2);
            // Shares "39" in the fourth argument with Italy at index 97.
            arr[208] = new CountryElement("VA", "Holy See (Vatican City State)", 336, "39", "00", "", 2);
            arr[209] = new CountryElement("VC", "St. Vincent and Grenadines", 670, "1784", "011", "1", 1);

            arr[210] = new CountryElement("VE", "Venezuela", 862, "58", "00", "0", 2);
            arr[211] = new CountryElement("VG", "Virgin Islands (British)", 92, "1284", "011", "1", 1);
            arr[212] = new CountryElement("VI", "Virgin Islands (U.S.)", 850, "1340", "011", "1", 1);
            arr[213] = new CountryElement("VN", "Viet Nam", 704, "84", "00", "0", 2);
            arr[214] = new CountryElement("VU", "Vanuatu", 548, "678", "00", "", 2);
            arr[215] = new CountryElement("WS", "Samoa", 882, "685", "0", "", 2);
            arr[216] = new CountryElement("YE", "Yemen", 887, "967", "00", "0", 2);
            // Shares "269" in the fourth argument with Comoros at index 105.
            arr[217] = new CountryElement("YT", "Mayotte", 175, "269", "10", "", 2);
            arr[218] = new CountryElement("ZA", "South Africa", 710, "27", "09", "0", 1);
            arr[219] = new CountryElement("ZM", "Zambia", 894, "260", "00", "0", 1);

            // Index 220 is the last slot written and equals NO_OF_COUNTRIES minus one. A record
            // added after this must take index 221, and the constant must be raised to match.
            arr[220] = new CountryElement("ZW", "Zimbabwe", 716, "263", "00", "0", 1);

            // Always true. An array that is too short fails at the first assignment past its end
            // instead.
            return true;
        }


    }
}
