/*
 * Declares the dual, COM-visible interface through which clients pass byte data in and out, open a
 * file, show or close the editor window and set its name, registry key and read-only state.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace BinTA
{
	[Guid("79DB0F8D-BE1F-4526-B985-267B33AA3D56")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual), ComVisible(true)]
	public interface IBinTA
	{
		/// <summary>
		/// Takes the bytes as a SAFEARRAY of unsigned bytes passed by reference, the form Visual
		/// Basic clients pass.
		/// </summary>
		void SetBinDataVB(
			[MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)]
			ref byte[] pData);

		void SetBinData(byte[]pData);

		int GetBinData(out byte[]pData);

		void Show();

		DialogResult ShowDialog();

		int OpenFile(String strFileName);
		
		void ForceClose();

		string Formname{
			get;
			set;
		}

		Int32 Datalength
		{
			get;
		}

		string Filename
		{
			get;
		}

		string RegisterKey{
			set;
		}

		bool BinTAClosed
		{
			get;
		}

		bool ReadOnly
		{
			get;
            set;
		}
	}
}
