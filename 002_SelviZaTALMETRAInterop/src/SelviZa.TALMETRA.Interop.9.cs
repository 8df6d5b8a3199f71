#pragma warning disable 1591

namespace SelviZa.TALMETRA.Interop
{
    /// <summary>
    /// esriSRGeoTransformation2Type enum
    /// </summary>
    public enum tagesriSRGeoTransformation2Type
    {
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Batavia_Jakarta_To_Batavia = 8172,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Belge_1950_Brussels_To_Belge_1950 = 8168,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Bern_1898_Bern_To_Bern_1898 = 8161,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Bogota_Bogota_To_Bogota = 8162,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Greek_Athens_To_Greek = 8179,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Lisbon_Lisbon_To_Lisbon = 8163,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Makassar_Jakarta_To_Makassar = 8164,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_MGI_Ferro_TO_MGI = 8165,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Monte_Mario_Rome_To_Monte_Mario = 8166,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NGO_1948_Oslo_To_NGO_1948 = 8411,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NTF_Paris_To_NTF = 8160,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_PAdang_1884_Jakarta_To_Padang_1884 = 8167,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_RT38_Stockholm_TO_RT38 = 8173,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Tananarive_1925_Paris_To_Tananarive_1925 = 8169,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Voirol_1875_Paris_To_Voirol_1875 = 8170,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Voirol_Unifie_1960_Paris_To_Voirol_Unifie_1960 = 8171,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1927_TO_NAD_1983_NADCON = 108001,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1927_TO_NAD_1983_AK = 108002,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1927_TO_NAD_1983_PRVI = 108003,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_OldHawaiian_TO_NAD_1983 = 108004,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_StGeorge_TO_NAD_1983 = 108005,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_StLawrence_TO_NAD_1983 = 108006,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_StPaul_TO_NAD_1983 = 108007,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_AL = 8419,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_AR = 108140,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_AZ = 8420,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_CN = 8421,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_CS = 8422,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_CO = 8423,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_GA = 8424,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_FL = 8425,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_HI = 8501,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_IL = 8551,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_IN = 8502,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_KS = 8503,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_KY = 8428,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_LA = 8429,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_MD = 8430,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_ME = 8431,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_MI = 8432,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_MN = 108141,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_MS = 8433,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_MO = 108142,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_EM = 8426,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_WM = 8427,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_NB = 8434,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_NV = 8504,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_NE = 8435,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_NJ = 8552,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_NM = 8436,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_NY = 8437,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_ND = 8438,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_OH = 8505,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_OK = 8439,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_PV = 8440,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_SD = 8441,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_TN = 8442,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_ET = 8443,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_WT = 8444,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_VA = 8445,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_UT = 8506,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_WO = 8446,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_WV = 8507,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_WI = 8447,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1983_TO_HARN_WY = 8448,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD_1927_TO_NAD_1983_NTV2_Canada = 8244,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD27_DEF1976_TO_NAD83_NTV2_Ontario = 8405,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_AGD66_TO_GDA94_NTV2_Victoria = 8407,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_AGD66_TO_GDA94_NTV2_Tasmania = 8451,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_AGD66_TO_GDA94_NTV2_Northern_Territory = 8452,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_AGD84_TO_GDA94_NTV2_Queensland = 108453,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_AGD84_TO_GDA94_NTV2_Western_Australia = 108454,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_AGD66_TO_GDA94_NTV2_SEAustralia = 108455,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NZGD1949_TO_NZGD2000_NTV2 = 108460,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Jamaica1969_To_WGS1984_1 = 108101,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Datum73_To_WGS1984_1 = 108110,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Datum73_To_WGS1984_2 = 108120,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_ED1950_To_WGS1984_PT3 = 108111,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_ED1950_To_WGS1984_PT7 = 108121,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Graciosa1948_To_WGS1984_1 = 108112,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Graciosa1948_To_WGS1984_2 = 108122,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_LisaboaBessel_To_WGS1984_1 = 108113,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_LisaboaBessel_To_WGS1984_2 = 108123,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_LisaboaHayford_To_WGS1984_1 = 108114,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_LisaboaHayford_To_WGS1984_2 = 108124,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_PortoSanto1936_To_WGS1984_1 = 108115,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_PortoSanto1936_To_WGS1984_2 = 108125,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_ObservMeteor1939_To_WGS1984_1 = 108116,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_SaoBraz_To_WGS1984_1 = 108117,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_SaoBraz_To_WGS1984_2 = 108127,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NTF_To_RGF1993_1 = 108130,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NZGD1949_To_NZGD2000_3Parm = 108131,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NZGD1949_To_NZGD2000_7Parm = 108132,
    }

    /// <summary>
    /// esriSRGeoTransformationType enum
    /// </summary>
    public enum tagesriSRGeoTransformationType
    {
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Amersfoort_To_WGS1984 = 8012,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_ETRF1989_To_WGS1984 = 8049,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_GDA1994_To_WGS1984 = 8050,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_ED1987_To_WGS1984_1 = 8137,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_ED1950_To_ED1987_2 = 8138,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_WGS1972_To_WGS1984_1 = 8140,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_WGS1972_To_WGS1984_2 = 8141,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_AGD1984_To_WGS1984_2 = 8139,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Adindan_To_WGS1984_1 = 8000,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Adindan_To_WGS1984_2 = 8001,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Adindan_To_WGS1984_3 = 8002,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Adindan_To_WGS1984_4 = 8003,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Adindan_To_WGS1984_5 = 8004,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Adindan_To_WGS1984_6 = 8005,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Adindan_To_WGS1984_7 = 8006,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Afgooye_To_WGS1984 = 8007,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_AGD1966_To_WGS1984 = 8008,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_AGD1984_To_WGS1984_1 = 8009,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_AinElAbd_To_WGS1984_1 = 8010,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_AinElAbd_To_WGS1984_2 = 8011,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Arc1950_To_WGS1984_1 = 8013,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Arc1950_To_WGS1984_2 = 8014,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Arc1950_To_WGS1984_3 = 8015,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Arc1950_To_WGS1984_4 = 8016,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Arc1950_To_WGS1984_5 = 8017,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Arc1950_To_WGS1984_6 = 8018,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Arc1950_To_WGS1984_7 = 8019,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Arc1950_To_WGS1984_8 = 8020,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Arc1950_To_WGS1984_9 = 8021,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Arc1960_To_WGS1984 = 8022,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Batavia_To_WGS1984 = 8023,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Bermuda1957_To_WGS1984 = 8024,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Bogota_to_WGS1984 = 8025,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_BukitRimpah_To_WGS1984 = 8026,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_CampoInchauspe_To_WGS1984 = 8027,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Cape_To_WGS1984_1 = 8028,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Cape_To_WGS1984_2 = 8029,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Carthage_To_WGS1984 = 8030,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Chua_To_WGS1984 = 8031,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_CorregoAlegre_To_WGS1984 = 8032,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_ED1950_To_WGS1984_1 = 8033,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_ED1950_To_WGS1984_2 = 8034,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_ED1950_To_WGS1984_3 = 8035,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_ED1950_To_WGS1984_4 = 8036,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_ED1950_To_WGS1984_5 = 8037,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_ED1950_To_WGS1984_6 = 8038,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_ED1950_To_WGS1984_7 = 8039,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_ED1950_To_WGS1984_8 = 8040,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_ED1950_To_WGS1984_9 = 8041,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_ED1950_To_WGS1984_10 = 8042,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_ED1950_To_WGS1984_11 = 8043,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_ED1950_To_WGS1984_12 = 8044,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_ED1950_To_WGS1984_13 = 8045,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_ED1950_To_WGS1984_16 = 8148,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Egypt1907_To_WGS1984 = 8048,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_GGRS1987_To_WGS1984 = 8181,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Hungarian1972_To_ETRF1989_1 = 8182,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NZGD1949_To_WGS1984 = 8051,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_HuTzuShan_To_WGS1984 = 8052,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Indian1954_To_WGS1984 = 8053,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Indian1975_To_WGS1984 = 8054,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Kandawala_To_WGS1984 = 8057,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Kertau_To_WGS1984 = 8058,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Leigon_To_WGS1984 = 8059,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Liberia1964_To_WGS1984 = 8060,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Luzon1911_To_WGS1984_1 = 8061,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Luzon1911_To_WGS1984_2 = 8062,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_MPoraloko_To_WGS1984 = 8063,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Mahe1971_To_WGS1984 = 8064,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Massawa_To_WGS1984 = 8065,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Merchich_To_WGS1984 = 8066,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Minna_To_WGS1984_1 = 8067,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Minna_To_WGS1984_2 = 8068,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_MonteMario_To_WGS1984 = 8069,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD1927_To_WGS1984_1 = 8070,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD1927_To_WGS1984_2 = 8071,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD1927_To_WGS1984_3 = 8072,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD1927_To_WGS1984_4 = 8073,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD1927_To_WGS1984_5 = 8074,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD1927_To_WGS1984_6 = 8075,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD1927_To_WGS1984_7 = 8076,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD1927_To_WGS1984_8 = 8077,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD1927_To_WGS1984_9 = 8078,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD1927_To_WGS1984_10 = 8079,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD1927_To_WGS1984_11 = 8080,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD1927_To_WGS1984_12 = 8081,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD1927_To_WGS1984_13 = 8082,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD1927_To_WGS1984_14 = 8083,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD1927_To_WGS1984_15 = 8084,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD1927_To_WGS1984_16 = 8085,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD1927_To_WGS1984_17 = 8086,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD1927_To_WGS1984_18 = 8087,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD1927_To_WGS1984_21 = 8152,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD1927_To_WGS1984_22 = 8153,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD1983_To_WGS1984_1 = 8088,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD1983_To_WGS1984_2 = 8154,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD1983_To_WGS1984_3 = 8155,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Nahrwan1967_To_WGS1984_1 = 8089,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Nahrwan1967_To_WGS1984_2 = 8090,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Nahrwan1967_To_WGS1984_3 = 8091,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Naparima1972_To_WGS1984 = 8092,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NTF_To_WGS1984 = 8093,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_OSGB1936_To_WGS1984_1 = 8095,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_OSGB1936_To_WGS1984_2 = 8096,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_OSGB1936_To_WGS1984_3 = 8097,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_OSGB1936_To_WGS1984_4 = 8098,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_OSGB1936_To_WGS1984_5 = 8099,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_PointeNoire_To_WGS1984 = 8100,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_PSAD1956_To_WGS1984_1 = 8101,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_PSAD1956_To_WGS1984_2 = 8102,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_PSAD1956_To_WGS1984_3 = 8103,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_PSAD1956_To_WGS1984_4 = 8104,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_PSAD1956_To_WGS1984_5 = 8105,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_PSAD1956_To_WGS1984_6 = 8106,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_PSAD1956_To_WGS1984_7 = 8107,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_PSAD1956_To_WGS1984_8 = 8108,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_PSAD1956_To_WGS1984_9 = 8109,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Qatar_To_WGS1984 = 8110,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_QORNOQ_To_WGS1984 = 8111,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_SAD1969_To_WGS1984_1 = 8112,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_SAD1969_To_WGS1984_2 = 8113,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_SAD1969_To_WGS1984_3 = 8114,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_SAD1969_To_WGS1984_4 = 8115,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_SAD1969_To_WGS1984_5 = 8116,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_SAD1969_To_WGS1984_6 = 8117,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_SAD1969_To_WGS1984_7 = 8118,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_SAD1969_To_WGS1984_8 = 8119,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_SAD1969_To_WGS1984_9 = 8120,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_SAD1969_To_WGS1984_10 = 8121,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_SAD1969_To_WGS1984_11 = 8122,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_SAD1969_To_WGS1984_12 = 8123,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_SAD1969_To_WGS1984_13 = 8124,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_SapperHill1943_To_WGS1984 = 8125,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Schwarzeck_To_WGS1984 = 8126,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Schwarzeck_To_WGS1984_2 = 8180,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Tananarive1925_To_WGS1984 = 8127,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Timbalai1948_To_WGS1984 = 8128,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_TM65_To_WGS1984 = 8129,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Tokyo_To_WGS1984_1 = 8130,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Tokyo_To_WGS1984_2 = 8131,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Tokyo_To_WGS1984_3 = 8132,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Tokyo_To_WGS1984_4 = 8133,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Yacare_To_WGS1984 = 8134,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Zanderij_To_WGS1984 = 8135,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Fahud_To_WGS1984 = 8159,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_HeratNorth_To_WGS1984 = 8149,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Indonesian1974_To_WGS1984 = 8151,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NordSahara1959_To_WGS1984 = 8156,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Pulkovo1942_To_WGS1984 = 8157,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_VoirolUnifie1960_To_WGS1984 = 8158,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_BataviaJakarta_To_WGS1984 = 8178,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_BogotaBogota_To_WGS1984 = 8174,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_MonteMarioRome_To_WGS1984 = 8175,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NTFParis_To_ED1950 = 8186,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NTFParis_To_WGS1972 = 8188,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NTFParis_To_WGS1984 = 8094,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Tananarive1925Paris_To_WGS1984 = 8176,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Voirol1875Paris_To_WGS1984 = 8211,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_VoirolUnifieParis_To_WGS1984 = 8177,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_AGD1966_To_GDA1994 = 8189,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_AGD1984_To_GDA1994 = 8191,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Arc1960_To_WGS1984_2 = 8207,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Arc1960_To_WGS1984_3 = 8208,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Camacupa_To_WGS1972BE_1 = 8249,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Camacupa_To_WGS1984_1 = 8250,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Camacupa_To_WGS1984_2 = 8251,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Camacupa_To_WGS1984_4 = 8253,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Camacupa_To_WGS1984_5 = 8254,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Camacupa_To_WGS1984_6 = 8255,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Camacupa_To_WGS1984_7 = 8256,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Camacupa_To_WGS1984_8 = 8257,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Camacupa_To_WGS1984_10 = 8259,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_ED1950_To_WGS1984_17 = 8184,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Indian1975_To_WGS1984_2 = 8226,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_LKS1994_To_WGS1984 = 8198,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Malongo1987_To_Mhast_1 = 8260,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Manoca_To_WGS1984_1 = 8248,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_MGI_To_WGS1984 = 8228,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Mhast_To_WGS1984_1 = 8261,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Malongo1987_To_WGS1984_1 = 8262,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Naparima1972_To_WGS1984_2 = 8212,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Naparima1972_To_WGS1984_3 = 8229,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NTF_To_ED1950 = 8185,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NTF_To_WGS1972 = 8187,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Pulkovo1942_To_WGS1984_3 = 8200,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Pulkovo1942_To_WGS1984_4 = 8201,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Pulkovo1942_To_WGS1984_5 = 8202,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Pulkovo1942_To_WGS1984_6 = 8203,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Pulkovo1942_To_WGS1984_7 = 8204,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Pulkovo1942_To_WGS1984_8 = 8205,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Pulkovo1942_To_WGS1984_9 = 8206,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Samboja_To_WGS1984 = 8196,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Segora_To_WGS1984 = 8209,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Tokyo_To_WGS1984_5 = 8227,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Trinidad1903_To_WGS1984 = 8213,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Voirol1875_To_WGS1984 = 8210,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_AGD1984_To_GDA1994_2 = 8193,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Camacupa_To_WGS1984_3 = 8252,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Camacupa_To_WGS1984_9 = 8258,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_DHDN_To_ETRF1989 = 8233,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_ED1950_To_WGS1984_18 = 8237,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Moznet_To_WGS1984 = 8224,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD1983_To_WGS1984_4 = 8232,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NGO1948_To_WGS1984 = 108201,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_OSGB1936_To_ED1950UKOOA = 8247,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_OSGB1936_To_WGS1984Petrol = 8246,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Pulkovo1942_To_ETRF1989 = 8235,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Pulkovo1942_To_LKS1994 = 8197,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Pulkovo1942_To_WGS1984_10 = 8225,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_RT90_To_WGS1984 = 8195,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Tete_To_Moznet_1 = 8214,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Tete_To_Moznet_2 = 8216,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Tete_To_Moznet_3 = 8218,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Tete_To_Moznet_4 = 8220,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Tete_To_Moznet_5 = 8222,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Antigua1943_To_WGS1984 = 8373,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Dominica1945_To_WGS1984 = 8374,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_ED1950_To_WGS1984_19 = 8372,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Grenada1953_To_WGS1984 = 8375,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_MGIFerro_To_WGS1984 = 8263,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Montserrat1958_To_WGS1984 = 8376,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_StKitts1955_To_WGS1984 = 8377,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_StLucia1955_To_WGS1984 = 8278,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Estonia1992_To_WGS1984 = 8266,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Estonia1992_To_ETRF1989 = 8264,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Fahud_To_WGS1984_2 = 8370,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_PDF1993_To_WGS1984 = 8371,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Pulkovo1942_To_Estonia1992 = 8265,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Pulkovo1942_To_WGS1984_12 = 8267,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_AGD1966_To_GDA1994_2 = 8395,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_AGD1966_To_GDA1994_3 = 8397,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_AGD1966_To_GDA1994_4 = 8399,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Kalianpur1937_To_WGS1984_1 = 8055,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Kalianpur1962_To_WGS1984_1 = 8150,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Kalianpur1975_To_WGS1984_1 = 8056,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Abidjan1987_To_WGS1984 = 8414,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Cape_To_Hartebeesthoek94 = 8449,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_CH1903Plus_To_CHTRF_1995 = 8456,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_CH1903_To_WGS1984_2 = 8458,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_CHTRF1995_To_WGS1984 = 8459,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_FD1958_To_WGS1984 = 8491,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Hartebeesthoek94_To_WGS1984 = 8450,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_LaCanoa_To_WGS1984 = 8495,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Locodjo1965_To_WGS1984 = 8413,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD1983_CSRS98_To_WGS1984 = 8417,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_Rassadiran_To_WGS1984 = 8490,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_CH1903_To_WGS1984_1 = 8455,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_ED1950_ED77_To_WGS1984 = 8492,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_MGI_To_WGS1984_2 = 8415,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_NAD1983_To_WGS1984_5 = 8494,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_OldHawaiian_To_WGS1984_1 = 108008,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_OldHawaiian_To_WGS1984_2 = 108009,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_OldHawaiian_To_WGS1984_3 = 108010,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_OldHawaiian_To_WGS1984_4 = 108011,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRGeoTransformation_OldHawaiian_To_WGS1984_5 = 108012,
    }

    /// <summary>
    /// tagesriSRHorizon struct
    /// </summary>
    [System.Runtime.InteropServices.ComConversionLoss]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    public struct tagesriSRHorizon
    {
        /// <summary>Standard ESRI property name.</summary>
        public sbyte Inclusive;
        /// <summary>Standard ESRI property name.</summary>
        [System.Runtime.InteropServices.ComAliasName("SelviZa.TALMETRA.Interop.esriSRHorizonType")]
        public SelviZa.TALMETRA.Interop.esriSRHorizonType Type;
        /// <summary>Standard ESRI property name.</summary>
        public int PointCount;
        /// <summary>Standard ESRI property name.</summary>
        [System.Runtime.InteropServices.ComConversionLoss()]
        [System.Runtime.InteropServices.ComAliasName("SelviZa.TALMETRA.Interop.WKSPoint")]
        public System.IntPtr Points;
    }

    /// <summary>
    /// esriSRParameter2Type enum
    /// </summary>
    public enum tagesriSRParameter2Type
    {
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRParameter_XScale = 100037,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRParameter_YScale = 100038,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRParameter_PseudoStandardParallel1 = 100027,
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRParameter_XYPlaneRotation = 100039,
    }

    /// <summary>
    /// esriSRParameter3Type enum
    /// </summary>
    public enum tagesriSRParameter3Type
    {
        /// <summary>Standard ESRI predefined values.</summary>
        esriSRParameter_Height = 100005,
    }
}
