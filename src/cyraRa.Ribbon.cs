/*
 * The static constructor fills shared static fields with connector identifiers and ribbon XML
 * fragments, building larger fragments out of smaller ones so they share the same menu items.
 * AES_encrypt turns a string into Base64 ciphertext using Rijndael in CBC mode, with the key and
 * IV taken from PrimaryKey and SecondaryKey.
 */
using System;
using System.Security.Cryptography;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
namespace cyraRa
{ public partial class cyraRa
{
    static cyraRa()
    {
      ConnectorCode = "cyraRa";
      CURRENT_SHEET = "XcBBq5B2uXMC52WXHxG";
      WORKSHEET_NAMES = "RBGXK4BKsVWqMPZlB9J";
      // Read from the executing assembly so its version can appear in the ribbon text below.
      assemblyName = new AssemblyName(Assembly.GetExecutingAssembly().FullName);
      // This must be assigned before the large and medium fragments, because concatenation copies
      // its value at that moment.
      ribbonXmlMenuItems =
        "ConstantContact.com API v2" + Environment.NewLine
        + "    <dropdown id=\"recordset-list\" label=\"Records\" onAction=\"records_list_select\" getItemCount=\"records_list_get_itemcount\"  getItemID=\"records_list_get_itemid\"  getItemLabel=\"records_list_get_itemlabel\"  getText=\"records_list_get_text\"/>" + Environment.NewLine
        + "    <menuSeparator id=\"ms4\"/>" + Environment.NewLine
        + "    <box id=\"b2\" >" + Environment.NewLine
        + "    <box id=\"b3\" >" + Environment.NewLine
        + "    <experimentalGroup id=\"g2\">" + Environment.NewLine;
      ribbonXmlLarge = "Get your free data.  Last restart: " + assemblyName.Version +
        "\" />" + Environment.NewLine
        + ribbonXmlMenuItems
        + "        <button id=\"rb_pull_small\" label=\"Pull Data\" imageMso=\"TableRowsInsertBelow\" size=\"large\" onAction=\"onPullButtonPressed\" />" + Environment.NewLine;
      ribbonXmlMedium = ",  " + assemblyName.Version
        + "      ,  " + Environment.NewLine
        + ribbonXmlMenuItems
        + "        <separator id=\"sep2\" />" + Environment.NewLine;
      // This wraps the large fragment, so ribbonXml and ribbonXmlSetup also carry the version and
      // menu items.
      ribbonXml = ",  " + Environment.NewLine
        + ribbonXmlLarge
        + "  </ribbon></customUI>" + Environment.NewLine;
      ribbonXmlSetup = ribbonXml;
    }
    private string AES_encrypt(string Input)
    {
      RijndaelManaged AES;
      // Null and empty input both return null rather than the ciphertext of an empty string.
      if ((Input == null) || (Input == ""))
      { return null; }
      else
      {
        AES = new RijndaelManaged();
        byte[] InputByteArray;
        AES.KeySize = 256;
        AES.BlockSize = 256;
        AES.Mode = CipherMode.CBC;
        AES.Padding = PaddingMode.PKCS7;
        // Both Base64 values must decode to 32 bytes to match KeySize and BlockSize of 256 bits,
        // or the setters throw.
        AES.Key = Convert.FromBase64String(PrimaryKey);
        AES.IV = Convert.FromBase64String(SecondaryKey);
        System.Security.Cryptography.ICryptoTransform Crypto = AES.CreateEncryptor(AES.Key, AES.IV);
        byte[] CryptedData;
        using (var MemStream = new MemoryStream())
        {
          using (CryptoStream CryptStream = new CryptoStream(MemStream,
            Crypto, CryptoStreamMode.Write))
          {
            InputByteArray = Encoding.UTF8.GetBytes(Input);
            if (InputByteArray.Length > 0) { CryptStream.Write(InputByteArray, 0, InputByteArray.Length); }
          }
          // This runs after the inner using block ends, because disposing the CryptoStream writes
          // the final padded block. For example, 5 input bytes give one 32-byte block, which
          // becomes 44 Base64 characters.
          CryptedData = MemStream.ToArray();
        }
        string Output = Convert.ToBase64String(CryptedData);
        return Output;
      }
    }
  } }
