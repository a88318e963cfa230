/*
 * Holds the payload helpers that requests and schema files pass through. Compress, Decompress,
 * Encrypt and Decrypt return their text unchanged, and Encrypto and Decrypto call Encrypt and
 * Decrypt. The marker pair wraps each decrypt(" span so it can be found again, then replaces it
 * with a quoted string. The schema pair runs BouncyCastle Rijndael in ECB mode with PKCS7 padding
 * over Base64 text. SHA256Hash returns an uppercase hex digest.
 */
using System.Collections.Generic;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Org.BouncyCastle.Crypto.Prng;
using System;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Paddings;

public class Crypto {
    #region API 통신 시 압축

    public string Compress(string text) {
        return text;
    }

    public string Decompress(string text) {
        return text;
    }
    #endregion
    #region API 통신 시 암호화

    public string Encrypto(string encrypt) {
        return Encrypt(encrypt);
    }
    public string Decrypto(string cipherText) {
        return Decrypt(cipherText);
    }

    public string Encrypt(string plainText) {
        return plainText;
    }
    public string Decrypt(string cipherText) {
        return cipherText;
    }
    #endregion
    #region 엑셀파일에서 스키마파일 제작 시 암호화 decrypt 를 체크하는 특수문자

    public static string RegularExpressionEncryption(string text) {
        MatchCollection matchList = Regex.Matches(text, @"decrypt\(""(.*?)\)");
        HashSet<string> set = new HashSet<string>();
        int count = 1;
        // Matches are walked from last to first. Replace rewrites every occurrence of the same
        // text at once, so the set keeps a repeated match from being wrapped a second time.
        for (int i = matchList.Count - 1; i >= 0; i--) {
            string match = matchList[i].ToString();
            if (set.Contains(match))
                continue;
            set.Add(match);
            // count goes up only in the second cast, so both markers carry the same character. The
            // first match handled gets character 1 on both sides, giving @@, char 1, the match,
            // ##, char 1, @@, and the next distinct match gets char 2.
            text = text.Replace(match, "@@" + ((char)(count)).ToString() + match + "##" + ((char)(count++)).ToString() + "@@");
        }

        return text;
    }
    public static string RegularExpressionDecryption(string text) {
        // The backreference \1 requires the closing character to equal the opening one, so only
        // spans marked by RegularExpressionEncryption match. It is the same pattern as
        // STATICS.PATTERN.
        MatchCollection matchList = Regex.Matches(text, @"@@(.{1})decrypt\(""(.*?)\)##(\1)@@");
        HashSet<string> set = new HashSet<string>();
        for (int i = matchList.Count - 1; i >= 0; i--) {
            string answer = matchList[i].ToString();

            if (set.Contains(answer))
                continue;
            string front = StringUtils.CutsString(answer, 2, answer.Length - 2);

            // Every occurrence of the marked span is replaced by the CutsString result wrapped in
            // double quotes.
            text = text.Replace(answer, "\"" + front + "\"");
        }

        return text;
    }
    #endregion
    #region 엑셀파일에서 스키마파일 제작 시 암호화 decrypt 문자열 풀기

    public string DecryptSchema(string textToDecrypt) {
        if (string.IsNullOrEmpty(textToDecrypt))
            return string.Empty;

        const string DecryptoKey = "<SCHEMA_KEY_PLACEHOLDER>";
        byte[] keyArray = Encoding.UTF8.GetBytes(DecryptoKey);
        // Both schema methods build the same cipher from the same constant key, which is what lets
        // EncryptSchema output be read back by DecryptSchema.
        var RijndaelBlockCipher =
            Org.BouncyCastle.Security.CipherUtilities.GetCipher("Rijndael/ECB/PKCS7");

        var CipherKeyParameter = new KeyParameter(keyArray);

        RijndaelBlockCipher.Init(false, CipherKeyParameter);
        // The input must be Base64, or Convert.FromBase64String throws FormatException before any
        // decryption.
        byte[] textToDecryptByte = Convert.FromBase64String(textToDecrypt);

        var byteResult = RijndaelBlockCipher.DoFinal(textToDecryptByte);

        string result = Encoding.UTF8.GetString(byteResult);

        // NUL characters are stripped from the decoded UTF-8 text before it is returned.
        result = result.Replace("\0", string.Empty);
        return result;
    }
    #endregion
    #region 엑셀파일에서 스키마파일 제작 시 암호화 decrypt 문자열 암호화

    public string EncryptSchema(string textToEncrypt) {
        if (string.IsNullOrEmpty(textToEncrypt))
            return string.Empty;

        const string DecryptoKey = "<SCHEMA_KEY_PLACEHOLDER>";
        byte[] keyArray = Encoding.UTF8.GetBytes(DecryptoKey);
        var cipher = Org.BouncyCastle.Security.CipherUtilities.GetCipher("Rijndael/ECB/PKCS7");

        var cipherKeyParameter = new KeyParameter(keyArray);

        cipher.Init(true, cipherKeyParameter);
        byte[] textToEncryptByte = Encoding.UTF8.GetBytes(textToEncrypt);
        // The result is the Base64 form of the ciphertext. Passing it to DecryptSchema gives the
        // original text back.
        return Convert.ToBase64String(cipher.DoFinal(textToEncryptByte));
    }
    #endregion
    #region SHA256 hash

    public string SHA256Hash(string data) {
        using SHA256Managed sha = new SHA256Managed();

        // Encoding.Unicode is UTF-16 little-endian, so "A" is hashed as the bytes 41 00, and the
        // digest differs from a UTF-8 hash of the same text.
        byte[] source = Encoding.Unicode.GetBytes(data);
        byte[] target = sha.ComputeHash(source);

        string str = string.Empty;

        for (int i = 0; i < target.Length; i++) {
            // Each byte becomes two uppercase hex digits, so the 32-byte digest gives a
            // 64-character string.
            str += target[i].ToString("X2");
        }

        return str;
    }
    #endregion
}
