/*
 * Loads coordinate-conversion settings from text files: datum parameter (.dam) files with their
 * grid file headers, fixed-width DC2 parameter files, ellipsoid lists and country lists.
 * ReadProjectDatumPar looks for a named .dam file first in the geodetic folder and then in the
 * project folder, reads it through ReadDatumPar, and copies a project-folder hit into the geodetic
 * folder. ReadDatumPar and the three Get*Head methods turn the last three letters of a grid file
 * name into a type code and hand the full path to ZHDBINHead, which fills the grid header held on
 * the parameter object. ReadDC2Datum walks four-character record codes and needs an ellipsoid
 * array in tempPar to turn a record's a and f values into an index. Failures come back as a false
 * flag or a null result, and some are also shown to the user in message boxes.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using QUADATIA.CoordLib;
using System.Globalization;

namespace QUADATIA.CoordSetCE
{
    /// <summary>
    /// Holds no fields, so each call depends only on its arguments and the files it opens.
    /// </summary>
    public static class DatumReader
    {
        /// <summary>
        /// Parses with the invariant culture, so "6378137.0" reads the same under any locale; any
        /// parse failure returns 0 rather than throwing, so a malformed ellipsoid value becomes 0.
        /// </summary>
        private static double MyDoubleParse(string txt)
        {
            try
            {
                double value = Convert.ToDouble(txt, CultureInfo.InvariantCulture);
                return value;
            }
            catch
            {                
                return 0;
            }
        }

        /// <summary>
        /// 读投影转换参数文件
        /// </summary>
        public static QUADATIADatumPar ReadDatumPar(string szFile, ref bool succeed, string GeoPath)
        {
            // Any exception, whether from opening the file, DataTextOut or a grid header read,
            // lands in the catch below, which sets succeed to false and returns null instead of a
            // partly filled object.
            try
            {
                QUADATIADatumPar datumPar = new QUADATIADatumPar();
                StreamWriter swTranslation = null;
                StreamReader streamRead = new StreamReader(szFile);
                // DataTextOut receives the reader, a null writer and false; the reader is closed
                // right after, so any reading of the .dam file has to happen inside this call.
                datumPar.DataTextOut(swTranslation, streamRead, false);
                streamRead.Close();

                #region "XYGrid"
                // The first grid header is read only when PaneModel is 3 and the name is longer
                // than three characters, so that the last three characters can be taken as the
                // extension.
                if (datumPar.PaneModel == 3 && datumPar.XYGridFile.Length > 3)
                {
                    string kz = datumPar.XYGridFile.Substring(datumPar.XYGridFile.Length - 3, 3);
                    kz = kz.ToUpper();
                    int type = 0;
                    // The extension picks the type: "china.grd" gives "GRD" and type 4, ZGF gives
                    // 1, GGF 2 and BIN 3; any other extension leaves type 0, which is passed on
                    // unchanged.
                    switch (kz)
                    {
                        case "ZGF":
                            type = 1; break;
                        case "GGF":
                            type = 2; break;
                        case "BIN":
                            type = 3; break;
                        case "GRD":
                            type = 4; break;

                    }
                    // Grid files are always looked up under GeoPath, even when ReadProjectDatumPar
                    // read the .dam file from the project folder.
                    string filePath = GeoPath + "\\" + datumPar.XYGridFile;
                    ZHDBINHead.ReadXYGridFileHead(filePath, type, ref datumPar.pXYGrid);
                    datumPar.pXYGrid.FilePath = filePath;
                }
                #endregion

                #region "XYGrid2"
                // The second grid does not depend on PaneModel; it needs a non-empty name and a
                // non-zero IsEnable2ndXYGrid flag.
                if (datumPar.XYGridFile2 != "" && datumPar.IsEnable2ndXYGrid != 0 && datumPar.XYGridFile2.Length > 3)
                {
                    string kz = datumPar.XYGridFile2.Substring(datumPar.XYGridFile2.Length - 3, 3);
                    kz = kz.ToUpper();
                    int type = 0;
                    switch (kz)
                    {
                        case "ZGF":
                            type = 1; break;
                        case "GGF":
                            type = 2; break;
                        case "BIN":
                            type = 3; break;
                        case "GRD":
                            type = 4; break;
                    }

                    string filePath = GeoPath + "\\" + datumPar.XYGridFile2;
                    ZHDBINHead.ReadXYGridFileHead(filePath, type, ref datumPar.pXYGrid2);
                    datumPar.pXYGrid2.FilePath = filePath;
                }
                #endregion

                #region "HGrid"
                // The height grid header is read only when HeightModel is 3, using the same
                // extension-to-type mapping and the same GeoPath folder.
                if (datumPar.HeightModel == 3 && datumPar.HGridFile.Length > 3 && datumPar.HGridFile.Length != 0)
                {
                    string kz = datumPar.HGridFile.Substring(datumPar.HGridFile.Length - 3, 3);
                    kz = kz.ToUpper();
                    int type = 0;
                    switch (kz)
                    {
                        case "ZGF":
                            type = 1; break;
                        case "GGF":
                            type = 2; break;
                        case "BIN":
                            type = 3; break;
                        case "GRD":
                            type = 4; break;
                    }
                    string filePath = GeoPath + "\\" + datumPar.HGridFile;
                    ZHDBINHead.ReadHGridFileHead(filePath, type, ref datumPar.pHFixGrid);
                    datumPar.pHFixGrid.FilePath = filePath;
                }
                #endregion

                // succeed becomes true only after the file and every required grid header have
                // been read without an exception.
                succeed = true;
                return datumPar;
            }
            catch (Exception)
            {
                succeed = false;
                return null;
            }
        }

        /// <summary>
        /// 读投影转换参数文件
        /// </summary>
        public static QUADATIADatumPar ReadProjectDatumPar(string GeoPath, string ProjPath, string DatumName, ref bool succeed)
        {
            // Possible results: with neither folder present, a fresh default object and succeed
            // false; after a failed read, null and succeed false; otherwise the parameters read
            // from one of the two files.
            QUADATIADatumPar datumPar = new QUADATIADatumPar();
            string szGeoPath = GeoPath + "\\" + DatumName + ".dam";
            string szProjPath = ProjPath + "\\" + DatumName + ".dam";

            //1.优先从大地基准库中获取
            succeed = false;
            // The geodetic folder takes priority; if its file is missing or unreadable,
            // ReadDatumPar sets succeed to false and the project folder is tried next.
            if (Directory.Exists(GeoPath))
            {
                datumPar = ReadDatumPar(szGeoPath, ref succeed, GeoPath);
            }

            //2.1 若从大地基准库中获取失败，则从工程库中获取            
            if (!succeed )
            {
                // On a successful project-folder read, the file is copied with overwrite into the
                // geodetic folder, so later calls find it there first.
                if (Directory.Exists(ProjPath)) 
                {
                    //从工程库中获取
                    datumPar = ReadDatumPar(szProjPath, ref succeed, GeoPath);

                    //2.2 若从工程库中成功获取到坐标转换参数，
                    //则复制此文件到大地基准库，以为引用
                    if (succeed && Directory.Exists(GeoPath))
                        File.Copy(szProjPath, szGeoPath,true);
                }
                else
                {
                    succeed = false;
                }       
            }
            // After two failed reads this returns null from the second attempt, so callers must
            // check succeed before using the result.
            return datumPar;      
        }

        /// <summary>
        /// 读取变换参数文件中的格网头文件
        /// </summary>
        public static void GetXYGridHead(string GeoPath,ref QUADATIADatumPar datumPar)
        {
            // Unlike ReadDatumPar, this runs regardless of PaneModel and does not set FilePath; a
            // name of exactly three characters is taken whole as the extension.
            if (datumPar.XYGridFile == "" || datumPar.XYGridFile.Length < 3)
                return;

            string filePath = GeoPath + "\\" + datumPar.XYGridFile;
            string kz = datumPar.XYGridFile.Substring(datumPar.XYGridFile.Length - 3, 3);
            kz = kz.ToUpper();
            int type = 0;
            switch (kz)
            {
                case "ZGF":
                    type = 1; break;
                case "GGF":
                    type = 2; break;
                case "BIN":
                    type = 3; break;
                case "GRD":
                    type = 4; break;
            }

            // A missing or unreadable grid file is handled by ReadXYGridFileHead; this method
            // neither catches nor reports anything itself.
            ZHDBINHead.ReadXYGridFileHead(filePath,type,ref datumPar.pXYGrid);
        }

        /// <summary>
        /// Does the same as GetXYGridHead, but reads XYGridFile2 into pXYGrid2, and likewise leaves
        /// FilePath unset.
        /// </summary>
        public static void GetXYGrid2Head(string GeoPath, ref QUADATIADatumPar datumPar)
        {
            if (datumPar.XYGridFile2 == "" || datumPar.XYGridFile2.Length < 3)
                return;

            string filePath = GeoPath + "\\" + datumPar.XYGridFile2;
            string kz = datumPar.XYGridFile2.Substring(datumPar.XYGridFile2.Length - 3, 3);
            kz = kz.ToUpper();
            int type = 0;
            switch (kz)
            {
                case "ZGF":
                    type = 1; break;
                case "GGF":
                    type = 2; break;
                case "BIN":
                    type = 3; break;
                case "GRD":
                    type = 4; break;
            }

            ZHDBINHead.ReadXYGridFileHead(filePath, type, ref datumPar.pXYGrid2);
        }

        /// <summary>
        /// Returns false without reading when HGridFile is empty; otherwise it returns whatever
        /// ReadHGridFileHead reports for the file under GeoPath.
        /// </summary>
        public static bool GetHGridHead(string GeoPath, ref QUADATIADatumPar datumPar)
        {
            if (datumPar.HGridFile == "" && datumPar.HGridFile == "")
                return false;

            string filePath = GeoPath + "\\" + datumPar.HGridFile;
            string kz = datumPar.HGridFile.Substring(datumPar.HGridFile.Length - 3, 3);
            kz = kz.ToUpper();
            int type = 0;
            switch (kz)
            {
                case "ZGF":
                    type = 1; break;
                case "GGF":
                    type = 2; break;
                case "BIN":
                    type = 3; break;
                case "GRD":
                    type = 4; break;
            }
            bool result = ZHDBINHead.ReadHGridFileHead(filePath, type, ref datumPar.pHFixGrid);
            return result;
        }

        /// <summary>
        /// 读取DC2变换参数文件得到变换参数
        /// </summary>
        public static QUADATIADatumPar ReadDC2Datum(string filePath, QUADATIATempPar tempPar)
        {
            // Reads the file as fixed-width records: four characters of record code, then mostly
            // 16-character numeric fields; record codes not listed are ignored, and there is no
            // catch, so a short line or bad number throws to the caller.
            QUADATIADatumPar datumPar = new QUADATIADatumPar();
            StreamReader sr = new StreamReader(filePath, System.Text.Encoding.Default);
            while (!sr.EndOfStream)
            {
                string sLine = sr.ReadLine();
                // A line shorter than four characters makes Substring throw, which ends the whole
                // read.
                string sKey = sLine.Substring(0, 4);
                switch (sKey)
                {
                    case "64TM":
                        // Only projection codes 3, 4, 5, 6, 10 and 19 are accepted; for any other,
                        // a message box is shown and continue skips to the next line, leaving the
                        // projection fields untouched.
                        int ProjType = int.Parse(sLine.Substring(4, 1));
                        if (ProjType != 3 && ProjType != 4 && ProjType != 5 && ProjType != 6 && ProjType != 10 && ProjType != 19)
                        {
                            MessageBox.Show("Not Supported Projection Method !");
                            continue;
                        }

                        // Fields here use double.Parse with the current culture, unlike
                        // MyDoubleParse. Angles are turned from degrees to radians: 45 becomes
                        // about 0.7854.
                        double LatTrue = double.Parse(sLine.Substring(5, 16)) * Math.PI / 180;
                        double LongCenter = double.Parse(sLine.Substring(21, 16)) * Math.PI / 180;
                        double Azimuth = double.Parse(sLine.Substring(37, 16));
                        double FalseOrientation = double.Parse(sLine.Substring(53, 16));
                        double FalseEast = double.Parse(sLine.Substring(69, 16));
                        double LabelScale = double.Parse(sLine.Substring(85, 16));
                        double ConvergenceRadiu = double.Parse(sLine.Substring(101, 16));
                        double Latstanda1 = double.Parse(sLine.Substring(117, 16)) * Math.PI / 180;
                        double Latstanda2 = double.Parse(sLine.Substring(133, 16)) * Math.PI / 180;
                        // Maps the record's projection code to ProjModel: 3 becomes 4, 4 becomes
                        // 3, 5 becomes 6, 6 becomes 7, 10 becomes 8 and 19 becomes 11.
                        switch (ProjType)
                        {
                            case (3):
                                datumPar.ProjModel = 4;
                                break;
                            case (4):
                                datumPar.ProjModel = 3;
                                break;
                            case (5):
                                datumPar.ProjModel = 6;
                                break;
                            case (6):
                                datumPar.ProjModel = 7;
                                break;
                            case (10):
                                datumPar.ProjModel = 8;
                                break;
                            case (19):
                                datumPar.ProjModel = 11;
                                break;
                        }
                        datumPar.PPs.EF = FalseEast;
                        datumPar.PPs.NF = FalseOrientation;
                        datumPar.PPs.B1 = Latstanda1;
                        datumPar.PPs.B2 = Latstanda2;
                        datumPar.PPs.Ko = ConvergenceRadiu;
                        datumPar.PPs.PH = LabelScale;
                        datumPar.PPs.Bc = LatTrue;
                        // The single latitude field fills both Bc and Bo.
                        datumPar.PPs.Bo = LatTrue;
                        datumPar.PPs.Lo = LongCenter;
                        break;
                    case "65TM":
                        double _A = double.Parse(sLine.Substring(4, 16));
                        double _F = double.Parse(sLine.Substring(20, 16));
                        int index = -1;
                        // Matching uses exact floating-point equality on both a and f, and the
                        // first match wins; a value that differs only in the last digit finds no
                        // ellipsoid.
                        for (int ii = 0; ii < tempPar.pEllipser.Length; ii++)
                        {
                            if (tempPar.pEllipser[ii].A == _A && tempPar.pEllipser[ii].F - _F == 0)
                            {
                                index = ii;
                                break;
                            }
                        }
                        // With no match, LocalEllips keeps its previous value, and the message
                        // shows the a and f that were not found.
                        if (index == -1)
                        {
                            MessageBox.Show(Resource.Txt_DCEllipsoidNotFind+":a=" + _A.ToString()+" ; f="+_F.ToString()+"!");
                            break;
                        }
                        datumPar.LocalEllips = index;
                        break;
                    case "49TM":
                        // Code 1 gives ConvertModel 0 and code 2 gives 1; any other code leaves
                        // ConvertModel unchanged. Characters 5 to 36 of this record are not read.
                        int CovertModel = int.Parse(sLine.Substring(4, 1));
                        if (CovertModel == 1)
                        {
                            datumPar.ConvertModel = 0;
                        }
                        else
                            if (CovertModel == 2)
                            {
                                datumPar.ConvertModel = 1;
                            }
                        // Rotations are multiplied by 3600, so 0.001 is stored as 3.6.
                        double _RX = double.Parse(sLine.Substring(37, 16)) * 3600;
                        double _RY = double.Parse(sLine.Substring(53, 16)) * 3600;
                        double _RZ = double.Parse(sLine.Substring(69, 16)) * 3600;
                        double TransParX = double.Parse(sLine.Substring(85, 16));
                        double TransParY = double.Parse(sLine.Substring(101, 16));
                        double TransParZ = double.Parse(sLine.Substring(117, 16));
                        // The scale is stored in parts per million: 1.000002 becomes 2, and
                        // 0.999999 becomes -1.
                        double FactorScale = (double.Parse(sLine.Substring(133, 16)) - 1) * 1000000;

                        datumPar.SPs.DX = TransParX;
                        datumPar.SPs.DY = TransParY;
                        datumPar.SPs.DZ = TransParZ;
                        datumPar.SPs.sWX = _RX;
                        datumPar.SPs.sWY = _RY;
                        datumPar.SPs.sWZ = _RZ;
                        datumPar.SPs.K = FactorScale;
                        break;
                    case "50TM":
                        double DataSouth = double.Parse(sLine.Substring(4, 16));
                        double DataNorth = double.Parse(sLine.Substring(20, 16));
                        double DataWest = double.Parse(sLine.Substring(36, 16));
                        double DataEast = double.Parse(sLine.Substring(52, 16));
                        double Rotation = double.Parse(sLine.Substring(68, 16)) * Math.PI / 180;
                        double ScaleFactor = double.Parse(sLine.Substring(84, 16));
                        // Reading this record sets PaneModel to 2. Its six values are stored under
                        // the TFPs names as assigned below, with only the rotation changed, into
                        // radians.
                        datumPar.PaneModel = 2;
                        datumPar.TFPs.DX = DataWest;
                        datumPar.TFPs.DY = DataEast;
                        datumPar.TFPs.K = ScaleFactor;
                        datumPar.TFPs.T = Rotation;
                        datumPar.TFPs.X0 = DataSouth;
                        datumPar.TFPs.Y0 = DataNorth;
                        break;
                    case "81TM":
                        // Only model type 1 is read; any other type leaves the height fields and
                        // HeightModel unchanged.
                        int ModelType = int.Parse(sLine.Substring(4, 1));
                        if (ModelType == 1)
                        {
                            double Xo = double.Parse(sLine.Substring(5, 16));
                            double Yo = double.Parse(sLine.Substring(21, 16));
                            double No = double.Parse(sLine.Substring(37, 16));
                            double H_Real = double.Parse(sLine.Substring(53, 16)) * 1000000;
                            double H_Normal = double.Parse(sLine.Substring(69, 16)) * 1000000;
                            datumPar.HeightModel = 2;
                            // The first field goes to N0 and the second to E0. Both scale fields
                            // are multiplied by one million, so 0.000003 becomes 3.
                            datumPar.THPs.E0 = Yo;
                            datumPar.THPs.N0 = Xo;
                            datumPar.THPs.H0 = No;
                            datumPar.THPs.Kb = H_Real;
                            datumPar.THPs.Kl = H_Normal;
                        }
                        break;
                }
            }
            // If a record throws above, this line is never reached and the reader is left open.
            sr.Close();
            return datumPar;
        }

        /// <summary>
        /// 读取椭球参数文件
        /// </summary>
        public static QUADATIAEllipser[] ReadEllipses(string szEllipseFile)
        {
            try
            {
                // Errors do not propagate: they are shown in two message boxes and null is
                // returned.
                List<QUADATIAEllipser> vEllipses = new List<QUADATIAEllipser>();

                // The UI culture chooses the name column: a culture name starting with "zh" takes
                // column 0, any other takes column 1.
                bool bCN = CultureInfo.CurrentUICulture.Name.StartsWith("zh");

                System.Text.Encoding encoding = System.Text.Encoding.ASCII;
                try
                {
                    // Code page 936 is requested for the file; where it is unavailable, the file
                    // is read as ASCII.
                    encoding = System.Text.Encoding.GetEncoding(936);
                }
                catch
                {
                    encoding = System.Text.Encoding.ASCII;
                }
                using (StreamReader sr = new StreamReader(szEllipseFile, encoding))
                {
                    
                    // The first line is read and discarded as a header; blank lines after it are
                    // skipped.
                    string sLine = sr.ReadLine();
                    while ((sLine = sr.ReadLine()) != null)
                    {
                        if (sLine.Trim().Length == 0)
                            continue;
                        // 搜索类型字符串*******************************
                        string[] substrings = new string[5];
                        int iCount = sLine.Length;
                        int k = 1;
                        int j = 0;
                        int startIndex = 0;
                        // Splits at commas, starting from index 1. Each field ends at a comma, so
                        // text after the last comma is never stored: "n,N,6378137,298.257223563,"
                        // yields four fields, and without the trailing comma F would stay null.
                        while (k < iCount)
                        {
                            if (sLine[k] == ',' || sLine[k] == '\r')
                            {
                                if (j >= 24)
                                {
                                    break;
                                }
                                substrings[j] = sLine.Substring(startIndex, k - startIndex);
                                startIndex = k + 1;
                                j++;
                            }
                            k++;
                        }
                        QUADATIAEllipser ellipserTmp = new QUADATIAEllipser();
                        // A line with too few commas leaves a null entry, and Trim on it throws,
                        // which sends the whole read to the catch and gives a null result.
                        if (bCN)
                            ellipserTmp.Name = substrings[0].Trim();
                        else
                            ellipserTmp.Name = substrings[1].Trim();
                        // Bad numbers do not stop the read; MyDoubleParse turns them into 0.
                        ellipserTmp.A = MyDoubleParse(substrings[2]);
                        ellipserTmp.F = MyDoubleParse(substrings[3]);
                        vEllipses.Add(ellipserTmp);
                    }
                }

                // Builds the returned array from new objects that copy only Name, A and F from the
                // list, in file order.
                QUADATIAEllipser[] Ellipses = new QUADATIAEllipser[vEllipses.Count];
                Ellipses = new QUADATIAEllipser[vEllipses.Count];
                for (int i = 0; i < Ellipses.Length; i++)
                {
                    Ellipses[i] = new QUADATIAEllipser();
                    Ellipses[i].Name = vEllipses[i].Name;
                    Ellipses[i].A = vEllipses[i].A;
                    Ellipses[i].F = vEllipses[i].F; 
                }
                return Ellipses;

            }
            catch (Exception ex)
            {
                // The message and the stack trace are shown as two separate dialogs before null is
                // returned.
                MessageBox.Show(ex.Message);
                MessageBox.Show(ex.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// 读国家参数文件
        /// </summary>
        public static string[] ReadCountry(string szCountryFile)
        {
            try
            {
                // Unlike ReadEllipses, every line is read, with no header skipped; each non-blank
                // line adds exactly one name, keeping file order.
                List<string> vCountry = new List<string>();
                bool bCN = CultureInfo.CurrentUICulture.Name.StartsWith("zh");
               System.Text.Encoding encoding=  System.Text.Encoding.ASCII;
                try
                {
                   encoding =  System.Text.Encoding.GetEncoding(936);
                }
                catch
                {
                    encoding = System.Text.Encoding.ASCII;
                }
                using (StreamReader sr = new StreamReader(szCountryFile,encoding))
                {
                    
                    string sLine;
                    while ((sLine = sr.ReadLine()) != null)
                    {
                        if (sLine.Trim().Length == 0)
                            continue;
                        // 搜索类型字符串*******************************
                        string[] substrings = new string[2];
                        int iCount = sLine.Length;
                        // Splits at the first comma only, so "China,中国" gives "China" and "中国"; a
                        // line with no comma makes IndexOf return -1, and Substring then throws.
                        int k = sLine.IndexOf(',');
                        substrings[0] = sLine.Substring(0, k).Trim();
                        substrings[1] = sLine.Substring(k + 1, iCount - k - 1).Trim();
                        // The choice of column is the reverse of ReadEllipses: a "zh" culture
                        // takes the second column here.
                        if (bCN)
                            vCountry.Add(substrings[1]);
                        else
                            vCountry.Add(substrings[0]);
                    }
                }

                // The list is copied into an array of the same length and order.
                string[] strCountry = new string[vCountry.Count];

                for (int i = 0; i < strCountry.Length; i++)
                {
                    strCountry[i] = vCountry[i];
                }
                return strCountry;

            }
            catch (Exception ex)
            {
                // After the error dialogs, null is returned, so callers must handle a missing
                // country list.
                MessageBox.Show(ex.Message);
                MessageBox.Show(ex.StackTrace);
            }
            return null;
        }
    }
}
