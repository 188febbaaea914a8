// Stands in for the hidden resource accessors of the original build: the program calls them as
// ElviTor.Properties.Resources.Name() (methods, not properties). Names that were scrambled return a
// marker made from the name, e.g. "#alk" (with {0}.. where callers pass format arguments); the original
// text is not recovered. Methods whose names are plain read the like-named entry of Resources.resx, and
// the image accessors return the blank placeholder images of Resources.resx.
// Resources derives from this class, so a name that is both a property and a method of Resources works
// both ways (Resources.X reads the property, Resources.X() calls the method here).
namespace ElviTor.Properties
{
    internal class HiddenResourceAccessors
    {
        internal HiddenResourceAccessors()
        {
        }

        private static string Text(string name)
        {
            return Resources.ResourceManager.GetString(name, Resources.Culture);
        }

        internal static global::System.Drawing.Bitmap GpjWa4lc9p()
        {
            return (global::System.Drawing.Bitmap)Resources.ResourceManager.GetObject("GpjWa4lc9p", Resources.Culture);
        }

        internal static global::System.Drawing.Bitmap alc()
        {
            return (global::System.Drawing.Bitmap)Resources.ResourceManager.GetObject("alc", Resources.Culture);
        }

        internal static global::System.Drawing.Bitmap sJDWHaMatB()
        {
            return (global::System.Drawing.Bitmap)Resources.ResourceManager.GetObject("sJDWHaMatB", Resources.Culture);
        }

        internal static string MN(string arg)
        {
            return "#MN" + arg;
        }

        internal static string AntennaSettingCaption()
        {
            return Text("AntennaSettingCaption");
        }

        internal static string BaseAntennaText()
        {
            return Text("BaseAntennaText");
        }

        internal static string CheckThisFile()
        {
            return Text("CheckThisFile");
        }

        internal static string Code9205()
        {
            return Text("Code9205");
        }

        internal static string Connected2Tscm()
        {
            return Text("Connected2Tscm");
        }

        internal static string CorsNodeName()
        {
            return Text("CorsNodeName");
        }

        internal static string DatumCreateFailed()
        {
            return Text("DatumCreateFailed");
        }

        internal static string FileFilter_CompPts()
        {
            return Text("FileFilter_CompPts");
        }

        internal static string FileFilter_OpenCompPts()
        {
            return Text("FileFilter_OpenCompPts");
        }

        internal static string ImportFinished()
        {
            return Text("ImportFinished");
        }

        internal static string InputError()
        {
            return Text("InputError");
        }

        internal static string InputIncompleteMessage()
        {
            return Text("InputIncompleteMessage");
        }

        internal static string InvalidConfigInfo()
        {
            return Text("InvalidConfigInfo");
        }

        internal static string KeyTipConfirm()
        {
            return Text("KeyTipConfirm");
        }

        internal static string KeyTipShortcut()
        {
            return Text("KeyTipShortcut");
        }

        internal static string MsgBadCompPtFormat()
        {
            return Text("MsgBadCompPtFormat");
        }

        internal static string MsgCompPtsSaveOk()
        {
            return Text("MsgCompPtsSaveOk");
        }

        internal static string MsgNoFormat()
        {
            return Text("MsgNoFormat");
        }

        internal static string NameEmpty()
        {
            return Text("NameEmpty");
        }

        internal static string NameExists()
        {
            return Text("NameExists");
        }

        internal static string NameInvalid()
        {
            return Text("NameInvalid");
        }

        internal static string No()
        {
            return Text("No");
        }

        internal static string Open()
        {
            return Text("Open");
        }

        internal static string PointDescriptionCaption()
        {
            return Text("PointDescriptionCaption");
        }

        internal static string PointListCaption()
        {
            return Text("PointListCaption");
        }

        internal static string ProjectOperationFailed()
        {
            return Text("ProjectOperationFailed");
        }

        internal static string RoverAntennaText()
        {
            return Text("RoverAntennaText");
        }

        internal static string SaveAs()
        {
            return Text("SaveAs");
        }

        internal static string SelectAntennaText()
        {
            return Text("SelectAntennaText");
        }

        internal static string SetBestUpdateRate()
        {
            return Text("SetBestUpdateRate");
        }

        internal static string ShortcutL()
        {
            return Text("ShortcutL");
        }

        internal static string UserNameLabel()
        {
            return Text("UserNameLabel");
        }

        internal static string Yes()
        {
            return Text("Yes");
        }

        internal static string exportFinished()
        {
            return Text("exportFinished");
        }

        internal static string graphspace()
        {
            return Text("graphspace");
        }

        internal static string listspace()
        {
            return Text("listspace");
        }

        internal static string onlyCors()
        {
            return Text("onlyCors");
        }

        internal static string openTxtFile()
        {
            return Text("openTxtFile");
        }

        internal static string space()
        {
            return Text("space");
        }

        internal static string textFile()
        {
            return Text("textFile");
        }

        internal static string txtFile()
        {
            return Text("txtFile");
        }

        internal static string A7atOtcbJc()
        {
            return "#A7atOtcbJc";
        }

        internal static string AAEYEBRp4O()
        {
            return "#AAEYEBRp4O {0} {1}";
        }

        internal static string AHoILY1bsx()
        {
            return "#AHoILY1bsx {0} {1}";
        }

        internal static string BBBw3wEqJU()
        {
            return "#BBBw3wEqJU";
        }

        internal static string BVSgBOAjpG()
        {
            return "#BVSgBOAjpG";
        }

        internal static string BZ30XMlSGc()
        {
            return "#BZ30XMlSGc";
        }

        internal static string BiRSYGOwxS()
        {
            return "#BiRSYGOwxS";
        }

        internal static string C0ZOS7GkZn()
        {
            return "#C0ZOS7GkZn";
        }

        internal static string C2E9L3A8h5()
        {
            return "#C2E9L3A8h5";
        }

        internal static string CJsaAvaiJs()
        {
            return "#CJsaAvaiJs {0} {1}";
        }

        internal static string D15PMDUXpy()
        {
            return "#D15PMDUXpy";
        }

        internal static string DDD3FNNFHi()
        {
            return "#DDD3FNNFHi";
        }

        internal static string DIrL2OSCxtwpSFqhVRM()
        {
            return "#DIrL2OSCxtwpSFqhVRM";
        }

        internal static string EGHJuUw3Kh()
        {
            return "#EGHJuUw3Kh";
        }

        internal static string ESS9HlJlxa()
        {
            return "#ESS9HlJlxa";
        }

        internal static string ETNvpBBiqf()
        {
            return "#ETNvpBBiqf";
        }

        internal static string EodHVaw6DK()
        {
            return "#EodHVaw6DK";
        }

        internal static string F4WgUfi8wE()
        {
            return "#F4WgUfi8wE";
        }

        internal static string FdAIXad3QC()
        {
            return "#FdAIXad3QC";
        }

        internal static string FdTWeWpVuU()
        {
            return "#FdTWeWpVuU";
        }

        internal static string FdmuOGW89T()
        {
            return "#FdmuOGW89T";
        }

        internal static string Fh12oJYPCs()
        {
            return "#Fh12oJYPCs";
        }

        internal static string FmIAUkE3so()
        {
            return "#FmIAUkE3so";
        }

        internal static string FyzQOsv6Cl()
        {
            return "#FyzQOsv6Cl";
        }

        internal static string GM9Skx00Mx()
        {
            return "#GM9Skx00Mx";
        }

        internal static string Gi0vh1t06q()
        {
            return "#Gi0vh1t06q";
        }

        internal static string GqVWoBMs7e()
        {
            return "#GqVWoBMs7e";
        }

        internal static string HEaPbZpwmk()
        {
            return "#HEaPbZpwmk";
        }

        internal static string HL4WQ4rPbQ()
        {
            return "#HL4WQ4rPbQ";
        }

        internal static string HVYfgST0d3()
        {
            return "#HVYfgST0d3";
        }

        internal static string HlO10VX1ZV()
        {
            return "#HlO10VX1ZV";
        }

        internal static string HqVLQbg91I()
        {
            return "#HqVLQbg91I";
        }

        internal static string HsTLl8KRdM()
        {
            return "#HsTLl8KRdM";
        }

        internal static string Hw69P90olG()
        {
            return "#Hw69P90olG";
        }

        internal static string IcEHyVLypR()
        {
            return "#IcEHyVLypR";
        }

        internal static string IlWiu3f2kK()
        {
            return "#IlWiu3f2kK";
        }

        internal static string IldWbQhDV4()
        {
            return "#IldWbQhDV4";
        }

        internal static string JuLCbFIKCR()
        {
            return "#JuLCbFIKCR {0} {1}";
        }

        internal static string KYcykinrdM()
        {
            return "#KYcykinrdM";
        }

        internal static string KgYrSMGYcw()
        {
            return "#KgYrSMGYcw";
        }

        internal static string KtwyWfCD9Y()
        {
            return "#KtwyWfCD9Y";
        }

        internal static string L9Z9k0VoQF()
        {
            return "#L9Z9k0VoQF";
        }

        internal static string LBOi6rQFbt()
        {
            return "#LBOi6rQFbt";
        }

        internal static string LBhW2IC5BB()
        {
            return "#LBhW2IC5BB";
        }

        internal static string LpLWLWmNPu()
        {
            return "#LpLWLWmNPu";
        }

        internal static string MGarcTIvnT()
        {
            return "#MGarcTIvnT {0} {1}";
        }

        internal static string MJNsPCxoKc()
        {
            return "#MJNsPCxoKc";
        }

        internal static string MTNS6ojs3x()
        {
            return "#MTNS6ojs3x {0}";
        }

        internal static string MuOWY0F2Zn()
        {
            return "#MuOWY0F2Zn";
        }

        internal static string N4J36Fwrcr()
        {
            return "#N4J36Fwrcr";
        }

        internal static string N4XWOypO86()
        {
            return "#N4XWOypO86";
        }

        internal static string ND6GpvMd2N()
        {
            return "#ND6GpvMd2N";
        }

        internal static string NLQboEGIVb()
        {
            return "#NLQboEGIVb";
        }

        internal static string NXFYfwXzzC()
        {
            return "#NXFYfwXzzC";
        }

        internal static string Nmv9GRFOF1()
        {
            return "#Nmv9GRFOF1";
        }

        internal static string Np8impIv8r()
        {
            return "#Np8impIv8r {0}";
        }

        internal static string NrsKgiFA0d()
        {
            return "#NrsKgiFA0d";
        }

        internal static string NtROOBOot7()
        {
            return "#NtROOBOot7";
        }

        internal static string OUVmZOrXJL()
        {
            return "#OUVmZOrXJL";
        }

        internal static string OoS9fOaJgT()
        {
            return "#OoS9fOaJgT";
        }

        internal static string OsJ3ua1bWK()
        {
            return "#OsJ3ua1bWK";
        }

        internal static string PHO2ZoOq63()
        {
            return "#PHO2ZoOq63";
        }

        internal static string Puirk9g9nB()
        {
            return "#Puirk9g9nB";
        }

        internal static string Pz7bD7GeLW()
        {
            return "#Pz7bD7GeLW";
        }

        internal static string Q8GgeeaWk9()
        {
            return "#Q8GgeeaWk9";
        }

        internal static string QE7WTOwOst()
        {
            return "#QE7WTOwOst";
        }

        internal static string QTpW6TgYNY()
        {
            return "#QTpW6TgYNY";
        }

        internal static string QWCli0gFOb()
        {
            return "#QWCli0gFOb";
        }

        internal static string QpY3iji52Y()
        {
            return "#QpY3iji52Y";
        }

        internal static string Qr29q17LVs()
        {
            return "#Qr29q17LVs";
        }

        internal static string ROa3DG6hiF()
        {
            return "#ROa3DG6hiF";
        }

        internal static string RyqHY3FnwN()
        {
            return "#RyqHY3FnwN";
        }

        internal static string S6OFjExZSl()
        {
            return "#S6OFjExZSl";
        }

        internal static string SKcth9ek7J()
        {
            return "#SKcth9ek7J";
        }

        internal static string SSvH2XUbwE()
        {
            return "#SSvH2XUbwE";
        }

        internal static string SWuXDAS8ob()
        {
            return "#SWuXDAS8ob";
        }

        internal static string Si0BN0yXdV()
        {
            return "#Si0BN0yXdV";
        }

        internal static string Si4dHOYqNi()
        {
            return "#Si4dHOYqNi";
        }

        internal static string SjbfPfLza()
        {
            return "#SjbfPfLza";
        }

        internal static string TDW92Ou0km()
        {
            return "#TDW92Ou0km";
        }

        internal static string TceykUvPcg()
        {
            return "#TceykUvPcg";
        }

        internal static string TidSD4KoWs()
        {
            return "#TidSD4KoWs";
        }

        internal static string TsqiGger5d()
        {
            return "#TsqiGger5d";
        }

        internal static string TyVWlWBQbX()
        {
            return "#TyVWlWBQbX";
        }

        internal static string U4ntaN33bM()
        {
            return "#U4ntaN33bM";
        }

        internal static string U6foRceufU()
        {
            return "#U6foRceufU";
        }

        internal static string UFai0gHEe6()
        {
            return "#UFai0gHEe6";
        }

        internal static string UIW8Ki7Sg1c()
        {
            return "#UIW8Ki7Sg1c";
        }

        internal static string ULtRIb0pwR()
        {
            return "#ULtRIb0pwR";
        }

        internal static string UM80Emih1X()
        {
            return "#UM80Emih1X";
        }

        internal static string UWXSXeCBwj()
        {
            return "#UWXSXeCBwj";
        }

        internal static string UYYkpY2kBA()
        {
            return "#UYYkpY2kBA";
        }

        internal static string Uak1njE6kx()
        {
            return "#Uak1njE6kx";
        }

        internal static string UdHjQCPxeW()
        {
            return "#UdHjQCPxeW";
        }

        internal static string Ul2iNkjqWy()
        {
            return "#Ul2iNkjqWy";
        }

        internal static string UwIvdOwBIG()
        {
            return "#UwIvdOwBIG";
        }

        internal static string V1EXELdY4D()
        {
            return "#V1EXELdY4D";
        }

        internal static string VTqWD4849O()
        {
            return "#VTqWD4849O";
        }

        internal static string Vofvwj1kGk()
        {
            return "#Vofvwj1kGk";
        }

        internal static string WWDLY6hKZL()
        {
            return "#WWDLY6hKZL";
        }

        internal static string WbhUupK7lw()
        {
            return "#WbhUupK7lw";
        }

        internal static string WhuBXZIRnC()
        {
            return "#WhuBXZIRnC";
        }

        internal static string Wq8LVDstJK()
        {
            return "#Wq8LVDstJK";
        }

        internal static string X7GW8gJw9q()
        {
            return "#X7GW8gJw9q {0} {1}";
        }

        internal static string XVs1WHBTFy()
        {
            return "#XVs1WHBTFy";
        }

        internal static string Xu2uu2pGxI()
        {
            return "#Xu2uu2pGxI";
        }

        internal static string XveoQfokBY()
        {
            return "#XveoQfokBY";
        }

        internal static string YBVOD6dPbd()
        {
            return "#YBVOD6dPbd";
        }

        internal static string YMfuKK8jQW()
        {
            return "#YMfuKK8jQW";
        }

        internal static string YshbsIl0hQ()
        {
            return "#YshbsIl0hQ";
        }

        internal static string YuQoYBbWyW()
        {
            return "#YuQoYBbWyW";
        }

        internal static string Ywy55rugtd()
        {
            return "#Ywy55rugtd {0} {1}";
        }

        internal static string ZKSgmfIxz0()
        {
            return "#ZKSgmfIxz0 {0} {1}";
        }

        internal static string ZNOFDtFmIT()
        {
            return "#ZNOFDtFmIT";
        }

        internal static string ZQaZvgzUpB()
        {
            return "#ZQaZvgzUpB";
        }

        internal static string ZimWwnw4AC()
        {
            return "#ZimWwnw4AC";
        }

        internal static string ZqeHsBfwRU()
        {
            return "#ZqeHsBfwRU";
        }

        internal static string Zs9kv3yNDw()
        {
            return "#Zs9kv3yNDw";
        }

        internal static string a5IuWtqr2s()
        {
            return "#a5IuWtqr2s";
        }

        internal static string a5lFGqp7MF()
        {
            return "#a5lFGqp7MF";
        }

        internal static string a5nsmBFZK()
        {
            return "#a5nsmBFZK";
        }

        internal static string aEqHZ83Xw1()
        {
            return "#aEqHZ83Xw1";
        }

        internal static string aesif6qCsC()
        {
            return "#aesif6qCsC";
        }

        internal static string agv()
        {
            return "#agv";
        }

        internal static string ahi()
        {
            return "#ahi";
        }

        internal static string aiy()
        {
            return "#aiy";
        }

        internal static string aja()
        {
            return "#aja";
        }

        internal static string ajb()
        {
            return "#ajb";
        }

        internal static string ajh()
        {
            return "#ajh";
        }

        internal static string ajl()
        {
            return "#ajl";
        }

        internal static string ajs()
        {
            return "#ajs";
        }

        internal static string ajt()
        {
            return "#ajt";
        }

        internal static string akw()
        {
            return "#akw";
        }

        internal static string ala()
        {
            return "#ala";
        }

        internal static string alb()
        {
            return "#alb";
        }

        internal static string ald()
        {
            return "#ald";
        }

        internal static string ali()
        {
            return "#ali";
        }

        internal static string alk()
        {
            return "#alk";
        }

        internal static string all()
        {
            return "#all";
        }

        internal static string alq()
        {
            return "#alq";
        }

        internal static string als()
        {
            return "#als";
        }

        internal static string alt()
        {
            return "#alt";
        }

        internal static string alu()
        {
            return "#alu";
        }

        internal static string alv()
        {
            return "#alv";
        }

        internal static string alw()
        {
            return "#alw";
        }

        internal static string alx()
        {
            return "#alx";
        }

        internal static string amG0FZYJtc()
        {
            return "#amG0FZYJtc";
        }

        internal static string amc()
        {
            return "#amc";
        }

        internal static string ame()
        {
            return "#ame";
        }

        internal static string ams()
        {
            return "#ams";
        }

        internal static string amt()
        {
            return "#amt";
        }

        internal static string amy()
        {
            return "#amy";
        }

        internal static string anb()
        {
            return "#anb";
        }

        internal static string anf()
        {
            return "#anf";
        }

        internal static string ang()
        {
            return "#ang";
        }

        internal static string anh()
        {
            return "#anh";
        }

        internal static string anr()
        {
            return "#anr";
        }

        internal static string anx()
        {
            return "#anx";
        }

        internal static string anz()
        {
            return "#anz";
        }

        internal static string bA0depDtQf()
        {
            return "#bA0depDtQf";
        }

        internal static string bB3MPZoAHU()
        {
            return "#bB3MPZoAHU";
        }

        internal static string bVFWnrsONl()
        {
            return "#bVFWnrsONl";
        }

        internal static string boKrfLnjNY()
        {
            return "#boKrfLnjNY";
        }

        internal static string bsG9w3SWLH()
        {
            return "#bsG9w3SWLH";
        }

        internal static string bu9pN80mZN()
        {
            return "#bu9pN80mZN";
        }

        internal static string c5N5ZkGn6V()
        {
            return "#c5N5ZkGn6V";
        }

        internal static string cT21U4fcJT()
        {
            return "#cT21U4fcJT {0} {1}";
        }

        internal static string cfeWWp7ZHv()
        {
            return "#cfeWWp7ZHv";
        }

        internal static string ckfxiNOaHr()
        {
            return "#ckfxiNOaHr {0} {1}";
        }

        internal static string cpDhff0oQs()
        {
            return "#cpDhff0oQs";
        }

        internal static string d19iH8F4Fn()
        {
            return "#d19iH8F4Fn";
        }

        internal static string dCwzwW4kHs()
        {
            return "#dCwzwW4kHs";
        }

        internal static string dF1CLsRLAK()
        {
            return "#dF1CLsRLAK {0} {1}";
        }

        internal static string eSMfIePJBn()
        {
            return "#eSMfIePJBn";
        }

        internal static string eZMi1Ps7Xn()
        {
            return "#eZMi1Ps7Xn";
        }

        internal static string ejDw4mEsD9()
        {
            return "#ejDw4mEsD9 {0} {1}";
        }

        internal static string ejuta1wOrd()
        {
            return "#ejuta1wOrd";
        }

        internal static string fasIFe4rIg()
        {
            return "#fasIFe4rIg";
        }

        internal static string gDstYosAJ8()
        {
            return "#gDstYosAJ8";
        }

        internal static string gNOWuaoS3B()
        {
            return "#gNOWuaoS3B";
        }

        internal static string gQUB3F2JOD()
        {
            return "#gQUB3F2JOD {0} {1}";
        }

        internal static string hOhXlcmIkl()
        {
            return "#hOhXlcmIkl";
        }

        internal static string hTakeqNdsI()
        {
            return "#hTakeqNdsI";
        }

        internal static string hmynBdq5sH()
        {
            return "#hmynBdq5sH";
        }

        internal static string hnA9Ol9UI3()
        {
            return "#hnA9Ol9UI3";
        }

        internal static string i5NWNpuAd1()
        {
            return "#i5NWNpuAd1";
        }

        internal static string iAgdTt6CkU()
        {
            return "#iAgdTt6CkU";
        }

        internal static string iD63BjqYxx()
        {
            return "#iD63BjqYxx";
        }

        internal static string iXaWESk3U6()
        {
            return "#iXaWESk3U6";
        }

        internal static string iyPiGntjXp()
        {
            return "#iyPiGntjXp";
        }

        internal static string jI7R2in8Ol()
        {
            return "#jI7R2in8Ol";
        }

        internal static string jWU9UOqJXQ()
        {
            return "#jWU9UOqJXQ";
        }

        internal static string jcRVaVhOFk()
        {
            return "#jcRVaVhOFk";
        }

        internal static string k3wkSlFO9B()
        {
            return "#k3wkSlFO9B";
        }

        internal static string k57PIegAxk()
        {
            return "#k57PIegAxk";
        }

        internal static string kXWfW4Lfnw()
        {
            return "#kXWfW4Lfnw";
        }

        internal static string kfCyyu6ysT()
        {
            return "#kfCyyu6ysT";
        }

        internal static string kho81IBwLW()
        {
            return "#kho81IBwLW {0} {1}";
        }

        internal static string mLHtNhJJJ1()
        {
            return "#mLHtNhJJJ1";
        }

        internal static string mLuu3FUQ4N()
        {
            return "#mLuu3FUQ4N";
        }

        internal static string mPM90DvsHl()
        {
            return "#mPM90DvsHl";
        }

        internal static string mXySFqSRqc()
        {
            return "#mXySFqSRqc";
        }

        internal static string nAWFMeh0d9()
        {
            return "#nAWFMeh0d9";
        }

        internal static string nTzqivQYAB()
        {
            return "#nTzqivQYAB";
        }

        internal static string nYXikZeQTT()
        {
            return "#nYXikZeQTT";
        }

        internal static string neJAk1cyrr()
        {
            return "#neJAk1cyrr";
        }

        internal static string nyoRWrOO2Y()
        {
            return "#nyoRWrOO2Y";
        }

        internal static string o3iRYkCTwI()
        {
            return "#o3iRYkCTwI";
        }

        internal static string oHB0Wmy84H()
        {
            return "#oHB0Wmy84H";
        }

        internal static string ojocWZE0s7()
        {
            return "#ojocWZE0s7";
        }

        internal static string pHkRL9QojJ()
        {
            return "#pHkRL9QojJ";
        }

        internal static string pvSvmDKi2c()
        {
            return "#pvSvmDKi2c";
        }

        internal static string q0vcYeVjUY()
        {
            return "#q0vcYeVjUY";
        }

        internal static string qCkCyYlPTA()
        {
            return "#qCkCyYlPTA";
        }

        internal static string qEVWu61I2x()
        {
            return "#qEVWu61I2x";
        }

        internal static string qHQ9GgGCU0()
        {
            return "#qHQ9GgGCU0";
        }

        internal static string qXVtveV9yL()
        {
            return "#qXVtveV9yL";
        }

        internal static string r1ARNaqi6F()
        {
            return "#r1ARNaqi6F";
        }

        internal static string r2huFiIni4()
        {
            return "#r2huFiIni4";
        }

        internal static string r3WgPOpArD()
        {
            return "#r3WgPOpArD";
        }

        internal static string r524gUEoUS()
        {
            return "#r524gUEoUS";
        }

        internal static string r6NSU9VkgP()
        {
            return "#r6NSU9VkgP";
        }

        internal static string rKAIotYuBz()
        {
            return "#rKAIotYuBz";
        }

        internal static string riWpLEu89N()
        {
            return "#riWpLEu89N";
        }

        internal static string rxFFZ1u1iE()
        {
            return "#rxFFZ1u1iE";
        }

        internal static string ryBdg1WjRO()
        {
            return "#ryBdg1WjRO";
        }

        internal static string ryyooHd6b5()
        {
            return "#ryyooHd6b5";
        }

        internal static string s253VmIkJ2()
        {
            return "#s253VmIkJ2";
        }

        internal static string sIGWVp7RKa()
        {
            return "#sIGWVp7RKa";
        }

        internal static string sLMXsTmls4()
        {
            return "#sLMXsTmls4 {0} {1}";
        }

        internal static string sOhSwcd2PG()
        {
            return "#sOhSwcd2PG";
        }

        internal static string scCiWJO3v5()
        {
            return "#scCiWJO3v5";
        }

        internal static string tBUrOX7miP()
        {
            return "#tBUrOX7miP";
        }

        internal static string tFuVKGZr47()
        {
            return "#tFuVKGZr47";
        }

        internal static string tHodcJW7F4()
        {
            return "#tHodcJW7F4";
        }

        internal static string tZ7kqpw6gb()
        {
            return "#tZ7kqpw6gb";
        }

        internal static string tcc9eZsww9()
        {
            return "#tcc9eZsww9";
        }

        internal static string u3JojFFIKj()
        {
            return "#u3JojFFIKj";
        }

        internal static string u6jeW2TkfI()
        {
            return "#u6jeW2TkfI";
        }

        internal static string uheng44ov6()
        {
            return "#uheng44ov6";
        }

        internal static string umfXa3rWm0()
        {
            return "#umfXa3rWm0";
        }

        internal static string v2y4UBz0LN()
        {
            return "#v2y4UBz0LN";
        }

        internal static string v52iX62Q0V()
        {
            return "#v52iX62Q0V";
        }

        internal static string v92eKQNpn1()
        {
            return "#v92eKQNpn1";
        }

        internal static string w7Ztm2MaXV()
        {
            return "#w7Ztm2MaXV";
        }

        internal static string wBCwHu1LoI()
        {
            return "#wBCwHu1LoI";
        }

        internal static string wDjkukcLim()
        {
            return "#wDjkukcLim";
        }

        internal static string wZvWt4Ktt2()
        {
            return "#wZvWt4Ktt2";
        }

        internal static string wiEGSOCoRW()
        {
            return "#wiEGSOCoRW";
        }

        internal static string wjb9S7aHUG()
        {
            return "#wjb9S7aHUG";
        }

        internal static string wy()
        {
            return "#wy";
        }

        internal static string xPetuLekHL()
        {
            return "#xPetuLekHL";
        }

        internal static string xhwt5miWgO()
        {
            return "#xhwt5miWgO {0} {1}";
        }

        internal static string y3lrWKZUqM()
        {
            return "#y3lrWKZUqM";
        }

        internal static string ydEW0TsaMM()
        {
            return "#ydEW0TsaMM";
        }

        internal static string yjnivhgZGs()
        {
            return "#yjnivhgZGs";
        }

        internal static string zMTqhGXj8J()
        {
            return "#zMTqhGXj8J";
        }
    }
}
