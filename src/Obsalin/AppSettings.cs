/*
 * Holds a run's configurable options: phone-related format and filter text, a username and
 * password, three pairs of minimum and maximum interval values, a URL filter string and a flag
 * about saving only entries that have a phone. The constructor seeds the defaults, and three of
 * the string defaults are produced at runtime by StringCipher.Decode from an encoded literal and
 * an integer key rather than written as plain text. Every property is an auto-property with no
 * validation, so whatever a caller assigns after construction is kept as is. The static string
 * methods take no input and read no instance state.
 */
namespace Obsalin
{
    /// <summary>
    /// A plain mutable settings object with no behaviour of its own beyond its defaults, so any
    /// rule about valid values has to be applied by the code that reads it.
    /// </summary>
    public class AppSettings
    {

        /// <summary>
        /// Assigns a default to every property except Username and Password, which therefore stay
        /// null until a caller sets them.
        /// </summary>
        public AppSettings()
        {
            // The stored default is whatever StringCipher.Decode returns for this encoded literal
            // and key, so changing the default means changing both arguments together.
            PhoneFormat = global::StringCipher.Decode("⮑⮽⮾⮽⮿⮰⮻⮳⯲⯺⯹⯧⯥⯻", 1463692242);
            // Decoded the same way as PhoneFormat, with its own key, so each encoded literal must
            // stay paired with the key it was encoded with.
            FilterPhoneInitial = global::StringCipher.Decode("硌", 1794013311);
            // False by default, so entries without a phone are not excluded unless a caller turns
            // this on.
            IsSaveOnlyHasPhone = false;
            // All three interval pairs start at the same 1 to 5 range, and the constructor keeps
            // each minimum at or below its maximum, though nothing here stops a later assignment
            // from reversing them.
            IntervalListMin = 1;
            IntervalListMax = 5;
            IntervalNextPageMin = 1;
            IntervalNextPageMax = 5;
            IntervalDetailMin = 1;
            IntervalDetailMax = 5;
            // This default also goes through StringCipher.Decode, so the initial FilterUrls value
            // depends on what Decode returns for its input.
            FilterUrls = global::StringCipher.Decode("", 1452395120);
        }


        /// <summary>
        /// Nothing here checks the text against any pattern, so a caller may store any string,
        /// including null.
        /// </summary>
        public string PhoneFormat { get; set; }
        public string FilterPhoneInitial { get; set; }
        /// <summary>
        /// Left unset by the constructor, so a reader must handle null here.
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// Kept as an ordinary string property with no transformation, so whatever is assigned is
        /// exactly what readers get back.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Static, parameterless and free of side effects, this returns the same fixed literal on
        /// every call, as do the other static string methods that follow.
        /// </summary>
        public static string ubu07ff7646e7bf0857dfc9d0f49f5f6()
        {
            return "c4da2802b15e168d19a10c40c6b4052f";
        }

        public static string u9a6105d0d9099103fbu92u566215f0u()
        {
            return "ba47ab959f59eed5d7a3e006169b0508";
        }

        public static string cc39e6bbd060663e39e44ee0e34d8451()
        {
            return "a1417867da0b3fd3d3246b2fb33f614a";
        }

        public static string ua439fce9f127599b2ue2e4e0e5267d7()
        {
            return "u0f692c81u676c073fdub0669f166ua9";
        }

        public static string uf9fc0f9au3c3b4u43310fa6b83e398f()
        {
            return "u5f6ab87u0fbu4c30eab73b0eb4e4c91";
        }

        public static string ubu0908u71b8fc2a8b9360dd23a6021a()
        {
            return "u30uc00auf29dc64c522ee06436a20c5";
        }

        public static string ua2f1c166bb9a067u2e17a6e7f546f7c()
        {
            return "u6289fu62u6d312878bf5euc00c2c6d2";
        }

        public static string u17u1faa521u76eab7eucf85687b1fau()
        {
            return "u3635a078bee39uu7fdfeu63480cc1a4";
        }

        public static string u6f7ce6729au6443da076au4b5df5164()
        {
            return "aa4ca783d751bd335ae4e3a82f321274";
        }

        public static string uaec5feef04daec74524f00b0d741b4d()
        {
            return "e480ea02a079193faaf969f442d68274";
        }

        public static string fac0388245cf119167bab298dfe73536()
        {
            return "afef5ec22490f1fc14e4d82d74a3e07b";
        }

        public static string uf0c1dubc11bfd609f62052bu6bcu8db()
        {
            return "ube50e76ebee111b6c98aa8a2bbd99ue";
        }

        public static string u890a9980ca0cf646bfa7b2b331u8010()
        {
            return "u450uf2u6b741774fa18debdb8u0d0ff";
        }

        public static string u57831cu570322u76663e31uf1228a21()
        {
            return "u7ua8e40951dbaaebe50uf40e2ad0f72";
        }

        public static string b14b3407db2bac7699054ac72d2aa16b()
        {
            return "u5d007ded87b452f97e36ef0f9u94ad3";
        }

        public static string u1ca2bf8f84ef74d4c34f7f7u332f029()
        {
            return "fabf5b5aa45c20daa7e45b35786619ca";
        }

        public static string uab6a4d2b9fdfc34ebc8uae77fa10f98()
        {
            return "u683bb74375ad54f1607d106fd7350e6";
        }

        public static string u08080337a64a6uc66b9au8due6e9c2e()
        {
            return "u3df38a758ad6901e507336cea8c5415";
        }

        public static string ua605uc95a0d73666966b911fe5c333b()
        {
            return "baf96fe5aaa5581763aa977714b0b855";
        }

        public static string u7u592f830e5b103952f6e01c7ue78u8()
        {
            return "a875d376471ee01d779914f01a248e39";
        }

        public static string u1ed1884b8276c264f4fd8c4aa5d45da()
        {
            return "u3ubdb1de08c39b9ud21ce59b6eac3ue";
        }

        public static string u466c704957b359ua0b648795c23e2a8()
        {
            return "df0ddfb51f8b8adcc998632cdd148592";
        }

        public static string uddbe4uu0eb88d0063f80fd19a300ue0()
        {
            return "ua6au04bd53fubc5c29757e014f962uu";
        }

        /// <summary>
        /// Like its neighbours, this returns a constant and reads no settings, so its result is
        /// unaffected by anything assigned to the instance.
        /// </summary>
        public static string u292f8d5686fc164ae8cau08533ddue4()
        {
            return "u47c46960047753387d2bccf72d62u05";
        }

        public static string u26ufe1b55e79c24u0eae5f6c7fuu67a()
        {
            return "u44f5ce5ebf3b5dd9bf199dabu60652u";
        }

        public static string u2u0ea191667ae0f73cb850d912182c0()
        {
            return "f8c77537f48a94a99ea1b12cdabefea5";
        }

        public static string u4u776u08d2e2dduab64u51d6eb83f07()
        {
            return "d5660577300092966ba29b143aaaa1dc";
        }

        public static string u1cff0067a4907e749a65ad77bu5ecau()
        {
            return "uff3u4e4be3a7a4bc9d140574ecc09c0";
        }

        public static string u9b3f9733u753547665bc48f3566b908()
        {
            return "d97ae924c2637d8bf5bbf2d57792396f";
        }

        public static string uc7239cbca30f0c95c69f486d77f48c0()
        {
            return "uu36024cdua2d4542f92c76a92c60419";
        }

        public static string ab3b80a9d3ca9bc3f5472402492fee43()
        {
            return "fa7208de38b30382b596678edbd0b57f";
        }

        public static string d97607b045e22638eb3dd32207ec94f7()
        {
            return "u1b883a5aac831b1471f8abbe134euba";
        }

        public static string d2c060cfb923b6b0960a43142936e028()
        {
            return "ud134c9856983cec963926b4a56cu89a";
        }

        public static string u8ed785375256e2fc1u62e21102f4560()
        {
            return "e515375ba90a47f6fadbc075d8d2edbb";
        }

        public static string a1864d405c7532fbdbfe2a369dbf89f5()
        {
            return "e0c2dfe7f68d802cad5147a3e4faee24";
        }

        public static string u4d6e5uffb7dbad53dauu4ddcb5f6aa5()
        {
            return "uf747b7u8adu0e2463687555d705uu04";
        }

        public static string uf12ue98ea44edf35u19d84e2ced2f9d()
        {
            return "d49c1b00d00554bc252a718a93bab493";
        }

        public static string u962150b16b0cc223fde6u89bf07b92b()
        {
            return "ua4f5f4552f0b030cf4c0e9c6fu9cd76";
        }

        public static string c737d07f6db57418619e6fc6249696cc()
        {
            return "d91376e2c1609b81dbff97bbb647b9e8";
        }

        public static string f1418e4bb3eb5930bddc5166800d1d4a()
        {
            return "u70d66bffd09f65c494e9f352025a9f6";
        }

        public static string ad99c9922b417dcb0e43a15d8beaac12()
        {
            return "u4au8a7493dee322284b942fd8f437bc";
        }

        public static string a8276b3ab178a957416a01e884b9c9d5()
        {
            return "u90525ce98c6fua92bfb1580c0f50920";
        }

        public static string u6c5udf0914a095afca6fdab0f76536e()
        {
            return "u39f626b06bub39bd7e2d4c5753872f9";
        }

        public static string uc5d607u7a4u3163e99ud313a51a79f2()
        {
            return "f170c8397fea42d07ddcff094e6440a4";
        }

        public static string f29897c6335885d5967b5676c469e9be()
        {
            return "ae040bd610b97641c43a1191b98a8768";
        }

        public static string u612ec5afd71faa70c0990edfe16d9uu()
        {
            return "u2bub6249buf85a2fu604115bb4865fe";
        }

        public static string u63u983c6uda24afe64ud52bcu3405d5()
        {
            return "u5929b425ebce2ba729ffd6a3a57198f";
        }

        public static string ua6uebf24f6f8678bu05c2452e513425()
        {
            return "b434897b0cbd12b9f7143887fb0fd8c5";
        }

        public static string u6ae67e404762d0164dc717bc424ufe3()
        {
            return "aa506e1ca638bd1bccb8ddaad8d47e84";
        }

        /// <summary>
        /// The final static method in the class, it also returns only its fixed literal and reads
        /// no instance state.
        /// </summary>
        public static string u8f7c121d59fac5f9dcuc2a8af8c3195()
        {
            return "u146bb624b66ub62153e3cdu5ce2u4ab";
        }

        /// <summary>
        /// The three Min and Max pairs hold bare integers; no unit is stated here, and the class
        /// neither clamps them nor rejects negatives or zero.
        /// </summary>
        public int IntervalListMin { get; set; }
        public int IntervalListMax { get; set; }
        /// <summary>
        /// Defaults to 1 in the constructor, matching IntervalListMin.
        /// </summary>
        public int IntervalNextPageMin { get; set; }
        public int IntervalNextPageMax { get; set; }
        /// <summary>
        /// Paired with IntervalDetailMax; a reader that picks a value between the two must handle a
        /// minimum larger than the maximum if a caller assigns one.
        /// </summary>
        public int IntervalDetailMin { get; set; }
        public int IntervalDetailMax { get; set; }

        /// <summary>
        /// A single string rather than a collection, so any splitting into individual filters is
        /// left to the code that consumes it.
        /// </summary>
        public string FilterUrls { get; set; }

        /// <summary>
        /// Defaults to false; when set to true it is the only boolean in this class that a caller
        /// can flip.
        /// </summary>
        public bool IsSaveOnlyHasPhone { get; set; }
    }
}
