/*
 * Looks in the application's startup folder for ERPiURemoteConnect.dll, loads it and returns an
 * instance of the first type in it that implements IERPiURemotingService. That instance is built
 * with the current language, the remoting URL and the key. Any failure returns null instead of an
 * exception: a missing file, a load error, no matching type or a constructor that does not fit.
 * Callers must therefore treat null as meaning that remote screens are unavailable.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Melralia.Browser.Remoting
{
    /// <summary>
    /// ERPiu 원격으로 화면을 생성해주는 Reflector 입니다.
    /// </summary>
    public class ERPiURemoteReflector
    {
        #region ■ Constructors ...
        /// <summary>
        /// The private constructor keeps the class static-only, so CreateInstance is the only way
        /// in.
        /// </summary>
        private ERPiURemoteReflector()
        {
        }
        #endregion

        #region ■ CreateInstance ...
        public static Melralia.Common.Forms.IERPiURemotingService CreateInstance(string remotingurl, string key)
        {
            try
            {
                string Path = string.Format(@"{0}\ERPiURemoteConnect.dll", Application.StartupPath);
                if (!File.Exists(Path))
                    return null;

                Assembly assembly = Assembly.LoadFile(Path);
                Type[] Types = assembly.GetTypes();
                foreach (Type type in Types)
                {

                    // The filter compares each interface's ToString text with the target's full
                    // name, so matching is by name rather than by Type identity.
                    TypeFilter TF = new TypeFilter(
                            delegate(Type typeObj, Object criteriaObj)
                            {
                                if (typeObj.ToString() == criteriaObj.ToString())
                                    return true;
                                else
                                    return false;
                            }
                        );

                    Type[] IType = type.FindInterfaces(TF, typeof(Melralia.Common.Forms.IERPiURemotingService).FullName);

                    if (IType.Length == 0)
                        continue;

                    // The plug-in type needs a public constructor taking the language string, the
                    // URL and the key in that order. Otherwise CreateInstance throws and the catch
                    // below returns null.
                    Melralia.Common.Forms.IERPiURemotingService remotingObj = (Melralia.Common.Forms.IERPiURemotingService)(Activator.CreateInstance(type,
                                                                                                Melralia.Common.Forms.Global.CurLanguage.ToString(),
                                                                                                remotingurl,
                                                                                                key));
                    return remotingObj;
                }

                return null;
            }
            catch 
            {
                return null;
            }
        }
        #endregion
    }
}
