/*
 * Stores strings and ints in PlayerPrefs in encrypted form. Both the key name and the value go
 * through Encrypt, which runs Rijndael with a 256-bit block in CBC mode with zero padding, under a
 * fixed key and IV, and returns Base64. The getters encrypt the name the same way, read the stored
 * text and pass it to Decrypt.
 */
using UnityEngine;
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;

class Crypt : MonoBehaviour
{
	private static string sKy = "REPLACE_WITH_32_BYTE_KEY_0000000";	//Decryption key
	private static string sIV = "REPLACE_WITH_32_BYTE_IV_00000000";  //Decryption vector
	//復号
	public static string GetString(string key,string def){
		// The key name is encrypted, not hashed. Because key and IV never change, the same name
		// always yields the same ciphertext, which is what lets this lookup find the entry
		// SetString wrote.
		string strKey = Encrypt (key);
		return PlayerPrefs.HasKey(strKey) ? Decrypt (PlayerPrefs.GetString(strKey)) : def;
	}
	public static string GetString(string key){
		string strKey = Encrypt (key);
		return Decrypt (PlayerPrefs.GetString(strKey));
	}
	public static int GetInt(string key){
		string strKey = Encrypt (key);
		// There is no default here, so a value that does not decrypt to digits makes int.Parse
		// throw.
		return int.Parse(Decrypt (PlayerPrefs.GetString(strKey)));
	}
	
	public static int GetInt(string key,int def){
		string strKey = Encrypt (key);
		return PlayerPrefs.HasKey(strKey)? int.Parse(Decrypt (PlayerPrefs.GetString(strKey))) : def;
	}

	/// <summary>
	/// Returns the stored Base64 ciphertext without decrypting it, or an empty string when the
	/// entry is absent.
	/// </summary>
	public static string GetRaw(string key){
		string strKey = Encrypt (key);
		return PlayerPrefs.HasKey(strKey) ? PlayerPrefs.GetString( strKey) : string.Empty;
	}
	//暗号化
	public static void SetString(string key,string val){
		string strKey = Encrypt (key);
		PlayerPrefs.SetString (strKey, Encrypt (val));
	}

	public static void SetInt(string key,int val){
		string strKey = Encrypt (key);
		PlayerPrefs.SetString (strKey, Encrypt (val.ToString ()));
	}
	
	public static bool HasKey(string key){
		string strKey = Encrypt (key);
		return PlayerPrefs.HasKey(strKey);
	}
	/// <summary>
	/// 暗号化
	/// </summary>
	/// <param name="prm_text_to_encrypt">暗号化する文字列</param>
	public static string Encrypt(
		string prm_text_to_encrypt)
	{			
		#region Original Code
		//RijndaelManaged 暗号オブジェクト生成
		RijndaelManaged rijndaelManaged =	new RijndaelManaged();
		rijndaelManaged.Padding		=	PaddingMode.Zeros;
		rijndaelManaged.Mode		=	CipherMode.CBC;
		rijndaelManaged.KeySize		=	256;
		// A 256-bit block means 32-byte blocks. For example, SetInt(key, 42) encrypts the 2 bytes
		// of "42", which zero padding fills out to one 32-byte block, stored as 44 Base64
		// characters.
		rijndaelManaged.BlockSize	=	256;
		
		byte[]	inStrByte;            //暗号化対象文字列
		byte[]	keyByte	=	new byte[0];           //共通鍵
		byte[]	keyIv	=	new byte[0];            //初期化ベクトル

		//本来であれば自動生成した共通鍵を使用すべきだが、あえて設定した固定文字列を使用
		keyByte	=	Encoding.UTF8.GetBytes(sKy);
		keyIv	=	Encoding.UTF8.GetBytes(sIV);

		//共通鍵と初期化ベクトルを利用して暗し化オブジェクトを作成
		ICryptoTransform	enc	=	rijndaelManaged.CreateEncryptor(keyByte, keyIv);

		//メモリストリームオブジェクト
		MemoryStream	stream	=	new MemoryStream();

		//ストリームを暗と化モードで開く
		CryptoStream	encStream	=	new CryptoStream(stream, enc, CryptoStreamMode.Write);
				
		inStrByte	=	Encoding.UTF8.GetBytes(prm_text_to_encrypt);
		
		encStream.Write(inStrByte,0,inStrByte.Length);	//暗号化
		encStream.FlushFinalBlock();                    //暗号化
		
		byte[]	the_encrypted_data	=	stream.ToArray();

		#endregion

		return Convert.ToBase64String(the_encrypted_data);
	}
	//復号
	public static string Decrypt(
		string prm_text_to_decrypt)
	{
		#region Original Code
		RijndaelManaged rijndaelManaged =	new RijndaelManaged();
		rijndaelManaged.Padding		=	PaddingMode.Zeros;
		rijndaelManaged.Mode		=	CipherMode.CBC;
		rijndaelManaged.KeySize		=	256;
		rijndaelManaged.BlockSize	=	256;
	
		byte[] inStrByte;	//暗号化対象文字列
		byte[] keyByte	=	new byte[0];    //共通鍵
		byte[] keyIv	=	new byte[0];	//初期化ベクトル

		//本来であれば自動生成した共通鍵を使用すべきだが、あえて設定した固定文字列を使用
		keyByte	=	Encoding.UTF8.GetBytes(sKy);
		keyIv	=	Encoding.UTF8.GetBytes(sIV);

		//共通鍵と初期化ベクトルを利用して暗と化オブジェクトを作成
		ICryptoTransform	enc	=	rijndaelManaged.CreateDecryptor(keyByte, keyIv);
		inStrByte	=	Convert.FromBase64String(prm_text_to_decrypt);	//Aを暗号化した文字列をByte配列に変換

		// The buffer is sized to the ciphertext, which is never shorter than the padded plaintext.
		byte[] outStrCode	=	new byte[inStrByte.Length];
		
		MemoryStream	stream	=	new MemoryStream(inStrByte);
		
		CryptoStream	encStream = new CryptoStream(stream, enc, CryptoStreamMode.Read);
		
		encStream.Read(outStrCode, 0, outStrCode.Length);

		// Trimming NUL characters strips the zero padding, so a value that itself ends in NUL
		// characters comes back without them.
		return Encoding.UTF8.GetString(outStrCode).TrimEnd('\0');
		#endregion
	}

}
