/*
 * Encrypts the text of an assigned text asset when the component starts and shows the Base64
 * ciphertext in a UI text element, also keeping it in resultatE.
 */
using System.Text;
using UnityEngine.UI;
using System.Security.Cryptography;
using UnityEngine;


[System.Serializable]
public class elCryptator : MonoBehaviour
{
	public Text texte = null;

	public TextAsset defaultText;
	string data;

	public string resultatE;

	public void Start()
	{
		data = defaultText.text;
		resultatE = encrypt(data);
		texte.text = resultatE;
	}

	public string encrypt(string toEncrypt)
	{
		byte[] keyArray = Encoding.UTF8.GetBytes("YOUR-32-CHARACTER-KEY-GOES-HERE!");
		byte[] arrayAEncrypter = Encoding.UTF8.GetBytes(toEncrypt);

		var rDel = new RijndaelManaged();
		rDel.Key = keyArray;
		rDel.Mode = CipherMode.ECB;
		// ISO10126 fills the padding with random bytes, so the final ciphertext block differs
		// between runs for the same text.
		rDel.Padding = PaddingMode.ISO10126;
		ICryptoTransform cTransform = rDel.CreateEncryptor();

		// The whole input is padded to a multiple of 16 bytes in one call, so 20 bytes become 32
		// and empty text becomes one 16-byte block.
		byte[] resultatChiffrage = cTransform.TransformFinalBlock(arrayAEncrypter, 0, arrayAEncrypter.Length);
		return System.Convert.ToBase64String(resultatChiffrage, 0, resultatChiffrage.Length);
	}
}
