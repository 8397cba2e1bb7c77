namespace Melralia.Browser.Remoting {
	using System;
    using System.Reflection;
	using System.Security;
    using System.Windows.Forms;

	using Melralia.Browser.Forms;
	using Melralia.Browser.Helpers;
    using Melralia.Browser.Reflection;
    using Melralia.Browser.Resources;
    using Melralia.Common.Util;
	using System.Security.Policy;
    using System.Runtime.Remoting;
    using System.Threading;
    using System.Data.SqlClient;
    using System.Data.OracleClient;
    using System.Text.RegularExpressions;

	/// <summary>
	/// RemoteInvoker에 대한 요약 설명입니다.
	/// </summary>
	internal class RemoteInvoker {
		/// <summary>
		/// Set after the first successful Configure call. Both InitRemoting overloads and
		/// InitRemoting2 check it, so only the first call in a process takes effect and any later
		/// config file is ignored.
		/// </summary>
		private static bool _IsInitRemoting = false;
		
		public static bool IsInitRemoting {
			get { return _IsInitRemoting; }
		}

		/// <summary>
		/// Uses the config file already in executeDir, without downloading.
		/// </summary>
		public static void InitRemoting(string executeDir) {
			InitRemoting(null, executeDir);
		}

		public static void InitRemoting(string hostUrl, string executeDir) {
			if(! _IsInitRemoting) {
				// With a host URL, the server copy under shared\browser (whose name ends in
				// config1) is downloaded over the local config file before configuring.
				if(! string.IsNullOrEmpty(hostUrl)) {
					string serverConfigFilePath = hostUrl + "\\shared\\browser\\NeoWeb.exe.config1";
					Net.WebDownloader.DownloadFile(serverConfigFilePath, executeDir + "\\NeoWeb.exe.config");
					Application.DoEvents();
				}
				// The second argument is ensureSecurity, passed as false.
				RemotingConfiguration.Configure(executeDir + "\\NeoWeb.exe.config", false);
				Application.DoEvents();
				// Set only after Configure returns, so a failing download or configuration leaves
				// the flag false and a later call tries again.
				_IsInitRemoting = true;
			}
		}

		/// <summary>
		/// 설정파일의 이름을 파라미터로 받아 Remoting 을 초기화 함
		/// 설정 파일을 커스터마이징 하는 등으로, 별도의 설정 파일을 사용할 경우 사용함.
		/// </summary>
		/// <param name="configFile"></param>
		public static void InitRemoting2(string configFile) {
			// Shares the once-only flag with InitRemoting, so whichever of them runs first decides
			// the configuration.
			if (!_IsInitRemoting) {
				RemotingConfiguration.Configure(configFile, false);
				Application.DoEvents();
				_IsInitRemoting = true;
			}
		}

		/// <summary>
		/// Any failure shows a reconnect message box. Only failures whose text contains the client
		/// channel sink's ProcessMessage frame are retried; all others are rethrown.
		/// </summary>
		public static object InvokeRemoteMethod(string hostUrl, string assemblyFile, string classType, string objectUri, string methodName, params object[] args) {
			Melralia.Browser.Forms.MsgBox msg = null;
            try {
                return InvokeRemoteMethod2(hostUrl, assemblyFile, classType, objectUri, methodName, args);
            } catch (Exception e) {
                msg = new MsgBox();
                msg.SetMsg(StringResource.GetString("서버 연결을 실패 하였습니다.\n다시 연결 중이니 기다려 주시기 바랍니다."));
                msg.Show();
                Application.DoEvents();
                if (CheckChannelException(e)) {
                    // Retries are nested so each failure is logged with the exception that caused
                    // it: up to three more calls, each after a 2-second sleep on the calling
                    // thread. The third retry's exception propagates, so the worst case is 4 calls
                    // and 6 seconds of sleep.
                    try {
                        Thread.Sleep(2000);
                        WriteLog(e, hostUrl, assemblyFile, classType, objectUri, methodName, args, StringResource.GetString("서버 호출 실패 => 1차 시도"));
                        return InvokeRemoteMethod2(hostUrl, assemblyFile, classType, objectUri, methodName, args);
                    } catch (Exception ex) {
                        try {
                            Thread.Sleep(2000);
                            WriteLog(ex, hostUrl, assemblyFile, classType, objectUri, methodName, args, StringResource.GetString("서버 호출 실패 => 2차 시도"));
                            return InvokeRemoteMethod2(hostUrl, assemblyFile, classType, objectUri, methodName, args);
                        } catch (Exception h){
                            Thread.Sleep(2000);
                            WriteLog(h, hostUrl, assemblyFile, classType, objectUri, methodName, args, StringResource.GetString("서버 호출 실패 => 3차 시도"));
                            return InvokeRemoteMethod2(hostUrl, assemblyFile, classType, objectUri, methodName, args);
                        }
                    }                    
                } else {
                    throw e;
                }
            } finally {
                // The message box exists only after a failure and is closed on every exit, whether
                // a retry succeeds or an exception leaves the method.
                if (msg != null)
                    msg.Close();
            }
		}

        /// <summary>
        /// 원격 메소드 수행
        /// </summary>
        /// <param name="hostUrl"></param>
        /// <param name="assemblyFile"></param>
        /// <param name="classType"></param>
        /// <param name="methodName">IRemotable의 인터페이스 타입인 IDataService의 경우 GetService를 사용, IRemoteStub의 경우 InvokeMethod를 사용</param>
        /// <param name="objectUri">IDataService 리모팅을 수행할 객체의 Uri. 서버에 등록된 포트에러서 해당 포트명을 파라미터로 사용하면 됨</param>
        /// <param name="args">IDataService의 경우, GetService의 파라미터로 ClassName 등, IRemoteStub의 경우, InvokeMethod의 파라미터로 해당 메소드의 파라미터</param>
        /// <returns></returns>
        private static object InvokeRemoteMethod2(string hostUrl, string assemblyFile, string classType, string objectUri, string methodName, params object[] args) {
			Type interfaceType = null;
			object objRemote = null;
			object InvokeObject =null;
			string errMsg = "";

            Assembly interfaceAssembly;
            // COMBASIC, in any letter case, loads IComBasic.dll from the startup folder; any other
            // name is resolved through TypeLoader.
            if (assemblyFile.ToUpper() == "COMBASIC")
                interfaceAssembly = Assembly.LoadFrom(Application.StartupPath + "\\IComBasic.dll");
            else
                interfaceAssembly = TypeLoader.GetInterfaceAssembly(assemblyFile);
            // For example classType "Ns.DataService" is looked up as "Ns.IDataService". A null
            // result is reported by the type-instance error at the end of the method.
            interfaceType = interfaceAssembly.GetType(GetInteraceName(classType));

            System.Diagnostics.Debug.WriteLine("\n************* 여기서부터 *****************\n");


            // Debug trace of the call. The header fields are skipped for methods named Save, and
            // Debug.WriteLine output appears only in DEBUG builds.
            if (methodName != "Save")
            {
                System.Diagnostics.Debug.WriteLine("hostUrl : \t" + hostUrl);
                System.Diagnostics.Debug.WriteLine("assemblyFile : \t" + assemblyFile);
                System.Diagnostics.Debug.WriteLine("classType : \t" + classType);
                System.Diagnostics.Debug.WriteLine("objectUri : \t" + objectUri);
                System.Diagnostics.Debug.WriteLine("methodName : \t" + methodName);
            }

            // A single non-null argument is traced through TraceHelper with its runtime type. With
            // several arguments each one is written, and an object[] argument is expanded one
            // level: args {1, new object[]{"a", null}} prints [0] = 1, [1][0] = a and [1][1] =
            // null.
            int args_length = args == null ? 0 : args.Length;
            if (args_length == 1 && args[0] != null)
            {
                Type type = args[0].GetType();
                object argObj = args[0];

                TraceHelper.Trace(type, argObj);
            }
            else if (args_length > 1)
            {
                for (int i = 0; i < args.Length; i++)
                {
                    object[] oStr = args[i] as object[];
                    if (oStr == null)
                    {
                        System.Diagnostics.Debug.WriteLine("파라미터[" + i.ToString() + "] = " + (args[i] == null ? "null" : args[i].ToString()));
                    }
                    else
                    {
                        for (int j = 0; j < oStr.Length; j++)
                        {
                            System.Diagnostics.Debug.WriteLine("파라미터[" + i.ToString() + "][" + j.ToString() + "] = " + (oStr[j] == null ? "null" : oStr[j].ToString()));
                        }
                    }
                }
            }

            System.Diagnostics.Debug.WriteLine("\n***************** 여기까지 ****************\n");

            if (interfaceType != null) {
				// Registers the interface only if it is not registered yet, so a later call with a
				// different host keeps the first registration; Activator.GetObject below is still
				// given this call's URL explicitly.
				if(RemotingConfiguration.IsWellKnownClientType(interfaceType) == null) {
                    RemotingConfiguration.RegisterWellKnownClientType(interfaceType, hostUrl + "/" + objectUri);
				}

				try {
					objRemote = Activator.GetObject(interfaceType, hostUrl + "/" + objectUri);
				} catch (Exception e) {
					errMsg = StringResource.GetString("원격 객체를 생성하지 못하였습니다.\n관리자에게 문의 바랍니다.");
					throw new Exception(errMsg, e);
				}

				// Only a transparent proxy is accepted; a null or a local object leads to the
				// proxy-creation error.
				if((objRemote != null) && System.Runtime.Remoting.RemotingServices.IsTransparentProxy(objRemote)) {
					try {
						// Late-bound call of methodName on the proxy with args as its parameters.
						// A SelnezaDataObject result is replaced by its GetData value before
						// returning.
						InvokeObject = interfaceType.InvokeMember(methodName, BindingFlags.InvokeMethod, null, objRemote, args);
						objRemote = null;

                        if (InvokeObject is Melralia.Common.Util.SelnezaDataObject)
                        {
                            SelnezaDataObject ddo = (SelnezaDataObject)InvokeObject;
                            InvokeObject = ddo.GetData();
                        }
					}
					catch (System.Reflection.TargetInvocationException tie) { 
						// CheckException walks tie and its inner exceptions and throws
						// coDbException for the first SqlException or OracleException it finds.
						// Such errors leave the method here, because an exception thrown inside a
						// catch block is not caught by the sibling catch below.
						CheckException(tie);

						System.Diagnostics.Debug.WriteLine("TargetInvocationException Catched");

						// A TargetInvocationException with no inner exception throws nothing here,
						// and the method goes on to return null.
						if (tie.InnerException != null) {
							if(tie.InnerException is System.Net.WebException) {
								errMsg = StringResource.GetString("클라이언트 또는 서버가 네트웍이 되지않을 경우 원격호출이 되지 않습니다.\n") + StringResource.GetString("먼저 네트웍 연결을 확인해 보신후 다시 시도해 보시기 바랍니다.\n") + StringResource.GetString("동일한 현상이 계속될 경우 관리자에게 문의하시기 바랍니다.");
								throw new System.Exception(tie.InnerException.Message + "\n" + errMsg, tie.InnerException);
							}
							else if(tie.InnerException.GetType() == typeof( System.ApplicationException )) {
								 
								// Only an exact ApplicationException, not a subclass, is mapped.
								// Its Source is parsed as DbErrorNo and HelpLink is copied to
								// DbDummyStr; a non-numeric Source makes int.Parse throw
								// FormatException instead.
								throw new Melralia.Common.Util.coDbException( tie.InnerException.Message, tie.InnerException ) {DbErrorNo = int.Parse(tie.InnerException.Source), DbDummyStr = tie.InnerException.HelpLink};
							}
							else {
								errMsg = StringResource.GetString("서버가 응답하지 않거나 해당 컴포넌트가 서버에 존재하지 않을 경우가 대부분입니다.\n") + StringResource.GetString("다시 시도해 보시고 동일한 현상이 계속될 경우 관리자에게 문의하시기 바랍니다.");
								throw new System.Exception(errMsg, tie.InnerException);
							}

						}
					}
					catch (System.Exception e) {
						objRemote = null;

                        // Other failures get the same ApplicationException mapping one level down;
                        // anything else is rethrown as is.
                        if (e.InnerException != null && e.InnerException.GetType() == typeof(System.ApplicationException))
                        {
                            throw new Melralia.Common.Util.coDbException(e.InnerException.Message, e.InnerException) { DbErrorNo = int.Parse(e.InnerException.Source), DbDummyStr = e.InnerException.HelpLink };
                        }
                        throw e;
					}
				}
				else {
					objRemote = null;
					errMsg = StringResource.GetString("원격 프락시 생성을 실패 하였습니다.\n관리자에게 문의 바랍니다.");
					throw new System.Exception(errMsg);
				}
			}
			else {
				// Reached when the assembly has no type with the derived interface name.
				objRemote = null;
				errMsg = StringResource.GetString("원격 객체의 타입인스턴스를 생성하지 못했습니다.\n관리자에게 문의 바랍니다.");
				throw new System.Exception(errMsg);
			}
			return InvokeObject;
		}

        /// <summary>
        /// Throws coDbException whenever the exception, or some exception in its inner chain, is
        /// exactly a SqlException or OracleException. Subclasses are not matched, and the method
        /// returns quietly when the chain ends without a match.
        /// </summary>
        private static void CheckException(Exception ex)
        {
            //SQLException인지 Check하여 사용자 Message를 뽑아온다
            if (ex.GetType() == typeof(SqlException))
            {
                SqlException objException = (SqlException)ex;
                string Message = objException.Message;
                // The pattern is KR##...##, matched case-insensitively and non-greedily. The text
                // between the markers becomes the key looked up in the main frame's message
                // dictionary, so "error KR##E001## at" yields the key E001.
                string pattern = string.Format(@"{0}\#\#(?<{0}>.*?)\#\#", "KR");
                Regex regEx = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                Match match = regEx.Match(Message);

                if (match.Success)
                {
                    Message = match.Groups["KR"].Value;
                    Message = Melralia.Common.Forms.Global.MainFrame.GetMessageDictionaryItem(Message);
                }
                coDbException objDbEx = new coDbException(Message, objException);
                objDbEx.DbErrorNo = objException.Number;
                // The procedure name, class, line number and state are kept in DbDummyStr, while
                // the message holds the user text.
                string dummy = "Procedure Name : " + objException.Procedure + "\nClass : " + objException.Class.ToString() + "\nLine Number : " + objException.LineNumber.ToString() +
                    "\nState : " + objException.State.ToString();
                objDbEx.DbDummyStr = dummy;

                throw objDbEx;
            }
            else if (ex.GetType() == typeof(OracleException))
            {
                OracleException objException = (OracleException)ex;
                string Message;
                Message = objException.Message;
                // Keeps only the first line and strips the "ORA-" + Code + ":" prefix; with Code
                // 20001 the text "ORA-20001: KR##X##\n..." becomes "KR##X##" before the pattern
                // match.
                int enterFirstIndex = Message.IndexOf("\n");
                if (enterFirstIndex > -1)
                    Message = Message.Substring(0, enterFirstIndex);
                Message = Message.Replace("ORA-" + objException.Code.ToString() + ":", "").Trim();

                string pattern = string.Format(@"{0}\#\#(?<{0}>.*?)\#\#", "KR");
                Regex regEx = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                Match match = regEx.Match(Message);

                if (match.Success)
                {
                    Message = match.Groups["KR"].Value;
                    Message = Melralia.Common.Forms.Global.MainFrame.GetMessageDictionaryItem(Message);
                }
                coDbException objDbEx = new coDbException(Message, objException);
                // Codes 20000 and 20001 and their negatives are all reported as DbErrorNo 100000;
                // any other code is kept as is. DbDummyStr holds the full original message.
                if (objException.Code == (int)20000 || objException.Code == (int)20001 || objException.Code == (int)-20000 || objException.Code == (int)-20001)
                    objDbEx.DbErrorNo = (int)100000;
                else
                    objDbEx.DbErrorNo = objException.Code;
                objDbEx.DbDummyStr = objException.Message;

                throw objDbEx;
            }
            else
            {
                if (ex.InnerException != null)
                    CheckException(ex.InnerException);
            }
        }

        /// <summary>
        /// Searches the full exception text, stack trace included, so this is true when the failure
        /// passed through the client channel sink's ProcessMessage method.
        /// </summary>
        private static bool CheckChannelException(Exception ex) {
            string exceptionStackTrace = "ZenroBex.SelnezaClientChannelSink.ProcessMessage";

            if (ex.ToString().IndexOf(exceptionStackTrace) > -1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Builds one text block with the call details, each argument and the full exception, and
        /// writes it through the file-log helper. SpInfo values, and each entry of an
        /// SpInfoCollection, list only their non-null company, page and stored-procedure name
        /// fields.
        /// </summary>
        private static void WriteLog(Exception ex, string hostUrl, string assemblyFile, string classType, string objectUri, string methodName, object[] args, string message) {
            String args_val = "++++++++++++++++++++++++++++++WriteLog Start++++++++++++++++++++++++++++++";

            args_val += "\n" + message;
            args_val += "\nhostUrl : " + hostUrl + "\nassemblyFile : " + assemblyFile + "\nclassType : " + classType + "\n";
            args_val += "\nobjectUri : " + objectUri + "\nmethodName : " + methodName;

            for (int i = 0; args != null && i < args.Length; i++) {
                if (args[i] is SpInfo) {
                    args_val += "\nArgs Type is Melralia.Common.Util.SpInfo => i is " + i.ToString();
                    SpInfo info = (SpInfo)args[i];
                    if (info.CompanyID != null) {
                        args_val += "\nCompanyID : " + info.CompanyID;
                    }
                    if (info.PageID != null) {
                        args_val += "\nPageID : " + info.PageID;
                    }
                    if (info.SpNameDelete != null) {
                        args_val += "\nSpNameDelete : " + info.SpNameDelete;
                    }
                    if (info.SpNameInsert != null) {
                        args_val += "\nSpNameInsert : " + info.SpNameInsert;
                    }
                    if (info.SpNameSelect != null) {
                        args_val += "\nSpNameSelect : " + info.SpNameSelect;
                    }
                    if (info.SpNameUpdate != null) {
                        args_val += "\nSpNameUpdate : " + info.SpNameUpdate;
                    }
                }
                else if (args[i] is SpInfoCollection) {
                    args_val += "\nArgs Type is Melralia.Common.Util.SpInfoCollection => i is " + i.ToString();
                    SpInfoCollection infoCol = (SpInfoCollection)args[i];

                    for (int j = 0; j < infoCol.Count; j++) {
                        SpInfo info = infoCol[j];
                        if (info.CompanyID != null) {
                            args_val += "\nCompanyID : " + info.CompanyID;
                        }
                        if (info.PageID != null) {
                            args_val += "\nPageID : " + info.PageID;
                        }
                        if (info.SpNameDelete != null) {
                            args_val += "\nSpNameDelete : " + info.SpNameDelete;
                        }
                        if (info.SpNameInsert != null) {
                            args_val += "\nSpNameInsert : " + info.SpNameInsert;
                        }
                        if (info.SpNameSelect != null) {
                            args_val += "\nSpNameSelect : " + info.SpNameSelect;
                        }
                        if (info.SpNameUpdate != null) {
                            args_val += "\nSpNameUpdate : " + info.SpNameUpdate;
                        }
                    }
                }
                else {
                    args_val += "\nArgs Type is object => i is " + i.ToString();
                    args_val += "\nargs : " + (args[i] == null ? "null" : args[i].ToString());
                }
            }

            args_val += "\nDetail Exception Code++++++++++++++++++++\n" + ex.ToString();
            args_val += "\n++++++++++++++++++++++++++++++WriteLog End++++++++++++++++++++++++++++++";
            ZenroBex.IO.FileIO.Write(args_val);
        }


        /// <summary>
        /// REMOTING 객체의 이름은 관습적으로 클레스 이름의 앞에 I를 붙인다. (IDataService)
        /// </summary>
        /// <param name="classType"></param>
        /// <returns></returns>
        private static string GetInteraceName(string classType) {
            int index = classType.IndexOf(".");
            return classType.Insert(index + 1, "I");
        }

        /// <summary>
        /// 공통 함수 호출
        /// </summary>
        /// <param name="hostUrl"></param>
        /// <param name="directory"></param>
        /// <param name="filename"></param>
        /// <param name="classType"></param>
        /// <param name="objectUri"></param>
        /// <param name="methodName"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static object InvokeCommonMethod(string hostUrl, string directory, string filename, string classType, string objectUri, string methodName, params object[] args)
        {
            // Unlike InvokeRemoteMethod, the assembly is loaded straight from the host URL. There
            // is no retry or message box, and no exception is mapped to coDbException.
            Assembly assembly = null;
            Type type = null;
            object objRemote = null;
            object returnObj = null;
            try
            {
                // An empty directory, but not a null one, loads hostUrl/filename; otherwise the
                // path is hostUrl/directory/filename. A load blocked by security policy is
                // rewrapped with a user message.
                if (directory == "")
                    assembly = Assembly.LoadFrom(hostUrl + "/" + filename);
                else
                    assembly = Assembly.LoadFrom(hostUrl + "/" + directory + "/" + filename);
            }
            catch (PolicyException e)
            {
                throw new System.Exception(StringResource.GetString("보안정책으로 인하여 메서드를 호출할 수 없습니다.\n보안정책을 확인하시기 바랍니다."), e);
            }

            string interfaceType = GetInteraceName(classType);

            type = assembly.GetType(interfaceType);

            if (type != null)
            {
                if(RemotingConfiguration.IsWellKnownClientType(type) == null)
                    RemotingConfiguration.RegisterWellKnownClientType(type, hostUrl + "/" + objectUri);

                objRemote = Activator.GetObject(type, hostUrl + "/" + objectUri);

                // A local, non-proxy object is refused with an error, so the business method is
                // only run on a remote proxy.
                if ((objRemote != null) && System.Runtime.Remoting.RemotingServices.IsTransparentProxy(objRemote))
                {
                    try
                    {
                        returnObj = type.InvokeMember(methodName, BindingFlags.InvokeMethod, null, objRemote, args);

                    }
                    catch (Exception e)
                    {
                        System.Diagnostics.Trace.WriteLine(string.Format("{0}", e));
                        throw e;
                    }
                    objRemote = null;
                }
                else
                {
                    objRemote = null;
                    throw new System.Exception("로컬 개체를 이용하여 업무 프로세스를 처리하는 것은 허용되지 않습니다.");
                }
            }
            else
            {
                objRemote = null;
                throw new System.Exception("타입정보를 확인할 수 없습니다.");
            }
            return returnObj;
        }
    }
}
