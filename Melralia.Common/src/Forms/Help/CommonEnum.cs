using System;

namespace Melralia.Common.Forms.Help
{
    /// 
    /// Control Type
    ///	
    public enum ControlBoxType
    {
        LabelTextBox = 0,           // Class : LabelTextBox
        LabelComboBox,              // Class : LabelComboBox
        LabelCodeNameBox,           // Class : LabelCodeNameBox
        LabelBpCodeTextBox,         // Class : LabelBpCodeTextBox
        LabelDateBox,               // Class : LabelDateBox
        LabelDateMonthBox,          // Class : LabelDateMonthBox
        LabelSingleDateBox,         // Class : LabelSingleDateBox
        SearchButton,               // Class : SearchButton
        LabelRadioButton,           // Class : LabelRadioButton
        LabelSingleDateMonthBox,     // Class : LabelSingleDateMonthBox
        LabelBpComboBox             // Class : LabelBpComboBox
    }

    public enum BpControlMode
    {
        Normal = 0, // 메뉴에서 도움창을 띄우며, ShowHelp 함수 호출하여 사용
        Inner, // BP. 컨트롤에 도움창을 연결하여 사용
        Sub     // ShowHelp를 사용하지 않고 도움창 eXEs.pkx 파일을 따로 지정하여 사용 
    }

    /// 
    /// BpControlQuery 클래스의 Mode 원형
    /// 
    public enum HelpParamMode
    {
        BpControlShowHelp = 0,
        BpControlCodeSearch,
        ShowHelp,
        CodeSearch,
        SearchPopup = ShowHelp
    }

    /// 
    /// 결과값 받는 모드
    /// 
    public enum ResultMode
    {
        FastMode = 0,
        SlowMode
    }

    /// 
    /// HelpForm이 실행되면서 object를 찾는 방식
    /// 
    public enum HelpSearchMode
    {
        AfterNormal = 0,
        AfterRealTime,
        BeforeNormal,
        BeforeRealTime
    }

    [Flags()]
    public enum Help_ButtonType : int
    {
        NONE = 0x0000,
        IMAGE = 0x0001,
        OK = 0x0010,
        SEARCH = 0x0100,
        CANCEL = 0x1000,
        ALL = OK | SEARCH | CANCEL | IMAGE
    }

    /// 
    /// 1 도움창 관련 ENUM
    /// 
    public enum QueryAction
    {
        Default = 0,
        Check = 1,
        RealTime = 0x000C                                   // Check + 실시간 조회
    }

    /// 
    /// 2 도움창 관련 ENUM
    /// 
    public enum CodeSearchMode
    {
        ExistOpenHelp = 0,
        NotExistOpenHelp = 1
    }
    /// 
    /// 3 도움창 관련 ENUM
    /// 
    public enum ReadOnly
    {
        None = 0,
        TotalReadOnly,
        TextBoxReadOnly,
        ButtonReadOnly
    }

}
