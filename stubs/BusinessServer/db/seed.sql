-- Stand-in for the business server's database, written for this project: one sample company,
-- two users (ADMIN / admin in group ADMIN, USER01 / user01 in group USER), a menu tree with a few
-- pages (P_CZ_SAMPLE is the sample page assembly), the codes the login and code help read, a
-- few rows for each code help, the sample page's table, side-bar data and two notices.
-- SDBCFG stays empty.

INSERT INTO MA_SERVER (SERVER_KEY, DBTYPE, CUSTOM_WEB, DEFAULT_WEB_PAGE, HELP_SERVER, SPECIAL_PAGE,
  ASSEMBLY_HOST_SERVER, BUSINESS_HOST_SERVER) VALUES ('LOCAL', 'MSSQL', '', '', '', '', '', '');

INSERT INTO MA_COMPANY (CD_COMPANY, NM_COMPANY, TP_HELP_AUTH) VALUES ('1000', '샘플상사', '1');
INSERT INTO MA_GROUP VALUES ('1000', 'ADMIN', '관리자'), ('1000', 'USER', '일반사용자');
INSERT INTO MA_PC VALUES ('1000', '1000', '본사회계단위');
INSERT INTO MA_BIZAREA VALUES ('1000', '1000', '본사', '123-45-67890', '1000'),
                              ('1000', '2000', '공장', '123-45-67891', '1000');
INSERT INTO MA_CC VALUES ('1000', 'C100', '관리', '1000'), ('1000', 'C200', '생산', '2000');
INSERT INTO MA_DEPT VALUES ('1000', 'D100', '경영지원팀', '1000', 'C100'),
                           ('1000', 'D200', '생산팀', '2000', 'C200');
INSERT INTO MA_PLANT VALUES ('1000', 'P100', '제1공장', '2000');
INSERT INTO FI_BGCODE VALUES ('1000', 'B100', '관리예산');
INSERT INTO SA_PROJECT (CD_COMPANY, NO_PROJECT, NM_PROJECT, CD_PARTNER, NO_EMP, SD_PROJECT, ED_PROJECT, STA_PROJECT)
  VALUES ('1000', 'PJ2026001', '신규 시스템 구축', 'CU001', 'E0001', '20260101', '20261231', '001');
INSERT INTO MA_PARTNER VALUES ('1000', 'CU001', '가나다유통', '220-81-00001', '홍길동'),
                              ('1000', 'VE001', '라마바물산', '220-81-00002', '김철수');

INSERT INTO MA_CODEDTL (CD_COMPANY, CD_FIELD, CD_SYSDEF, NM_SYSDEF, NO_SORT) VALUES
  ('1000', 'HR_P000002', '100', '부장', 1), ('1000', 'HR_P000002', '200', '대리', 2),
  ('1000', 'MA_B000039', 'FI', '회계', 1), ('1000', 'MA_B000039', 'PD', '생산', 2),
  ('1000', 'MA_B000057', 'Y', '사용', 1), ('1000', 'MA_B000057', 'N', '미사용', 2),
  ('1000', 'YESNO', 'Y', '예', 1), ('1000', 'YESNO', 'N', '아니오', 2),
  ('1000', 'GRP_MFG', 'M1', '조립반', 1),
  ('1000', 'MA_B000039', 'HR', '인사', 3), ('1000', 'MA_B000039', 'LO', '물류', 4), ('1000', 'MA_B000039', 'CA', '원가', 5),
  ('1000', 'MA_B000010', '001', '제품', 1), ('1000', 'MA_B000010', '002', '원재료', 2),
  ('1000', 'MA_B000009', 'M', '생산', 1), ('1000', 'MA_B000009', 'P', '구매', 2),
  ('1000', 'MA_B000011', '001', '일반', 1), ('1000', 'HR_H000014', '001', '재직', 1), ('1000', 'HR_H000014', '002', '퇴직', 2),
  ('1000', 'SA_B000019', '001', '진행', 1), ('1000', 'SA_B000019', '002', '완료', 2),
  ('1000', 'SA_B000001', '001', '매출처', 1), ('1000', 'SA_B000001', '002', '매입처', 2),
  ('1000', 'CG_ACCOUNT', '10', '보통예금', 1), ('1000', 'CG_ACCOUNT', '20', '정기예금', 2);

INSERT INTO MA_EMP VALUES
  ('1000', 'E0001', '관리자', 'D100', '100', '', 'admin@sample.example', '02-000-0001', '', '20200302', NULL),
  ('1000', 'E0002', '사용자', 'D200', '200', '', 'user01@sample.example', '02-000-0002', '010-0000-0002', '20230102', NULL);
INSERT INTO MA_USER (CD_COMPANY, ID_USER, NM_USER, PASS_WORD, CD_GROUP, NO_EMP, CD_PLANT, CD_BUDGET)
  VALUES ('1000', 'ADMIN', '관리자', 'admin', 'ADMIN', 'E0001', 'P100', 'B100'),
         ('1000', 'USER01', '사용자', 'user01', 'USER', 'E0002', 'P100', NULL);
INSERT INTO MA_AUTH VALUES ('1000', 'ADMIN', 'BIZAREA', '1000'), ('1000', 'ADMIN', 'BIZAREA', '2000'),
  ('1000', 'ADMIN', 'DEPT', 'D100'), ('1000', 'ADMIN', 'DEPT', 'D200'), ('1000', 'ADMIN', 'PJT', 'PJ2026001'),
  ('1000', 'ADMIN', 'PC', '1000'), ('1000', 'ADMIN', 'BG', 'B100'), ('1000', 'ADMIN', 'CC', 'C100'),
  ('1000', 'ADMIN', 'MFG', 'M1'), ('1000', 'USER01', 'BIZAREA', '2000'), ('1000', 'USER01', 'DEPT', 'D200');
INSERT INTO MA_HELP_AUTH_MODULE VALUES ('1000', 'MA', '1');

INSERT INTO MA_N_BASEMENU VALUES
  ('MA', NULL, '시스템관리', 'System', 'Menu', NULL, 'MA', 1),
  ('MA_BASE', 'MA', '기초정보관리', 'Basic data', 'Menu', NULL, 'MA', 1),
  ('P_MA_COMPANY', 'MA_BASE', '회사등록', 'Company', 'Page', 'P_MA_COMPANY', 'MA', 1),
  ('P_MA_DEPT', 'MA_BASE', '부서등록', 'Departments', 'Page', 'P_MA_DEPT', 'MA', 2),
  ('P_MA_USER', 'MA_BASE', '사용자등록', 'Users', 'Page', 'P_MA_USER', 'MA', 3),
  ('CZ', NULL, '사용자정의', 'Custom', 'Menu', NULL, 'CZ', 2),
  ('P_CZ_SAMPLE', 'CZ', '샘플 화면', 'Sample page', 'Page', 'P_CZ_SAMPLE', 'CZ', 1);
INSERT INTO MA_MENU_GRANT VALUES
  ('1000', 'ADMIN', '', 'P_MA_COMPANY', 'YYYYY'), ('1000', 'ADMIN', '', 'P_MA_DEPT', 'YYYYY'),
  ('1000', 'ADMIN', '', 'P_MA_USER', 'YYYYY'), ('1000', 'ADMIN', '', 'P_CZ_SAMPLE', 'YYYYY'),
  ('1000', 'USER', '', 'P_CZ_SAMPLE', 'YYYYY'), ('1000', 'USER', 'USER01', 'P_MA_DEPT', 'YNNNY');

INSERT INTO MA_CONTROL VALUES
  ('1000', 'MA', 'DAY', 'YEAR_MONTH_DAY', '####/##/##', 0, '일자'),
  ('1000', 'MA', 'AMT', 'DEFAULT', '#,##0', 0, '금액'),
  ('1000', 'PR', 'DATE', 'MASK', '####/##/##', 0, '일자'),
  ('1000', 'PR', 'MONTH', 'MASK', '####/##', 0, '월');
INSERT INTO MA_DICTION VALUES ('KO', 'CD_COMPANY', '회사코드'), ('KO', 'NM_COMPANY', '회사명'),
  ('ENG', 'CD_COMPANY', 'Company code'), ('ENG', 'NM_COMPANY', 'Company name');
INSERT INTO MA_MESSAGE VALUES ('KO', '저장되었습니다.', '저장되었습니다.'),
  ('ENG', '저장되었습니다.', 'Saved.');
INSERT INTO MA_HELP_CONFIG VALUES ('P_MA_CODE_SUB', 'N', 'Y', 'N', 'N', NULL),
  ('P_MA_EMP_SUB', 'N', 'Y', 'N', 'N', NULL);
INSERT INTO MA_CACHE_STAMP VALUES ('ME', '20261201000000'), ('CON', '20261201000000'),
  ('DIC', '20261201000000'), ('MS', '20261201000000'), ('BP', '20261201000000');
INSERT INTO MA_EXC VALUES ('1000', 'PROJECT_HELP', 'N');
INSERT INTO MA_ENVD VALUES ('1000', 'TP_HELP', '0');

-- ---------------------------------------------------------------- sample data of the pages, code helps, side bar and notices
INSERT INTO PRO_MENU_H VALUES ('1000', 'PR01', '샘플 업무 흐름', 1);
INSERT INTO PRO_MENU_D VALUES ('1000', 'PR01', 1, 'P_MA_DEPT'), ('1000', 'PR01', 2, 'P_CZ_SAMPLE');
INSERT INTO CM_BROWSER_USER VALUES ('1000', 'USER', 'USER01', 'user01', '0', '테스트 사용자');

INSERT INTO CZ_SAMPLE (CD_COMPANY, CD_ITEM, NM_ITEM, QT, DC_RMK, ID_INSERT, DTS_INSERT) VALUES
  ('1000', 'ITEM001', '볼트 M6', 120, '', 'ADMIN', '20261201090000'),
  ('1000', 'ITEM002', '너트 M6', 300, '', 'ADMIN', '20261201090000'),
  ('1000', 'ITEM003', '와셔 6mm', 75, '재고 확인', 'ADMIN', '20261201090000'),
  ('1000', 'ITEM004', '브래킷 A형', 12, '', 'ADMIN', '20261201090000');

INSERT INTO MA_PITEM VALUES
  ('1000', 'P100', 'ITEM001', '볼트 M6', 'Bolt M6', 'M6x20', '', 'EA', '002', 'P'),
  ('1000', 'P100', 'ITEM002', '너트 M6', 'Nut M6', 'M6', '', 'EA', '002', 'P'),
  ('1000', 'P100', 'ITEM005', '조립품 A', 'Assembly A', 'A-100', '', 'EA', '001', 'M');
INSERT INTO HR_WCODE VALUES ('1000', 'W01', '정상근무'), ('1000', 'W02', '연장근무');
INSERT INTO FI_ACCTCODE (CD_COMPANY, CD_ACCT, NM_ACCT, NM_ACITEM, NM_ACHTEM) VALUES
  ('1000', '10100', '현금', '유동자산', '당좌자산'), ('1000', '10300', '보통예금', '유동자산', '당좌자산'),
  ('1000', '25100', '외상매입금', '유동부채', '매입채무');
INSERT INTO FI_DEPOSIT VALUES ('1000', 'DP01', '100-200-300', '운영자금 통장', '샘플은행');
INSERT INTO SA_TPSO VALUES ('1000', '100', '내수판매', '국내', '세금계산서'), ('1000', '200', '수출판매', '해외', '영세율');
INSERT INTO PU_TPPO VALUES ('1000', '100', '일반구매', '국내', '구매', 'Y'), ('1000', '200', '수입구매', '수입', '구매', 'Y');
INSERT INTO WH_HOUS VALUES ('1000', 'H001', '샘플 아파트 1단지', '01');
INSERT INTO PR_WCOP VALUES ('1000', 'P100', 'OP10', '절단'), ('1000', 'P100', 'OP20', '조립');
INSERT INTO PR_TPWO VALUES ('1000', '100', '일반작업'), ('1000', '200', '재작업');

INSERT INTO MA_BUSINESSGUIDE (CD_COMPANY, ID_ITEM, NM_ITEM, IMAGE_TYPE, OP_DISPLAY, OP_EXECUTE, ID_MENU, NO_SORT) VALUES
  ('1000', 'BG01', '샘플 화면', 'NONE', '001', '002', 'P_CZ_SAMPLE', 1),
  ('1000', 'BG02', '부서등록', 'NONE', '001', '002', 'P_MA_DEPT', 2);
INSERT INTO NEOC3_ROLE VALUES ('1000', 'E0001', 'R_ACCT', '회계담당', '2026', 'D100', 'C1000');
INSERT INTO NEOC3_MENU VALUES
  ('R_ACCT', 'M100', '전표관리', NULL, '1', 'CD9999', NULL, 'RW'),
  ('R_ACCT', 'M110', '전표입력', 'M100', '2', 'CD9999', '/Main/Slip.aspx', 'RW'),
  ('SYSADMIN', 'A100', '시스템설정', NULL, '1', 'CD3106', NULL, 'RW'),
  ('SYSADMIN', 'A110', '역할관리', 'A100', '2', 'CD3106', '/Admin/Role.aspx', 'RW');

INSERT INTO MA_NOTICE (SERVER_KEY, TITLE, CONTENTS, DTS_NOTICE, DT_END, YN_POPUP, NO_WIDTH, NO_HEIGHT) VALUES
  ('', '정기 점검 안내', '매월 마지막 주 토요일에 서버 점검이 있습니다.', NOW() - INTERVAL 40 DAY, NULL, 'N', NULL, NULL),
  ('LOCAL', '샘플 화면 추가', '사용자정의 메뉴에 샘플 화면이 추가되었습니다.', NOW() - INTERVAL 1 DAY,
   DATE_FORMAT(NOW() + INTERVAL 30 DAY, '%Y%m%d'), 'Y', 400, 300);

-- login security of company 1000: the fifth wrong password locks a user out, a password lasts 90
-- days. USER02's password was set long ago (expired); USER03 typed five wrong passwords (locked out).
INSERT INTO MA_LOGIN_SECURITY (CD_COMPANY, YN_SECURITY, CNT_LIMIT, DAY_VALID, LEN_MIN, YN_RECENT,
  TP_MIX, YN_USERCONTROL) VALUES ('1000', 'Y', 5, 90, 0, 'N', 0, 'N');
INSERT INTO MA_USER (CD_COMPANY, ID_USER, NM_USER, PASS_WORD, CD_GROUP, NO_EMP, CD_PLANT, CNT_FAIL, DTS_PWD)
  VALUES ('1000', 'USER02', '사용자2', 'user02', 'USER', 'E0002', 'P100', 0, '2020-01-01 00:00:00'),
         ('1000', 'USER03', '사용자3', 'user03', 'USER', 'E0002', 'P100', 5, NOW());

-- side bar: a NEOC3 menu may be opened by the roles named in ACS_RGT_GRP (the client looks
-- for the chosen role there); business-guide buttons that open a web page and a plug-in (stubs/WorkHelpSample)
UPDATE NEOC3_MENU SET ACS_RGT_GRP = 'R_ACCT' WHERE ROLE_CODE = 'R_ACCT';
INSERT INTO MA_BUSINESSGUIDE (CD_COMPANY, ID_ITEM, NM_ITEM, IMAGE_TYPE, OP_DISPLAY, OP_EXECUTE, LINK_URL, NO_SORT) VALUES
  ('1000', 'BG03', '업무 안내', 'NONE', '001', '001', 'http://127.0.0.1:9001/guide/index.html', 3);
INSERT INTO MA_BUSINESSGUIDE (CD_COMPANY, ID_ITEM, NM_ITEM, IMAGE_TYPE, OP_DISPLAY, OP_EXECUTE, LINK_URL, NO_SORT) VALUES
  ('1000', 'BG04', '업무 도우미', 'NONE', '001', '003', 'WorkHelpSample.dll', 4);

-- USER01 sees the notices after login and has the screen lock on (the main window locks
-- after 60 seconds without input; the user's password unlocks it); ADMIN's logins show no notice
UPDATE MA_USER SET YN_SCREENLOCK = 'Y', LOCKTIMEOUT = 60 WHERE CD_COMPANY = '1000' AND ID_USER = 'USER01';
UPDATE MA_USER SET YN_NTC = 'N' WHERE CD_COMPANY = '1000' AND ID_USER = 'ADMIN';

-- The messages the sample page's toolbar handlers show (by code)
INSERT INTO MA_MESSAGE VALUES ('KO', 'IK1_002', '저장되었습니다.'), ('KO', 'IK1_005', '조회된 내역이 없습니다.'),
  ('KO', 'IK1_013', '인쇄할 목록이 없습니다.'), ('KO', 'QY2_001', '저장하시겠습니까?'),
  ('ENG', 'IK1_002', 'Saved.'), ('ENG', 'IK1_005', 'Nothing was found.'),
  ('ENG', 'IK1_013', 'Nothing to print.'), ('ENG', 'QY2_001', 'Save the changes?');

-- USER05 / user05 of the group VIEW, whose grant on the sample page (the group's, as the
-- user has none of its own) lets it search, add and print but not save or delete; no notices after login
INSERT IGNORE INTO MA_GROUP VALUES ('1000', 'VIEW', '조회사용자');
INSERT IGNORE INTO MA_USER (CD_COMPANY, ID_USER, NM_USER, PASS_WORD, CD_GROUP, NO_EMP, CD_PLANT, YN_NTC)
  VALUES ('1000', 'USER05', '사용자5', 'user05', 'VIEW', 'E0002', 'P100', 'N');
INSERT IGNORE INTO MA_MENU_GRANT VALUES ('1000', 'VIEW', '', 'P_CZ_SAMPLE', 'YYNNY');

-- USER04 (password user04) is under access control (its own row; the company's YN_USERCONTROL
-- stays off, so the other users are not): from 127.0.0.1 only, Monday to Friday from 08:00 until 20:00,
-- when its session ends
INSERT IGNORE INTO MA_USER (CD_COMPANY, ID_USER, NM_USER, PASS_WORD, CD_GROUP, NO_EMP, CD_PLANT, YN_NTC)
  VALUES ('1000', 'USER04', '사용자4', 'user04', 'USER', 'E0002', 'P100', 'N');
INSERT IGNORE INTO MA_USER_CONTROL (CD_COMPANY, ID_USER, YN_REGISTER, DTS_TEMP, YN_TIMECONTROL)
  VALUES ('1000', 'USER04', 'Y', NULL, 'Y');
INSERT IGNORE INTO MA_USER_CONTROL_IP (CD_COMPANY, ID_USER, NO_IP) VALUES ('1000', 'USER04', '127.0.0.1');
INSERT IGNORE INTO MA_USER_CONTROL_TIME (CD_COMPANY, ID_USER, NO_DAY, TM_FROM, TM_TO) VALUES
  ('1000', 'USER04', 1, '08:00:00', '20:00:00'), ('1000', 'USER04', 2, '08:00:00', '20:00:00'),
  ('1000', 'USER04', 3, '08:00:00', '20:00:00'), ('1000', 'USER04', 4, '08:00:00', '20:00:00'),
  ('1000', 'USER04', 5, '08:00:00', '20:00:00');
-- The messages of MainForm.VerifyGrid (@: the column's caption) that the sample page's save shows
INSERT IGNORE INTO MA_MESSAGE VALUES ('KO', 'WK1_004', '@ 은(는) 필수 입력 항목입니다.'), ('KO', 'WK1_001', '@ 이(가) 중복되었습니다.'),
  ('ENG', 'WK1_004', '@ is required.'), ('ENG', 'WK1_001', '@ is entered more than once.');
UPDATE MA_CACHE_STAMP SET DTS_UPDATE = '20261218000000' WHERE TP_CACHE = 'MS' AND DTS_UPDATE < '20261218000000';
