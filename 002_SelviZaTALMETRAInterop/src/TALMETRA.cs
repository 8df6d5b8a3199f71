/*
 * Declares three integer-backed enumerations of numeric codes: one for geodetic datums and two for
 * geographic coordinate systems. There is no behaviour or shared state here; a code turns into a
 * name, or back, only through a cast. Most geographic codes in the 4000 range equal the datum code
 * of the same name minus 2000, so Airy1830 is 6001 as a datum and 4001 as a coordinate system.
 * Datum codes above 106000 instead match geographic codes in the 37000 range by their last three
 * digits. The two geographic enumerations share no value.
 */
namespace SelviZa.TALMETRA.Interop {
	
	
	/// <summary>
	/// Values are neither contiguous nor sorted, so looping over a numeric range will not visit the
	/// members; Enum.GetValues does. Casting any int to this type succeeds even when no member
	/// carries that value, so Enum.IsDefined is what rejects an unknown code. No two members here
	/// share a value, so turning a value back into its name gives a single answer.
	/// </summary>
	public enum tagesriSRDatumType {
		
		/// <summary>
		/// The opening run, 6001 through 6045, pairs with the geographic members of the same name
		/// at 4001 through 4045; for example, Clarke1866 is 6008 here and 4008 in
		/// tagesriSRGeoCSType.
		/// </summary>
		esriSRDatum_Airy1830 = 6001,
		
		esriSRDatum_ModifiedAiry = 6002,
		
		esriSRDatum_Australian = 6003,
		
		esriSRDatum_Bessel1841 = 6004,
		
		esriSRDatum_ModifiedBessel = 6005,
		
		esriSRDatum_BesselNamibia = 6006,
		
		esriSRDatum_Clarke1858 = 6007,
		
		esriSRDatum_Clarke1866 = 6008,
		
		esriSRDatum_Clarke1866Michigan = 6009,
		
		/// <summary>
		/// Clarke1880 at 6034 is listed beside the other Clarke variants at 6010–6014. Members are
		/// grouped by name, not by value, so their order in the source says nothing about numeric
		/// order.
		/// </summary>
		esriSRDatum_Clarke1880 = 6034,
		
		esriSRDatum_Clarke1880Arc = 6013,
		
		esriSRDatum_Clarke1880Benoit = 6010,
		
		esriSRDatum_Clarke1880IGN = 6011,
		
		esriSRDatum_Clarke1880RGS = 6012,
		
		esriSRDatum_Clarke1880SGA = 6014,
		
		esriSRDatum_Everest1830 = 6042,
		
		/// <summary>
		/// Neither geographic enumeration has a member with value 4015, so the minus-2000 relation
		/// finds no partner for this datum.
		/// </summary>
		esriSRDatum_Everest1937 = 6015,
		
		esriSRDatum_Everest1962 = 6044,
		
		esriSRDatum_Everest1967 = 6016,
		
		esriSRDatum_Everest1975 = 6045,
		
		esriSRDatum_ModifiedEverest = 6018,
		
		esriSRDatum_GEM10C = 6031,
		
		esriSRDatum_GRS1967 = 6036,
		
		esriSRDatum_GRS1980 = 6019,
		
		esriSRDatum_Helmert1906 = 6020,
		
		esriSRDatum_Indonesian = 6021,
		
		esriSRDatum_International1924 = 6022,
		
		esriSRDatum_International1967 = 6023,
		
		esriSRDatum_Krasovksy1940 = 6024,
		
		esriSRDatum_NWL9D = 6025,
		
		esriSRDatum_OSU1986F = 6032,
		
		esriSRDatum_OSU1991A = 6033,
		
		esriSRDatum_Plessis1817 = 6027,
		
		esriSRDatum_AuthalicSphere = 6035,
		
		esriSRDatum_Struve1860 = 6028,
		
		esriSRDatum_WarOffice = 6029,
		
		/// <summary>
		/// This block uses values above 106000, which pair with the 37000-range geographic codes by
		/// their last three digits. WGS1966 is 106001 here and 37001 there, and 106001 minus 2000
		/// would give 104001, which no geographic member holds.
		/// </summary>
		esriSRDatum_WGS1966 = 106001,
		
		esriSRDatum_Fischer1960 = 106002,
		
		esriSRDatum_Fischer1968 = 106003,
		
		esriSRDatum_ModifiedFischer = 106004,
		
		esriSRDatum_Hough1960 = 106005,
		
		esriSRDatum_ModifiedEverest1969 = 106006,
		
		esriSRDatum_Walbeck = 106007,
		
		esriSRDatum_AuthalicSphereArcInfo = 106008,
		
		/// <summary>
		/// From here the datums return to the 6000 range and are listed roughly by name, not by
		/// value. Abidjan1987 at 6143 pairs with geographic Abidjan1987 at 4143.
		/// </summary>
		esriSRDatum_Abidjan1987 = 6143,
		
		esriSRDatum_Adindan = 6201,
		
		esriSRDatum_Afgooye = 6205,
		
		esriSRDatum_Agadez = 6206,
		
		esriSRDatum_AGD1966 = 6202,
		
		esriSRDatum_AGD1984 = 6203,
		
		esriSRDatum_AinElAbd1970 = 6204,
		
		esriSRDatum_AmersFoort = 6289,
		
		esriSRDatum_Aratu = 6208,
		
		esriSRDatum_Arc1950 = 6209,
		
		esriSRDatum_Arc1960 = 6210,
		
		/// <summary>
		/// ATF at 6901, NordDeGuerre at 6902 and Madrid1870 at 6903 pair with geographic 4901–4903.
		/// On the geographic side these names add a place, for example ATFParis, yet the minus-2000
		/// relation still holds.
		/// </summary>
		esriSRDatum_ATF = 6901,
		
		esriSRDatum_ATS1977 = 6122,
		
		esriSRDatum_Barbados1938 = 6212,
		
		esriSRDatum_Batavia = 6211,
		
		esriSRDatum_Beduaram = 6213,
		
		esriSRDatum_Beijing1954 = 6214,
		
		esriSRDatum_Belge1950 = 6215,
		
		esriSRDatum_Belge1972 = 6313,
		
		esriSRDatum_Bermuda1957 = 6216,
		
		esriSRDatum_Bern1898 = 6217,
		
		esriSRDatum_Bern1938 = 6306,
		
		esriSRDatum_Bogota = 6218,
		
		esriSRDatum_BukitRimpah = 6219,
		
		esriSRDatum_Camacupa = 6220,
		
		esriSRDatum_CampoInchauspe = 6221,
		
		esriSRDatum_Cape = 6222,
		
		esriSRDatum_Carthage = 6223,
		
		/// <summary>
		/// CH1903, CH1903Plus and CHTRF1995 take the consecutive values 6149–6151, matching
		/// geographic 4149–4151.
		/// </summary>
		esriSRDatum_CH1903 = 6149,
		
		esriSRDatum_CH1903Plus = 6150,
		
		esriSRDatum_CHTRF1995 = 6151,
		
		esriSRDatum_Chua = 6224,
		
		esriSRDatum_Conakry1905 = 6315,
		
		esriSRDatum_CorregoAlegre = 6225,
		
		esriSRDatum_CoteDIvoire = 6226,
		
		esriSRDatum_Datum73 = 6274,
		
		esriSRDatum_DeirEzZor = 6227,
		
		esriSRDatum_DealulPiscului1933 = 6316,
		
		esriSRDatum_DealulPiscului1970 = 6317,
		
		esriSRDatum_DHDN = 6314,
		
		esriSRDatum_Douala = 6228,
		
		esriSRDatum_EuropeanDatum1950 = 6230,
		
		esriSRDatum_EuropeanDatum1950ED77 = 6154,
		
		esriSRDatum_EuropeanDatum1987 = 6231,
		
		esriSRDatum_Egypt1907 = 6229,
		
		esriSRDatum_ETRF1989 = 6258,
		
		esriSRDatum_Fahud = 6232,
		
		esriSRDatum_FD1958 = 6132,
		
		esriSRDatum_Gandajika1970 = 6233,
		
		esriSRDatum_Garoua = 6234,
		
		esriSRDatum_GDA1994 = 6283,
		
		esriSRDatum_GGRS1987 = 6121,
		
		esriSRDatum_Greek = 6120,
		
		esriSRDatum_GuyaneFrancaise = 6235,
		
		esriSRDatum_Hanoi1972 = 6147,
		
		esriSRDatum_Hartebeesthoek94 = 6148,
		
		esriSRDatum_HeratNorth = 6255,
		
		esriSRDatum_HitoXVIII1963 = 6254,
		
		esriSRDatum_HuTzuShan = 6236,
		
		esriSRDatum_Hungarian1972 = 6237,
		
		esriSRDatum_Indian1954 = 6239,
		
		esriSRDatum_Indian1975 = 6240,
		
		esriSRDatum_Indonesian1974 = 6238,
		
		esriSRDatum_Israel = 6141,
		
		esriSRDatum_Jamaica1875 = 6241,
		
		esriSRDatum_Jamaica1969 = 6242,
		
		esriSRDatum_Kalianpur1880 = 6243,
		
		esriSRDatum_Kalianpur1937 = 6144,
		
		esriSRDatum_Kalianpur1962 = 6145,
		
		esriSRDatum_Kalianpur1975 = 6146,
		
		esriSRDatum_Kandawala = 6244,
		
		esriSRDatum_Kertau = 6245,
		
		esriSRDatum_KKJ = 6123,
		
		esriSRDatum_KOC = 6246,
		
		esriSRDatum_KUDAMS = 6319,
		
		esriSRDatum_LaCanoa = 6247,
		
		esriSRDatum_Lake = 6249,
		
		esriSRDatum_Leigon = 6250,
		
		esriSRDatum_Liberia1964 = 6251,
		
		esriSRDatum_Lisbon = 6207,
		
		/// <summary>
		/// Lithuania1994 at 6126 pairs by value with the geographic member LKS1994 at 4126, not
		/// with a member of the same name. Matching datums to coordinate systems by name alone
		/// would miss this pair.
		/// </summary>
		esriSRDatum_Lithuania1994 = 6126,
		
		esriSRDatum_Locodjo1965 = 6142,
		
		esriSRDatum_LomaQuintana = 6288,
		
		esriSRDatum_Lome = 6252,
		
		esriSRDatum_Luzon1911 = 6253,
		
		esriSRDatum_Madrid1870 = 6903,
		
		esriSRDatum_Madzansua = 6128,
		
		esriSRDatum_Mahe1971 = 6256,
		
		esriSRDatum_Makassar = 6257,
		
		esriSRDatum_Malongo1987 = 6259,
		
		esriSRDatum_Manoca = 6260,
		
		esriSRDatum_Massawa = 6262,
		
		esriSRDatum_Merchich = 6261,
		
		esriSRDatum_MGI = 6312,
		
		esriSRDatum_Mhast = 6264,
		
		esriSRDatum_Minna = 6263,
		
		esriSRDatum_MonteMario = 6265,
		
		esriSRDatum_Moznet = 6130,
		
		esriSRDatum_MPoraloko = 6266,
		
		esriSRDatum_NADMichigan = 6268,
		
		esriSRDatum_NAD1927 = 6267,
		
		esriSRDatum_NAD1983 = 6269,
		
		esriSRDatum_NAD1983HARN = 6152,
		
		esriSRDatum_NAD1983CSRS98 = 6140,
		
		esriSRDatum_Nahrwan1967 = 6270,
		
		esriSRDatum_Naparima1972 = 6271,
		
		esriSRDatum_NordDeGuerre = 6902,
		
		esriSRDatum_NGN = 6318,
		
		esriSRDatum_NGO1948 = 6273,
		
		esriSRDatum_NordSahara1959 = 6307,
		
		esriSRDatum_NSWC9Z_2 = 6276,
		
		esriSRDatum_NTF = 6275,
		
		esriSRDatum_NZGD1949 = 6272,
		
		esriSRDatum_Observatario = 6129,
		
		esriSRDatum_OSSN1980 = 6279,
		
		esriSRDatum_OSGB1936 = 6277,
		
		esriSRDatum_OSGB1970SN = 6278,
		
		esriSRDatum_Padang1884 = 6280,
		
		esriSRDatum_Palestine1923 = 6281,
		
		esriSRDatum_PointeNoire = 6282,
		
		esriSRDatum_PSAD1956 = 6248,
		
		esriSRDatum_Pulkovo1942 = 6284,
		
		/// <summary>
		/// Pulkovo1995 at 6200 sits below the 6201–6326 run around it, and its geographic partner
		/// is 4200.
		/// </summary>
		esriSRDatum_Pulkovo1995 = 6200,
		
		esriSRDatum_Qatar = 6285,
		
		esriSRDatum_Qatar1948 = 6286,
		
		esriSRDatum_Qornoq = 6287,
		
		esriSRDatum_Rassadiran = 6153,
		
		esriSRDatum_RT90 = 6124,
		
		esriSRDatum_SAD1969 = 6291,
		
		esriSRDatum_Samboja = 6125,
		
		esriSRDatum_SapperHill1943 = 6292,
		
		esriSRDatum_Schwarzeck = 6293,
		
		esriSRDatum_Segora = 6294,
		
		esriSRDatum_Serindung = 6295,
		
		esriSRDatum_StGeorgeIsland = 6138,
		
		esriSRDatum_StLawrenceIsland = 6136,
		
		esriSRDatum_StPaulIsland = 6137,
		
		/// <summary>
		/// Stockholm1938 at 6308 pairs by value with geographic RT38 at 4308. RT38Stockholm, a
		/// second geographic member with the RT38 name, sits at 4814 instead.
		/// </summary>
		esriSRDatum_Stockholm1938 = 6308,
		
		esriSRDatum_Sudan = 6296,
		
		esriSRDatum_Tananarive1925 = 6297,
		
		esriSRDatum_Tete = 6127,
		
		esriSRDatum_Timbalai1948 = 6298,
		
		esriSRDatum_TM65 = 6299,
		
		esriSRDatum_TM75 = 6300,
		
		esriSRDatum_Tokyo = 6301,
		
		esriSRDatum_Trinidad1903 = 6302,
		
		esriSRDatum_TrucialCoast1948 = 6303,
		
		esriSRDatum_Voirol1875 = 6304,
		
		esriSRDatum_VoirolUnifie1960 = 6305,
		
		esriSRDatum_WGS1972 = 6322,
		
		esriSRDatum_WGS1972BE = 6324,
		
		esriSRDatum_WGS1984 = 6326,
		
		esriSRDatum_Yacare = 6309,
		
		esriSRDatum_Yoff = 6310,
		
		esriSRDatum_Zanderij = 6311,
		
		/// <summary>
		/// Anguilla1957 begins a 6600–6609 run that mirrors the geographic 4600–4609 run, although
		/// here the members are not in numeric order.
		/// </summary>
		esriSRDatum_Anguilla1957 = 6600,
		
		esriSRDatum_Estonia1992 = 6133,
		
		esriSRDatum_Dominica1945 = 6602,
		
		esriSRDatum_Grenada1953 = 6603,
		
		esriSRDatum_NAD1927CGQ77 = 6609,
		
		/// <summary>
		/// NAD19271976 at 6608 matches geographic NAD1927Def1976 at 4608, another pair whose names
		/// differ while the values line up.
		/// </summary>
		esriSRDatum_NAD19271976 = 6608,
		
		esriSRDatum_PDO1993 = 6134,
		
		esriSRDatum_StKitts1955 = 6605,
		
		esriSRDatum_StLucia1955 = 6606,
		
		esriSRDatum_StVincent1945 = 6607,
		
		/// <summary>
		/// A second block above 106000 begins, numbered 106201 onward. Like the first, it pairs
		/// with geographic codes from 37201 onward by the last three digits.
		/// </summary>
		esriSRDatum_European1979 = 106201,
		
		esriSRDatum_EverestBangladesh = 106202,
		
		esriSRDatum_EverestIndiaNepal = 106203,
		
		esriSRDatum_Hjorsey1955 = 106204,
		
		esriSRDatum_HongKong1963 = 106205,
		
		esriSRDatum_Oman = 106206,
		
		esriSRDatum_SouthAsiaSingapore = 106207,
		
		esriSRDatum_AyabelleLighthouse = 106208,
		
		/// <summary>
		/// Bissau at 6165 and Dabola at 6155 break into the 1062xx block. Their geographic partners
		/// are 4165 and 4155, following the minus-2000 relation, not 37209 and 37210.
		/// </summary>
		esriSRDatum_Bissau = 6165,
		
		esriSRDatum_Dabola = 6155,
		
		esriSRDatum_Point58 = 106211,
		
		esriSRDatum_BeaconE1945 = 106212,
		
		esriSRDatum_TernIsland1961 = 106213,
		
		esriSRDatum_Astro1952 = 106214,
		
		esriSRDatum_Bellevue = 106215,
		
		esriSRDatum_Canton1966 = 106216,
		
		esriSRDatum_ChathamIsland1971 = 106217,
		
		esriSRDatum_DOS1968 = 106218,
		
		esriSRDatum_EasterIsland1967 = 106219,
		
		esriSRDatum_Guam1963 = 106220,
		
		esriSRDatum_GUX1 = 106221,
		
		esriSRDatum_JohnstonIsland1961 = 106222,
		
		/// <summary>
		/// Kusaie1951 takes 106259 although its neighbours are numbered near 106223; its geographic
		/// partner is 37259, again matched by the last three digits.
		/// </summary>
		esriSRDatum_Kusaie1951 = 106259,
		
		esriSRDatum_Midway1961 = 106224,
		
		/// <summary>
		/// OldHawaiian returns to the 6000 range at 6135, inside the 1062xx block, and pairs with
		/// geographic 4135.
		/// </summary>
		esriSRDatum_OldHawaiian = 6135,
		
		esriSRDatum_Pitcairn1967 = 106226,
		
		esriSRDatum_SantoDOS1965 = 106227,
		
		esriSRDatum_VitiLevu1916 = 106228,
		
		esriSRDatum_WakeEniwetok1960 = 106229,
		
		esriSRDatum_WakeIsland1952 = 106230,
		
		esriSRDatum_Anna1_1965 = 106231,
		
		esriSRDatum_Gan1970 = 106232,
		
		esriSRDatum_ISTS073_1969 = 106233,
		
		esriSRDatum_KerguelenIsland1949 = 106234,
		
		esriSRDatum_Reunion = 106235,
		
		/// <summary>
		/// Antigua1943 at 6601 belongs numerically to the 6600–6609 run listed earlier and pairs
		/// with geographic 4601.
		/// </summary>
		esriSRDatum_Antigua1943 = 6601,
		
		esriSRDatum_AscensionIsland1958 = 106237,
		
		esriSRDatum_DOS71_4 = 106238,
		
		esriSRDatum_CapeCanaveral = 106239,
		
		esriSRDatum_FortThomas1955 = 106240,
		
		esriSRDatum_Graciosa1948 = 106241,
		
		esriSRDatum_ISTS061_1968 = 106242,
		
		esriSRDatum_LC5_1961 = 106243,
		
		esriSRDatum_Montserrat1958 = 6604,
		
		esriSRDatum_ObservMeteor1939 = 106245,
		
		esriSRDatum_PicoDeLasNieves = 106246,
		
		esriSRDatum_PortoSanto1936 = 106247,
		
		/// <summary>
		/// PuertoRico at 6139 is another 6000-range member inside the 1062xx block; its geographic
		/// partner is 4139.
		/// </summary>
		esriSRDatum_PuertoRico = 6139,
		
		esriSRDatum_SaoBraz = 106249,
		
		esriSRDatum_SelvagemGrande1938 = 106250,
		
		esriSRDatum_Tristan1968 = 106251,
		
		esriSRDatum_Samoa1962 = 106252,
		
		esriSRDatum_CampArea = 106253,
		
		esriSRDatum_DeceptionIsland = 106254,
		
		esriSRDatum_GunungSegara = 106255,
		
		/// <summary>
		/// Indian1960 at 6131 pairs with geographic 4131 rather than with a 37000-range value.
		/// </summary>
		esriSRDatum_Indian1960 = 6131,
		
		esriSRDatum_S42Hungary = 106257,
		
		/// <summary>
		/// S_JTSK at 6156 pairs with geographic S_JTSK at 4156. The Ferro-named variant sits in
		/// tagesriSRGeoCS2Type at 4818.
		/// </summary>
		esriSRDatum_S_JTSK = 6156,
		
		/// <summary>
		/// AlaskanIslands at 106260 closes the block and pairs with geographic 37260.
		/// </summary>
		esriSRDatum_AlaskanIslands = 106260,
	}
	
	/// <summary>
	/// This is a separate type whose values overlap neither tagesriSRGeoCSType nor each other.
	/// Moving a value between the two geographic types takes an explicit cast through int.
	/// </summary>
	public enum tagesriSRGeoCS2Type {
		
		/// <summary>
		/// 4818 continues the 4801–4817 run that tagesriSRGeoCSType uses for names with an added
		/// place. No datum member holds 6818, so the minus-2000 relation gives no partner.
		/// </summary>
		esriSRGeoCS_S_JTSK_FERRO = 4818,
		
		/// <summary>
		/// The values 104101 through 104108 run consecutively. The datum enumeration has no values
		/// in the 1061xx range, so none of these has a partner there by either numbering relation.
		/// </summary>
		esriSRGeoCS_Estonia1937 = 104101,
		
		esriSRGeoCS_Hermannskogel = 104102,
		
		esriSRGeoCS_SierraLeone1960 = 104103,
		
		esriSRGeoCS_HongKong1980 = 104104,
		
		esriSRGeoCS_LisboaBessel = 104105,
		
		esriSRGeoCS_LisboaHayford = 104106,
		
		esriSRGeoCS_RGF1993 = 104107,
		
		esriSRGeoCS_NZGD_2000 = 104108,
	}
	
	/// <summary>
	/// The casting rules of the datum enumeration apply here too. Values fall into a few ranges:
	/// 4000-range codes paired with datums by the minus-2000 relation, 4801–4817 for names that add
	/// a place, 37000-range codes paired with the 106000-range datums, and a few 104000-range
	/// codes.
	/// </summary>
	public enum tagesriSRGeoCSType {

		
		esriSRGeoCS_Airy1830 = 4001,
		
		esriSRGeoCS_ModifiedAiry = 4002,
		
		esriSRGeoCS_ATS1977 = 4122,
		
		esriSRGeoCS_Australian = 4003,
		
		esriSRGeoCS_Bessel1841 = 4004,
		
		esriSRGeoCS_ModifiedBessel = 4005,
		
		esriSRGeoCS_BesselNamibia = 4006,
		
		esriSRGeoCS_Clarke1858 = 4007,
		
		esriSRGeoCS_Clarke1866 = 4008,
		
		esriSRGeoCS_Clarke1866Michigan = 4009,
		
		esriSRGeoCS_Clarke1880 = 4034,
		
		esriSRGeoCS_Clarke1880Arc = 4013,
		
		esriSRGeoCS_Clarke1880Benoit = 4010,
		
		esriSRGeoCS_Clarke1880IGN = 4011,
		
		esriSRGeoCS_Clarke1880RGS = 4012,
		
		esriSRGeoCS_Clarke1880SGA = 4014,
		
		esriSRGeoCS_Everest1830 = 4042,
		
		esriSRGeoCS_Everest1962 = 4044,
		
		esriSRGeoCS_Everest1967 = 4016,
		
		esriSRGeoCS_Everest1975 = 4045,
		
		esriSRGeoCS_ModifiedEverest = 4018,
		
		esriSRGeoCS_GEM10C = 4031,
		
		esriSRGeoCS_GRS1967 = 4036,
		
		esriSRGeoCS_GRS1980 = 4019,
		
		esriSRGeoCS_Helmert1906 = 4020,
		
		esriSRGeoCS_Indonesian = 4021,
		
		esriSRGeoCS_International1924 = 4022,
		
		esriSRGeoCS_International1967 = 4023,
		
		esriSRGeoCS_Krasovsky1940 = 4024,
		
		esriSRGeoCS_NWL9D = 4025,
		
		esriSRGeoCS_OSU1986F = 4032,
		
		esriSRGeoCS_OSU1991A = 4033,
		
		esriSRGeoCS_Plessis1817 = 4027,
		
		esriSRGeoCS_Authalicsphere = 4035,
		
		esriSRGeoCS_Struve1860 = 4028,
		
		esriSRGeoCS_WarOffice = 4029,
		
		esriSRGeoCS_WGS1966 = 37001,
		
		esriSRGeoCS_Fischer1960 = 37002,
		
		esriSRGeoCS_Fischer1968 = 37003,
		
		esriSRGeoCS_ModifiedFischer = 37004,
		
		esriSRGeoCS_Hough1960 = 37005,
		
		esriSRGeoCS_ModifiedEverest1969 = 37006,
		
		esriSRGeoCS_Walbeck = 37007,
		
		esriSRGeoCS_AuthalicsphereARCINFO = 37008,
		
		/// <summary>
		/// AssumedGeographic1 at 104000 matches no datum under either relation; 106000 and 102000
		/// are absent from the datum enumeration.
		/// </summary>
		esriSRGeoCS_AssumedGeographic1 = 104000,
		
		esriSRGeoCS_Abidjan1987 = 4143,
		
		esriSRGeoCS_Adindan = 4201,
		
		esriSRGeoCS_Afgooye = 4205,
		
		esriSRGeoCS_Agadez = 4206,
		
		esriSRGeoCS_AGD1966 = 4202,
		
		esriSRGeoCS_AGD1984 = 4203,
		
		esriSRGeoCS_AinElAbd1970 = 4204,
		
		esriSRGeoCS_Amersfoort = 4289,
		
		esriSRGeoCS_Aratu = 4208,
		
		esriSRGeoCS_Arc1950 = 4209,
		
		esriSRGeoCS_Arc1960 = 4210,
		
		esriSRGeoCS_ATFParis = 4901,
		
		esriSRGeoCS_Barbados1938 = 4212,
		
		esriSRGeoCS_Batavia = 4211,
		
		/// <summary>
		/// BataviaJakarta at 4813 has no datum at 6813, so the minus-2000 relation does not extend
		/// to the 4801–4817 members. Their only link to a datum is the shared name prefix, for
		/// example Batavia at 4211 and 6211.
		/// </summary>
		esriSRGeoCS_BataviaJakarta = 4813,
		
		esriSRGeoCS_Beduaram = 4213,
		
		esriSRGeoCS_Beijing1954 = 4214,
		
		esriSRGeoCS_Belge1950 = 4215,
		
		esriSRGeoCS_Belge1950Brussels = 4809,
		
		esriSRGeoCS_Belge1972 = 4313,
		
		esriSRGeoCS_Bermuda1957 = 4216,
		
		esriSRGeoCS_Bern1898 = 4217,
		
		esriSRGeoCS_Bern1898Bern = 4801,
		
		esriSRGeoCS_Bern1938 = 4306,
		
		esriSRGeoCS_Bogota = 4218,
		
		esriSRGeoCS_BogotaBogota = 4802,
		
		esriSRGeoCS_BukitRimpah = 4219,
		
		esriSRGeoCS_Camacupa = 4220,
		
		esriSRGeoCS_CampoInchauspe = 4221,
		
		esriSRGeoCS_Cape = 4222,
		
		esriSRGeoCS_Carthage = 4223,
		
		/// <summary>
		/// CarthageDegrees at 37223 shares its last three digits with Carthage at 4223, but the
		/// datum enumeration has no 106223 member to pair with.
		/// </summary>
		esriSRGeoCS_CarthageDegrees = 37223,
		
		esriSRGeoCS_CH1903 = 4149,
		
		esriSRGeoCS_CH1903Plus = 4150,
		
		esriSRGeoCS_CHTRF1995 = 4151,
		
		esriSRGeoCS_CHUA = 4224,
		
		esriSRGeoCS_Conakry1905 = 4315,
		
		esriSRGeoCS_CorregoAlegre = 4225,
		
		esriSRGeoCS_CoteDIvoire = 4226,
		
		esriSRGeoCS_Datum73 = 4274,
		
		esriSRGeoCS_DealulPiscului1933 = 4316,
		
		esriSRGeoCS_DealulPiscului1970 = 4317,
		
		esriSRGeoCS_DeirezZor = 4227,
		
		esriSRGeoCS_DHDN = 4314,
		
		esriSRGeoCS_Douala = 4228,
		
		esriSRGeoCS_EuropeanDatum1950 = 4230,
		
		esriSRGeoCS_EuropeanDatum1950ED77 = 4154,
		
		esriSRGeoCS_EuropeanDatum1987 = 4231,
		
		esriSRGeoCS_Egypt1907 = 4229,
		
		esriSRGeoCS_ETRF1989 = 4258,
		
		esriSRGeoCS_Fahud = 4232,
		
		esriSRGeoCS_Gandajika1970 = 4233,
		
		esriSRGeoCS_Garoua = 4234,
		
		esriSRGeoCS_GDA1994 = 4283,
		
		esriSRGeoCS_GGRS1987 = 4121,
		
		esriSRGeoCS_Greek = 4120,
		
		esriSRGeoCS_GreekAthens = 4815,
		
		esriSRGeoCS_GuyaneFrancaise = 4235,
		
		esriSRGeoCS_Hanoi1972 = 4147,
		
		esriSRGeoCS_Hartebeesthoek1994 = 4148,
		
		esriSRGeoCS_HeratNorth = 4255,
		
		esriSRGeoCS_HitoXVIII1963 = 4254,
		
		esriSRGeoCS_HuTzuShan = 4236,
		
		esriSRGeoCS_Hungarian1972 = 4237,
		
		esriSRGeoCS_Indian1954 = 4239,
		
		esriSRGeoCS_Indian1975 = 4240,
		
		esriSRGeoCS_Indonesian1974 = 4238,
		
		esriSRGeoCS_Israel = 4141,
		
		esriSRGeoCS_Jamaica1875 = 4241,
		
		esriSRGeoCS_Jamaica1969 = 4242,
		
		esriSRGeoCS_Kalianpur1880 = 4243,
		
		esriSRGeoCS_Kalianpur1937 = 4144,
		
		esriSRGeoCS_Kalianpur1962 = 4145,
		
		esriSRGeoCS_Kalianpur1975 = 4146,
		
		esriSRGeoCS_Kandawala = 4244,
		
		esriSRGeoCS_Kertau = 4245,
		
		esriSRGeoCS_KKJ = 4123,
		
		esriSRGeoCS_KOC = 4246,
		
		esriSRGeoCS_KUDAMS = 4319,
		
		esriSRGeoCS_LaCanoa = 4247,
		
		esriSRGeoCS_Lake = 4249,
		
		esriSRGeoCS_Leigon = 4250,
		
		esriSRGeoCS_Liberia1964 = 4251,
		
		esriSRGeoCS_Lisbon = 4207,
		
		esriSRGeoCS_LisbonLisbon = 4803,
		
		esriSRGeoCS_Locodjo1965 = 4142,
		
		esriSRGeoCS_LomaQuintana = 4288,
		
		esriSRGeoCS_Lome = 4252,
		
		esriSRGeoCS_Luzon1911 = 4253,
		
		esriSRGeoCS_Mahe1971 = 4256,
		
		esriSRGeoCS_Makassar = 4257,
		
		esriSRGeoCS_MakassarJakarta = 4804,
		
		esriSRGeoCS_Malongo1987 = 4259,
		
		esriSRGeoCS_Manoca = 4260,
		
		esriSRGeoCS_Massawa = 4262,
		
		esriSRGeoCS_Merchich = 4261,
		
		/// <summary>
		/// MerchichDegree at 104261 is Merchich's 4261 plus 100000. The same holds for
		/// Voirol1875Degree at 104304 and VoirolUnifie1960Degree at 104305.
		/// </summary>
		esriSRGeoCS_MerchichDegree = 104261,
		
		esriSRGeoCS_MGI = 4312,
		
		esriSRGeoCS_MGIFerro = 4805,
		
		esriSRGeoCS_Mhast = 4264,
		
		esriSRGeoCS_Minna = 4263,
		
		esriSRGeoCS_MonteMario = 4265,
		
		esriSRGeoCS_MonteMarioRome = 4806,
		
		esriSRGeoCS_MPoraloko = 4266,
		
		esriSRGeoCS_NADMichigan = 4268,
		
		esriSRGeoCS_NAD1927 = 4267,
		
		esriSRGeoCS_NAD1983 = 4269,
		
		esriSRGeoCS_NAD1983HARN = 4152,
		
		esriSRGeoCS_NAD1983CSRS98 = 4140,
		
		esriSRGeoCS_Nahrwan1967 = 4270,
		
		esriSRGeoCS_Naparima1972 = 4271,
		
		esriSRGeoCS_NorddeGuerreParis = 4902,
		
		esriSRGeoCS_NGN = 4318,
		
		esriSRGeoCS_NGO1948 = 4273,
		
		esriSRGeoCS_NGO1948Oslo = 4817,
		
		esriSRGeoCS_NordSahara1959 = 4307,
		
		esriSRGeoCS_NSWC9Z_2 = 4276,
		
		esriSRGeoCS_NTF = 4275,
		
		esriSRGeoCS_NTFParis = 4807,
		
		esriSRGeoCS_NZGD1949 = 4272,
		
		esriSRGeoCS_OSSN1980 = 4279,
		
		esriSRGeoCS_OSGB1936 = 4277,
		
		esriSRGeoCS_OSGB1970SN = 4278,
		
		esriSRGeoCS_Padang1884 = 4280,
		
		esriSRGeoCS_Padang1884Jakarta = 4808,
		
		esriSRGeoCS_Palestine1923 = 4281,
		
		esriSRGeoCS_PointeNoire = 4282,
		
		esriSRGeoCS_PSAD1956 = 4248,
		
		esriSRGeoCS_Pulkovo1942 = 4284,
		
		esriSRGeoCS_Pulkovo1995 = 4200,
		
		esriSRGeoCS_Qatar = 4285,
		
		esriSRGeoCS_Qatar1948 = 4286,
		
		esriSRGeoCS_Qornoq = 4287,
		
		esriSRGeoCS_Rassadiran = 4153,
		
		esriSRGeoCS_RT38 = 4308,
		
		/// <summary>
		/// RT38Stockholm at 4814 is in the place-name run; RT38 itself, at 4308, is the member that
		/// pairs with datum Stockholm1938 at 6308.
		/// </summary>
		esriSRGeoCS_RT38Stockholm = 4814,
		
		esriSRGeoCS_SAD1969 = 4291,
		
		esriSRGeoCS_SapperHill1943 = 4292,
		
		esriSRGeoCS_Schwarzeck = 4293,
		
		esriSRGeoCS_Segora = 4294,
		
		esriSRGeoCS_Serindung = 4295,
		
		esriSRGeoCS_Sudan = 4296,
		
		esriSRGeoCS_Tananarive1925 = 4297,
		
		esriSRGeoCS_Tananarive1925Paris = 4810,
		
		esriSRGeoCS_Timbalai1948 = 4298,
		
		esriSRGeoCS_TM65 = 4299,
		
		esriSRGeoCS_TM75 = 4300,
		
		esriSRGeoCS_Tokyo = 4301,
		
		esriSRGeoCS_Trinidad1903 = 4302,
		
		esriSRGeoCS_TrucialCoast1948 = 4303,
		
		esriSRGeoCS_Voirol1875 = 4304,
		
		esriSRGeoCS_Voirol1875Degree = 104304,
		
		esriSRGeoCS_Voirol1875Paris = 4811,
		
		esriSRGeoCS_VoirolUnifie1960 = 4305,
		
		esriSRGeoCS_VoirolUnifie1960Degree = 104305,
		
		esriSRGeoCS_VoirolUnifie1960Paris = 4812,
		
		esriSRGeoCS_WGS1972 = 4322,
		
		esriSRGeoCS_WGS1972BE = 4324,
		
		esriSRGeoCS_WGS1984 = 4326,
		
		esriSRGeoCS_Yacare = 4309,
		
		esriSRGeoCS_Yoff = 4310,
		
		esriSRGeoCS_Zanderij = 4311,
		
		esriSRGeoCS_CarthageParis = 4816,
		
		esriSRGeoCS_FD1958 = 4132,
		
		/// <summary>
		/// LKS1994 at 4126 is the value partner of datum Lithuania1994 at 6126, despite the
		/// different name.
		/// </summary>
		esriSRGeoCS_LKS1994 = 4126,
		
		esriSRGeoCS_Madrid1870Madrid = 4903,
		
		esriSRGeoCS_Madzansua = 4128,
		
		esriSRGeoCS_Moznet = 4130,
		
		esriSRGeoCS_Observatario = 4129,
		
		esriSRGeoCS_RT90 = 4124,
		
		esriSRGeoCS_Samboja = 4125,
		
		esriSRGeoCS_Tete = 4127,
		
		esriSRGeoCS_Estonia1992 = 4133,
		
		esriSRGeoCS_PDO1993 = 4134,
		
		esriSRGeoCS_Anguilla1957 = 4600,
		
		esriSRGeoCS_Antigua1943 = 4601,
		
		esriSRGeoCS_Dominica1945 = 4602,
		
		esriSRGeoCS_Grenada1953 = 4603,
		
		esriSRGeoCS_StKitts1955 = 4605,
		
		esriSRGeoCS_StLucia1955 = 4606,
		
		esriSRGeoCS_StVincent1945 = 4607,
		
		/// <summary>
		/// NAD1927Def1976 at 4608 and NAD1927CGQ77 at 4609 pair with datums 6608 and 6609
		/// respectively.
		/// </summary>
		esriSRGeoCS_NAD1927Def1976 = 4608,
		
		esriSRGeoCS_NAD1927CGQ77 = 4609,
		
		esriSRGeoCS_StGeorgeIsland = 4138,
		
		esriSRGeoCS_StLawrenceIsland = 4136,
		
		esriSRGeoCS_StPaulIsland = 4137,
		
		/// <summary>
		/// European1979 at 37201 starts the geographic counterpart of the datum block that begins
		/// at 106201; the last three digits match throughout that block.
		/// </summary>
		esriSRGeoCS_European1979 = 37201,
		
		esriSRGeoCS_EverestBangladesh = 37202,
		
		esriSRGeoCS_EverestIndiaNepal = 37203,
		
		esriSRGeoCS_Hjorsey1955 = 37204,
		
		esriSRGeoCS_HongKong1963 = 37205,
		
		esriSRGeoCS_Oman = 37206,
		
		esriSRGeoCS_SouthAsiaSingapore = 37207,
		
		esriSRGeoCS_Ayabelle = 37208,
		
		/// <summary>
		/// Bissau at 4165 and Dabola at 4155 sit among 37000-range values, mirroring their
		/// placement within the 1062xx datum block.
		/// </summary>
		esriSRGeoCS_Bissau = 4165,
		
		esriSRGeoCS_Dabola = 4155,
		
		esriSRGeoCS_Point58 = 37211,
		
		esriSRGeoCS_BeaconE1945 = 37212,
		
		esriSRGeoCS_TernIsland1961 = 37213,
		
		esriSRGeoCS_Astro1952 = 37214,
		
		esriSRGeoCS_BellevueIGN = 37215,
		
		esriSRGeoCS_Canton1966 = 37216,
		
		esriSRGeoCS_ChathamIsland1971 = 37217,
		
		esriSRGeoCS_DOS1968 = 37218,
		
		esriSRGeoCS_EasterIsland1967 = 37219,
		
		esriSRGeoCS_Guam1963 = 37220,
		
		esriSRGeoCS_GUX1 = 37221,
		
		esriSRGeoCS_JohnstonIsland1961 = 37222,
		
		/// <summary>
		/// Kusaie1951 at 37259 matches datum 106259, not the 37223 its position in the list would
		/// suggest.
		/// </summary>
		esriSRGeoCS_Kusaie1951 = 37259,
		
		esriSRGeoCS_Midway1961 = 37224,
		
		esriSRGeoCS_OldHawaiian = 4135,
		
		esriSRGeoCS_Pitcairn1967 = 37226,
		
		esriSRGeoCS_SantoDOS1965 = 37227,
		
		esriSRGeoCS_VitiLevu1916 = 37228,
		
		esriSRGeoCS_WakeEniwetok1960 = 37229,
		
		esriSRGeoCS_WakeIsland1952 = 37230,
		
		esriSRGeoCS_Anna1_1965 = 37231,
		
		esriSRGeoCS_Gan1970 = 37232,
		
		esriSRGeoCS_ISTS073_1969 = 37233,
		
		esriSRGeoCS_KerguelenIsland1949 = 37234,
		
		esriSRGeoCS_Reunion = 37235,
		
		esriSRGeoCS_AscensionIsland1958 = 37237,
		
		esriSRGeoCS_DOS71_4 = 37238,
		
		esriSRGeoCS_CapeCanaveral = 37239,
		
		esriSRGeoCS_FortThomas1955 = 37240,
		
		esriSRGeoCS_Graciosa1948 = 37241,
		
		esriSRGeoCS_ISTS061_1968 = 37242,
		
		esriSRGeoCS_LC5_1961 = 37243,
		
		esriSRGeoCS_Montserrat1958 = 4404,
		
		esriSRGeoCS_ObservMeteor1939 = 37245,
		
		esriSRGeoCS_PicodeLasNieves = 37246,
		
		esriSRGeoCS_PortoSanto1936 = 37247,
		
		esriSRGeoCS_PuertoRico = 4139,
		
		esriSRGeoCS_SaoBraz = 37249,
		
		esriSRGeoCS_SelvagemGrande1938 = 37250,
		
		esriSRGeoCS_Tristan1968 = 37251,
		
		esriSRGeoCS_Samoa1962 = 37252,
		
		esriSRGeoCS_CampArea = 37253,
		
		esriSRGeoCS_DeceptionIsland = 37254,
		
		esriSRGeoCS_GunungSegara = 37255,
		
		/// <summary>
		/// Indian1960 at 4131 pairs with datum 6131 by the minus-2000 relation, although it is
		/// listed among 37000-range members.
		/// </summary>
		esriSRGeoCS_Indian1960 = 4131,
		
		esriSRGeoCS_S_42Hungary = 37257,
		
		esriSRGeoCS_S_JTSK = 4156,
		
		/// <summary>
		/// AlaskanIslands at 37260 pairs with datum 106260, the last member of the datum
		/// enumeration.
		/// </summary>
		esriSRGeoCS_AlaskanIslands = 37260,
	}
}
