/*
 * Opens lookup ("help") dialogs and builds combo-box data sets. ShowHelp and CodeSearch share the
 * same gate sequence: grant check, IsQueryCancel, then HelpDataControler.IsCheckHelpParam. They
 * then pick a dialog class from the two characters at index 2 of P00_HELP_ID, copy the chosen rows
 * back on OK, and derive the code and name through HelpDataControler.GetCodeValue. CodeSearch runs
 * a direct search first and may accept a single match without any dialog. Combo codes are split on
 * ';' into stored-procedure parameters, all procedures run in one FillDataSet call, and each
 * resulting table is post-processed by its option. User-defined help forms and the assistor are
 * found by reflection in DLLs in the application startup folder.
 */
namespace Melralia.Common.Forms.Help {
    using System;
    using System.Data;
    using System.Reflection;
    using System.Windows.Forms;

    using Melralia.Common.BpControls;
    using Melralia.Common.Controls;
    using Melralia.Common.Forms.Help.BpCommon;
    using Melralia.Common.Forms.Help.Data;
    using Melralia.Common.Forms.Help.Forms;
    using Melralia.Common.Forms.Help.Grant;
    using Melralia.Common.Forms.Help.Helps;
    using Melralia.Common.Util;
    using Melralia.Common.Forms.Help.Lookups;
    using Melralia.Common.Forms.Help;
    using System.IO;

	/// <summary>
	/// 헬프폼 도우미.
	/// </summary>
	public class HelpGenerator
	{
        /// <summary>
        /// 기본 헬프폼을 대신해서 헬프폼을 호출할 수 있도록 처리.
        /// </summary>
        static IHelpAssistor _helpAssistor;

        /// <summary>
        /// Turns a text id into the HelpID enum by a case-insensitive Enum.Parse. Any failure, such
        /// as a null or empty string or an unknown name, is swallowed and yields HelpID.NONE. A
        /// numeric string parses to that numeric value even when no member has it.
        /// </summary>
        public static HelpID GetHelpID(string helpid)
        {
            // NONE is what callers receive whenever parsing throws.
            HelpID retValue = HelpID.NONE;
            try
            {
                retValue = (HelpID)HelpID.Parse(typeof(HelpID), helpid, true);
            }
            catch
            {
            }
            return retValue;
        }


		/// <summary>
		/// 헬프폼가 호출되었는지 유무.
		/// </summary>
		private static bool _IsActivatedHelp = false;

		/// <summary>
		/// 헬프폼을 호출하는 함수
		/// </summary>
		/// <param name="type"></param>
		/// <param name="mainFrame"></param>
		/// <returns></returns>
		public static HelpReturn ShowHelp( HelpID type, IMainFrame mainFrame )
		{
			// Wraps the id in a HelpParam and defers to the HelpParam overload, so every gate and
			// dialog choice is handled in one place.
			HelpParam param = new HelpParam( type, ( IMainFrame )null );
			return ShowHelp( param );
		}

		/// <summary>
		/// 헬프폼을 호출하는 함수
		/// </summary>
		/// <param name="type"></param>
		/// <param name="mainFrame"></param>
		/// <param name="mode"></param>
		/// <returns></returns>
		public static HelpReturn ShowHelp( HelpID type, IMainFrame mainFrame, ResultMode mode )
		{
			// Same as the two-argument overload, except that ResultMode is set through the object
			// initializer before the dialog is shown.
			return ShowHelp( new HelpParam( type, ( IMainFrame )null ) { ResultMode = mode } );
		}

		/// <summary>
		/// 헬프폼을 호출하는 함수
		/// </summary>
		/// <param name="param"></param>
		/// <returns></returns>
		public static HelpReturn ShowHelp( HelpParam param )
		{
			try
			{
				// The result starts out carrying only the HelpID. Every early exit below sets
				// Cancel and returns it without opening any form.
				HelpReturn result = new HelpReturn( param.HelpID );

				// The three checks run in this order, and the first one to fail returns Cancel.
				// Later checks and any dialog are skipped. ShowHelp passes false to
				// IsCheckHelpParam, while CodeSearch passes true for its search step.
				if( ! GrantChecker.CheckAccessGrant( param ) )
				{
					result.DialogResult = DialogResult.Cancel;
					return result;
				}

				if( param.IsQueryCancel )
				{
					result.DialogResult = DialogResult.Cancel;
					return result;
				}

				if( !HelpDataControler.IsCheckHelpParam( param, false ) )
				{
					result.DialogResult = DialogResult.Cancel;
					return result;
				}

				// Conversion path: when IsConversionHelpID is set and ConversionHelpID is
				// non-empty, the user help named by ConversionHelpID is loaded by reflection and
				// shown instead of the built-in form. The prefix switch is bypassed entirely.
				if( param.IsConversionHelpID && !string.IsNullOrEmpty( param.ConversionHelpID ) )
				{
					ShowHelpUser( param, result );
				}
				else
				{
					// If the main frame does not implement IWin32Window, `as` yields null, and
					// ShowDialog(null) behaves like ShowDialog() with no explicit owner.
					IWin32Window win32 = Global.MainFrame as IWin32Window;
					// Dispatch on the 3rd and 4th characters of the help id; for example, "FI"
					// there opens HelpAccount. An id shorter than four characters makes Substring
					// throw. A prefix matching no case opens nothing, so Rows stay unset and
					// DialogResult keeps the value HelpReturn started with.
					switch( param.P00_HELP_ID.Substring( 2, 2 ) )
					{
						// Each case follows the same pattern: build the form from param, show it
						// modally, and only on OK copy FailSlowMode and ReturnValue into the
						// result. On Cancel the result's Rows are left untouched.
						case "MA" :
							HelpMaster hm = new HelpMaster( param );
							result.DialogResult = hm.ShowDialog( win32 );
							if( result.DialogResult == DialogResult.OK )
							{
								result.FailSlowMode = hm.FailSlowMode;
								result.Rows = hm.ReturnValue;
							}
							break;
						case "FI" :
							HelpAccount fi = new HelpAccount( param );
							result.DialogResult = fi.ShowDialog( win32 );
							if( result.DialogResult == DialogResult.OK )
							{
								result.FailSlowMode = fi.FailSlowMode;
								result.Rows = fi.ReturnValue;
							}
							break;
						case "HR" :
							HelpHuman hr = new HelpHuman( param );
							result.DialogResult = hr.ShowDialog( win32 );
							if( result.DialogResult == DialogResult.OK )
							{
								result.FailSlowMode = hr.FailSlowMode;
								result.Rows = hr.ReturnValue;
							}
							break;
						case "PU" :
							HelpPur pu = new HelpPur( param );
							result.DialogResult = pu.ShowDialog( win32 );
							if( result.DialogResult == DialogResult.OK )
							{
								result.FailSlowMode = pu.FailSlowMode;
								result.Rows = pu.ReturnValue;
							}
							break;
						// Three prefixes share one form class; the form itself receives param and
						// so still sees the full id.
						case "PR" :
						case "PE" :
						case "QU" :
							HelpPrd pr = new HelpPrd( param );
							result.DialogResult = pr.ShowDialog( win32 );
							if( result.DialogResult == DialogResult.OK )
							{
								result.FailSlowMode = pr.FailSlowMode;
								result.Rows = pr.ReturnValue;
							}
							break;
						case "SA" :
							HelpSale sa = new HelpSale( param );
							result.DialogResult = sa.ShowDialog( win32 );
							if( result.DialogResult == DialogResult.OK )
							{
								result.FailSlowMode = sa.FailSlowMode;
								result.Rows = sa.ReturnValue;
							}
							break;
						// CO and SU both open HelpCost.
						case "CO" :
						case "SU" :
							HelpCost co = new HelpCost( param );
							result.DialogResult = co.ShowDialog( win32 );
							if( result.DialogResult == DialogResult.OK )
							{
								result.FailSlowMode = co.FailSlowMode;
								result.Rows = co.ReturnValue;
							}
							break;
						case "EC" :
							HelpEC ec = new HelpEC( param );
							result.DialogResult = ec.ShowDialog( win32 );
							if( result.DialogResult == DialogResult.OK )
							{
								result.FailSlowMode = ec.FailSlowMode;
								result.Rows = ec.ReturnValue;
							}
							break;
						case "WC" :
							HelpWC wc = new HelpWC( param );
							result.DialogResult = wc.ShowDialog( win32 );
							if( result.DialogResult == DialogResult.OK )
							{
								result.FailSlowMode = wc.FailSlowMode;
								result.Rows = wc.ReturnValue;
							}
							break;
						case "WH" :
							HelpWH wh = new HelpWH( param );
							result.DialogResult = wh.ShowDialog( win32 );
							if( result.DialogResult == DialogResult.OK )
							{
								result.FailSlowMode = wh.FailSlowMode;
								result.Rows = wh.ReturnValue;
							}
							break;
						case "WM" :
							HelpWM wm = new HelpWM( param );
							result.DialogResult = wm.ShowDialog( win32 );
							if( result.DialogResult == DialogResult.OK )
							{
								result.FailSlowMode = wm.FailSlowMode;
								result.Rows = wm.ReturnValue;
							}
							break;
						case "WS" :
							HelpWS ws = new HelpWS( param );
							result.DialogResult = ws.ShowDialog( win32 );
							if( result.DialogResult == DialogResult.OK )
							{
								result.FailSlowMode = ws.FailSlowMode;
								result.Rows = ws.ReturnValue;
							}
							break;
						case "CG" :
							HelpCG cg = new HelpCG( param );
							result.DialogResult = cg.ShowDialog( win32 );
							if( result.DialogResult == DialogResult.OK )
							{
								result.FailSlowMode = cg.FailSlowMode;
								result.Rows = cg.ReturnValue;
							}
							break;
						case "CA" :
							HelpCa ca = new HelpCa( param );
							result.DialogResult = ca.ShowDialog( win32 );
							if( result.DialogResult == DialogResult.OK )
							{
								result.FailSlowMode = ca.FailSlowMode;
								result.Rows = ca.ReturnValue;
							}
							break;
						case "US" :
							// "US" loads a user-defined help by UserHelpID via reflection. A null
							// instance means the kind code did not parse or no matching type was
							// found, and this is reported as an exception naming the id. This
							// dialog is shown without the main-frame owner.
							IHelpUser user = CreateUserHelpInstance( param.UserHelpID, param );
							if( user == null )
								throw new Exception( param.UserHelpID + " 가 있는지 확인하세요" );
							result.DialogResult = user.ShowDialog( );
							if( result.DialogResult == DialogResult.OK )
							{
								result.FailSlowMode = user.FailSlowMode;
								result.Rows = user.ReturnValue;
							}
							break;
						case "WP":
							HelpWP wp = new HelpWP( param );
							result.DialogResult = wp.ShowDialog( win32 );
							if( result.DialogResult == DialogResult.OK )
							{
								result.FailSlowMode = wp.FailSlowMode;
								result.Rows = wp.ReturnValue;
							}
							break;
						case "WD":
							HelpWD wd = new HelpWD( param );
							result.DialogResult = wd.ShowDialog( win32 );
							if( result.DialogResult == DialogResult.OK )
							{
								result.FailSlowMode = wd.FailSlowMode;
								result.Rows = wd.ReturnValue;
							}
							break;
						case "GA":
							HelpGA ga = new HelpGA( param );
							result.DialogResult = ga.ShowDialog( win32 );
							if( result.DialogResult == DialogResult.OK )
							{
								result.FailSlowMode = ga.FailSlowMode;
								result.Rows = ga.ReturnValue;
							}
							break;
						case "EP":
							HelpEP ep = new HelpEP( param );
							result.DialogResult = ep.ShowDialog( win32 );
							if( result.DialogResult == DialogResult.OK )
							{
								result.FailSlowMode = ep.FailSlowMode;
								result.Rows = ep.ReturnValue;
							}
							break;
						case "SD":
							HelpSD sd = new HelpSD( param );
							result.DialogResult = sd.ShowDialog( win32 );
							if( result.DialogResult == DialogResult.OK )
							{
								result.FailSlowMode = sd.FailSlowMode;
								result.Rows = sd.ReturnValue;
							}
							break;
						case "SE":
							HelpSE se = new HelpSE( param );
							result.DialogResult = se.ShowDialog( win32 );
							if (result.DialogResult == DialogResult.OK)
							{
								result.FailSlowMode = se.FailSlowMode;
								result.Rows = se.ReturnValue;
							}
							break;
						case "CZ":
							HelpCZ cz = new HelpCZ( param );
							result.DialogResult = cz.ShowDialog( win32 );
							if( result.DialogResult == DialogResult.OK )
							{
								result.FailSlowMode = cz.FailSlowMode;
								result.Rows = cz.ReturnValue;
							}
							break;
						case "PM":
							HelpPM pm = new HelpPM( param );
							result.DialogResult = pm.ShowDialog( win32 );
							if( result.DialogResult == DialogResult.OK )
							{
								result.FailSlowMode = pm.FailSlowMode;
								result.Rows = pm.ReturnValue;
							}
							break;
					}
				}

				//마지막 검색조건 기억하기 체크되어 있다면 컨트롤내용 재설정.
				if( result.DialogResult == DialogResult.OK && param.PARENT_CONTROL != null )
					HelpDataControler.ReSetSearchData( param, result.Rows );

				// This runs after ReSetSearchData, so the parent control is refreshed before the
				// code value and name are extracted. GetCodeValue returns a pair: index 0 holds
				// the code value and index 1 the name. When OK comes back with zero rows,
				// CodeValue and CodeName stay unset but DialogResult remains OK.
				if( result.DialogResult == DialogResult.OK )
				{
					if( result.Rows.Length != 0 )
					{
						string[] values = HelpDataControler.GetCodeValue( param, result.Rows );
						result.CodeValue = values[ 0 ];
						result.CodeName = values[ 1 ];
					}
				}

				return result;
			}
			catch( Exception ex )
			{
				throw ex;
			}
		}

        /// <summary>
        /// Shows the user help named by ConversionHelpID and writes its outcome into the passed-in
        /// helpreturn rather than returning a new object. No owner window is given. On a non-OK
        /// result only DialogResult changes.
        /// </summary>
        private static void ShowHelpUser( HelpParam param, HelpReturn helpreturn )
        {
            IHelpUser user = CreateUserHelpInstance(param.ConversionHelpID, param);
            if (user == null)
                throw new Exception(string.Format("{0} 가 있는지 확인하세요.", param.ConversionHelpID));

            helpreturn.DialogResult = user.ShowDialog();
            if (helpreturn.DialogResult == DialogResult.OK)
            {
                helpreturn.FailSlowMode = user.FailSlowMode;
                helpreturn.Rows = user.ReturnValue;
            }
        }

		/// <summary>
		/// 헬프폼을 호출하는 함수
		/// </summary>
		/// <param name="param"></param>
		/// <returns></returns>
		public static HelpReturn CodeSearch( HelpParam param )
		{
			// Validates a typed code against the data before deciding whether to show a dialog. It
			// uses the search-specific grant check and IsCheckHelpParam(param, true) for the
			// search step. Later, IsCheckHelpParam(param, false) is called again just before any
			// dialog opens, so both kinds of validation must pass on the dialog path.
			try
			{
				HelpReturn result = new HelpReturn( param.HelpID );

				if( ! GrantChecker.CheckAccessGrantForSearchCode( param ) )
				{
					result.DialogResult = DialogResult.Cancel;
					return result;
				}

				if( param.IsQueryCancel )
				{
					result.DialogResult = DialogResult.Cancel;
					return result;
				}
				
				//파라미터를 체크해서 오류가 있으면 Cancel처리
				if( !HelpDataControler.IsCheckHelpParam( param , true ) )
				{
					result.DialogResult = DialogResult.Cancel;
					return result;
				}

				DataTable dt = null;
				// P_USER searches through the user-defined help's own CodeSearch using
				// P92_DETAIL_SEARCH_CODE. The direct cast to HelpUser throws InvalidCastException
				// if the loaded type implements IHelpUser but is not a HelpUser; a null instance
				// passes the cast and is caught by the check below.
				if( param.HelpID == HelpID.P_USER )
				{
					HelpUser helpUser = ( HelpUser )CreateUserHelpInstance( param.UserHelpID, param );
					if( helpUser == null )
						throw new Exception( param.UserHelpID + " 가 있는지 확인하세요" );
					dt = helpUser.CodeSearch( param.P92_DETAIL_SEARCH_CODE );
				}
				else
				{
					// All other ids go through SearchCode, which receives the whole param.
					SearchCode search = new SearchCode( );
					dt = search.Search( param );
				}

				
				// NotExistOpenHelp: exactly one matching row is accepted with no dialog. A null
				// table, zero rows or several rows open the dialog instead. For example, 1 row
				// returns OK immediately, while 3 rows show the form so the user can pick.
				if( param.CodeSearchMode == CodeSearchMode.NotExistOpenHelp )
				{	

					//dt 자체가 null인 경우와 행수가 0인 경우.
					//일치하는 1건인 경우.
					if( dt != null )
					{
						if( dt.Rows.Count == 1 )
						{
							result.DialogResult = DialogResult.OK;
							// Select() with no filter returns every row as an array, here the
							// single match, in the shape callers expect from a dialog's
							// ReturnValue.
							result.Rows = dt.Select();
							if( result.Rows != null && param.PARENT_CONTROL != null )
								HelpDataControler.ReSetSearchData( param, result.Rows );
							string[] values = HelpDataControler.GetCodeValue( param, result.Rows );
							result.CodeValue = values[ 0 ];
							result.CodeName = values[ 1 ];
							return result;
						}
					}

                    // The dialog path needs the non-search parameter check as well; if it fails,
                    // the search result is discarded and Cancel is returned.
                    if(!HelpDataControler.IsCheckHelpParam(param , false ))
                    {
                        result.DialogResult = DialogResult.Cancel;
                        return result;
                    }

                    // HelpFormOpen fills DialogResult and Rows. On any non-OK result it also
                    // restores the parent control through ReCovery.
                    HelpFormOpen(result, param);

					//마지막 검색조건 기억하기 체크되어 있다면 컨트롤내용 재설정.
					
					if( result.DialogResult == DialogResult.OK && param.PARENT_CONTROL != null )
						HelpDataControler.ReSetSearchData( param , result.Rows );

					if( result.DialogResult == DialogResult.OK )
					{
						// Here an OK with zero chosen rows is turned into Cancel, unlike ShowHelp,
						// which leaves it OK with no code value.
						if( result.Rows.Length == 0 )
							result.DialogResult = DialogResult.Cancel;
						else
						{
							string[] values = HelpDataControler.GetCodeValue( param, result.Rows );
							result.CodeValue = values[ 0 ];
							result.CodeName = values[ 1 ];
						}
					}
					return result;
				}
				else if( param.CodeSearchMode == CodeSearchMode.ExistOpenHelp )
				{
					// ExistOpenHelp: the dialog opens only when the search found at least one row,
					// and even a single match still opens it. A null or empty table returns Cancel
					// without any dialog.
					if( dt != null )
					{
						if( dt.Rows.Count > 0 )
						{
                            if (!HelpDataControler.IsCheckHelpParam(param, false))
                            {
                                result.DialogResult = DialogResult.Cancel;
                                return result;
                            }

                            HelpFormOpen(result, param);

							//마지막 검색조건 기억하기 체크되어 있다면 컨트롤내용 재설정.
							if( result.DialogResult == DialogResult.OK && param.PARENT_CONTROL != null )
								HelpDataControler.ReSetSearchData( param, result.Rows );

							// There is no zero-row check on this path, so GetCodeValue receives
							// whatever rows the form returned.
							if( result.DialogResult == DialogResult.OK )
							{
								string[] values = HelpDataControler.GetCodeValue( param , result.Rows );
								result.CodeValue = values[ 0 ];
								result.CodeName = values[ 1 ];
							}

							return result;
						}
					}

					result.DialogResult = DialogResult.Cancel;
					return result;
				}
				// For any other CodeSearchMode the search runs but its table is not used. The
				// result is returned with no dialog, no rows and no code values, keeping its
				// initial DialogResult.
				return result;
			}
			catch( Exception ex )
			{
				throw ex;
			}
		}

		/// <summary>
		/// 인자로 넘어온 헬프폼을 호출
		/// </summary>
		/// <param name="helpreturn"></param>
		/// <param name="param"></param>
        private static void HelpFormOpen(HelpReturn helpreturn, HelpParam param)
        {
            // Same prefix dispatch as ShowHelp, with these differences. Forms are shown without an
            // owner, except for "US". FailSlowMode is not copied. Every non-OK result calls
            // ReCovery when a parent control is set. There is no EC case, so an EC id opens
            // nothing here and helpreturn keeps its initial DialogResult.
            switch (param.P00_HELP_ID.Substring(2, 2))
            {
                case "MA":
                    HelpMaster hm = new HelpMaster(param);
                    helpreturn.DialogResult = hm.ShowDialog();

                    if (helpreturn.DialogResult == DialogResult.OK)
                        helpreturn.Rows = hm.ReturnValue;
                    else
                    {
                        // ReCovery is only meaningful when the help was opened from a control;
                        // without PARENT_CONTROL there is nothing to restore.
                        if (param.PARENT_CONTROL != null)
                            HelpDataControler.ReCovery(param);
                    }
                    break;
                case "FI":
                    HelpAccount fi = new HelpAccount(param);
                    helpreturn.DialogResult = fi.ShowDialog();
                    if (helpreturn.DialogResult == DialogResult.OK)
                    {
                        helpreturn.Rows = fi.ReturnValue;
                    }
                    else
                    {
                        if (param.PARENT_CONTROL != null)
                            HelpDataControler.ReCovery(param);
                    }
                    break;
                case "HR":
                    HelpHuman hr = new HelpHuman(param);
                    helpreturn.DialogResult = hr.ShowDialog();
                    if (helpreturn.DialogResult == DialogResult.OK)
                    {
                        helpreturn.Rows = hr.ReturnValue;
                    }
                    else
                    {
                        if (param.PARENT_CONTROL != null)
                            HelpDataControler.ReCovery(param);
                    }
                    break;
                case "PU":
                    HelpPur pu = new HelpPur(param);
                    helpreturn.DialogResult = pu.ShowDialog();
                    if (helpreturn.DialogResult == DialogResult.OK)
                    {
                        helpreturn.Rows = pu.ReturnValue;
                    }
                    else
                    {
                        if (param.PARENT_CONTROL != null)
                            HelpDataControler.ReCovery(param);
                    }
                    break;
                case "PR":
                case "PE":
                case "QU":
                    HelpPrd pr = new HelpPrd(param);
                    helpreturn.DialogResult = pr.ShowDialog();
                    if (helpreturn.DialogResult == DialogResult.OK)
                    {
                        helpreturn.Rows = pr.ReturnValue;
                    }
                    else
                    {
                        if (param.PARENT_CONTROL != null)
                            HelpDataControler.ReCovery(param);
                    }
                    break;
                case "SA":
                    HelpSale sa = new HelpSale(param);
                    helpreturn.DialogResult = sa.ShowDialog();
                    if (helpreturn.DialogResult == DialogResult.OK)
                    {
                        helpreturn.Rows = sa.ReturnValue;
                    }
                    else
                    {
                        if (param.PARENT_CONTROL != null)
                            HelpDataControler.ReCovery(param);
                    }
                    break;
                case "CO":
                case "SU":
                    HelpCost co = new HelpCost(param);
                    helpreturn.DialogResult = co.ShowDialog();
                    if (helpreturn.DialogResult == DialogResult.OK)
                    {
                        helpreturn.Rows = co.ReturnValue;
                    }
                    else
                    {
                        if (param.PARENT_CONTROL != null)
                            HelpDataControler.ReCovery(param);
                    }
                    break;
                case "WC":
                    HelpWC wc = new HelpWC(param);
                    helpreturn.DialogResult = wc.ShowDialog();
                    if (helpreturn.DialogResult == DialogResult.OK)
                    {
                        helpreturn.Rows = wc.ReturnValue;
                    }
                    else
                    {
                        if (param.PARENT_CONTROL != null)
                            HelpDataControler.ReCovery(param);
                    }
                    break;
                case "WH":
                    HelpWH wh = new HelpWH(param);
                    helpreturn.DialogResult = wh.ShowDialog();
                    if (helpreturn.DialogResult == DialogResult.OK)
                    {
                        helpreturn.Rows = wh.ReturnValue;
                    }
                    else
                    {
                        if (param.PARENT_CONTROL != null)
                            HelpDataControler.ReCovery(param);
                    }
                    break;
                case "WM":
                    HelpWM wm = new HelpWM(param);
                    helpreturn.DialogResult = wm.ShowDialog();
                    if (helpreturn.DialogResult == DialogResult.OK)
                    {
                        helpreturn.Rows = wm.ReturnValue;
                    }
                    else
                    {
                        if (param.PARENT_CONTROL != null)
                            HelpDataControler.ReCovery(param);
                    }
                    break;
                case "WS":
                    HelpWS ws = new HelpWS(param);
                    helpreturn.DialogResult = ws.ShowDialog();
                    if (helpreturn.DialogResult == DialogResult.OK)
                    {
                        helpreturn.Rows = ws.ReturnValue;
                    }
                    else
                    {
                        if (param.PARENT_CONTROL != null)
                            HelpDataControler.ReCovery(param);
                    }
                    break;
                case "CG":
                    HelpCG cg = new HelpCG(param);
                    helpreturn.DialogResult = cg.ShowDialog();
                    if (helpreturn.DialogResult == DialogResult.OK)
                    {
                        helpreturn.Rows = cg.ReturnValue;
                    }
                    else
                    {
                        if (param.PARENT_CONTROL != null)
                            HelpDataControler.ReCovery(param);
                    }
                    break;
                case "CA":
                    HelpCa ca = new HelpCa(param);
                    helpreturn.DialogResult = ca.ShowDialog();
                    if (helpreturn.DialogResult == DialogResult.OK)
                        helpreturn.Rows = ca.ReturnValue;
                    else
                    {
                        if (param.PARENT_CONTROL != null)
                            HelpDataControler.ReCovery(param);
                    }
                    break;
                case "US":
                    IHelpUser user = CreateUserHelpInstance(param.UserHelpID, param);
                    if (user == null)
                        throw new Exception(param.UserHelpID + " 가 있는지 확인하세요");
                    // Unlike the other cases here, the user help is shown with the main frame as
                    // owner when it implements IWin32Window.
                    helpreturn.DialogResult = user.ShowDialog(Global.MainFrame as IWin32Window);
                    if (helpreturn.DialogResult == DialogResult.OK)
                        helpreturn.Rows = user.ReturnValue;
                    else
                    {
                        if (param.PARENT_CONTROL != null)
                            HelpDataControler.ReCovery(param);
                    }
                    break;
                case "WP":
                    HelpWP wp = new HelpWP(param);
                    helpreturn.DialogResult = wp.ShowDialog();
                    if (helpreturn.DialogResult == DialogResult.OK)
                        helpreturn.Rows = wp.ReturnValue;
                    else
                    {
                        if (param.PARENT_CONTROL != null)
                            HelpDataControler.ReCovery(param);
                    }
                    break;
                case "WD":
                    HelpWD wd = new HelpWD(param);
                    helpreturn.DialogResult = wd.ShowDialog();
                    if (helpreturn.DialogResult == DialogResult.OK)
                        helpreturn.Rows = wd.ReturnValue;
                    else
                    {
                        if (param.PARENT_CONTROL != null)
                            HelpDataControler.ReCovery(param);
                    }
                    break;
                case "GA":
                    HelpGA ga = new HelpGA(param);
                    helpreturn.DialogResult = ga.ShowDialog();
                    if (helpreturn.DialogResult == DialogResult.OK)
                        helpreturn.Rows = ga.ReturnValue;
                    else
                    {
                        if (param.PARENT_CONTROL != null)
                            HelpDataControler.ReCovery(param);
                    }
                    break;
                case "EP":
                    HelpEP ep = new HelpEP(param);
                    helpreturn.DialogResult = ep.ShowDialog();
                    if (helpreturn.DialogResult == DialogResult.OK)
                        helpreturn.Rows = ep.ReturnValue;
                    else
                    {
                        if (param.PARENT_CONTROL != null)
                            HelpDataControler.ReCovery(param);
                    }
                    break;
                case "SD":
                    HelpSD sd = new HelpSD(param);
                    helpreturn.DialogResult = sd.ShowDialog();
                    if (helpreturn.DialogResult == DialogResult.OK)
                        helpreturn.Rows = sd.ReturnValue;
                    else
                    {
                        if (param.PARENT_CONTROL != null)
                            HelpDataControler.ReCovery(param);
                    }
                    break;
                case "SE":
                    HelpSE se = new HelpSE(param);
                    helpreturn.DialogResult = se.ShowDialog();
                    if (helpreturn.DialogResult == DialogResult.OK)
                        helpreturn.Rows = se.ReturnValue;
                    else
                    {
                        if (param.PARENT_CONTROL != null)
                            HelpDataControler.ReCovery(param);
                    }
                    break;
                case "CZ":
                    HelpCZ cz = new HelpCZ(param);
                    helpreturn.DialogResult = cz.ShowDialog();
                    if (helpreturn.DialogResult == DialogResult.OK)
                        helpreturn.Rows = cz.ReturnValue;
                    else
                    {
                        if (param.PARENT_CONTROL != null)
                            HelpDataControler.ReCovery(param);
                    }
                    break;
                case "PM":
                    HelpPM pm = new HelpPM(param);
                    helpreturn.DialogResult = pm.ShowDialog();
                    if (helpreturn.DialogResult == DialogResult.OK)
                        helpreturn.Rows = pm.ReturnValue;
                    else
                    {
                        if (param.PARENT_CONTROL != null)
                            HelpDataControler.ReCovery(param);
                    }
                    break;
            }
        }

		/// <summary>
		/// 콤보에 표시할 코드 및 명칭를 제공을 할 리턴
		/// </summary>
		/// <param name="code"></param>
		/// <param name="mainFrame"></param>
		/// <returns></returns>
		public static DataSet GetComboData( string[] code, IMainFrame mainFrame )
		{
		    // Each entry of code is a ';'-separated string parsed by GetParameter. One SpInfo per
		    // entry is queued with the same combo procedure, and all run in a single FillDataSet
		    // call. The loop below relies on table i of the returned set belonging to code[i]. The
		    // mainFrame argument is not read; Global.MainFrame supplies the login data.
		    try
		    {
		        SpInfoCollection infoList = new SpInfoCollection();
		        SpInfo si                 = null;

		        // A parallel array receives, through ref, the effective option of each entry after
		        // any legacy-code conversion.
		        string[] options          = new string[ code.Length ];

		        for( int i = 0; i < code.Length; i++ )
		        {
		            si                 = new SpInfo();
		            si.SpNameSelect    = "UP_MA_COMBO_SELECT";
		            // GetParameter returns null for a one-part code after showing a message. That
		            // SpInfo is still queued, with null parameters.
		            si.SpParamsSelect = GetParameter( Global.MainFrame.LoginInfo.CompanyCode, code[ i ], ref options[ i ] );
		            infoList.Add( si );
		        }
		        DataSet ds = ( DataSet )Global.MainFrame.FillDataSet( infoList );

		        DataRow dr;
		        for( int i = 0; i < options.Length; i++ )
		        {
		            // "S" and "SC" add a leading blank row, with every column set to string.Empty,
		            // so the combo offers an empty choice at index 0.
		            if( options[ i ] == "S" || options[ i ] == "SC" )
		            {
		                dr = ds.Tables[ i ].NewRow( );
		                for( int j = 0; j < ds.Tables[ i ].Columns.Count; j++ )
		                    dr[ j ] = string.Empty;

		                ds.Tables[ i ].Rows.InsertAt( dr, 0 );
		            }
		            // "NC" rewrites every row's NAME as "NAME(CODE)"; for example, NAME "Box" with
		            // CODE "B1" becomes "Box(B1)". Plain "N" and "S" leave names unchanged.
		            if( options[i] == "NC" )
		            {
		                for( int j = 0; j < ds.Tables[ i ].Rows.Count; j++ )
		                    ds.Tables[ i ].Rows[ j ][ "NAME" ] = string.Format( "{0}({1})", ds.Tables[ i ].Rows[ j ][ "NAME" ].ToString( ), ds.Tables[ i ].Rows[ j ][ "CODE" ].ToString( ));
		            }
		            else if( options[ i ] == "SC" )
		            {
		                // The loop starts at 1 to skip the blank row inserted above for "SC",
		                // which would otherwise become "()".
		                for( int j = 1; j < ds.Tables[ i ].Rows.Count; j++ )
		                    ds.Tables[ i ].Rows[ j ][ "NAME" ] = string.Format( "{0}({1})", ds.Tables[ i ].Rows[ j ][ "NAME" ].ToString( ), ds.Tables[ i ].Rows[ j ][ "CODE" ].ToString( ) );
		            }
		        }
		        return ds;
		    }
		    catch( Exception ex )
		    {
		        throw ex;
		    }
		}

		/// <summary>
		/// Combobox 를 바인딩하기위한 데이타 테이블을 얻는다.(Version of GetComboData)
		/// </summary>
		/// <param name="code"></param>
		/// <param name="mainFrame"></param>
		/// <returns></returns>
		public static DataTable GetComboDataCombine( string[] code, IMainFrame mainFrame )
		{
			// Runs GetComboData and appends the rows of every later table into table 0 with
			// ImportRow. The result is one list in input order; for example, codes {"S;A", "N;B"}
			// give a blank row, then A's rows, then B's rows. Blank rows from each "S"/"SC" table
			// are imported too, so several blank entries can appear.
			DataSet ds = GetComboData( code, null );

			// Starts at 1 because table 0 is the destination.
			for( int i = 1; i < ds.Tables.Count; i++ )
			{
				foreach( DataRow dr in ds.Tables[ i ].Rows )
					ds.Tables[ 0 ].ImportRow( dr );
			}
			return ds.Tables[ 0 ];
		}

		/// <summary>
		/// 코드와 명칭을 출력한다.
		/// </summary>
		/// <param name="code">출력할 코드 외 정보들의 모임</param>
		/// <param name="options">출력자 수행 Option 값</param>
		/// <returns></returns>
		private static object[] GetParameter( string companyCode, string code, ref string options )
		{
			// Splits one combo code on ';' into positional fields: option, target, search,
			// wcdepcd, percntry, accunt, userID. The returned array always has nine values in
			// procedure order: language, target, search, wcdepcd, percntry, accunt, userID,
			// company code and login employee number. Fields that are not supplied stay
			// string.Empty.
			string[] temp    = null;
			string option    = string.Empty;
			string target    = string.Empty;
			string search    = string.Empty;
			string wcdepcd   = string.Empty;
			string percntry  = string.Empty;
			string accunt    = string.Empty;
			string userID    = string.Empty;

			temp             = code.Split( char.Parse( ";" ) );

			// Only two- and three-part codes go through CheckOption and SwapConvertCode; four to
			// seven parts are used exactly as given. Only the two-part form fills userID from the
			// login. With more than seven parts no case matches, so every field, including the
			// option, stays empty. Example: "S;MA_PLANT" gives option S, target MA_PLANT, empty
			// search and the login user ID.
			switch( temp.Length )
			{
				case 1: //코드 1개
					// A one-part code has no target. The method returns before options is
					// assigned, so the caller's options slot keeps its previous value.
					Global.MainFrame.ShowMessage( "잘못된 데이터가 들어왔습니다." );
					return null;
				case 2: //코드외 코드1
					option   = temp[ 0 ];
					target   = temp[ 1 ];
					userID   = Global.MainFrame.LoginInfo.UserID;
					CheckOption( code, ref option, ref target );
					SwapConvertCode( ref target, ref search );
					break;
				case 3:     //코드외 코드1 +
					option   = temp[ 0 ];
					target   = temp[ 1 ];
					search   = temp[ 2 ];
					CheckOption( code, ref option, ref target );
					SwapConvertCode( ref target, ref search );
					break;
				case 4:     //코드외 코드1 + 검색조건1
					option   = temp[ 0 ];
					target   = temp[ 1 ];
					search   = temp[ 2 ];
					wcdepcd  = temp[ 3 ];
					break;
				case 5:     //코드외 코드1 + 검색조건2
					option   = temp[ 0 ];
					target   = temp[ 1 ];
					search   = temp[ 2 ];
					wcdepcd  = temp[ 3 ];
					percntry = temp[ 4 ];
					break;
				case 6:     //코드외 코드1 + 검색조건3
					option   = temp[ 0 ];
					target   = temp[ 1 ];
					search   = temp[ 2 ];
					wcdepcd  = temp[ 3 ];
					percntry = temp[ 4 ];
					accunt   = temp[ 5 ];
					break;
				case 7:     //코드외 코드1 + 검색조건3 + 사용유무
					option   = temp[ 0 ];
					target   = temp[ 1 ];
					search   = temp[ 2 ];
					wcdepcd  = temp[ 3 ];
					percntry = temp[ 4 ];
					accunt   = temp[ 5 ];
					userID   = temp[ 6 ];
					break;
			}
			// The option written back is the one after CheckOption, so a legacy "B" reaches
			// GetComboData as "S".
			options          = option;
			return new object[]   {   Global.CurLanguage.ToString( ), target,  search, wcdepcd, percntry, 
										accunt, userID, companyCode, Global.MainFrame.LoginInfo.EmployeeNo };
		}

		/// <summary>
		/// ConvertCode값을 저장할 원형으로 바꾸어준다.
		/// </summary>
		/// <param name="code"></param>
		/// <param name="option"></param>
		/// <param name="target"></param>
		private static void CheckOption( string code, ref string option, ref string target )
		{
			// The four canonical options pass through untouched. Anything else is mapped from a
			// legacy short code to a canonical option and fixed target, and then a message shows
			// the replacement to use. The message is also shown for unknown options, which the
			// default case leaves unchanged.
			if( option == "N" || option == "S" || option == "NC" || option == "SC" )
				return;

			string message;

			switch( option )
			{
				case "N"		:
				case "S"		:
				case "NC"		:
				case "SC"		:
					break;
				// Example: "B;x" becomes option "S" with target MA_BIZAREA, a name that
				// SwapConvertCode keeps, so the combo reads business areas with a blank first row.
				case "B"		: option = "S"; target = "MA_BIZAREA";			break;
				case "B_N"		: option = "N"; target = "MA_BIZAREA";			break;
				case "CC"		: option = "S"; target = "MA_CC";				break;
				case "CC_N"		: option = "N"; target = "MA_CC";				break;
				case "D"		: option = "S"; target = "MA_DEPT";				break;
				case "P"		: option = "S"; target = "MA_PLANT";			break;
				case "P_N"		: option = "N"; target = "MA_PLANT";			break;
				case "PC"		: option = "S"; target = "MA_PC";				break;
				case "PC_N"		: option = "N"; target = "MA_PC";				break;
				case "WH"		: option = "S"; target = "MA_WH";				break;
				case "WH_N"		: option = "N"; target = "MA_WH";				break;
				case "FLAG"		: option = "S"; target = "MA_CODEDTL_005";		break;
				case "CN_Y"		: option = "NC"; target = "MA_CODEDTL";			break;
				case "TBL_N"	: option = "N"; target = "MA_TABLE";			break;
				case "BG"		: option = "S"; target = "FI_BGDEPT";			break;
				case "SA"		: option = "S"; target = "MA_AISPOSTH";			break;
				// "C" and "U" always become "S" and remap known CC_MA_COMMON targets to table
				// names. An unlisted target keeps its text, and SwapConvertCode then treats it as
				// a code group under MA_CODEDTL.
				case "C"        :
				case "U"        :	
					option = "S"; 
					switch( target )
					{
						case "CC_MA_COMMON007"	: target = "MA_CODEDTL_001"; 	break;
						case "CC_MA_COMMON013"	: target = "MA_CODEDTL_002"; 	break;
						case "CC_MA_COMMON014"	: target = "MA_CODEDTL_003"; 	break;
						case "CC_MA_COMMON031"	: target = "MA_AISPOSTH"; 	break;
						case "CC_MA_COMMON032"	: target = "MA_AISPOSTH"; 		break;
						case "CC_MA_COMMON053"	: target = "FI_TAX"; 			break;
						case "CC_MA_COMMON025"	: target = "HR_DEDUCT"; 		break;
						case "CC_MA_COMMON028"	: target = "HR_WCODE"; 			break;
						case "CC_MA_COMMON030"	: target = "HR_WCODE"; 			break;
						case "CC_MA_COMMON052"	: target = "PR_TPWO"; 			break;
						case "CC_MA_COMMON017"	: target = "TEMP03"; 			break;
						case "CC_MA_COMMON012"	: target = "TEMP02"; 			break;
						case "CC_MA_COMMON011"	: target = "TEMP01"; 			break;
						case "CC_MA_COMMON003"	: target = "YESNO"; 			break;
						case "CC_MA_COMMON004"	: target = "YESNO"; 			break;
						case "CC_MA_COMMON008"	: target = "YESNO"; 			break;
						case "CC_MA_COMMON009"	: target = "YESNO"; 			break;
						case "CC_MA_COMMON010"	: target = "YESNO"; 			break;
						case "CC_MA_COMMON015"	: target = "YESNOALL"; 			break;
						default					:
							option = "S"; 
							break;
					}
					break;
				default :
					break;
			}

			// The message is built after the mapping, so it shows the original code followed by
			// the new "option;target;" text.
			message = Global.MainFrame.GetMessageDictionaryItem( "호출 코드를 바꾸어 주세요." );
			message += "\n";
			message = message + code + "  => " + option + ";" + target + ";";
			message += Global.MainFrame.GetMessageDictionaryItem( "코드값" );
			message += "\n";
			Global.MainFrame.ShowMessage( message );
		}

		/// <summary>
		/// target 과 search 값을 서로 바꾸어 준다.
		/// </summary>
		/// <param name="target"></param>
		/// <param name="search"></param>
		private static void SwapConvertCode( ref string target, ref string search )
		{
			// Targets in this list are table names and pass through unchanged. Any other target is
			// taken as a code group: it moves into search and the target becomes MA_CODEDTL. For
			// example, "S;G1;X" ends as target MA_CODEDTL with search G1, and the third-part value
			// X is overwritten.
			switch( target )
			{
				case "MA_CODEDTL"   		:
				case "MA_CODEDTL2"  		:
				case "MA_CODEDTL_001"   	:
				case "MA_CODEDTL_002"   	:
				case "MA_CODEDTL_003"   	:
				case "MA_CODEDTL_004"   	:
				case "MA_CODEDTL_005"   	:
				case "MA_CODEDTL_006"   	:
				case "MA_AISPOSTH"      	:
				case "MA_TABLE"     		:
				case "MA_CC"        		:
				case "MA_WH"        		:
				case "MA_PLANT"     		:
				case "MA_PLANT2"    		:
				case "MA_PLANT_CFG"     	:
				case "MA_BIZAREA"   		:
				case "MA_PC"        		:
				case "MA_DEPT"      		:
				case "FI_BGDEPT"    		:		
				case "FI_TAX"       		:	
				case "FI_FSFORM"			:
				case "CA_FSFORM"			:
				case "HR_DEDUCT"    		:	
				case "HR_WCODE"     		:
				case "PR_TPWO"      		:	
				case "TEMP03"       		:	
				case "TEMP02"       		:	
				case "TEMP01"       		:	
				case "YESNO"        		:	
				case "YESNOALL"     		:	
				case "P_PU_TPPO_SUB" 	:
				case "PR_RESOURCEH" 		:
				case "CA_ACCTTYPE"		:
					break;
				default             		:
					search = target;
					target = "MA_CODEDTL";
					break;
			}
		}

		/// <summary>
		/// 사용자정의 유형을 통해 유저 정의 Control을 생성.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="param"></param>
		/// <returns></returns>
		private static IHelpUser CreateUserHelpInstance( string id, HelpParam param )
		{
            // The kind code is the 3rd and 4th characters of the id and must parse,
            // case-sensitively, as a DataDictionaryTypes name; otherwise null is returned. The
            // parsed value itself is not used further. It also picks the DLL: kind "HR" loads
            // H_HR_HELP.dll from the startup folder. LoadFrom is outside the try, so a missing DLL
            // throws to the caller.
            string kindCode = id.Substring(2, 2);

            DataDictionaryTypes types = DataDictionaryTypes.MA;
            try
            {
                types = (DataDictionaryTypes)DataDictionaryTypes.Parse(typeof(DataDictionaryTypes), kindCode);
            }
            catch
            {
                return null;
            }

			string path      = Application.StartupPath + @"\H_" + kindCode.ToUpper() + "_HELP.dll";
			Assembly assem   = Assembly.LoadFrom( path );
			System.Type[] types2 = assem.GetTypes();
			foreach( Type type in types2 )
			{
				// Interfaces are matched by comparing full-name strings, not type identity, so an
				// IHelpUser with the same full name from another assembly also counts.
				TypeFilter iFilter = delegate( Type typeObj, object criteriaObj ){return ( typeObj.ToString() == criteriaObj.ToString() )? true : false;};
				Type[] myInterfaces = type.FindInterfaces( iFilter, typeof( IHelpUser ).FullName);
				if( myInterfaces.Length == 0 )
					continue;
				else
				{
					// Besides implementing IHelpUser, the type's simple Name must equal the whole
					// id exactly; the first such type wins.
					if( type.Name != id )
						continue;
					// The type must have a public constructor taking the HelpParam, or
					// CreateInstance throws.
					return ( IHelpUser )Activator.CreateInstance( type, new object[] { param } );
				}
			}
			return null;
		}

        /// <summary>
        /// 
        /// </summary>
        public static IHelpAssistor HelpAssistor
        {
            // Lazily creates and caches the assistor. If RaltaVexAssistor.dll is absent from the
            // startup folder, null is returned and nothing is cached, so the file check repeats on
            // every read. The first type implementing IHelpAssistor is built with its
            // parameterless constructor. If no type qualifies, null is returned.
            get
            {
                if (HelpGenerator._helpAssistor == null)
                {
                    string helpfilename = Application.StartupPath + @"\RaltaVexAssistor.dll";
                    if (!File.Exists(helpfilename))
                        return null;

                    Assembly assem = System.Reflection.Assembly.LoadFrom(helpfilename);
                    System.Type[] types = assem.GetTypes();
                    foreach (Type type in types)
                    {
                        TypeFilter iFilter = delegate(Type typeObj, object criteriaObj) { return (typeObj.ToString() == criteriaObj.ToString()) ? true : false; };
                        Type[] myInterfaces = type.FindInterfaces(iFilter, typeof(IHelpAssistor).FullName);
                        if (myInterfaces.Length == 0)
                            continue;
                        else
                        {
                            // Caching happens only on success, so later reads return this same
                            // instance without reloading the assembly.
                            HelpGenerator._helpAssistor = (IHelpAssistor) Activator.CreateInstance(type, new object[0]);
                            return HelpGenerator._helpAssistor;
                        }
                    }
                }

                return HelpGenerator._helpAssistor;
            }
        }
		/// <summary>
		/// 헬프폼를 호출하려고 시도하는지 유무를 알기 위해
		/// </summary>
		public static bool IsActivatedHelp
		{	
			// Reading this property has a side effect and acts as a test-and-set. When the flag is
			// clear, the getter sets it and returns false, so that caller has claimed the help;
			// reads after that return true. For example: read gives false and the flag becomes
			// true, the next read gives true, and setting false lets the following read claim it
			// again.
			get 
			{
				if( _IsActivatedHelp )
					return true;
				else
				{
					_IsActivatedHelp = true;
					return false;
				}
			}
			set
			{
				_IsActivatedHelp = value;
			}
		}
	}
}
