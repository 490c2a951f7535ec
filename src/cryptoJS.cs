/*
 * Encrypts strings to Base64 and decrypts Base64 back to strings with Rijndael in ECB mode, using
 * the UTF-8 bytes of a fixed string as the key. Start runs each method once on the inspector
 * fields and stores the results.
 */
using UnityEngine;
using System;
using System.Security.Cryptography;
using System.Text;

[System.Serializable]
public class cryptoJS : MonoBehaviour
{
	public string data;
	public string resultat;
	public string resultat2;
	public string text;
	public string sourceD;

	public virtual string encrypt (string  toEncrypt)
	{
		byte[] keyArray = UTF8Encoding.UTF8.GetBytes("YOUR_32_CHAR_ENCRYPTION_KEY_HERE");
		
		byte[] toEncryptArray = UTF8Encoding.UTF8.GetBytes(toEncrypt);
		
		RijndaelManaged rDel = new RijndaelManaged();
		
		rDel.Key = keyArray;
		
		rDel.Mode = CipherMode.ECB;
		
		// Zero padding fills out the last 16-byte block, so a 20-byte input becomes 32 bytes, or
		// 44 Base64 characters.
		rDel.Padding = PaddingMode.Zeros;
		ICryptoTransform cTransform = rDel.CreateEncryptor();
		
		byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
		
		return System.Convert.ToBase64String(resultArray, 0, resultArray.Length);
	}

	public virtual string decrypt (string  toDecrypt)
	{
		byte[] keyArray = UTF8Encoding.UTF8.GetBytes("YOUR_32_CHAR_ENCRYPTION_KEY_HERE");
		
		byte[] toEncryptArray = Convert.FromBase64String(toDecrypt);
		
		RijndaelManaged rDel = new RijndaelManaged();
		
		rDel.Key = keyArray;
		
		rDel.Mode = CipherMode.ECB;
		
		// With no padding removal, the input must be whole blocks, and any zero bytes added by
		// encrypt stay at the end of the returned string.
		rDel.Padding = PaddingMode.None;
		ICryptoTransform cTransform = rDel.CreateDecryptor();
		
		byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
		
		return UTF8Encoding.UTF8.GetString(resultArray);
	}

	public virtual void Start ()
	{
		resultat = encrypt(data);
		resultat2 = decrypt(sourceD);
	}
}
