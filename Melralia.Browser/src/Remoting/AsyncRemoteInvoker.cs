using System;
using System.Security.Policy;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using Melralia.Common.Forms;
using Melralia.Common.Util;

namespace Melralia.Browser.Remoting
{
	/// <summary>
	/// Async모드로 관리용 로직 컴포넌트의 메서드 호출 처리(원격 및 비동기 호출).
	/// 비동기 메서드 호출을 처리하기 위해서는 반드시 비동기메서드 필요. 
	/// </summary>
	internal class AsyncRemoteInvoker
	{
		private static readonly object registerLock = new object();

		public AsyncRemoteInvoker()	{}

		/// <summary>
		/// 비동기 모드로 메서드 호출지원 메서드
		/// </summary>
		/// <param name="hostUrl">호스트URL</param>
		/// <param name="hostBizLogicDir">호스트의 비지니스 로직 디렉토리</param>
		/// <param name="assemblyFile">어셈블리파일</param>
		/// <param name="classType">원격호출할 클래스타입</param>
		/// <param name="objectUri">원격호출할 클래스타입의 URI</param>
		/// <param name="methodName">원격호출할 메서드</param>
		/// <param name="args">원격호출메서드의 인수(배열)</param> 
		/// <returns>원격호출 결과</returns>
		public object RemoteInvokeMethod(
			string hostUrl, string hostBizLogicDir, string assemblyFile, string classType, string objectUri, 
			string methodName, object[] args)
		{
			Assembly asm = null;
			Type remoteType = null;
			object remoteObject = null;
			object returnValue = null;
			
			string assemblyName;
			
			try
			{
				// 관리용 로직 컴포넌트의 인터페이스 로드
				assemblyName = "I" + assemblyFile;
				asm = Assembly.LoadFrom(hostUrl + "/interfaces/" + assemblyName + ".dll");
			}
			catch (PolicyException pexception)
			{
				throw new Exception(Melralia.Browser.Resources.StringResource.GetString("보안정책으로 인하여 메서드를 호출할 수 없습니다.\n보안정책을 확인하시기 바랍니다."), pexception);
			}
			catch (Exception ex)
			{
				throw new Exception(Melralia.Browser.Resources.StringResource.GetString("리모트 개체를 로드할 수 없습니다."), ex);
			}

			// 관리용 로직 컴포넌트의 인터페이스 타입 객체 얻기
			remoteType = asm.GetType(GetInteraceName(classType));

			if (remoteType != null) 
			{
				lock (registerLock)
				if(RemotingConfiguration.IsWellKnownClientType(remoteType) == null)
				{
					RemotingConfiguration.RegisterWellKnownClientType(
						remoteType, hostUrl + "/" + objectUri);
				}   

				// 원격 개체에 대한 객체 생성
				try
				{
					remoteObject = Activator.GetObject( remoteType, hostUrl + "/" + objectUri);
				}
				catch (Exception ex)   
				{
					throw new Exception(Melralia.Browser.Resources.StringResource.GetString("리모트 개체의 생성할 수 없습니다."), ex);          
				}

				// 관리용 로직 컴포넌트에 대한 리모트 객체여부 확인 
				//로컬에서 관리용 비지니스 컴포넌트 호출 금지
				if ((remoteObject != null) && RemotingServices.IsTransparentProxy(remoteObject))
				{
					try				
					{
						// (설정: 호출/디폴트: 동기)
						returnValue = remoteType.InvokeMember(methodName, 
							BindingFlags.InvokeMethod, null, remoteObject, args);
						
						remoteObject = null;

						if (returnValue is SelnezaDataObject)
						{
							SelnezaDataObject pack = (SelnezaDataObject)returnValue;
							returnValue = pack.GetData();
						}

						return returnValue;
					}
					catch (Exception ex)
					{
						remoteObject = null;

						if (ex.InnerException != null && ex.InnerException.GetType() == typeof(ApplicationException))
						{
							throw new coDbException(ex.InnerException.Message,ex.InnerException)
							{
                                DbErrorNo = int.Parse(ex.InnerException.Source),
								DbDummyStr = ex.InnerException.HelpLink
							};
						}

						throw new Exception(Melralia.Browser.Resources.StringResource.GetString("리모트 개체를 호출할 수 없습니다."), ex); 
					}
				}
				else
				{				
					remoteObject = null;

					throw new Exception(Melralia.Browser.Resources.StringResource.GetString("로컬 개체를 이용하여 업무 프로세스를 처리하는 것은 허용되지 않습니다."));
				}
			}
			else 
			{
				remoteObject = null;

				throw new Exception(Melralia.Browser.Resources.StringResource.GetString("타입정보를 확인할 수 없습니다."));
			}
		}

    /// <summary>
    /// BusinessLogic interface type name
    /// </summary>
    /// <param name="classType">Class 타입이름</param>
    /// <returns>리모트 인터페이스 타입</returns>
		static string GetInteraceName(string classType)
		{
      int preIdx = classType.IndexOf(".");
			return classType.Insert(preIdx + 1, "I");
		}
	}
}
