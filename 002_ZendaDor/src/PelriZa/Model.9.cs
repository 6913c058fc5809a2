using System;

namespace PelriZa
{
    public partial class Model
    {
        public partial class CashSegmentCumulativeSC
        {
            /// <summary>
            /// Every property in this class only reads or writes a field declared in another part
            /// of the partial class. Nothing here computes, validates or rounds, so the callers
            /// that fill these values must keep them consistent with each other.
            /// </summary>
            public double NPAVERAGE
            {
                get { return cea16f4a0cd49aafe4c69e10db7df7783; }
                set { cea16f4a0cd49aafe4c69e10db7df7783 = value; }
            }

            public double NSAVERAGE
            {
                get { return c7cb477a77a902d15dbfa8fbae315ae53; }
                set { c7cb477a77a902d15dbfa8fbae315ae53 = value; }
            }

            /// <summary>
            /// This is a separate field from NPAVERAGE. Setting one leaves the other at its
            /// previous value, which is 0 on a new instance.
            /// </summary>
            public double NPURCHAVG
            {
                get { return ca3e145ed155b2a3194af882f5c494dc9; }
                set { ca3e145ed155b2a3194af882f5c494dc9 = value; }
            }

            public double NSALESAVG
            {
                get { return c25b88ac3835a7f7d9faa03e473843db1; }
                set { c25b88ac3835a7f7d9faa03e473843db1 = value; }
            }

            /// <summary>
            /// NNETAVERAGE, NAVERAGE and NNAVERAGE are three independent fields. No property here
            /// keeps them equal.
            /// </summary>
            public double NNETAVERAGE
            {
                get { return cd91ba06d64b9b62e7406ff7a4a914852; }
                set { cd91ba06d64b9b62e7406ff7a4a914852 = value; }
            }

            public double NMARKET
            {
                get { return c45f0f5d688e13355410c219b1c6179f4; }
                set { c45f0f5d688e13355410c219b1c6179f4 = value; }
            }

            public double NMARKETRATE
            {
                get { return cdce49e533b5452bd7962af42d272fae2; }
                set { cdce49e533b5452bd7962af42d272fae2 = value; }
            }

            public double NPRVCLOSEPRICE
            {
                get { return c54e78c2f53e258ecc80d85c55e860e0e; }
                set { c54e78c2f53e258ecc80d85c55e860e0e = value; }
            }

            public double NHIGHPRICE
            {
                get { return ca4d81df2f5ea3b2afd7bd3544406ce82; }
                set { ca4d81df2f5ea3b2afd7bd3544406ce82 = value; }
            }

            public double NLOWPRICE
            {
                get { return ca003a278147be676c839f51851444810; }
                set { ca003a278147be676c839f51851444810 = value; }
            }

            public double NOPENPRICE
            {
                get { return caa567137e56316a1826b9a053d0f2f29; }
                set { caa567137e56316a1826b9a053d0f2f29 = value; }
            }

            public double NLOWERCIRCUITLIMIT
            {
                get { return c46bd63ff787b9b4fe9251d016445e948; }
                set { c46bd63ff787b9b4fe9251d016445e948 = value; }
            }

            public double NUPPERCIRCUITLIMIT
            {
                get { return ce3cc886cef348729a0cb198e44c2bad9; }
                set { ce3cc886cef348729a0cb198e44c2bad9 = value; }
            }

            /// <summary>
            /// Counts and quantities are held as double, so a client reading them may receive a
            /// value such as 5.0 rather than 5.
            /// </summary>
            public double NNOOFTRADES
            {
                get { return c7e037f64440c100e2a86e37bac4c86d2; }
                set { c7e037f64440c100e2a86e37bac4c86d2 = value; }
            }

            public double NVOLTRADEDTODAY
            {
                get { return c97966c92a45c7e6126bd913bc0b31be9; }
                set { c97966c92a45c7e6126bd913bc0b31be9 = value; }
            }

            public double NVOLQUANTITY
            {
                get { return c033bce76b22408ada47d074a60d00f9d; }
                set { c033bce76b22408ada47d074a60d00f9d = value; }
            }

            public double NSTRIKEPRICE
            {
                get { return c0e687bfc706481b8eff0ab65dc33172d; }
                set { c0e687bfc706481b8eff0ab65dc33172d = value; }
            }

            /// <summary>
            /// This string stays null until something sets it, so readers should handle null as
            /// well as empty.
            /// </summary>
            public string OPTIONTYPE
            {
                get { return c58ea1fc671c471f81b93579872d78f9b; }
                set { c58ea1fc671c471f81b93579872d78f9b = value; }
            }

            public double NMULTIPLIER
            {
                get { return ce3b96e2df319dc826ac77f60fb9a9ea4; }
                set { ce3b96e2df319dc826ac77f60fb9a9ea4 = value; }
            }

            /// <summary>
            /// DateTime is a value type. An unset date reads as DateTime.MinValue (0001-01-01), not
            /// null, so a check for "no date" must compare against that value.
            /// </summary>
            public DateTime DLASTUPDATEDATE
            {
                get { return cb01038029fe71e4809baf4d6f7b46536; }
                set { cb01038029fe71e4809baf4d6f7b46536 = value; }
            }

            public double N52WEEKLOW
            {
                get { return cded205f566b2af2c7329c6b121afc6a1; }
                set { cded205f566b2af2c7329c6b121afc6a1 = value; }
            }

            public double N52WEEKHIGH
            {
                get { return c6de87a283197227aaa3f9361c06dc611; }
                set { c6de87a283197227aaa3f9361c06dc611 = value; }
            }

            /// <summary>
            /// Money is held as double, so sums can drift. For example, 0.1 + 0.2 gives
            /// 0.30000000000000004, which is why equality checks on totals should allow a tolerance
            /// or round first.
            /// </summary>
            public double NMARKETVALUE
            {
                get { return c5320f302ccd8c8eacc51640dcc6fa2d3; }
                set { c5320f302ccd8c8eacc51640dcc6fa2d3 = value; }
            }

            /// <summary>
            /// NPROLOSS, NPROFITLOSS, NOVERALLPRLO and NUNREALPRLO are each stored on their own.
            /// None of them is computed from another here.
            /// </summary>
            public double NPROLOSS
            {
                get { return c7e17543867c89df33537382c1dee0c13; }
                set { c7e17543867c89df33537382c1dee0c13 = value; }
            }

            public string CTERMCODE
            {
                get { return cf0eb9d0b3fbbac3aecdac77495047207; }
                set { cf0eb9d0b3fbbac3aecdac77495047207 = value; }
            }

            public double NDRQUANTITY
            {
                get { return c3b7137938c7b2dbf62f0ff2e0bc73e15; }
                set { c3b7137938c7b2dbf62f0ff2e0bc73e15 = value; }
            }

            public double NDEBITVALUE
            {
                get { return cb0cb9c93e7ad78ba79ce4d1210031968; }
                set { cb0cb9c93e7ad78ba79ce4d1210031968 = value; }
            }

            public double NCRQUANTITY
            {
                get { return c3a4c2b8d891efa920ae59019f746cf7d; }
                set { c3a4c2b8d891efa920ae59019f746cf7d = value; }
            }

            public double NCREDITVALUE
            {
                get { return caee944b75dc04123466e87ad4651ee06; }
                set { caee944b75dc04123466e87ad4651ee06 = value; }
            }

            /// <summary>
            /// NNETQUANTITY is not derived from NDRQUANTITY and NCRQUANTITY. If those change, it
            /// keeps whatever was last assigned to it.
            /// </summary>
            public double NNETQUANTITY
            {
                get { return c70a48a6fb5602b55dffef6cf61f293d0; }
                set { c70a48a6fb5602b55dffef6cf61f293d0 = value; }
            }

            public double NDELVALUE
            {
                get { return c84386d42254679f6ded36b6c2ae16368; }
                set { c84386d42254679f6ded36b6c2ae16368 = value; }
            }

            public double NAVERAGE
            {
                get { return c76d1cf2fa62c90f3450200c7698d1361; }
                set { c76d1cf2fa62c90f3450200c7698d1361 = value; }
            }

            public double NSPECDRQTY
            {
                get { return c77146632c0e2e817ff275a661bae3c92; }
                set { c77146632c0e2e817ff275a661bae3c92 = value; }
            }

            public double NSPECDRVALUE
            {
                get { return cf6f9931c015df2b87d5b7a4d61f7f1a2; }
                set { cf6f9931c015df2b87d5b7a4d61f7f1a2 = value; }
            }

            public double NSPECCRQTY
            {
                get { return cf9dbee84cb8c0d0776cd082426a298cd; }
                set { cf9dbee84cb8c0d0776cd082426a298cd = value; }
            }

            public double NSPECCRVALUE
            {
                get { return c3a65d3c8e805f8fe114c79f0ea4ef599; }
                set { c3a65d3c8e805f8fe114c79f0ea4ef599 = value; }
            }

            /// <summary>
            /// Cterminal and CTERMCODE back different fields, so writing one never changes the
            /// other.
            /// </summary>
            public string Cterminal
            {
                get { return cd4c4bc3d56b740b48e8075ecb3f9a725; }
                set { cd4c4bc3d56b740b48e8075ecb3f9a725 = value; }
            }

            /// <summary>
            /// This is independent of NAVERAGE despite the similar name.
            /// </summary>
            public double NNAVERAGE
            {
                get { return ceabc81fcbb38f67a2c8b1fbe1635c85d; }
                set { ceabc81fcbb38f67a2c8b1fbe1635c85d = value; }
            }

            public double NBROKERAGE
            {
                get { return ca46cff7226e348be4ead9bbb4ff22d69; }
                set { ca46cff7226e348be4ead9bbb4ff22d69 = value; }
            }

            public double NPURLOT
            {
                get { return ca299186c195c2285237e2b296731d927; }
                set { ca299186c195c2285237e2b296731d927 = value; }
            }

            public double NSALELOT
            {
                get { return c9ee1b7e33037ad170be317ba4e7c241d; }
                set { c9ee1b7e33037ad170be317ba4e7c241d = value; }
            }

            public double NNETLOT
            {
                get { return ca727cc562d931f4fcccd34cfd3212b42; }
                set { ca727cc562d931f4fcccd34cfd3212b42 = value; }
            }

            /// <summary>
            /// BrokPlusPL and NBROKPLUSPROLOSS are separate fields, and nothing here copies one
            /// into the other.
            /// </summary>
            public double BrokPlusPL
            {
                get { return cff0b5da87933a3e1855f591074ae5845; }
                set { cff0b5da87933a3e1855f591074ae5845 = value; }
            }

            public string CBSESCRIPCODE
            {
                get { return ce46b96aeac6dd57e51c833a75d5240cd; }
                set { ce46b96aeac6dd57e51c833a75d5240cd = value; }
            }

            public string CBSFLAG
            {
                get { return cc12303dcdc8d5ae9333d6f884b750531; }
                set { cc12303dcdc8d5ae9333d6f884b750531 = value; }
            }

            public string CISINCODE
            {
                get { return c7e2c1c02f725095c54ecaf739a6328cb; }
                set { c7e2c1c02f725095c54ecaf739a6328cb = value; }
            }

            public string CNSESERIES
            {
                get { return c5fceae17cd54442f3896d4b826928c32; }
                set { c5fceae17cd54442f3896d4b826928c32 = value; }
            }

            public string CNSESYMBOL
            {
                get { return c7fc152507724771d3c0532e7c14d093a; }
                set { c7fc152507724771d3c0532e7c14d093a = value; }
            }

            public string CRELATIONSHIPCODE
            {
                get { return c52fbe5e3dd4c99f62ebdde4e0b947bc7; }
                set { c52fbe5e3dd4c99f62ebdde4e0b947bc7 = value; }
            }

            public string CSETTLEMENT
            {
                get { return cf67c33bf8adc434093769f5bae812538; }
                set { cf67c33bf8adc434093769f5bae812538 = value; }
            }

            public double NBROKPLUSPROLOSS
            {
                get { return c77cc831b5cac7db09a40cc82434bb900; }
                set { c77cc831b5cac7db09a40cc82434bb900 = value; }
            }

            public double NPMKTAVERAGE
            {
                get { return ca0794e18c1f4f4ea08b0dded650d072b; }
                set { ca0794e18c1f4f4ea08b0dded650d072b = value; }
            }

            public double NSMKTAVERAGE
            {
                get { return c329cde1fdd3dc58ff1e534e05551a40e; }
                set { c329cde1fdd3dc58ff1e534e05551a40e = value; }
            }

            public double NTODAYPROLOSS
            {
                get { return cc13d0a424ac44d4ee5b4bc2d35db5b88; }
                set { cc13d0a424ac44d4ee5b4bc2d35db5b88 = value; }
            }

            /// <summary>
            /// The charge and tax totals are not summed from the per-item allocation fields below.
            /// Each one holds only what was assigned to it.
            /// </summary>
            public double NTOTALGST
            {
                get { return c208720759dd8b252b74071c56a69d52b; }
                set { c208720759dd8b252b74071c56a69d52b = value; }
            }

            public double NTOTALOTHERCHARGES
            {
                get { return cce221601c5c84b70d5c6111c59513e43; }
                set { cce221601c5c84b70d5c6111c59513e43 = value; }
            }

            public double NTOTALSTAMP
            {
                get { return c24a76058528bf78ee531c5832c2337df; }
                set { c24a76058528bf78ee531c5832c2337df = value; }
            }

            public double NTOTALSTTDEL
            {
                get { return c3cafc1688c0cf085a867a4eac0992075; }
                set { c3cafc1688c0cf085a867a4eac0992075 = value; }
            }

            public double NTOTALSTTJOB
            {
                get { return ccc10c871dd858d90eaa8da49d3780233; }
                set { ccc10c871dd858d90eaa8da49d3780233 = value; }
            }

            public double NCROSSCURRPROLOSS
            {
                get { return c7da5cb4a92cfc1f0b883ed870bcdc35b; }
                set { c7da5cb4a92cfc1f0b883ed870bcdc35b = value; }
            }

            public string SUBFAMILY
            {
                get { return c283d1d95738f76620f0e4797341e8e46; }
                set { c283d1d95738f76620f0e4797341e8e46 = value; }
            }

            /// <summary>
            /// Like DLASTUPDATEDATE, an unset pay-in date reads as DateTime.MinValue.
            /// </summary>
            public DateTime DPAYINDATE
            {
                get { return cd6e986a66d8f2cef75d49f6e941cc9bb; }
                set { cd6e986a66d8f2cef75d49f6e941cc9bb = value; }
            }

            public string CBUYTRADENUMBER
            {
                get { return cbf75a944c25a0f6c617f54117d579e95; }
                set { cbf75a944c25a0f6c617f54117d579e95 = value; }
            }

            /// <summary>
            /// Trade times are kept as strings, so no parsing or time-zone handling happens here,
            /// and their format is whatever the source supplied.
            /// </summary>
            public string CBUYTRADETIME
            {
                get { return cc2b9d8ad7bad167a2cf9b85c92d2a47e; }
                set { cc2b9d8ad7bad167a2cf9b85c92d2a47e = value; }
            }

            public string CSELLTRADENUMBER
            {
                get { return ca3f288ebe151eba5a2ec3b6b23783acd; }
                set { ca3f288ebe151eba5a2ec3b6b23783acd = value; }
            }

            public string CSELLTRADETIME
            {
                get { return ca6626bb25a0793b2542c6d56d7eb8748; }
                set { ca6626bb25a0793b2542c6d56d7eb8748 = value; }
            }

            /// <summary>
            /// The allocation fields are stored independently of the NTOTAL fields. Their sum is
            /// not checked against those totals.
            /// </summary>
            public double NOTHERCHGALLOC
            {
                get { return c4ea62423f6d09609ca10da22a09ea00d; }
                set { c4ea62423f6d09609ca10da22a09ea00d = value; }
            }

            public double NJOBSTTCHGALLOC
            {
                get { return cec978987500c2233ff1cf0ab63402245; }
                set { cec978987500c2233ff1cf0ab63402245 = value; }
            }

            public double NDELSTTCHGALLOC
            {
                get { return cbd5bc841dc984d0c2ccd9c735791e3ea; }
                set { cbd5bc841dc984d0c2ccd9c735791e3ea = value; }
            }

            public double NSTAXCHGALLOC
            {
                get { return cad07f58615eb275ed2edb8e4b5027f6b; }
                set { cad07f58615eb275ed2edb8e4b5027f6b = value; }
            }

            public double NSTAMPCHGALLOC
            {
                get { return c45f7775a7a1095a391cb54c3aa0cd00e; }
                set { c45f7775a7a1095a391cb54c3aa0cd00e = value; }
            }

            public string CSPECIALIND
            {
                get { return c74a2d04b26a4e22ed0b9d84a70841ae6; }
                set { c74a2d04b26a4e22ed0b9d84a70841ae6 = value; }
            }

            public string BRCODE
            {
                get { return c0f5cfbc93536c0699aacc570f92b3a96; }
                set { c0f5cfbc93536c0699aacc570f92b3a96 = value; }
            }

            public string FAMILY
            {
                get { return c141c7b9fea6f30f6c496163eaf0f8db1; }
                set { c141c7b9fea6f30f6c496163eaf0f8db1 = value; }
            }

            public string SUBCODE
            {
                get { return c6483a62d1903af068c2706045544eea4; }
                set { c6483a62d1903af068c2706045544eea4 = value; }
            }

            public string DEALERCODE
            {
                get { return cab212dcaa24b0694f3552cadbe103caa; }
                set { cab212dcaa24b0694f3552cadbe103caa = value; }
            }

            public string CTEAMLEADER
            {
                get { return c8ebd8b2d9fbd0f1805a6e75a22986c64; }
                set { c8ebd8b2d9fbd0f1805a6e75a22986c64 = value; }
            }

            /// <summary>
            /// NOPSTOCKAVG is not derived from NOPSTOCKAMOUNT and NOPSTOCKQUANTITY. A zero quantity
            /// therefore causes no division here, and the stored average is returned unchanged.
            /// </summary>
            public double NOPSTOCKQUANTITY
            {
                get { return c742e986b4e5d73af5e4362d497c1a5fb; }
                set { c742e986b4e5d73af5e4362d497c1a5fb = value; }
            }

            public double NOPSTOCKAMOUNT
            {
                get { return c0021c251aaf9a73070269f775e508fbc; }
                set { c0021c251aaf9a73070269f775e508fbc = value; }
            }

            public double NOPSTOCKAVG
            {
                get { return c6f08ee1cd49900c28c506f8a6c4d3b48; }
                set { c6f08ee1cd49900c28c506f8a6c4d3b48 = value; }
            }

            public double NPREPURCHQTY
            {
                get { return c1372258c1bd84aeca2c2e112d06e3a14; }
                set { c1372258c1bd84aeca2c2e112d06e3a14 = value; }
            }

            public double NPREPURCHVALUE
            {
                get { return c63a931c84a3759f0030dc1752a11ef30; }
                set { c63a931c84a3759f0030dc1752a11ef30 = value; }
            }

            public double NPREPURCHAVG
            {
                get { return ce4545cd0fecded06231ca49ec20d3399; }
                set { ce4545cd0fecded06231ca49ec20d3399 = value; }
            }

            public double NPRESELLQTY
            {
                get { return c982d5fce6decbc7835012b5b6860257d; }
                set { c982d5fce6decbc7835012b5b6860257d = value; }
            }

            public double NPRESELLVALUE
            {
                get { return c922cd58d0e8f332ee6938c9dfdeeb878; }
                set { c922cd58d0e8f332ee6938c9dfdeeb878 = value; }
            }

            public double NPRESELLAVG
            {
                get { return cdc44dc78881dca06b85f30dd51c7786d; }
                set { cdc44dc78881dca06b85f30dd51c7786d = value; }
            }

            public double NOSSTOCK
            {
                get { return c6db72c932099eece6bde1c54bab6a01a; }
                set { c6db72c932099eece6bde1c54bab6a01a = value; }
            }

            public double NOSSTOCKAVG
            {
                get { return c7f7f174193bf0390b1feafbf0d7b5017; }
                set { c7f7f174193bf0390b1feafbf0d7b5017 = value; }
            }

            public double NOSSTOCKVALUE
            {
                get { return c84e1a225ce3fa8cfc77c67d7e0c502f5; }
                set { c84e1a225ce3fa8cfc77c67d7e0c502f5 = value; }
            }

            public double NUNREALPRLO
            {
                get { return c31ef14d4cfb8b4508f0a4710fbd3e76d; }
                set { c31ef14d4cfb8b4508f0a4710fbd3e76d = value; }
            }

            public double NOVERALLPRLO
            {
                get { return cd00d265e444a7348281bba96b902e9ae; }
                set { cd00d265e444a7348281bba96b902e9ae = value; }
            }

            public double NPROFITLOSS
            {
                get { return ca1e1542a10a249e2658bf421f7866641; }
                set { ca1e1542a10a249e2658bf421f7866641 = value; }
            }
        }

        /// <summary>
        /// A plain string pair. Both members are null until set, and nothing prevents an empty or
        /// duplicate Key, so a list of these may repeat keys.
        /// </summary>
        public class modKeyValue
        {
            private string _key;
            private string _value;

            /// <summary>
            /// The parameterless constructor lets serializers and reports create instances before
            /// filling the properties.
            /// </summary>
            public modKeyValue()
            {
            }

            public string Key
            {
                get { return _key; }
                set { _key = value; }
            }

            public string Value
            {
                get { return _value; }
                set { _value = value; }
            }
        }

        /// <summary>
        /// Lock-in details for one security. Property names are lower camel case, unlike the rest
        /// of this file, and serialize under exactly these names.
        /// </summary>
        public class MRPAPI_secDtls
        {
            private string _isin;
            private string _isinNm;
            /// <summary>
            /// The sequence number is held as a string, so leading zeros survive but ordering by it
            /// is textual. For example, "10" sorts before "9".
            /// </summary>
            private string _seqNo;
            /// <summary>
            /// The quantity is a double and defaults to 0 when not supplied.
            /// </summary>
            private double _quantity;
            private string _lockInReasonCode;
            private string _lockInReleaseDate;

            public MRPAPI_secDtls()
            {
            }

            public string isin
            {
                get { return _isin; }
                set { _isin = value; }
            }

            public string isinNm
            {
                get { return _isinNm; }
                set { _isinNm = value; }
            }

            public string seqNo
            {
                get { return _seqNo; }
                set { _seqNo = value; }
            }

            public double quantity
            {
                get { return _quantity; }
                set { _quantity = value; }
            }

            public string lockInReasonCode
            {
                get { return _lockInReasonCode; }
                set { _lockInReasonCode = value; }
            }

            /// <summary>
            /// The release date is kept as an unparsed string. No format is enforced, and it is
            /// null when absent rather than a default date.
            /// </summary>
            public string lockInReleaseDate
            {
                get { return _lockInReleaseDate; }
                set { _lockInReleaseDate = value; }
            }
        }
    }
}
