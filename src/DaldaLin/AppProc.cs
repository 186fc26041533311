/*
 * Pairs a face image with a body image, or the reverse, by walking a list from a start index in
 * one direction. The walk stops at the first entry whose file MD5 differs from the source image's.
 * Both methods require the source to have a nose point and call Calc on the source and on the
 * entry found. The index out parameter keeps the start index unless a match is found.
 */
using System.Collections.Generic;

namespace DaldaLin
{
    class AppProc
    {
        /// <summary>
        /// Steps by dir from idxBody_Start to the first body whose MD5 differs from the face's. The
        /// result is false when iiFace is null or has no nose point yet (a track being placed), or
        /// no such body is reached.
        /// </summary>
        public static bool SearchSimularBody(int dir, List<ImageProcInfo> listBody, int idxBody_Start, ImageProcInfo iiFace, out ImageProcInfo iiBody, out int idxBody_Matched)
        {
            idxBody_Matched = idxBody_Start;
            iiBody = null;

            if (iiFace != null && iiFace.faceTrack.Nose != null)
            {
                // 顔の向きを計算する
                iiFace.faceTrack.Calc();

                int idxBody = idxBody_Start;
                int cnt = 0;
                // cnt counts the steps taken. On an empty list this check fires at once, and after
                // Count steps that met only matching MD5s the search gives up.
                do
                {
                    // 一覧の数だけ進めても顔と違う画像がなければ、見つからない
                    if (cnt++ == listBody.Count)
                    {
                        iiBody = null;
                        return false;
                    }
                    // 次の身体画像を検索する
                    idxBody += dir;
                    // Moving forward past the end clamps to the last index rather than wrapping,
                    // while moving back past 0 wraps to the last. With 5 bodies, start 4 and dir
                    // 1, every step lands on 4 again. If that body shares the face's MD5, the call
                    // returns false after 5 steps.
                    if (dir >= 0)
                    {
                        if (idxBody >= listBody.Count)
                        {
                            idxBody = listBody.Count - 1;
                        }
                    }
                    else
                    {
                        if (idxBody < 0)
                        {
                            idxBody = listBody.Count - 1;
                        }
                    }
                    iiBody = listBody[idxBody];

                } while (iiFace.imageFile.GetMD5Str() == iiBody.imageFile.GetMD5Str());

                // 身体属性
                var bodyAtti = iiBody.faceTrack;

                // 傾きを計算する
                bodyAtti.Calc();

                // 角度
                double ang = bodyAtti.GetAng() - iiFace.faceTrack.GetAng();

                // 向きのスケール
                double scl = bodyAtti.GetRate() - iiFace.faceTrack.GetRate();

                idxBody_Matched = idxBody;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Mirror of SearchSimularBody with the roles swapped: the body is the source and the face
        /// list is searched, with the same clamping, wrapping and step limit.
        /// </summary>
        public static bool SearchSimularFace(int dir, List<ImageProcInfo> listFace, int idxFace_Start, ImageProcInfo iiBody, out ImageProcInfo iiFace, out int idxFace_Matched)
        {
            idxFace_Matched = idxFace_Start;
            iiFace = null;

            if (iiBody != null && iiBody.faceTrack.Nose != null)
            {
                // 身体の姿勢を計算する
                iiBody.faceTrack.Calc();

                int idxFace = idxFace_Start;
                int cnt = 0;
                do
                {
                    if (cnt++ == listFace.Count)
                    {
                        iiFace = null;
                        return false;
                    }
                    // 次の顔画像を検索する
                    idxFace += dir;
                    if (dir >= 0)
                    {
                        if (idxFace >= listFace.Count)
                        {
                            idxFace = listFace.Count - 1;
                        }
                    }
                    else
                    {
                        if (idxFace < 0)
                        {
                            idxFace = listFace.Count - 1;
                        }
                    }
                    iiFace = listFace[idxFace];

                } while (iiBody.imageFile.GetMD5Str() == iiFace.imageFile.GetMD5Str());

                // 顔の姿勢
                var faceAtti = iiFace.faceTrack;

                // 傾きを計算する
                faceAtti.Calc();

                // 角度
                double ang = faceAtti.GetAng() - iiBody.faceTrack.GetAng();

                // スケール
                double scl = faceAtti.GetRate() - iiBody.faceTrack.GetRate();

                idxFace_Matched = idxFace;
                return true;
            }
            return false;
        }

    }
}
