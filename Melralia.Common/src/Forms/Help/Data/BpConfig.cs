/*
 * Loads per-help-ID settings lazily from a serialized hashtable file under the startup folder and
 * writes them into a HelpParam's query mode, search-key and conversion fields. The loaded table is
 * held in a static field. DisposeConfig resets that field, so the next SetHelpInfo rereads the
 * file. ClearOldStoreData deletes the local data folder while showing progress messages, then
 * resets the config and the stores.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.Collections;

using Melralia.Common.Util;
using Melralia.Common.Forms.Help.Data;
using Melralia.Common.Forms.Help.IO;


namespace Melralia.Common.Forms.Help.Data
{
    public class BpConfig
    {
        private static Hashtable _ConfigHash;
        public static void SetHelpInfo(HelpParam param) // QueryAction. 버튼이 parameter에 전달하고, GetData에서 읽어서 사용하도록.
        {
            // 어떤 조건에서 로컬저장소 사용유무를 구별.
            SetConfigHash();

            if (_ConfigHash != null)
            {
                if (_ConfigHash.ContainsKey((param.HelpID).ToString()))
                {
                    // Each entry is a string array of flags. A Y at index 0 selects Check;
                    // otherwise a Y at index 1 selects RealTime, and with neither, QueryAction is
                    // left unchanged. A Y at index 3 of a five-element array supplies index 4 as
                    // the conversion ID.
                    string[] values = (string[])_ConfigHash[(param.HelpID).ToString()];
                    if (values[0] == "Y") param.QueryAction = QueryAction.Check;
                    else if (values[1] == "Y") param.QueryAction = QueryAction.RealTime;

                    if (values[2] == "Y") param.IsRequireSearchKey = true;
					if(values.Length == 5)
					{
						if(values[3]=="Y")
						{
							param.IsConversionHelpID = true;
							param.ConversionHelpID = values[4];
						}
					}
                }
            }
        }

        private static void SetConfigHash()
        {
            // A missing file leaves the table null, so the load is retried on every call and
            // SetHelpInfo changes nothing.
            if (_ConfigHash == null)
            {
                string filepath = System.IO.Path.Combine(Application.StartupPath, "download\\users\\HelpInfo.dzv");

                if (File.Exists(filepath))
                    _ConfigHash = ReadHelpInfo(filepath);
            }
        }

        private static Hashtable ReadHelpInfo(string filepath)
        {
            Hashtable value = null;

            try
            {
                value = (Hashtable)UFile.Read(filepath);

                // Only the USERDATA entry of the read table is kept; read or cast failures are
                // traced and yield null.
                if (value != null)
                    return (Hashtable)value["USERDATA"];
                else
                    return null;
            }
            catch (System.Exception ex) { System.Diagnostics.Trace.WriteLine(ex.ToString()); return null; }
        }

        public static void DisposeConfig()
        {
            _ConfigHash = null;

            CodeStore store = new CodeStore();
            store.Dispose();

            HelpStore store2 = new HelpStore();
            store2.Dispose();
        }

        public static void ClearOldStoreData()
        {
			// Each message is followed by a one-second sleep, blocking the calling thread for
			// about four seconds in total.
			MsgControl.ShowMsg("임시 데이터 정리 작업 준비 중...");
			Thread.Sleep(1000);
			MsgControl.ShowMsg("임시 데이터 정리 작업 중...");
			Thread.Sleep(1000);

			// 공통코드도움 data폴더를 그냥 말끔하게 청소
			string path = Application.StartupPath + "\\data";
			// The whole data folder is removed recursively before the config and stores are reset.
			if(Directory.Exists(path)) Directory.Delete(path, true);

			DisposeConfig();

			MsgControl.ShowMsg("임시 데이터 정리 작업 완료 중...");
			Thread.Sleep(1000);
			MsgControl.ShowMsg("임시 데이터 정리 작업 완료");
			Thread.Sleep(1000);
			MsgControl.CloseMsg();
        }


    }
}
