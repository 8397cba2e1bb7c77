/*
 * Keeps a static registry of pop-out windows, each hosting one client page and keyed by that
 * page's PageID. Show either reuses the window already showing a page or creates, sizes and
 * registers a new one. Each window's FormClosed handler removes its own entry, so the registry
 * follows windows the user closes. The lookup, activate and close methods scan entries by the
 * hosted page's PageID, while ExistFloatingUICheckByGuid tests the dictionary key directly. All
 * state is static and shared across the process, and the forms it holds must be used from the UI
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Melralia.Common.Forms;
using Melralia.Browser.Forms;

namespace Melralia.Browser.Floating
{
    internal class FloatingUIController
    {
        #region ■ Private Variables ...
        /// <summary>
        /// Maps PageID to the window showing that page. Show adds entries, and
        /// FloatingUI_FormClosed, CloseFloatingUI and CloseAllFloatingUI remove them.
        /// </summary>
        static Dictionary<string, FloatingUIForm> List = new Dictionary<string, FloatingUIForm>();
        #endregion

        #region ■ FloatingUI Event ...
        public static event FloatingCloseEventHandler FloatingClosed;
        #endregion

        #region ■ Constructors...
        private FloatingUIController()
        {
        }
        #endregion

        #region ■ Show...
        /// <summary>
        /// Defaults a new window to the centre of the screen.
        /// </summary>
        public static void Show(Control clientPage)
        {
            Show(clientPage, FormStartPosition.CenterScreen);
        }

        /// <summary>
        /// 팝업 프레임을 오픈합니다.
        /// </summary>
        /// <param name="clientPage"></param>
        public static void Show(Control clientPage, FormStartPosition startPosition)
        {
            // Controls that do not implement IClient are ignored, because the page's PageID is
            // needed as the registry key.
            if (!(clientPage is IClient))
                return;

            IClient page = (IClient)clientPage;

            // A page that already has a window is only shown again, not recreated, so each page
            // keeps at most one pop-out window.
            foreach (KeyValuePair<string, FloatingUIForm> keyValue in List)
            {
                if (keyValue.Value.ClientPage != null)
                {
                    if (keyValue.Value.ClientPage.PageID.Equals(page.PageID))
                    {
                        keyValue.Value.Show();
                        return;
                    }
                }
            }

            // The window's outer size exceeds the page by 10 by 40 pixels; for example, an 800×600
            // page gets an 810×640 window.
            Size size = new Size(clientPage.Width + 10, clientPage.Height + 40);

            FloatingUIForm floatingUIForm = new FloatingUIForm();
            floatingUIForm.SetClientPage(clientPage);
            floatingUIForm.StartPosition = startPosition;
            // The handler is attached before the window is shown, so closing it at any time
            // removes its own entry.
            floatingUIForm.FormClosed += new FormClosedEventHandler(FloatingUI_FormClosed);
            floatingUIForm.Size = size;
            floatingUIForm.Show();
            floatingUIForm.BringToFront();
            
            // Add would throw on a duplicate PageID; the scan above returns early for a page that
            // is already shown.
            List.Add(page.PageID, floatingUIForm);
        }
        #endregion

        #region ■ FloatingUI_FormClosed 이벤트 처리...
        /// <summary>
        /// Events whose sender is not a FloatingUIForm are ignored because of the as cast. The
        /// closing window's ClientPage must still be set here, since its PageID is read.
        /// </summary>
        private static void FloatingUI_FormClosed(object sender, FormClosedEventArgs e)
        {
            FloatingUIForm floatingUIForm = sender as FloatingUIForm;
            if (floatingUIForm == null)
                return;

            List.Remove(floatingUIForm.ClientPage.PageID);
        }
        #endregion

        #region ■ ActivateFloatingUI...
        /// <summary>
        /// Brings the first window hosting pageCode to the front, and does nothing when no such
        /// window exists.
        /// </summary>
        public static void ActivateFloatingUI(string pageCode)
        {
            foreach (KeyValuePair<string, FloatingUIForm> keyValue in List)
            {
                if (keyValue.Value.ClientPage != null)
                {
                    if (keyValue.Value.ClientPage.PageID.Equals(pageCode))
                    {
                        var floatingUI = keyValue.Value;
                        floatingUI.Activate();
                        return;
                    }
                }
            }
        }
        #endregion

        #region ■ ExistFloatingUI...
        /// <summary>
        /// Matches on the hosted page's PageID rather than the key, so entries whose ClientPage is
        /// null never count.
        /// </summary>
        public static bool ExistFloatingUI(string pageCode)
        {
            foreach (KeyValuePair<string, FloatingUIForm> keyValue in List)
            {
                if (keyValue.Value.ClientPage != null)
                {
                    if (keyValue.Value.ClientPage.PageID.Equals(pageCode))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// GUID 로 플로팅 UI 가 실행중인지 확인합니다.
        /// </summary>
        /// <param name="guid"></param>
        public static bool ExistFloatingUICheckByGuid(string guid)
        {
            // Checks the key itself, which Show sets to the page's PageID. It therefore differs
            // from ExistFloatingUI only for entries whose ClientPage is null.
            return List.ContainsKey(guid);
        }
        #endregion

        #region ■ GetPageBase...
        /// <summary>
        /// Filters on the window rather than on its ClientPage, so a window without a page adds a
        /// null item to the list.
        /// </summary>
        public static List<IClient> GetPageBaseList()
        {
            List<IClient> libraryUIList = new List<IClient>();
            foreach (KeyValuePair<string, FloatingUIForm> keyValue in List)
            {
                if (keyValue.Value != null)
                    libraryUIList.Add(keyValue.Value.ClientPage);
            }
            return libraryUIList;
        }
        #endregion

        #region ■ GetPageBase...
        /// <summary>
        /// Returns the hosted page with the given PageID, or null when no open window holds it.
        /// </summary>
        public static IClient GetPageBase(string pageCode)
        {
            foreach (KeyValuePair<string, FloatingUIForm> keyValue in List)
            {
                if (keyValue.Value.ClientPage != null)
                {
                    if (keyValue.Value.ClientPage.PageID.Equals(pageCode))
                        return keyValue.Value.ClientPage;
                }
            }
            return null;
        }
        #endregion

        #region ■ GetFloatingUI...
        /// <summary>
        /// 요청된 페이지가 플로팅 UI 로 실행중인 경우 찾아서 반환합니다.
        /// </summary>
        /// <param name="pageCode"></param>
        /// <returns></returns>
        public static FloatingUIForm GetFloatingUI(string pageCode)
        {
            // Uses the same scan as GetPageBase but returns the window instead of its page, and
            // null when none is found.
            foreach (KeyValuePair<string, FloatingUIForm> keyValue in List)
            {
                if (keyValue.Value.ClientPage != null)
                {
                    if (keyValue.Value.ClientPage.PageID.Equals(pageCode))
                    {
                        var floatingUI = keyValue.Value;
                        return floatingUI;
                    }
                }
            }
            return null;
        }
        #endregion

        #region ■ CloseFloatingUI...
        /// <summary>
        /// 선택한 페이지가 플로팅 UI 로 실행중인 경우 찾아서 닫습니다.
        /// </summary>
        /// <param name="pageCode"></param>
        /// <returns></returns>
        public static void CloseFloatingUI(string pageCode)
        {
            // The window is closed and the method returns at once. Continuing to enumerate List
            // after its entry is removed would throw InvalidOperationException.
            foreach (KeyValuePair<string, FloatingUIForm> keyValue in List)
            {
                if (keyValue.Value.ClientPage != null)
                {
                    if (keyValue.Value.ClientPage.PageID.Equals(pageCode))
                    {
                        var floatingUI = keyValue.Value;
                        // Close raises FormClosed, whose handler removes the key. Dictionary.Remove
                        // below then just returns false; a window that stays open stays registered.
                        floatingUI.Close();
                        if (floatingUI.IsDisposed)
                            List.Remove(keyValue.Key);
                        return;
                    }
                }
            }
        }
        #endregion

        #region ■ CloseAllFloatingUI...
        /// <summary>
        /// 실행중인 모든 플로팅 UI 를 닫습니다.
        /// </summary>
        public static void CloseAllFloatingUI()
        {
            // Iterates over a copy because each Close raises FormClosed, which removes entries
            // from List while the loop runs; enumerating List directly would throw.
            foreach (KeyValuePair<string, FloatingUIForm> keyValue in new List<KeyValuePair<string, FloatingUIForm>>(List))
            {
                if (keyValue.Value.ClientPage != null)
                {
                    var floatingUI = keyValue.Value;
                    floatingUI.Close();
                }
            }
            // Also drops entries the loop skipped, such as windows whose ClientPage is null
            // and which were therefore not closed. Windows that stayed open stay registered.
            foreach (KeyValuePair<string, FloatingUIForm> keyValue in new List<KeyValuePair<string, FloatingUIForm>>(List))
            {
                if (keyValue.Value.ClientPage == null || keyValue.Value.IsDisposed)
                    List.Remove(keyValue.Key);
            }
        }
        #endregion
    }
}
