using System;
using System.Reflection;
using System.IO;

namespace Melralia.BravoVex.Erpu.ConnectLib
{
    /// <summary>
    /// 상속받은 팩토리가 인스턴스 생성시 사용할 메서드를 추상화한 인터페이스
    /// </summary>
    public interface IDataHelperFactory
    {
        /// <summary>
        /// DB연결에 필요한 인스턴스 생성시 사용되는 메서드
        /// </summary>
        /// <param name="context">DataHelper컨텍스트 인스턴스</param>
        DataHelperBase CreateInstance(DataHelperContext context);
    }

    /// <summary>
    /// 실제 팩토리 방식을 사용하여 필요한 인스턴스를 리턴해주는 클래스
    /// </summary>
    class DataHelperFactory
    {
        private static TypeFilter _interfaceFilter;
        
        /// <summary>
        /// 팩토리 방식을 사용하여 DataHelperContext에서 설정한 변수의 값에 따라 인스턴스를 생성한다.
        /// </summary>
        /// <param name="context">DataHelperContext의 인스턴스</param>
        internal DataHelperBase CreateInstance(DataHelperContext context)
        {
            string dllPath = Path.Combine(context.StartupPath, string.Format("Melralia.BizOn.Erpu.ConnectLib.{0}.dll", context.DatabaseCallType));
            if (!File.Exists(dllPath)) return null;

            Assembly dataHelperAssembly = Assembly.LoadFile(dllPath);

            IDataHelperFactory dataHelperFactory = null;

            foreach (Type type in dataHelperAssembly.GetTypes())
            {
                TypeFilter InterfaceFilter = delegate(Type typeObj, object criteriaObj)
                {
                    if (typeObj.ToString().Equals(criteriaObj.ToString()))
                        return true;
                    else
                        return false;
                };
                Type[] typeInterfaces = type.FindInterfaces(InterfaceFilter, typeof(Melralia.BravoVex.Erpu.ConnectLib.IDataHelperFactory).FullName);
                if (typeInterfaces.Length == 0)
                {
                    continue;
                }
                dataHelperFactory = Activator.CreateInstance(type) as IDataHelperFactory;
                break;
            }

            DataHelperBase dataHelperInstance = dataHelperFactory.CreateInstance(context);
            return dataHelperInstance;
        }

        private bool InterfaceFilter(Type typeObj, object criteriaObj)
        {
            if (typeObj.ToString().Equals(criteriaObj.ToString()))
                return true;
            else
                return false;
        }
    }
}
