-- Stand-in for the business server's database, written for this project: one sample company,
-- two users (ADMIN / admin in group ADMIN, USER01 / user01 in group USER), a menu tree with a few
-- pages (P_CZ_SAMPLE is the sample page assembly), and the codes the login and code help read.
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
INSERT INTO SA_PROJECT VALUES ('1000', 'PJ2026001', '신규 시스템 구축');
INSERT INTO MA_PARTNER VALUES ('1000', 'CU001', '가나다유통', '220-81-00001', '홍길동'),
                              ('1000', 'VE001', '라마바물산', '220-81-00002', '김철수');

INSERT INTO MA_CODEDTL (CD_COMPANY, CD_FIELD, CD_SYSDEF, NM_SYSDEF, NO_SORT) VALUES
  ('1000', 'HR_P000002', '100', '부장', 1), ('1000', 'HR_P000002', '200', '대리', 2),
  ('1000', 'MA_B000039', 'FI', '회계', 1), ('1000', 'MA_B000039', 'PD', '생산', 2),
  ('1000', 'MA_B000057', '001', '원화', 1), ('1000', 'MA_B000057', '002', '달러', 2),
  ('1000', 'YESNO', 'Y', '예', 1), ('1000', 'YESNO', 'N', '아니오', 2),
  ('1000', 'GRP_MFG', 'M1', '조립반', 1);

INSERT INTO MA_EMP VALUES
  ('1000', 'E0001', '관리자', 'D100', '100', '', 'admin@sample.example', '02-000-0001', ''),
  ('1000', 'E0002', '사용자', 'D200', '200', '', 'user01@sample.example', '02-000-0002', '');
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
-- sample page P_CZ_SAMPLE (issue 8): its rows, and the messages its toolbar handlers show (by code)
INSERT IGNORE INTO CZ_SAMPLE (CD_COMPANY, CD_ITEM, NM_ITEM, QT, DC_RMK, ID_INSERT, DTS_INSERT) VALUES
  ('1000', 'ITEM001', '볼트 M6', 120, '', 'ADMIN', '20261201090000'),
  ('1000', 'ITEM002', '너트 M6', 300, '', 'ADMIN', '20261201090000'),
  ('1000', 'ITEM003', '와셔 6mm', 75, '재고 확인', 'ADMIN', '20261201090000'),
  ('1000', 'ITEM004', '브래킷 A형', 12, '', 'ADMIN', '20261201090000');
INSERT IGNORE INTO MA_MESSAGE VALUES ('KO', 'IK1_002', '저장되었습니다.'), ('KO', 'IK1_005', '조회된 내역이 없습니다.'),
  ('KO', 'IK1_013', '인쇄할 목록이 없습니다.'), ('KO', 'QY2_001', '저장하시겠습니까?'),
  ('ENG', 'IK1_002', 'Saved.'), ('ENG', 'IK1_005', 'Nothing was found.'),
  ('ENG', 'IK1_013', 'Nothing to print.'), ('ENG', 'QY2_001', 'Save the changes?');
