/*
 * Declares BizOnCore, the only product kind an error report can name.
 */
namespace Melralia.SELNEZA.Common.InterFactory.Product
{
	public enum ProductType
	{
		BizOnCore
	}
}
