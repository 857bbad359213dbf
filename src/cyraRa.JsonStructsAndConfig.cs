using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Security;
using System.IO;
using System.Security.Cryptography;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using SecurityBootstrap;

namespace cyraRa {
    // 'cyraRa' is the name of the .DLL assembly. 'cyraRa' is the name of the 'cyraRa' class.
    public partial class cyraRa {
        //
        // This is the aeConnector API implementation for the CONSTANT CONTACT provider
        // ---------------------------------------------------------------------------------------
        // Method assembles JSON array list string out of corresponding element/value pair in parameter 'json' JSON StringBuilder
        // and places the result back to the end of parameter 'json'.
        // 
        // Parameters are:
        // 
        // json - JSON StringBuilder object to work on.
        // key - key of the element/value pair in 'json' to look for.
        //
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private StringBuilder jsonArrayListString(StringBuilder json, string key) {
            // The exact runtime type is compared, so only List<string> or string values are
            // emitted. Any other type leaves json unchanged.
            if (_variables.ContainsKey(key) && _variables[key].GetType().Equals(typeof(List<string>))) {
                List<string> list = (List<string>) _variables[key];
                StringBuilder sb = new StringBuilder();
                foreach (string item in list) {
                    // Null and empty items are skipped, so an all-empty list still produces the
                    // element with an empty array.
                    if (string.IsNullOrEmpty(item))
                        continue;
                    if (sb.Length > 0)
                        sb.Append(',');
                    sb.Append(StartupGuard.LoadEncryptedString(69650)).Append(item).Append(StartupGuard.LoadEncryptedString(69656));
                }
                // A separator is added only when json already holds content, so the first fragment
                // has no leading separator.
                if (json.Length > 0)
                    json.Append(StartupGuard.LoadEncryptedString(69662));
                json.Append(StartupGuard.LoadEncryptedString(69668)).Append(key).Append(StartupGuard.LoadEncryptedString(69674)).Append(StartupGuard.LoadEncryptedString(69680)).Append(sb).Append(StartupGuard.LoadEncryptedString(69688));
            } else if (_variables.ContainsKey(key) && _variables[key].GetType().Equals(typeof(string))) {
                if (json.Length > 0)
                    json.Append(StartupGuard.LoadEncryptedString(69694));
                json.Append(StartupGuard.LoadEncryptedString(69700)).Append(key).Append(StartupGuard.LoadEncryptedString(69706)).Append(StartupGuard.LoadEncryptedString(69712)).Append(StartupGuard.LoadEncryptedString(69720)).Append((string) _variables[key]).Append(StartupGuard.LoadEncryptedString(69726)).Append(StartupGuard.LoadEncryptedString(69732));
            }
            return json;
        }
        // ---------------------------------------------------------------------------------------
        // Method assembles JSON struct string around the 'blob' and places it to the end of parameter 'json'.
        // 
        // Parameters are:
        // 
        // json - JSON StringBuilder object to work on.
        // name - name of the element for the JSON object in json string.
        // blob - JSON string to be wraped into the formation part of parameter 'json'.
        //
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private StringBuilder jsonStruct(StringBuilder json, string name, StringBuilder blob) {
            // An empty blob adds nothing, not even the name, so no empty member is written.
            if (blob.Length > 0) {
                if (json.Length > 0)
                    json.Append(StartupGuard.LoadEncryptedString(69738));
                json.Append(StartupGuard.LoadEncryptedString(69744)).Append(name).Append(StartupGuard.LoadEncryptedString(69750)).Append(blob).Append(StartupGuard.LoadEncryptedString(69760));
            }
            return json;
        }
        // ---------------------------------------------------------------------------------------
        // Method assembles JSON struct string around the 'blob' and places it to the end of variable 'json.'
        // 
        // Parameters are:
        // 
        // json - JSON StringBuilder object to work on.
        // blob - JSON string to be wraped into the formation part of parameter 'json'.
        //
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private StringBuilder jsonStructWrap(StringBuilder json, StringBuilder blob) {
            // Unlike jsonStruct, the blob is wrapped even when it is empty.
            json.Append(StartupGuard.LoadEncryptedString(69766)).Append(blob).Append(StartupGuard.LoadEncryptedString(69772));
            return json;
        }
        // ---------------------------------------------------------------------------------------
        // Method returns a value of an element in connector configuration file that satisfies a search criteria.
        // 
        // Parameters are:
        // 
        // account - account name of the connector configuration element usually specified by the first element in connector configuration file.
        //
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string getConnectorConfigInfo(string account) {
            string value = string.Empty;
            if (File.Exists(aeConnectorConfig)) {
                string[] cfg = File.ReadAllLines(aeConnectorConfig);
                for (int i = 0; i < cfg.Length; i++) {
                    string line = cfg[i];
                    int ptype = 0;
                    if (line.StartsWith(StartupGuard.LoadEncryptedString(69778)))
                        ptype = 1;
                    // A default-marked line carries a one-character prefix, so the account name is
                    // compared from index ptype. The loop never breaks, so when several lines
                    // match, the last one wins.
                    if ((ptype == 1 && account == StartupGuard.LoadEncryptedString(69784)) || line.Substring(ptype).StartsWith(account + StartupGuard.LoadEncryptedString(69790))) {
                        value = AES_decrypt(line.Substring(line.IndexOf(StartupGuard.LoadEncryptedString(69796)) + 1));
                        // If decryption yields nothing, the text after the separator is returned
                        // as stored, so values that were never encrypted are still read.
                        if (string.IsNullOrEmpty(value))
                            value = line.Substring(line.IndexOf(StartupGuard.LoadEncryptedString(69802)) + 1);
                    }
                }
            }
            // For this one account name, an empty result falls back to _shared_api_key. Other
            // names return an empty string when nothing matched.
            if (account == StartupGuard.LoadEncryptedString(69808) && string.IsNullOrEmpty(value))
                return _shared_api_key;
            return value;
        }
        // ---------------------------------------------------------------------------------------
        // Method returns a list of connector account names that are defined in the connector configuration file.
        //
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal List<string> getConnectorAccountList() {
            List<string> list = new List<string>();
            if (File.Exists(aeConnectorConfig)) {
                // Only lines containing the first string and not the second are listed, and the
                // name is the text before the separator.
                foreach (string line in File.ReadAllLines(aeConnectorConfig))
                    if (line.Contains(StartupGuard.LoadEncryptedString(69824)) && !line.Contains(StartupGuard.LoadEncryptedString(69830)))
                        list.Add(line.Substring(0, line.IndexOf(StartupGuard.LoadEncryptedString(69846))));
            }
            return list;
        }
        // ---------------------------------------------------------------------------------------
        // Method updates an element value in connector configuration file.
        // 
        // Parameters are:
        //
        // key - connector account account name of the corresponding connector configuration element.
        // value - value to update the connector configuration element value with.
        //
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void updateConnectorConfig(string key, string value) {
            bool found = false;
            string enc = AES_encrypt(value);
            // A missing file is created with one line that gets a different leading string than
            // later plain appends.
            if (!File.Exists(aeConnectorConfig)) {
                File.AppendAllText(aeConnectorConfig, string.Concat(new string[] {
                            StartupGuard.LoadEncryptedString(69894),
                            key,
                            StartupGuard.LoadEncryptedString(69900),
                            enc,
                            Environment.NewLine
                        })
                    );
                return;
            }
            List<string> cfg = new List<string>();
            string[] lines = File.ReadAllLines(aeConnectorConfig);
            for (int i = 0; i < lines.Length; i++) {
                bool isDefault = false;
                string iline = lines[i];
                // The one-character default prefix is removed only for matching, and a replaced
                // line gets it back, so updating a value keeps the default mark.
                if (iline.StartsWith(StartupGuard.LoadEncryptedString(69852))) {
                    iline = iline.Substring(1);
                    isDefault = true;
                }
                if (iline.StartsWith(key + StartupGuard.LoadEncryptedString(69858))) {
                    found = true;
                    string lineKey = key;
                    if (isDefault)
                        lineKey = StartupGuard.LoadEncryptedString(69864) + key;
                    // Every matching line is replaced, not only the first.
                    cfg.Add(lineKey + StartupGuard.LoadEncryptedString(69870) + enc);
                } else
                    cfg.Add(lines[i]);
            }
            // When a match exists, the whole file is rewritten. Otherwise the new entry is
            // appended and the existing lines stay untouched.
            if (found) {
                File.WriteAllLines(aeConnectorConfig, cfg);
                return;
            }
            // ReadAllLines returns an empty array for an empty file, so an existing but empty file
            // gets the same first-line form as a missing one.
            if (lines == null || lines.Length == 0) {
                File.AppendAllText(aeConnectorConfig, string.Concat(new string[] {
                            StartupGuard.LoadEncryptedString(69876),
                            key,
                            StartupGuard.LoadEncryptedString(69882),
                            enc,
                            Environment.NewLine
                        })
                    );
                return;
            }
            File.AppendAllText(aeConnectorConfig, key + StartupGuard.LoadEncryptedString(69888) + enc + Environment.NewLine);
        }
        // ---------------------------------------------------------------------------------------
        // Method makes a new default connector configuration element default by account name key.
        //
        // Parameters are:
        //
        // key - connector account account name of the corresponding connector configuration element to make default.
        //
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void makeDefaultConnectorAccount(string key) {
            // A key that already starts with the default prefix is ignored.
            if (key.StartsWith(StartupGuard.LoadEncryptedString(69906)))
                return;
            bool found = false;
            if (File.Exists(aeConnectorConfig)) {
                List<string> cfg = new List<string>();
                string[] lines = File.ReadAllLines(aeConnectorConfig);
                for (int i = 0; i < lines.Length; i++) {
                    string iline = lines[i];
                    // The comparison uses the raw line, so an account that is already default does
                    // not match and the file is not rewritten.
                    if (iline.StartsWith(key + StartupGuard.LoadEncryptedString(69912))) {
                        found = true;
                        cfg.Add(StartupGuard.LoadEncryptedString(69918) + iline);
                    } else if (lines[i].StartsWith(StartupGuard.LoadEncryptedString(69924)))
                        cfg.Add(lines[i].Substring(1));
                    else
                        cfg.Add(lines[i]);
                }
                // The file is rewritten only when the key matched. An unknown key leaves the
                // current default in place.
                if (found)
                    System.IO.File.WriteAllLines(aeConnectorConfig, cfg);
            }
        }
        // ---------------------------------------------------------------------------------------
        // Method deletes a connector configuration element from connector configuration file by account name key.
        //
        // Parameters are:
        //
        // key - connector account account name of the corresponding connector configuration element to delete.
        //
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void deleteConnectorAccount(string key) {
            bool found = false;
            if (File.Exists(aeConnectorConfig)) {
                List<string> cfg = new List<string>();
                string[] lines = File.ReadAllLines(aeConnectorConfig);
                for (int i = 0; i < lines.Length; i++) {
                    string iline = lines[i];
                    // Every line starting with the key and the separator is dropped, and the file
                    // is rewritten only if at least one was found.
                    if (iline.StartsWith(key + StartupGuard.LoadEncryptedString(69930)))
                        found = true;
                    else
                        cfg.Add(lines[i]);
                }
                if (found)
                    System.IO.File.WriteAllLines(aeConnectorConfig, cfg);
            }
        }
        // ---------------------------------------------------------------------------------------
        // Method decrypts the encrypted blob using AES256 algorithm. Method returns null if the encrypted blob is empty.
        //
        // Parameters are:
        //
        // Input - AES256 encrypted input string
        //
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string AES_decrypt(string Input) {
            // Check arguments. 				
            if (string.IsNullOrEmpty(Input))
                return null;
            try {
                // Create an RijndaelManaged object
                // with the specified key and IV.
                using (RijndaelManaged rijAlg = new RijndaelManaged()) {
                    // BlockSize 256 makes this Rijndael with a 256-bit block rather than standard
                    // AES, so the IV decoded from SecondaryKey must be 32 bytes, like the key.
                    // Values written with any other block size will not decrypt here.
                    rijAlg.KeySize = 256;
                    rijAlg.BlockSize = 256;
                    rijAlg.Mode = CipherMode.CBC;
                    rijAlg.Padding = PaddingMode.PKCS7;
                    rijAlg.Key = Convert.FromBase64String(PrimaryKey);
                    rijAlg.IV = Convert.FromBase64String(SecondaryKey);
                    ICryptoTransform decryptor = rijAlg.CreateDecryptor();
                    byte[] decrypted = null;
                    // Create the streams used for decryption.
                    using (MemoryStream msDecrypt = new MemoryStream()) {
                        using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Write)) {
                            byte[] bytes = Convert.FromBase64String(Input);
                            csDecrypt.Write(bytes, 0, bytes.Length);
                        }
                        decrypted = msDecrypt.ToArray();
                    }
                    return Encoding.UTF8.GetString(decrypted);
                }
            } catch {
                // Every failure (bad Base64, wrong key, bad padding) returns an empty string.
                // Callers cannot tell a failed decrypt from an empty value, and
                // getConnectorConfigInfo relies on this to fall back to the raw text.
                return "";
            }
        }
    }
}
