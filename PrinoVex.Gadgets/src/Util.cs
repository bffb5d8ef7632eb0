using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace PrinoVex.Gadgets
{
	/// <summary>
	/// Alerts and the reversible encryption of small remembered values.
	/// </summary>
	public static class Util
	{
		private const string KEY = "PrinoVex.Gadgets";

		/// <summary>
		/// Shows a message box whose buttons come from the choice and whose icon from the icon type.
		/// </summary>
		public static DialogResult ShowAlert(string p_strTitle, string p_strCaption, string p_strMessage, Choice p_enumChoice, IconType p_enumIcon)
		{
			MessageBoxButtons objButtons = p_enumChoice == Choice.YESNO ? MessageBoxButtons.YesNo : MessageBoxButtons.OK;
			MessageBoxIcon objIcon = p_enumIcon == IconType.ERROR ? MessageBoxIcon.Error
				: p_enumIcon == IconType.WARNING ? MessageBoxIcon.Warning
				: p_enumIcon == IconType.QUESTION ? MessageBoxIcon.Question : MessageBoxIcon.Information;
			return MessageBox.Show(p_strMessage, p_strCaption, objButtons, objIcon);
		}

		/// <summary>
		/// Encrypts the text with AES under a key derived from the fixed key; with p_bUseHashing the
		/// key is derived by SHA-256, else taken from its bytes. The result is Base64.
		/// </summary>
		public static string EncodePasswordWithKey(string p_strText, bool p_bUseHashing)
		{
			using (Aes objAes = CreateAes(p_bUseHashing))
			using (ICryptoTransform objTransform = objAes.CreateEncryptor())
			{
				byte[] arrPlain = Encoding.UTF8.GetBytes(p_strText);
				return Convert.ToBase64String(objTransform.TransformFinalBlock(arrPlain, 0, arrPlain.Length));
			}
		}

		/// <summary>
		/// Reads back what EncodePasswordWithKey wrote with the same p_bUseHashing.
		/// </summary>
		public static string Decrypt(string p_strCipherText, bool p_bUseHashing)
		{
			using (Aes objAes = CreateAes(p_bUseHashing))
			using (ICryptoTransform objTransform = objAes.CreateDecryptor())
			{
				byte[] arrCipher = Convert.FromBase64String(p_strCipherText);
				return Encoding.UTF8.GetString(objTransform.TransformFinalBlock(arrCipher, 0, arrCipher.Length));
			}
		}

		private static Aes CreateAes(bool p_bUseHashing)
		{
			byte[] arrKey = Encoding.UTF8.GetBytes(KEY);
			if (p_bUseHashing)
			{
				using (SHA256 objSha = SHA256.Create())
					arrKey = objSha.ComputeHash(arrKey);
			}
			Aes objAes = Aes.Create();
			objAes.Key = arrKey;
			objAes.IV = new byte[16];
			return objAes;
		}
	}
}
