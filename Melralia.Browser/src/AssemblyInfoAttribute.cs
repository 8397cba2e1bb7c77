using System;

/// <summary>
/// 어셈블리 정보 (제품 이름, 제목, 모듈 종류)
/// </summary>
[AttributeUsage(AttributeTargets.Assembly)]
public sealed class AssemblyInfoAttribute : Attribute
{
	public AssemblyInfoAttribute(string product, string title)
	{
		Product = product;
		Title = title;
	}

	public string Product { get; private set; }
	public string Title { get; private set; }
	public string ModuleType { get; set; }
}
