/*
 * Checks a typed username and code against a list of accounts fixed in code. UtenteRaltaria pairs
 * a name with a stored code, UtentiRaltaria fills a list of such pairs in its constructor, and
 * Contiene hashes the typed code with Impronta before scanning that list for an entry whose name
 * and hash both match. The list is the only state, built separately for each instance, and
 * construction is the only step needed before Contiene can be called. Both parts must match
 * exactly, case included, so a typed code is accepted only if hashing it gives exactly the stored
 * string.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace Quick_Dislipidemie_2 {
    /// <summary>
    /// Holds the fixed list of accounts a login is checked against. The list is built once per
    /// instance in the constructor, and nothing in this class adds, removes or sorts entries
    /// afterwards, so the order below is the order callers see. Each code is held as its SHA-256
    /// (see Impronta), not as typed.
    /// </summary>
    public class UtentiRaltaria {
        /// <summary>
        /// Read by both Contiene and the Utenti getter; assigned only in the constructor, so it is
        /// never null once an instance exists, and each instance builds its own list.
        /// </summary>
        private List<UtenteRaltaria> utenti;
        public UtentiRaltaria() {
            utenti = new List<UtenteRaltaria>();

            // The second argument must already be the upper-case hex SHA-256 string, 64 characters
            // long, because Contiene compares it with Impronta's output using ordinal ==; a code
            // written here as typed, or as lower-case hex, could never be matched.
            utenti.Add(new UtenteRaltaria("TEST", "8BB0CF6EB9B17D0F7D22B456F121257DC1254E1F01665370476383EA776DF414"));
            // Usernames are kept exactly as written, padding digits included, so a typed "Utente1"
            // is a different name from "Utente001" and matches nothing.
            utenti.Add(new UtenteRaltaria("Utente001", "B7461B4AEDDA5B173971474DED7234F9D06893787B0E7FBFCDBA2819C45B9C51"));
            utenti.Add(new UtenteRaltaria("Utente002", "AE4F32DFA048368DAB82538A2B4BBE68A0A5D40CA83D66E9B3457B37EEACD26A"));
            utenti.Add(new UtenteRaltaria("Utente003", "C626B809F717E8E32AF578912EFDC902272A0BE88B1F377DD1580E347E9EDF7B"));
            utenti.Add(new UtenteRaltaria("Utente004", "FE541964ECEE668E71B47CD5E3D42AD959464A0AE4887D2E218FA83B654C7225"));
            utenti.Add(new UtenteRaltaria("Utente005", "24204588D7224111B389EF1C4A75C284FBA23FA9ECE28CF0728830DC628CE7F2"));
            utenti.Add(new UtenteRaltaria("Utente006", "9E243141C5FF65134F1ABC5379F5DFB8C4B0644DBE67B578C4ACE11697B8E609"));
            utenti.Add(new UtenteRaltaria("Utente007", "8763022F29C57ECB2F82A2078350FF5456BDBB4956332B9573DE535A309EBDC5"));
            utenti.Add(new UtenteRaltaria("Utente008", "70A834BCA4578B60A0620B3A60D3E2B5D1ED53C33B661DBE85454C9C7C94EA64"));
            utenti.Add(new UtenteRaltaria("Utente009", "BD7BA8F5A80625A4F51CF35C18BD9E73E265E8129BB302CA77694AB204A13574"));
            utenti.Add(new UtenteRaltaria("Utente010", "508C64839BCC5C57DC56CB898A5188452B75A943611C8C04A627FC7C7CFC4818"));
            utenti.Add(new UtenteRaltaria("Utente011", "70BB3F3DE86C99540789B0ACC2895C54404CC11988783619CAC0A88385C44F2D"));
            utenti.Add(new UtenteRaltaria("Utente012", "790558BD8B126A8B97731D2C02BA049D316FDF73DF90778D0B28C6810544402D"));
            utenti.Add(new UtenteRaltaria("Utente013", "72AC6279B272548A334ED1C117AEBC2D85A7D41AAF64D8D07193F6018EBC7E7A"));
            utenti.Add(new UtenteRaltaria("Utente014", "5A1E3F8CF3944E84C351E9E962585E7492D3539E396FA6B4AE78DA839BEF82CE"));
            utenti.Add(new UtenteRaltaria("Utente015", "32904FA1031660E87BC9E324DB666C1EBAE342637D7015D1C17F422C2CE1EF16"));
            utenti.Add(new UtenteRaltaria("Utente016", "01D3D4F2394AAFDEFB040352D67D9AB3C04EB1323942C999D2EC51B390BD06E0"));
            utenti.Add(new UtenteRaltaria("Utente017", "7913F517A0E1239AE20399428806E37B8D912CBEBF8FE461CD3F4D7ABC3D4987"));
            utenti.Add(new UtenteRaltaria("Utente018", "42CFF0E9F9C47DA65D9611B949D3186AF683A1DA76E8FB0A18DE7CD12A1805CB"));
            utenti.Add(new UtenteRaltaria("Utente019", "9488859FB94CD9F07F640EFFB0D0EFDBAA2C517EE01E8B2D594F6121E78C7ACB"));
            utenti.Add(new UtenteRaltaria("Utente020", "239F5233E454EDF98909DEA2AB9F4FF8F7E49391258355143D940301560C5FA7"));
            utenti.Add(new UtenteRaltaria("Utente021", "F348C5EF23605B80D8617A179406CA6F47B72BFE5A47CA3876328391FC6BD312"));
            utenti.Add(new UtenteRaltaria("Utente022", "09748D3D888A2DAAB4AA748C69FCF50A1DCDBB60EB5C80381A8CA6239E949C07"));
            utenti.Add(new UtenteRaltaria("Utente023", "9B6A7C7DF2C29C67E05EA3D5FA65456F51B58E0D4194E8E156FBC7970ABBF5D6"));
            utenti.Add(new UtenteRaltaria("Utente024", "CBB2115C49DFB73760FE563754460619E5B6210A614579936AD71A26503933DB"));
            utenti.Add(new UtenteRaltaria("Utente025", "AE70B9B8D0B0B61D64212F81FE6FF8C4DFC60F05AD13C97C7118B0A64E6C5B0C"));
            utenti.Add(new UtenteRaltaria("Utente026", "A80D43A8807569B34936AC3A92FB9217EEF4B6F576D65B2D4C86AD92FCEC869E"));
            utenti.Add(new UtenteRaltaria("Utente027", "7B5C1C62D9F81CE393DBED6C176A5B0AA72E056EF9BD6581DFC6A1AB2D4A40C7"));
            utenti.Add(new UtenteRaltaria("Utente028", "64D5C1CAA2C550481E2AB88ADA84A26A4D899A3F40E24096864DE77C2C204053"));
            utenti.Add(new UtenteRaltaria("Utente029", "B3B2FFEEB2C56436D9B017D4E7290A3C429321BEAF093B00EDC0927D4184E2DB"));
            utenti.Add(new UtenteRaltaria("Utente030", "A45ACFDE2CFFB8B64B0CEDD177E34F2A00E9D301678965FF2E3F3292CE22A537"));
            utenti.Add(new UtenteRaltaria("Utente031", "97F997355F5F638B6BA63E4866697827D7FB9C5982968008465650E8448B9153"));
            utenti.Add(new UtenteRaltaria("Utente032", "EE73E0A7F750549507A60C467B4D4BCA0DD74394A3F7569E8033E744B9D7697F"));
            utenti.Add(new UtenteRaltaria("Utente033", "B54FBEF436678A0C202650BD29D96E4E8CC0D4189CA2DE34080F288E6A9B50D3"));
            utenti.Add(new UtenteRaltaria("Utente034", "1B5A22FE58D267888226131972489EC641BF9D8A4E27B5E6EA995BA71B2F7244"));
            utenti.Add(new UtenteRaltaria("Utente035", "95FCAFA036499A71DA45890BE92BFA4D2A271C96BB811714C45C58FE7B622480"));
            utenti.Add(new UtenteRaltaria("Utente036", "3E99ECB200D8FE621E3C28CA04C1DD099A42CCF25214A967EEF9816F3E04117E"));
            utenti.Add(new UtenteRaltaria("Utente037", "1FA0F2DFE24ABDED94B0BC29BB83E7902557D1B83F412B85060BD3835808690C"));
            utenti.Add(new UtenteRaltaria("Utente038", "0E5E8CA65CC0866E6871D732FB6622D4D0B6D7D8E428A928CD11BFEB9F7ECDC3"));
            utenti.Add(new UtenteRaltaria("Utente039", "8F2022D0AFA4AB676D3D98C7F3C87AD27D61840CE47AD261BAFF0C424E500D81"));
            utenti.Add(new UtenteRaltaria("Utente040", "B60A3580F58E0696FAA54F52FEF1B8193407BD45390868F12151A2BB7C5A4526"));
            utenti.Add(new UtenteRaltaria("Utente041", "48F87E3CF26073C4A84B962A642E9460C7DEE50A497A9FC9C397400FDDA6BD7D"));
            utenti.Add(new UtenteRaltaria("Utente042", "E746A1ECE0B04A62794B630D744064D8FEA81157FBC350550EB86E3A40E75D6A"));
            utenti.Add(new UtenteRaltaria("Utente043", "E5967D7CF25D434F07AEBC21B2C5325E7D71959CC77BD20A4D47826879510063"));
            utenti.Add(new UtenteRaltaria("Utente044", "77C00DAEA05F6BD5B842384B6EEB586D05482603A899ACDA59BFE032F37E2A6D"));
            utenti.Add(new UtenteRaltaria("Utente045", "60D4D1D08E494C6B9EA548174F676E0DB081D379F7CD45A48D98FDB9D233C721"));
            utenti.Add(new UtenteRaltaria("Utente046", "0FC0A13AD3B2EA2CB730B569C139E5439C1843F487BED7AFD31D053AA92A469E"));
            utenti.Add(new UtenteRaltaria("Utente047", "5A8A544766D8BA603F5BD64459158F5345DC64D09A5FDDD9969C6BEACB166A96"));
            utenti.Add(new UtenteRaltaria("Utente048", "6D7338331227ED1DF46857E8A87EBC7DFBBBA71AD690CC84F68DFBAFB46056EE"));
            utenti.Add(new UtenteRaltaria("Utente049", "07D0CF742BF8F226603E05EF78C55F99463A258D8C5E207C06072F5633BF0982"));
            // This username also appears on the line above with another hash; Exists accepts
            // whichever entry matches first, so a login under this name succeeds with a code whose
            // hash equals either stored value.
            utenti.Add(new UtenteRaltaria("Utente049", "DEAAEAB787F1D7E7C64CE5D2AC9028C7A9C6C3F91C768BF1FE7D4ADBFB043C65"));
            utenti.Add(new UtenteRaltaria("Utente050", "F3E01170BBE9031ECB1CDAA3B84E68693E38A55F882E5B9E7354FAD2C34E5271"));
            utenti.Add(new UtenteRaltaria("Utente051", "9BD98556DBA4BADD451170C01A82C1C87A74A88B9646964AA45F177777A5E7C4"));
            utenti.Add(new UtenteRaltaria("Utente052", "B7840C8CA742A227DA22A320F84594DD141A5E7342C7357D0D6EF7BD58ADC3D2"));
            utenti.Add(new UtenteRaltaria("Utente053", "2CA245D3D9606E56C71E254B136D8CB5A7078125514E0B2742F7704BAC670F53"));
            utenti.Add(new UtenteRaltaria("Utente054", "32E1B31A8D42309BCDB3DFB34FD7803411F016EA6BF4A6D0769DA56C34A62C12"));
            utenti.Add(new UtenteRaltaria("Utente055", "8154F045680E3D0A2AE3F5B87DD7DC881301DE101D6DBDEA318B9CACB1E5004E"));
            utenti.Add(new UtenteRaltaria("Utente056", "E290DFF366BEBDE2ABDEE8970B744DC316408FE6572CD85DD7543A75CBB5C21A"));
            // Same situation as above: two entries share this name, so a code matching either hash
            // is accepted.
            utenti.Add(new UtenteRaltaria("Utente056", "CF8664EEAC94990D99AC17CAA9B8693AF5734369611F4A04E587777335ACC3DF"));
            utenti.Add(new UtenteRaltaria("Utente057", "F7DC312186BB4EF2375D49021817A07FB5B384FC0DB9AB1207D612F09A408CFA"));
            utenti.Add(new UtenteRaltaria("Utente058", "F9BC804A336549EB2A18893C9A1A170636C244C6EA9584BBF08178F83CA9ED59"));
            utenti.Add(new UtenteRaltaria("Utente059", "C2C49DD3804C3BD47BBFBC64E8B8C222862D3EA350C12C01E74CBA20CB612F16"));
            utenti.Add(new UtenteRaltaria("Utente060", "09EA8F4F4141950E113887F76DE0C9A172AACF619B4EF4CDB9D7A6BD27EFFA0A"));
            utenti.Add(new UtenteRaltaria("Utente061", "836844686E414B7DF4B7E6961D1862E994B9C5379126A23DB1C3808F848F20E1"));
            utenti.Add(new UtenteRaltaria("Utente062", "A4DF73B2B6F80B6B16D48A30EC90F684F31223C4D654829E101276A63397E8B6"));
            utenti.Add(new UtenteRaltaria("Utente063", "19640D93D8A995CDE9890B672AA74BB615A43C5716AE39DAD5F7DFE023089933"));
            utenti.Add(new UtenteRaltaria("Utente064", "E59B621931A459AC3FFB6D1E8DE3181ABE2434FA79DFB51CF38FED1004FD4AC4"));
            utenti.Add(new UtenteRaltaria("Utente065", "C00FF2FDBA7D2FECD2E90994D1AF098369A473B8807AE80B61649CA58E79F82C"));
            utenti.Add(new UtenteRaltaria("Utente066", "694AD994336D9BB6626AB50EEFE6EF15413A301DAA89E2DE3FEBA9030E0AD651"));
            utenti.Add(new UtenteRaltaria("Utente067", "1FBF7D66DE419CF19FD398E5925A85A06E08150B6D5A4B4A0505A82305B6F549"));
            utenti.Add(new UtenteRaltaria("Utente068", "5450E4941D95122B8698CAB5C45CF72C384EC226F99324E87B7A3A8D684E5D76"));
            utenti.Add(new UtenteRaltaria("Utente069", "964185732757CEC17C7D4463EE6230284B1D9876177E2F94AAB887CAD5A39A0A"));
            utenti.Add(new UtenteRaltaria("Utente070", "788AD5CC7A3A49545064C1D0997D79F61F85FCFA6ACFF9E307DC43158EA0BB79"));
            utenti.Add(new UtenteRaltaria("Utente071", "E8438FF3B4FFDAEDE08503A4C237E1C0ED53D424766224E07D2490936C13A8AD"));
            utenti.Add(new UtenteRaltaria("Utente072", "2A846CD3B8F287DAC8C3625946AEE4C9E8918BD600E30BB7FD898FC4202523B6"));
            utenti.Add(new UtenteRaltaria("Utente073", "84E433D1DBCC3A3EA2AF8F4B2C400DE9BA87FF9D601A1E9772985342C0ABBD9C"));
            utenti.Add(new UtenteRaltaria("Utente074", "67704842C6A8CA29F77DFEF293428BDB7A2D843FEFF7DBECC3C5DDA02654F6DA"));
            utenti.Add(new UtenteRaltaria("Utente075", "2648449272E001434530C51B24A4945B93145531859BE6319DBB66DA7C4B29C1"));
            utenti.Add(new UtenteRaltaria("Utente076", "EB9EBA3E234D0F1DB9328EE1EDF938BA9A4FD33268C6F2D48D72C845964D73D9"));
            utenti.Add(new UtenteRaltaria("Utente077", "6698D4C5BD59CDCB2ECA4DD6BACF84A515BB6077D3A6B72AE4262B5A30EA262F"));
            // Again two entries share one name, and a code matching either of their hashes is
            // accepted.
            utenti.Add(new UtenteRaltaria("Utente077", "E95014F155AD6D87D2DF4CEDFA3AB03D2DA4318B42F6B3887BAB04D888C4F323"));
            utenti.Add(new UtenteRaltaria("Utente078", "55C45A6149A688FA41D0BAF80F786F53735021401FC777CCA40839348C16AE62"));
            utenti.Add(new UtenteRaltaria("Utente079", "498276C09F53071EC35AFD3CC935A5639847724879664A343F58515D4D125EF8"));
            utenti.Add(new UtenteRaltaria("Utente080", "653B03D970A25E7B0E3E32189F1F969FA8B773156B2CD0E982B582179CD8415F"));
            utenti.Add(new UtenteRaltaria("Utente081", "0A6B282AE69A507DFAAA78E95660C81F143866388E377AB45ECE54A571F90257"));
            utenti.Add(new UtenteRaltaria("Utente082", "E476619EE6ED8269073546D0D34CF51197B4271F57C820C201E8E307A45C6129"));
            utenti.Add(new UtenteRaltaria("Utente083", "AC5574A359A44AB2DBD700E456A0B572BC0C57099422D178D3E0D6AA07FBDE71"));
            utenti.Add(new UtenteRaltaria("Utente084", "FD018FF25F010CBE78943997A11F04F0B5E395594BFF1B4C82B5A5BB66F127C3"));
            utenti.Add(new UtenteRaltaria("Utente085", "465364C39DFDAF164BD9D8299F2405EA659230B6E86E23590F551807C1B9B234"));
            utenti.Add(new UtenteRaltaria("Utente086", "33739DEE5B12AC5367E34FC22533942FD4F8A859EA3C08FD6B4CDC858E6CD93E"));
            utenti.Add(new UtenteRaltaria("Utente087", "EE7D643A1E88B034D47D427ED420DF335FB057F3658FA2BD0C672A2390B2D0B8"));
            utenti.Add(new UtenteRaltaria("Utente088", "4F70667AFB4C456418C80B9A5693C5D3619B464832141BB534B09A03F5C22523"));
            utenti.Add(new UtenteRaltaria("Utente089", "BF3197D2ACF2B6882FA5072B96AE86A8520AE2A5F2510748BF575E17DC8D4873"));
            utenti.Add(new UtenteRaltaria("Utente090", "E72D38E955E023D50C951081B6D86EB0E37361ED8F24CF5913CCD5FF5158B79A"));
            utenti.Add(new UtenteRaltaria("Utente091", "D3A1F4A4FBEA034F0967B3FE974F2E9AE5D2C5A37B8DD0AA93CD4081F6966B3F"));
            utenti.Add(new UtenteRaltaria("Utente092", "256132E6D34DD6C4A5466225451018877E4319EA19643B3E952D27E789E15EAB"));
            // These three usernames differ only in their last characters and carry one identical
            // hash, so the same code is accepted under each of the three spellings. Names are
            // compared ordinally with no Unicode normalization, so an accented letter typed in a
            // different normalization form from the one in this source, or typed without the
            // accent, matches only the entry spelled that exact way.
            utenti.Add(new UtenteRaltaria("Utente093à", "C9D3FEF7E41B6148084D7AEC8B2FA17C8A390BAA736D86356024C00B99581885"));
            utenti.Add(new UtenteRaltaria("Utente093a'", "C9D3FEF7E41B6148084D7AEC8B2FA17C8A390BAA736D86356024C00B99581885"));
            utenti.Add(new UtenteRaltaria("Utente093a", "C9D3FEF7E41B6148084D7AEC8B2FA17C8A390BAA736D86356024C00B99581885"));
            utenti.Add(new UtenteRaltaria("Utente094", "F4022605E0415014496B36D2A245F4EA90415CD3FFDF57B2F0E0C4CF04D8EF1B"));
            utenti.Add(new UtenteRaltaria("Utente095", "4639B4D1998932995F9CDA571B87F0DA8C539B3DC881267BD5B1444C71EDB1FA"));
            utenti.Add(new UtenteRaltaria("Utente096", "E7BCDD3CEE10C2EF8E0E611B78FF8479B4C356CC8891605171250901A30F71B7"));
            utenti.Add(new UtenteRaltaria("Utente097", "D7FE9DD340359222535ACAFC85CBC8DF3F83510AF4188265089E1B61EC4803A9"));
            utenti.Add(new UtenteRaltaria("Utente098", "7A74AFF9A80B55A9713B197424CD3AC45D46EC23A954CC5A4684F9AA3529A356"));
            utenti.Add(new UtenteRaltaria("Utente099", "95F9DE095C5B9A568716A1145DADE8DB9F0EBEB31BADECCD7D72044056453F25"));
            utenti.Add(new UtenteRaltaria("Utente100", "E02C3705537496A5AA34062034CACC2C101E4FB0FD9305590C1920FE554BDFB8"));

            // Same name and hash as the Utente090 entry earlier in the list; since Exists stops at
            // the first entry that matches, this one never changes what Contiene returns, though
            // it still appears as an extra item in Utenti.
            utenti.Add(new UtenteRaltaria("Utente090", "E72D38E955E023D50C951081B6D86EB0E37361ED8F24CF5913CCD5FF5158B79A"));


            // Position in the list only matters to code that reads Utenti; Contiene's answer is
            // the same wherever an entry sits, because it only asks whether any entry matches.
            utenti.Add(new UtenteRaltaria("Utente101", "FF539AF601EE9CB4B6DCC6A5943AEF1CCBD18DE8C2AF28E1BBC09AA675DD32A8"));
            utenti.Add(new UtenteRaltaria("Utente102", "9336A0DC4A46476FA43A8AE569940B66F096A4A3F804198FE74C71382DD650F8"));
            utenti.Add(new UtenteRaltaria("Utente103", "3B14BEC592D02ABE938E99E109B58ADB3F4EAC8BFE313CA50065AC40DB0E45EE"));
            utenti.Add(new UtenteRaltaria("Utente104", "8D72AFCED8C186A43A8485E3B6A37B3BACB919F023972BEB5C875772A618B446"));
            utenti.Add(new UtenteRaltaria("Utente105", "5C866F53CD500E4844AF653C0ECA224723B0876A77DB26B3C68A821EBAB9BCAE"));
            utenti.Add(new UtenteRaltaria("Utente106", "314519E41A3434EB2F3B239C7411D47E6A7198DEA6D4F79B01B5FF599B2BEEB0"));
            utenti.Add(new UtenteRaltaria("Utente107", "392945F71692FDB8068D7E8336A4C1FCAA952CE010C5EBDF1CBC9AE4FD762FF9"));
        }

        /// <summary>
        /// Returns the live list, not a copy: entries added or removed through it change what
        /// Contiene on the same instance accepts, and an added entry must carry an already hashed
        /// code to ever be matched.
        /// </summary>
        public List<UtenteRaltaria> Utenti { get { return utenti; } }

        /// <summary>
        /// True when one entry holds both this username and this code (ordinal comparison).
        /// </summary>
        public bool Contiene(string username, string codice) {
            // Hashed once before the scan rather than once per entry. A null codice makes
            // Encoding.UTF8.GetBytes inside Impronta throw ArgumentNullException, so the call
            // fails before any comparison is made.
            string impronta = Impronta(codice);
            // Exists walks the list in order and returns true at the first entry whose name and
            // hash both equal the inputs under ordinal, case-sensitive ==; it returns false if it
            // reaches the end. No trimming or case folding is done, so "test" or "TEST " do not
            // match the TEST entry. A null username matches nothing, since no entry has a null
            // name.
            return utenti.Exists(u => u.Username == username && u.Codice == impronta);
        }

        /// <summary>
        /// SHA-256 of the code's UTF-8 bytes in upper-case hex: the form the list holds, so the
        /// codes themselves are not written in the program.
        /// </summary>
        private static string Impronta(string codice) {
            // A new hasher is created for each call and disposed by the using block once the hash
            // is returned; the method keeps no state between calls, so concurrent calls never
            // share a hasher.
            using (SHA256 sha256 = SHA256.Create()) {
                // BitConverter.ToString writes each of the 32 hash bytes as two upper-case hex
                // digits joined by dashes, so bytes 0x0A, 0xFF become "0A-FF", and Replace then
                // gives "0AFF"; the full result is 64 characters in the same form as the stored
                // codes. Changing the text encoding, the letter case or the dash removal here
                // would stop every stored code from matching.
                return BitConverter.ToString(sha256.ComputeHash(Encoding.UTF8.GetBytes(codice))).Replace("-", "");
            }
        }
    }
}
