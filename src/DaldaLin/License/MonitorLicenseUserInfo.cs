/*
 * Holds license-related user details as string properties and provides CryptUtil, which encrypts
 * and decrypts strings with Rijndael. Encryption turns UTF-8 bytes into ciphertext and returns it
 * as Base64; decryption reverses each step. Both directions derive the key and IV from the
 * password in the same way, so a string decrypts only with the password it was encrypted with.
 */
using System;

namespace DaldaLin.License
{
    class MonitorLicenseUserInfo
    {
        public string UserAccountName { get; set; }
        public string UserInfo { get; set; }
        public string ExpirationDatetime { get; set; }
        public string LastCheckedInfo { get; set; }
    }

    class CryptUtil
    {
        /// <summary>
        /// staticで呼ぶメソッドのため、staticをつける
        /// </summary>
        public static string EncryptString(string sourceString, string password)
        {
            //RijndaelManagedオブジェクトを作成
            System.Security.Cryptography.RijndaelManaged rijndael =
                new System.Security.Cryptography.RijndaelManaged();

            //パスワードから共有キーと初期化ベクタを作成
            byte[] key, iv;
            // With RijndaelManaged defaults of a 256-bit key and a 128-bit block, this requests 32
            // key bytes and 16 IV bytes.
            GenerateKeyFromPassword(
                password, rijndael.KeySize, out key, rijndael.BlockSize, out iv);
            rijndael.Key = key;
            rijndael.IV = iv;

            //文字列をバイト型配列に変換する
            byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(sourceString);

            //対称暗号化オブジェクトの作成
            System.Security.Cryptography.ICryptoTransform encryptor =
                rijndael.CreateEncryptor();
            //バイト型配列を暗号化する
            byte[] encBytes = encryptor.TransformFinalBlock(
                strBytes, 0, strBytes.Length);
            //リソースを解放する
            encryptor.Dispose();
            //バイト型配列を文字列に戻して返す
            return System.Convert.ToBase64String(encBytes);
        }

        /// <summary>
        /// Convert.FromBase64String throws FormatException if the input is not Base64, before any
        /// decryption happens.
        /// </summary>
        public static string DecryptString(string sourceString, string password)
        {
            //RijndaelManagedオブジェクトを作成
            System.Security.Cryptography.RijndaelManaged rijndael =
                new System.Security.Cryptography.RijndaelManaged();

            //パスワードから共有キーと初期化ベクタを作成
            byte[] key, iv;
            GenerateKeyFromPassword(
                password, rijndael.KeySize, out key, rijndael.BlockSize, out iv);
            rijndael.Key = key;
            rijndael.IV = iv;

            //文字列をバイト型配列に戻す
            byte[] strBytes = System.Convert.FromBase64String(sourceString);

            //対称暗号化オブジェクトの作成
            System.Security.Cryptography.ICryptoTransform decryptor =
                rijndael.CreateDecryptor();
            //バイト型配列を複号化する
            //復号化に失敗すると例外CryptographicExceptionが発生
            byte[] decBytes = decryptor.TransformFinalBlock(
                strBytes, 0, strBytes.Length);
            //リソースを解放する
            decryptor.Dispose();
            //バイト型配列を文字列に戻して返す
            return System.Text.Encoding.UTF8.GetString(decBytes);
        }

        /// <summary>
        /// パスワードから共有キーと初期化ベクタを生成する
        /// </summary>
        /// <param name="password">基になるパスワード</param>
        /// <param name="keySize">共有キーのサイズ（ビット）</param>
        /// <param name="key">作成された共有キー</param>
        /// <param name="blockSize">初期化ベクタのサイズ（ビット）</param>
        /// <param name="iv">作成された初期化ベクタ</param>
        private static void GenerateKeyFromPassword(string password, int keySize, out byte[] key, int blockSize, out byte[] iv)
        {
            //パスワードから共有キーと初期化ベクタを作成する
            //saltを決める（必ず8バイト以上）
            byte[] salt = System.Text.Encoding.UTF8.GetBytes("saltは必ず8バイト以上");
            //Rfc2898DeriveBytesオブジェクトを作成する
            System.Security.Cryptography.Rfc2898DeriveBytes deriveBytes =
                new System.Security.Cryptography.Rfc2898DeriveBytes(password, salt);
            // The fixed salt and iteration count make the derivation deterministic: the same
            // password always gives the same key and IV, which is what lets DecryptString rebuild
            // the encryption key.
            deriveBytes.IterationCount = 1000;
            //共有キーと初期化ベクタを生成する
            key = deriveBytes.GetBytes(keySize / 8);
            // The IV is read from the same byte stream after the key, so swapping these two calls
            // would change both values and break decryption of strings already encrypted.
            iv = deriveBytes.GetBytes(blockSize / 8);
        }
    }

    public class LicenseUserInfo
    {
        public string EMail { get; set; }
        public string UserInfo { get; set; }
        public string LastCheckedInfo { get; set; }
    }
}
