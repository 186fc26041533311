/*
 * Reads and writes a Shift_JIS text file of face-tracking records, one per line: an MD5 string, an
 * image path, then six integers for the left eye, right eye and nose X/Y. LoadTrackData parses
 * each line with ParseFaceTrackCsvStr, keeps only the records whose image file RenameToMD5 returns
 * true, and then rewrites the file from that list. A missing file is instead created holding one
 * empty line. SaveFaceTrack replaces the entry with the same MD5 or appends a new one, then
 * rewrites the whole file through SaveTrackData, so the caller's list and the file stay in step.
 * GetFaceTrackCsvStr writes the last six fields in the same order that ParseFaceTrackCsvStr reads
 * them.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows;
using DaldaLin.Project;

namespace DaldaLin.FileAccess
{
    public class TrackDataFile
    {
        /// <returns>
        /// EyeL x,
        /// EyeL y,
        /// EyeR x,
        /// EyeR y,
        /// Nose x,
        /// Nose y,
        /// </returns>
        public static string GetFaceTrackCsvStr(FaceTrack ft)
        {
            // Precondition: EyeL, EyeR and Nose must all hold values, since Nullable.Value throws
            // InvalidOperationException on an empty one. The output has no trailing comma, e.g.
            // "10,20,30,20,25,40", and SaveTrackData puts the MD5 and path in front of it.
            return ft.EyeL.Value.X.ToString() + "," + ft.EyeL.Value.Y.ToString() + ","
                    + ft.EyeR.Value.X.ToString() + "," + ft.EyeR.Value.Y.ToString() + ","
                    + ft.Nose.Value.X.ToString() + "," + ft.Nose.Value.Y.ToString();
        }

        public static ImageProcInfo ParseFaceTrackCsvStr(string csvLine)
        {
            string[] values = csvLine.Split(',');
            // At least eight fields are needed: the MD5, the path and the six numbers. Anything
            // shorter, such as the blank line written when a new file is created, returns null,
            // and LoadTrackData skips it.
            if (values.Length >= 8)
            {
                // The six numbers are the last fields, so a comma inside the file path only
                // lengthens the path between the MD5 and them.
                int n = values.Length - 6;
                // Example: "abc,C:\a,b.jpg,1,2,3,4,5,6" splits into 9 values, so n = 3, the MD5 is
                // "abc" and the path rejoins values[1..2] into "C:\a,b.jpg".
                ImageFile imgFile = new ImageFile(values[0], "", string.Join(",", values, 1, n - 1));
                FaceTrack faceTrack = new FaceTrack("GUIDが必要！！！！！！！！！！！");
                // int.Parse throws FormatException on a non-integer field; nothing here catches
                // it, so one bad line aborts LoadTrackData.
                faceTrack.EyeL = new System.Drawing.Point(int.Parse(values[n]), int.Parse(values[n + 1]));
                faceTrack.EyeR = new System.Drawing.Point(int.Parse(values[n + 2]), int.Parse(values[n + 3]));
                faceTrack.Nose = new System.Drawing.Point(int.Parse(values[n + 4]), int.Parse(values[n + 5]));

                return new ImageProcInfo { imageFile = imgFile , faceTrack = faceTrack };
            }

            return null;
        }

        /// <param name="fpath">
        /// 読み込みパス
        /// </param>
        public static void LoadTrackData(string fpath , out List<ImageProcInfo> list)
        {
            list = new List<ImageProcInfo>();

            // SaveTrackData writes with the same encoding, so non-ASCII paths read back unchanged.
            Encoding encoding = Encoding.GetEncoding("Shift_JIS");

            string text_line = "";
            if (File.Exists(fpath))
            {
                using (StreamReader sr = new StreamReader(fpath , encoding))
                {
                    while (( text_line = sr.ReadLine() ) != null)
                    {
                        ImageProcInfo tmpImgPrcInf = ParseFaceTrackCsvStr(text_line);
                        if (tmpImgPrcInf != null)
                        {
                            bool fileExistFlg = false;
                            // Records for which RenameToMD5 returns false are dropped, and the
                            // rewrite below also removes them from the file.
                            if (tmpImgPrcInf.imageFile.RenameToMD5())
                            {
                                fileExistFlg = true;    // リネーム成功
                            }

                            if (fileExistFlg)
                            {
                                list.Add(tmpImgPrcInf);
                            }
                        }
                    }
                }

                // Rewriting after the load leaves only the parsed, kept records on disk; blank and
                // short lines disappear.
                SaveTrackData(fpath, list);
            }
            else // 新規作成
            {
                // The new file's single empty line parses to fewer than eight fields on the next
                // load, so it yields no record.
                StreamWriter sw = new StreamWriter(fpath, false, encoding);
                sw.WriteLine("");
                sw.Close();
            }
        }

        /// <summary>データファイルの保存。
        /// 
        /// </summary>
        /// <param name="fpath">
        /// 書き込みパス
        /// </param>
        public static void SaveTrackData(string fpath, List<ImageProcInfo> list)
        {
            Encoding encoding = Encoding.GetEncoding("Shift_JIS");

            // Passing false overwrites rather than appends, so afterwards the file holds exactly
            // the lines for this list.
            StreamWriter sw = new StreamWriter(fpath , false , encoding);

            foreach (ImageProcInfo item in list)
            {
                // Line layout: MD5, path, then the six coordinates. ParseFaceTrackCsvStr reads the
                // numbers from the end, so commas in the path survive the round trip.
                sw.WriteLine(
                    item.imageFile.GetMD5Str()
                    + ","
                    + item.imageFile.GetFPath()
                    + ","
                    + GetFaceTrackCsvStr(item.faceTrack)
                );
            }

            sw.Close();
        }

        public static void SaveFaceTrack(string faceTrackDataPath ,
                List<ImageProcInfo> faceTrackDataList ,
                ImageProcInfo imageInfo)
        {
            bool updateFlg = false;

            // The MD5 acts as the key. Only the first matching entry is replaced, and the loop
            // stops there.
            for (int i = 0; i < faceTrackDataList.Count; i++)
            {
                ImageProcInfo item = faceTrackDataList[i];
                if (imageInfo.imageFile.GetMD5Str() == item.imageFile.GetMD5Str())
                {
                    faceTrackDataList[i] = imageInfo;
                    updateFlg = true;
                    break;
                }
            }

            if (!updateFlg)
            {
                faceTrackDataList.Add(imageInfo);
            }

            // The whole file is rewritten on every save, not just the changed line.
            SaveTrackData(faceTrackDataPath , faceTrackDataList);
        }
    }
}
