/*
 * Declares local copies of enumerations from the VGCore COM automation model. Each one carries a
 * TypeIdentifier attribute so the runtime treats it as equivalent to the type with the same GUID
 * and full name, and values can pass to and from the COM objects without a reference to the
 * interop assembly. Only the numeric value of each member crosses that boundary, so the numbers,
 * not the member names, must match the application's own type. Several enums declare only a few
 * members. Any other value the application returns still fits the underlying int but has no name
 * here.
 */
namespace Corel.Interop.VGCore {
    /// <summary>
    /// The GUID string and the full type name together form the equivalence key. Changing either
    /// argument, or the enum's name or namespace, stops the match with the application's type.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier("95E23C91-BC5A-49F3-8CD1-1FC515597048", "Corel.Interop.VGCore.cdrTextLanguage")]
    public enum cdrTextLanguage { 
        /// <summary>
        /// Both sentinels sit apart from the positive language codes. cdrLanguageMixed is negative
        /// and cdrLanguageNone is zero, so a default-initialised field of this type holds
        /// cdrLanguageNone. A returned value should be tested against both before it is treated as
        /// one language.
        /// </summary>
        cdrLanguageMixed = -1, 
        cdrLanguageNone = 0, 
        cdrAfrikaans = 1078, 
        cdrAlbanian = 1052, 
        cdrArabicAlgeria = 5121, 
        cdrArabicBahrain = 15361, 
        cdrArabicEgypt = 3073, 
        cdrArabicIraq = 2049, 
        cdrArabicJordan = 11265, 
        cdrArabicKuwait = 13313, 
        cdrArabicLebanon = 12289, 
        cdrArabicLibya = 4097, 
        cdrArabicMorocco = 6145, 
        cdrArabicOman = 8193, 
        cdrArabicQatar = 16385, 
        cdrArabic = 1025, 
        cdrArabicSyria = 10241, 
        cdrArabicTunisia = 7169, 
        cdrArabicUAE = 14337, 
        cdrArabicYemen = 9217, 
        cdrArmenian = 1067, 
        cdrAssamese = 1101, 
        cdrAzeriCyrillic = 2092, 
        cdrAzeriLatin = 1068, 
        cdrBasque = 1069, 
        cdrByelorussian = 1059, 
        cdrBengali = 1093, 
        cdrBulgarian = 1026, 
        cdrBurmese = 1109, 
        cdrCatalan = 1027, 
        cdrChineseHongKong = 3076, 
        cdrChineseMacao = 5124, 
        cdrSimplifiedChinese = 2052, 
        cdrChineseSingapore = 4100, 
        cdrTraditionalChinese = 1028, 
        cdrCroatian = 1050, 
        cdrCzech = 1029, 
        cdrDanish = 1030, 
        cdrBelgianDutch = 2067, 
        cdrDutch = 1043, 
        cdrEnglishAUS = 3081, 
        cdrEnglishBelize = 10249, 
        cdrEnglishCanadian = 4105, 
        cdrEnglishCaribbean = 9225, 
        cdrEnglishIreland = 6153, 
        cdrEnglishJamaica = 8201, 
        cdrEnglishNewZealand = 5129, 
        cdrEnglishPhilippines = 13321, 
        cdrEnglishSouthAfrica = 7177, 
        cdrEnglishTrinidad = 11273, 
        cdrEnglishUK = 2057, 
        cdrEnglishUS = 1033, 
        cdrEnglishZimbabwe = 12297, 
        cdrEstonian = 1061, 
        cdrFaeroese = 1080, 
        cdrFarsi = 1065, 
        cdrFinnish = 1035, 
        cdrBelgianFrench = 2060, 
        cdrFrenchCameroon = 11276, 
        cdrFrenchCanadian = 3084, 
        cdrFrenchCotedIvoire = 12300, 
        cdrFrench = 1036, 
        cdrFrenchLuxembourg = 5132, 
        cdrFrenchMali = 13324, 
        cdrFrenchMonaco = 6156, 
        cdrFrenchReunion = 8204, 
        cdrFrenchSenegal = 10252, 
        cdrSwissFrench = 4108, 
        cdrFrenchWestIndies = 7180, 
        cdrFrenchZaire = 9228, 
        cdrFrisianNetherlands = 1122, 
        cdrGaelicIreland = 2108, 
        cdrGaelicScotland = 1084, 
        cdrGalician = 1110, 
        cdrGeorgian = 1079, 
        cdrGermanAustria = 3079, 
        cdrGerman = 1031, 
        cdrGermanLiechtenstein = 5127, 
        cdrGermanLuxembourg = 4103, 
        cdrSwissGerman = 2055, 
        cdrGreek = 1032, 
        cdrGujarati = 1095, 
        cdrHebrew = 1037, 
        cdrHindi = 1081, 
        cdrHungarian = 1038, 
        cdrIcelandic = 1039, 
        cdrIndonesian = 1057, 
        cdrItalian = 1040, 
        cdrSwissItalian = 2064, 
        cdrJapanese = 1041, 
        cdrKannada = 1099, 
        cdrKashmiri = 1120, 
        cdrKazakh = 1087, 
        cdrKhmer = 1107, 
        cdrKirghiz = 1088, 
        cdrKonkani = 1111, 
        cdrKorean = 1042, 
        cdrLao = 1108, 
        cdrLatvian = 1062, 
        cdrLithuanian = 1063, 
        cdrMacedonian = 1071, 
        cdrMalaysian = 1086, 
        cdrMalayBruneiDarussalam = 2110, 
        cdrMalayalam = 1100, 
        cdrMaltese = 1082, 
        cdrManipuri = 1112, 
        cdrMarathi = 1102, 
        cdrMongolian = 1104, 
        cdrNepali = 1121, 
        cdrNorwegianBokmol = 1044, 
        cdrNorwegianNynorsk = 2068, 
        cdrOriya = 1096, 
        cdrPolish = 1045, 
        cdrBrazilianPortuguese = 1046, 
        cdrPortuguese = 2070, 
        cdrPunjabi = 1094, 
        cdrRhaetoRomanic = 1047, 
        cdrRomanianMoldova = 2072, 
        cdrRomanian = 1048, 
        cdrRussianMoldova = 2073, 
        cdrRussian = 1049, 
        cdrSamiLappish = 1083, 
        cdrSanskrit = 1103, 
        cdrSerbianCyrillic = 3098, 
        cdrSerbianLatin = 2074, 
        cdrSindhi = 1113, 
        cdrSlovak = 1051, 
        cdrSlovenian = 1060, 
        cdrSorbian = 1070, 
        cdrSpanishArgentina = 11274, 
        cdrSpanishBolivia = 16394, 
        cdrSpanishChile = 13322, 
        cdrSpanishColombia = 9226, 
        cdrSpanishCostaRica = 5130, 
        cdrSpanishDominicanRepublic = 7178, 
        cdrSpanishEcuador = 12298, 
        cdrSpanishElSalvador = 17418, 
        cdrSpanishGuatemala = 4106, 
        cdrSpanishHonduras = 18442, 
        cdrMexicanSpanish = 2058, 
        cdrSpanishNicaragua = 19466, 
        cdrSpanishPanama = 6154, 
        cdrSpanishParaguay = 15370, 
        cdrSpanishPeru = 10250, 
        cdrSpanishPuertoRico = 20490, 
        cdrSpanishModernSort = 3082, 
        cdrSpanish = 1034, 
        cdrSpanishUruguay = 14346, 
        cdrSpanishVenezuela = 8202, 
        /// <summary>
        /// cdrSesotho and cdrSutu share 1072, so a value of 1072 compares equal to both.
        /// Enum.ToString cannot say which name was meant, and a switch that lists both as case
        /// labels will not compile because the labels are duplicates.
        /// </summary>
        cdrSesotho = 1072, 
        cdrSutu = 1072, 
        cdrSwahili = 1089, 
        cdrSwedishFinland = 2077, 
        cdrSwedish = 1053, 
        cdrTajik = 1064, 
        cdrTamil = 1097, 
        cdrTatar = 1092, 
        cdrTelugu = 1098, 
        cdrThai = 1054, 
        cdrTibetan = 1105, 
        cdrTsonga = 1073, 
        cdrTswana = 1074, 
        cdrTurkish = 1055, 
        cdrTurkmen = 1090, 
        cdrUkrainian = 1058, 
        cdrUrdu = 1056, 
        cdrUzbekCyrillic = 2115, 
        cdrUzbekLatin = 1091, 
        cdrVenda = 1075, 
        cdrVietnamese = 1066, 
        cdrWelsh = 1106, 
        cdrXhosa = 1076, 
        cdrZulu = 1077, 
    }
    [System.Runtime.InteropServices.TypeIdentifier("95E23C91-BC5A-49F3-8CD1-1FC515597048", "Corel.Interop.VGCore.cdrTriState")]
    public enum cdrTriState { 
        /// <summary>
        /// cdrTrue is -1, not 1. Casting a C# true to int gives 1, which matches no member here, so
        /// compare against the named members rather than converting a bool by cast. cdrUndefined
        /// adds a third state beside true and false.
        /// </summary>
        cdrFalse = 0, 
        cdrTrue = -1, 
        cdrUndefined = -2, 
    }
    [System.Runtime.InteropServices.TypeIdentifier("95E23C91-BC5A-49F3-8CD1-1FC515597048", "Corel.Interop.VGCore.cdrUnit")]
    public enum cdrUnit { 
        /// <summary>
        /// Values run unbroken from 0 to 16, so a range check from 0 through 16 covers every named
        /// unit. A default-initialised field holds cdrTenthMicron.
        /// </summary>
        cdrTenthMicron = 0, 
        cdrInch = 1, 
        cdrFoot = 2, 
        cdrMillimeter = 3, 
        cdrCentimeter = 4, 
        cdrPixel = 5, 
        cdrMile = 6, 
        cdrMeter = 7, 
        cdrKilometer = 8, 
        cdrDidots = 9, 
        cdrAgate = 10, 
        cdrYard = 11, 
        cdrPica = 12, 
        cdrCicero = 13, 
        cdrPoint = 14, 
        cdrUnitQ = 15, 
        cdrUnitH = 16, 
    }
    [System.Runtime.InteropServices.TypeIdentifier("95E23C91-BC5A-49F3-8CD1-1FC515597048", "Corel.Interop.VGCore.clrColorModel")]
    public enum clrColorModel { 
        /// <summary>
        /// Values run from 0 to 4 with no gaps. The zero value, and so the default, is
        /// clrColorModelRGB.
        /// </summary>
        clrColorModelRGB = 0, 
        clrColorModelCMYK = 1, 
        clrColorModelGrayscale = 2, 
        clrColorModelLab = 3, 
        clrColorModelHexachrome = 4, 
    }
    [System.Runtime.InteropServices.TypeIdentifier("95E23C91-BC5A-49F3-8CD1-1FC515597048", "Corel.Interop.VGCore.clrRenderingIntent")]
    public enum clrRenderingIntent { 
        /// <summary>
        /// clrRenderAutomatic is the zero value, so a field of this type that is never assigned
        /// holds it.
        /// </summary>
        clrRenderAutomatic = 0, 
        clrRenderSaturation = 1, 
        clrRenderPerceptual = 2, 
        clrRenderRelative = 3, 
        clrRenderAbsolute = 4, 
    }
    [System.Runtime.InteropServices.TypeIdentifier("95E23C91-BC5A-49F3-8CD1-1FC515597048", "Corel.Interop.VGCore.pdfExportRange")]
    public enum pdfExportRange { 
        /// <summary>
        /// pdfWholeDocument is zero and therefore the default. Of the four, only pdfPageRange's
        /// name points to a range.
        /// </summary>
        pdfWholeDocument = 0, 
        pdfCurrentPage = 1, 
        pdfSelection = 2, 
        pdfPageRange = 3, 
    }
    [System.Runtime.InteropServices.TypeIdentifier("95E23C91-BC5A-49F3-8CD1-1FC515597048", "Corel.Interop.VGCore.cdrTextCharSet")]
    public enum cdrTextCharSet {
        /// <summary>
        /// Only the mixed sentinel is named. Every concrete character set the application reports
        /// arrives as an unnamed value, so Enum.IsDefined returns false for it and ToString yields
        /// the bare number.
        /// </summary>
        cdrCharSetMixed = -1,
    }
    [System.Runtime.InteropServices.TypeIdentifier("95E23C91-BC5A-49F3-8CD1-1FC515597048", "Corel.Interop.VGCore.cdrFontLine")]
    public enum cdrFontLine {
        /// <summary>
        /// This is the lone member, at 7. The default 0 and every other value have no name here, so
        /// code that switches on this type needs a default branch.
        /// </summary>
        cdrMixedFontLine = 7,
    }
    [System.Runtime.InteropServices.TypeIdentifier("95E23C91-BC5A-49F3-8CD1-1FC515597048", "Corel.Interop.VGCore.cdrAlignment")]
    public enum cdrAlignment {
        /// <summary>
        /// Zero, 4 and 5 fall outside the named members. A switch over this enum therefore needs a
        /// default branch, and a default-initialised field holds an unnamed value rather than left
        /// alignment.
        /// </summary>
        cdrLeftAlignment = 1,
        cdrRightAlignment = 2,
        cdrCenterAlignment = 3,
        cdrMixedAlignment = 6,
    }
    [System.Runtime.InteropServices.TypeIdentifier("95E23C91-BC5A-49F3-8CD1-1FC515597048", "Corel.Interop.VGCore.cdrReferencePoint")]
    public enum cdrReferencePoint {
        /// <summary>
        /// Only three reference points are named, at 3, 4 and 9. Values between them and the
        /// default 0 are unnamed here, so casting another int gives a valid but nameless value.
        /// </summary>
        cdrTopLeft = 3,
        cdrMiddleLeft = 4,
        cdrCenter = 9,
    }
    [System.Runtime.InteropServices.TypeIdentifier("95E23C91-BC5A-49F3-8CD1-1FC515597048", "Corel.Interop.VGCore.cdrImageType")]
    public enum cdrImageType {
        /// <summary>
        /// Only the value 4 is named. Any other image type the application reports shows up as a
        /// bare number, and 0 is not a member.
        /// </summary>
        cdrRGBColorImage = 4,
    }
    [System.Runtime.InteropServices.TypeIdentifier("95E23C91-BC5A-49F3-8CD1-1FC515597048", "Corel.Interop.VGCore.cdrAntiAliasingType")]
    public enum cdrAntiAliasingType {
        /// <summary>
        /// Only the value 1 is named. Other anti-aliasing settings, including the default 0, have
        /// no name in this declaration.
        /// </summary>
        cdrNormalAntiAliasing = 1,
    }
}
