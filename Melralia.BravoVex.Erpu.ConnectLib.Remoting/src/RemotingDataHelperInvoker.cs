/*
 * Calls methods on remoted server components through .NET Remoting proxies. The constructor loads
 * the client remoting configuration once per process. InvokeRemoteMethod wraps
 * InvokeMemberRemoteMethod with retries for channel failures; that method loads the client-side
 * interface assembly, derives the interface type name, gets a transparent proxy for the business
 * URL plus the object URI, invokes the method by reflection and unwraps SelnezaDataObject results.
 * Server errors become coDbException or exceptions with user-facing messages, and CheckException
 * handles SQL Server and Oracle errors. InvokeCommonMethod loads the interface assembly from the
 * server URL and does no retrying or error translation.
 */
namespace Melralia.BravoVex.Erpu.ConnectLib.Remoting
{
    #region Using
    using System;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Reflection;
    using System.Threading;
    using System.Diagnostics;
    using System.Data.SqlClient;
    using System.Runtime.Remoting;
    using System.Security.Policy;
    using System.Text.RegularExpressions;
    using System.Data.OracleClient;
    using static Melralia.Common.Forms.Global;
    using Melralia.Common.Util;
    #endregion

    internal class RemotingDataHelperInvoker
    {
        #region 멤버 변수

        /// <summary>
        /// Remoting 구성 파일을 초기화 했는지 확인하는 변수입니다.
        /// </summary>
        private static bool _isInitRemoting = false;

        private string _startUpPath = string.Empty;

        /// <summary>
        /// Base URL to which every object URI is appended after a slash, as
        /// {url}/CC_CM_UseSP_NTX.rem.
        /// </summary>
        private string _businessUrl = string.Empty;

        #endregion


        /// <summary>
        /// RemotingDataHelperInvoker의 새 인스턴스를 초기화 합니다.
        /// </summary>
        internal RemotingDataHelperInvoker(string startupPath, string businessurl)
        {
            _startUpPath = startupPath;
            _businessUrl = businessurl;

            string fileName = Path.Combine(_startUpPath, "NeoWeb.exe.config");

            // The static flag makes only the first instance load a configuration file, so later
            // instances with another startup path reuse that first configuration. The false
            // argument turns off the ensureSecurity check on the configured channels.
            if (_isInitRemoting == false)
            {
                RemotingConfiguration.Configure(fileName, false);
                _isInitRemoting = true;
            }
        }

        /// <summary>
        /// 원격 오브젝트의 메소드를 호출합니다.
        /// </summary>
        /// <param name="assemblyFile">원격 오브젝트의 어셈블리 명</param>
        /// <param name="classType">원격 클래스의 Type명</param>
        /// <param name="objectUri">원격 오브젝트의 URI (~.REM)</param>
        /// <param name="methodName">핸들러 명</param>
        /// <param name="args">파라미터 집합</param>
        /// <returns>핸들러 호출 반환값</returns>
        internal object InvokeRemoteMethod(string assemblyFile, string classType, string objectUri, string methodName, object[] args)
        {
            try
            {
                // This is the first attempt; only a failure that CheckChannelException recognises
                // leads to retries.
                return this.InvokeMemberRemoteMethod(assemblyFile, classType, objectUri, methodName, args);
            }
            catch (Exception ex)
            {
                //-원격호출시의 채널 Exception인 경우는 최대 3회에 걸쳐 2초간격으로 재시도 합니다.
                if (this.CheckChannelException(ex))
                {
                    //-1차 시도에서 실패시 2초간격으로 재시도 합니다.
                    try
                    {
                        Thread.Sleep(2000);
                        // Once the first failure has matched, the retries run unconditionally and
                        // later failures are not checked again. The exception from the fourth
                        // attempt, if any, escapes to the caller, so one call can take four
                        // attempts and about six seconds of waiting.
                        return this.InvokeMemberRemoteMethod(assemblyFile, classType, objectUri, methodName, args);
                    }
                    catch
                    {
                        //-2차 시도에서 실패시 2초간격으로 재시도 합니다.
                        try
                        {
                            Thread.Sleep(2000);
                            return this.InvokeMemberRemoteMethod(assemblyFile, classType, objectUri, methodName, args);
                        }
                        catch
                        {
                            //-3차 시도에서 실패시 Exception 객체를 생성합니다.
                            Thread.Sleep(2000);
                            return this.InvokeMemberRemoteMethod(assemblyFile, classType, objectUri, methodName, args);
                        }
                    }
                }

                //-채널 Exception이 아닌경우 에러메세지를 작업한 후 예외를 발생시킵니다.
                throw ex;
            }
            finally { }
        }

        /// <summary>
        ///     원격 객체를 생성합니다. 이후 객체의 메서드를 호출합니다.
        /// </summary>
        private object InvokeMemberRemoteMethod(string assemblyFile, string classType, string objectUri, string methodName, object[] args)
        {
            string errorMsg = string.Empty;
            Type type = null;
            object remoteObject = null;
            object obj = null;
            //주의!!!: 원격 객체의 예상할 수 없는 에러에 대한
            //         대처 능력이 낮습니다. 반드시 아웃풋의 타입을 체크 할것.

            Assembly assembly;

            // Upper-casing makes the match case-insensitive, so "ComBasic" and "combasic" both
            // load IComBasic.dll from the startup path. Any other name goes through TypeLoader,
            // which may download the interface first.
            if (assemblyFile.ToUpper() == "COMBASIC")
                assembly = Assembly.LoadFrom(Path.Combine(_startUpPath, "IComBasic.dll"));
            else
                assembly = TypeLoader.GetInterfaceAssembly(assemblyFile, _startUpPath);

            // For example, common.ComBasicNonTransaction becomes common.IComBasicNonTransaction. A
            // null type means the assembly has no such interface, and it ends in the exception at
            // the bottom.
            type = assembly.GetType(this.GetInteraceName(classType));

            if (type != null)
            {
                // Registration happens only the first time a type is seen, and a later call with
                // another URI for the same type keeps that first registration. GetObject below
                // still receives the URL built for this call.
                if (RemotingConfiguration.IsWellKnownClientType(type) == null)
                    RemotingConfiguration.RegisterWellKnownClientType(type,
                        string.Format("{0}/{1}", _businessUrl, objectUri));

                try
                {
                    remoteObject = Activator.GetObject(type, string.Format("{0}/{1}", _businessUrl, objectUri));
                }
                catch (Exception binderr)
                {
                    errorMsg = "원격 객체를 생성하지 못하였습니다.\n관리자에게 문의 바랍니다.";

                    throw new Exception(errorMsg, binderr);
                }

                // A non-null object that is not a transparent proxy is refused, so the method
                // never runs on a local object.
                if (remoteObject != null && RemotingServices.IsTransparentProxy(remoteObject))
                {
                    try
                    {
                        // The method is resolved at call time by name and by argument types on the
                        // interface type, so any mismatch fails here.
                        obj = type.InvokeMember(methodName, BindingFlags.InvokeMethod, null, remoteObject, args);

                        remoteObject = null;

                        // SelnezaDataObject results are replaced by their GetData() payload, and
                        // every other result is returned as it came.
                        if (obj is SelnezaDataObject)
                        {
                            SelnezaDataObject data = (SelnezaDataObject) obj;
                            obj = data.GetData();
                        }
                    }
                    catch (TargetInvocationException tie)
                    {
                        // CheckException throws a coDbException for any SqlException or
                        // OracleException in the inner-exception chain, so the branches below only
                        // see other errors. Exceptions thrown inside this catch are not caught by
                        // the sibling catch (Exception) below.
                        this.CheckException(tie);

                        Debug.WriteLine("TargetInvocationException Catched");

                        StringBuilder sb = new StringBuilder();

                        // If there is no inner exception, this catch ends without throwing, and
                        // the method returns null.
                        if (tie.InnerException != null)
                        {
                            if (tie.InnerException is WebException)
                            {
                                sb.AppendLine(tie.InnerException.Message);
                                sb.AppendLine("클라이언트 또는 서버가 네트웍이 되지않을 경우 원격호출이 되지 않습니다.");
                                sb.AppendLine("먼저 네트웍 연결을 확인해 보신후 다시 시도해 보시기 바랍니다.");
                                sb.Append("동일한 현상이 계속될 경우 관리자에게 문의하시기 바랍니다.");

                                throw new Exception(sb.ToString(), tie.InnerException);
                            }

                            // Only the exact ApplicationException type is mapped, and HelpLink is
                            // carried into DbDummyStr. Source must hold an integer error number,
                            // otherwise int.Parse throws FormatException in place of the
                            // coDbException.
                            if (tie.InnerException.GetType() == typeof(ApplicationException))
                            {
                                coDbException dbe =
                                    new Common.Util.coDbException(tie.InnerException.Message, tie.InnerException);
                                dbe.DbErrorNo = int.Parse(tie.InnerException.Source);
                                dbe.DbDummyStr = tie.InnerException.HelpLink;

                                throw dbe;
                            }

                            sb = new StringBuilder();
                            sb.AppendLine("서버가 응답하지 않거나 해당 컴포넌트가 서버에 존재하지 않을 경우가 대부분입니다.");
                            sb.Append("다시 시도해 보시고 동일한 현상이 계속될 경우 관리자에게 문의하시기 바랍니다.");

                            throw new Exception(sb.ToString(), tie.InnerException);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Reached by failures other than TargetInvocationException, and the same
                        // ApplicationException mapping is applied to their inner exception.
                        remoteObject = null;

                        if (ex.InnerException != null &&
                            ex.InnerException.GetType() == typeof(ApplicationException))
                        {
                            coDbException dbe =
                                new coDbException(ex.InnerException.Message, ex.InnerException);
                            dbe.DbErrorNo = int.Parse(ex.InnerException.Source);
                            dbe.DbDummyStr = ex.InnerException.HelpLink;

                            throw dbe;
                        }

                        throw ex;
                    }
                }
                else
                {
                    remoteObject = null;
                    errorMsg = "원격 프락시 생성을 실패 하였습니다.\n관리자에게 문의 바랍니다.";

                    throw new Exception(errorMsg);
                }
            }
            else
            {
                remoteObject = null;
                errorMsg = "원격 객체의 타입인스턴스를 생성하지 못했습니다.\n관리자에게 문의 바랍니다.";

                throw new Exception(errorMsg);
            }

            return obj;
        }

        /// <summary>
        /// Walks the exception and then its inner exceptions, matching types exactly. It throws a
        /// coDbException for the first SqlException or OracleException it meets and returns
        /// normally if it finds neither.
        /// </summary>
        private void CheckException(Exception ex)
        {
            if (ex.GetType() == typeof(SqlException))
            {
                SqlException sqlex = (SqlException) ex;

                string errorMsg = sqlex.Message;

                // The pattern KR##(?<KR>.*?)## takes the shortest text between KR## and ##,
                // ignoring case. For example, "failed KR##E100## at step" yields E100, which is
                // then replaced by its message dictionary entry; without a match the full message
                // is kept.
                string pattern = string.Format(@"{0}\#\#(?<{0}>.*?)\#\#", "KR");
                Regex reg = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                Match match = reg.Match(errorMsg);

                if (match.Success == true)
                {
                    errorMsg = match.Groups["KR"].Value;

                    errorMsg = MainFrame.GetMessageDictionaryItem(errorMsg);
                }

                Common.Util.coDbException dbe = new Common.Util.coDbException(errorMsg, sqlex);
                dbe.DbErrorNo = sqlex.Number;
                // Procedure, class, line number and state are kept in DbDummyStr on separate lines
                // for diagnostics.
                string dummyStrs = "Procedure Name : " + sqlex.Procedure + "\nClass : "
                                   + sqlex.Class.ToString() + "\nLine Number : " + sqlex.LineNumber.ToString()
                                   + "\nState : " + sqlex.State.ToString();
                dbe.DbDummyStr = dummyStrs;

                throw dbe;
            }

            if (ex.GetType() == typeof(OracleException))
            {
                OracleException oraex = (OracleException) ex;

                string errorMsg = oraex.Message;
                // Keeps only the first line and removes its ORA-code prefix: with Code 20001,
                // "ORA-20001: KR##E100##" followed by further lines becomes KR##E100##, and then
                // E100 after the pattern below.
                int pos = errorMsg.IndexOf("\n");
                if (pos >= 0)
                    errorMsg = errorMsg.Substring(0, pos);

                errorMsg = errorMsg.Replace("ORA-" + oraex.Code.ToString() + ":", "");
                errorMsg = errorMsg.Trim();

                string pattern = string.Format(@"{0}\#\#(?<{0}>.*?)\#\#", "KR");
                Regex reg = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                Match match = reg.Match(errorMsg);

                if (match.Success == true)
                {
                    errorMsg = match.Groups["KR"].Value;

                    errorMsg = MainFrame.GetMessageDictionaryItem(errorMsg);
                }

                Common.Util.coDbException dbe = new Common.Util.coDbException(errorMsg, oraex);

                // Codes 20000 and 20001, positive or negative, all report error number 100000, and
                // every other code is passed through. DbDummyStr keeps the unshortened message.
                if (oraex.Code == 20000 || oraex.Code == 20001 || oraex.Code == -20000 || oraex.Code == -20001)
                    dbe.DbErrorNo = 100000;
                else
                    dbe.DbErrorNo = oraex.Code;

                dbe.DbDummyStr = oraex.Message;

                throw dbe;
            }

            if (ex.InnerException != null)
                this.CheckException(ex.InnerException);
        }

        private bool CheckChannelException(Exception ex)
        {
            string strChannelException = "ZenroBex.SelnezaClientChannelSink.ProcessMessage";

            // ToString includes the stack trace and the inner exceptions, so any failure that
            // passed through that client channel sink's ProcessMessage counts as a channel error
            // and is retried.
            if (ex.ToString().IndexOf(strChannelException) > -1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 원격 오브젝트의 공용 메소드 호출
        /// </summary>
        /// <param name="directory">가상디렉토리 이름</param>
        /// <param name="filename">원격 오브젝트의 어셈블리파일명</param>
        /// <param name="classType">원격 클래스의 Type명</param>
        /// <param name="objectUri">원격 오브젝트의 URI (~.REM)</param>
        /// <param name="methodName">핸들러 명</param>
        /// <param name="args">파라미터 집합</param>
        /// <returns>핸들러 호출 반환값</returns>
        internal object InvokeCommonMethod(string directory, string filename, string classType, string objectUri,
            string methodName, object[] args)
        {
            Assembly asb = null;
            Type type = null;
            object remoteObject = null;
            object result = null;

            try
            {
                // Assembly.LoadFrom receives a URL under the business server, optionally inside
                // the given directory, so the interface assembly comes from the server. A
                // PolicyException from code-access security becomes an exception with a user
                // message.
                if (string.IsNullOrEmpty(directory))
                    asb = Assembly.LoadFrom(string.Format("{0}/{1}", _businessUrl, filename));
                else
                    asb = Assembly.LoadFrom(string.Format("{0}/{1}/{2}", _businessUrl, directory, filename));
            }
            catch (PolicyException pe)
            {
                throw new Exception("보안정책으로 인하여 메서드를 호출할 수 없습니다.\n보안정책을 확인하시기 바랍니다.", pe);
            }

            string interfaceName = this.GetInteraceName(classType);
            type = asb.GetType(interfaceName);

            if (type != null)
            {
                if (RemotingConfiguration.IsWellKnownClientType(type) == null)
                    RemotingConfiguration.RegisterWellKnownClientType(type,
                        string.Format("{0}/{1}", _businessUrl, objectUri));

                // Unlike InvokeMemberRemoteMethod, this path has no retries, no SelnezaDataObject
                // unwrapping and no database exception translation; invoke errors are traced and
                // rethrown.
                remoteObject = Activator.GetObject(type, string.Format("{0}/{1}", _businessUrl, objectUri));

                if (remoteObject != null && RemotingServices.IsTransparentProxy(remoteObject))
                {
                    try
                    {
                        result = type.InvokeMember(methodName, BindingFlags.InvokeMethod, null, remoteObject, args);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(string.Format("{0}", ex));
                        throw ex;
                    }

                    remoteObject = null;
                }
                else
                {
                    remoteObject = null;
                    throw new Exception("로컬 개체를 이용하여 업무 프로세스를 처리하는 것은 허용되지 않습니다.");
                }
            }
            else
            {
                remoteObject = null;
                throw new Exception("타입정보를 확인할 수 없습니다.");
            }

            return result;
        }

        /// <summary>
        /// 매개변수로 들어온 클래스 이름을 인터페이스 클래스 명으로 변경해서 돌려줌
        /// </summary>
        private string GetInteraceName(string classType)
        {
            int index = classType.IndexOf(".");
            return classType.Insert(index + 1, "I");
        }
    }
}
