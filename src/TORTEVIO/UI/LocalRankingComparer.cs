using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using T.Data;
using T;

namespace TORTEVIO.UI
{
	/// <summary>
	/// 랭킹을 계산할때 사용되는 비교자(점수 내림차순)
	/// </summary>
	public class LocalRankingComparer : IComparer<global::T.Data.LocalRanking>
	{
		/// <summary>
		/// Sorts higher scores first. For example, scores 300 and 200 give -1, so 300 comes first.
		/// </summary>
		public int Compare(global::T.Data.LocalRanking x, global::T.Data.LocalRanking y)
		{
			// Equal scores are ordered by RecordTime, earliest first.
			if (x.Score == y.Score)
			{
				//기록시간이 빠른 사람이 우선순위
				if (x.RecordTime < y.RecordTime)
				{
					return -1;
				}
				// On a tie, the later or equal RecordTime goes after.
				return 1;
			}

			// A lower x score returns 1 and so sorts x after y.
			if (x.Score < y.Score)
				return 1;
			else
				return -1;
		}
	}
}
