/*
 * Opens a query manager window by loading a plug-in assembly from the application folder and
 * showing a form type found in it by full name. UQueryManager.dll is tried first and P_MA_DB.dll
 * only when that file is absent, and the user is told when neither exists. Any exception raised
 * while loading or showing is reported through MsgHandler.ShowError.
 */
using System;
using Melralia.Common.Forms;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using Melralia.Common.Forms.Help;
using Melralia.Common.Util;
using Melralia.Common.Forms.Property;
using Melralia.Common.Forms.Resource;
using Melralia.Common.BpControls;
using Melralia.Common.Dialogs;
using Melralia.Common.Repository;

namespace Melralia.Browser.Service.QueryManager
{
    class QueryManagerService
    {
        public void OpenUQueryManager(Form owner)
        {
            try
            {
                string filepath = Application.StartupPath + "\\UQueryManager.dll";

                if (File.Exists(filepath))
                {
                    // LoadFile loads the exact file path; GetTypes lists every type, and only the
                    // first whose full name matches is created and shown.
                    Assembly asm = Assembly.LoadFile(filepath);
                    Type[] types = asm.GetTypes();
                    foreach (Type type in types)
                    {
                        if (type.FullName == "UQueryManager.QueryManagerView")
                        {
                            // Activator needs a public parameterless constructor; the form is
                            // shown modeless with owner as its owner window.
                            Form frm = Activator.CreateInstance(type) as Form;
                            frm.Owner = owner;
                            frm.Show(owner);
                            break;
                        }
                    }
                }
                else
                {
                    // Fallback only when UQueryManager.dll is absent; if that file exists but
                    // lacks the expected type, nothing opens and no message appears.
                    filepath = Application.StartupPath + "\\P_MA_DB.dll";
                    if (!File.Exists(filepath))
                    {
                        MsgHandler.ShowMessage("쿼리매니저가 존재하지 않습니다.", ClientRepository.Font);
                        return;
                    }
                    Assembly asm = Assembly.LoadFile(filepath);
                    Type[] types = asm.GetTypes();
                    foreach (Type type in types)
                    {
                        if (type.FullName == "master.P_MA_DB")
                        {
                            Form frm = Activator.CreateInstance(type) as Form;
                            frm.Owner = owner;
                            frm.Show(owner);
                            break;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                MsgHandler.ShowError(ex);
            }
        }
    }
}
