// Stand-in for the maker's licensing system (not part of F016): the key format and its check belong
// to that system, which this project cannot have. These members always refuse and make or change no key.
using System;

namespace Com1
{
	public partial class zClasSc
	{
		//  ライセンスキーの確認 : 0 = 認証できない
		public int cLicenseKeyFileCheck(string aplVer06, int ninsyouUseFL, int n)
		{
			return 0;
		}

		//  フリーライセンスの確認 : 3 = 登録ライセンスなし
		public int cLicenseKeyFreeCheck(string code)
		{
			return 3;
		}

		//  キーは作らず、変えない。
		public void cLicenseKeySampleMojiDel(string aplVer06)
		{
		}

		public void cCompNumberNewDirCheck()
		{
		}
	}
}
