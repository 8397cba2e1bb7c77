/*
 * Read-only group value per module: fourteen string properties, each named by a two-letter module
 * code.
 */
namespace Melralia.Common.Forms
{
	/// <summary>
	/// 모듈별 그룹 정보
	/// </summary>
	public interface IGroupInfo
	{
		string SA { get; }

		string PU { get; }

		string AS { get; }

		string PR { get; }

		string OU { get; }

		string QU { get; }

		string FI { get; }

		string HR { get; }

		string CO { get; }

		string TR { get; }

		string EI { get; }

		string SU { get; }

		string WF { get; }

		string PE { get; }
	}
}
