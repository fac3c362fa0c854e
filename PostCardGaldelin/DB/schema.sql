-- POSTCARD_GALDELIN.DB の定義と初期データ（SQLite）
create table tblgroup (
    id integer, enable text, groupname text
);
create table tblperson (
    id integer, whois text, enable text, groupid integer,
    postalpre1 text, postalpre2 text, postalpre3 text,
    postalsuffix1 text, postalsuffix2 text, postalsuffix3 text, postalsuffix4 text,
    address1 text, address2 text, address3 text,
    name1 text, name2 text, name3 text, name4 text,
    namesuffix1 text, namesuffix2 text, namesuffix3 text, namesuffix4 text,
    tel text, memo text, senderid integer, layoutid integer
);
create table tbladdress (
    id integer, enable text, postalpre text, postalpost text, address1 text, address2 text
);
create table tbllayout (
    id integer, enable text, layouttype text, year text, layoutname text, layoutvector text
);
create table tbllayoutitem (
    id integer, layoutid integer, enable text, itemname text, itemtype text, itemvertical text,
    width integer, height integer, x integer, y integer,
    fontname text, fontsize integer, fontcolor_r integer, fontcolor_g integer, fontcolor_b integer,
    message text, imagebuff text
);
create table tblmappinglayout (
    id integer, enable text, personid integer, layoutid integer
);

-- 宛名レイアウトのサンプル 10 件（IllustLayoutDao.Init_ReseiverLayoutSampleData と同じ内容）
create temp table layoutno (i integer);
insert into layoutno values (1), (2), (3), (4), (5), (6), (7), (8), (9), (10);
create temp table sampleitem (seq integer, itemname text, x integer, y integer, message text, fontsize integer);
insert into sampleitem values
    (1, 'RESEIVER_PRE1', 169, 56, '１', 12),
    (2, 'RESEIVER_PRE2', 197, 56, '２', 12),
    (3, 'RESEIVER_PRE3', 225, 56, '３', 12),
    (4, 'RESEIVER_POST1', 254, 57, '４', 12),
    (5, 'RESEIVER_POST2', 281, 57, '５', 12),
    (6, 'RESEIVER_POST3', 308, 57, '６', 12),
    (7, 'RESEIVER_POST4', 335, 57, '７', 12),
    (8, 'RESEIVER_NAME1', 260, 114, '★名前１（Ｒ）', 12),
    (9, 'RESEIVER_NAME2', 230, 114, '★名前２（Ｒ）', 12),
    (10, 'RESEIVER_NAME3', 200, 114, '★名前３（Ｒ）', 12),
    (11, 'RESEIVER_NAME4', 170, 114, '★名前４（Ｒ）', 12),
    (12, 'RESEIVER_SUFFIX1', 260, 260, '敬称１（Ｒ）', 12),
    (13, 'RESEIVER_SUFFIX2', 230, 260, '敬称２（Ｒ）', 12),
    (14, 'RESEIVER_SUFFIX3', 200, 260, '敬称３（Ｒ）', 12),
    (15, 'RESEIVER_SUFFIX4', 170, 260, '敬称４（Ｒ）', 12),
    (16, 'RESEIVER_ADDRESS1', 357, 120, '▼住所１（Ｒ）', 12),
    (17, 'RESEIVER_ADDRESS2', 332, 120, '▼住所２（Ｒ）', 12),
    (18, 'RESEIVER_ADDRESS3', 307, 120, '▼住所３（Ｒ）', 12),
    (19, 'SENDER_PRE1', 23, 486, '１', 10),
    (20, 'SENDER_PRE2', 39, 486, '２', 10),
    (21, 'SENDER_PRE3', 55, 486, '３', 10),
    (22, 'SENDER_POST1', 74, 486, '４', 10),
    (23, 'SENDER_POST2', 90, 486, '５', 10),
    (24, 'SENDER_POST3', 106, 486, '６', 10),
    (25, 'SENDER_POST4', 122, 486, '７', 10),
    (26, 'SENDER_NAME1', 85, 280, '★名前１（Ｓ）', 10),
    (27, 'SENDER_NAME2', 67, 280, '★名前２（Ｓ）', 10),
    (28, 'SENDER_NAME3', 49, 280, '★名前３（Ｓ）', 10),
    (29, 'SENDER_NAME4', 31, 280, '★名前４（Ｓ）', 10),
    (30, 'SENDER_ADDRESS1', 146, 260, '▼住所１（Ｓ）', 10),
    (31, 'SENDER_ADDRESS2', 128, 260, '▼住所２（Ｓ）', 10),
    (32, 'SENDER_ADDRESS3', 110, 260, '▼住所３（Ｓ）', 10),
    (33, 'SENDER_TEL', 7, 320, 'ＴＥＬ（Ｓ）', 10);

insert into tbllayout
select i, 'TRUE', 'RESEIVER_LAYOUT', '0000', '宛名レイアウト[' || i || ']', 'V' from layoutno;
insert into tbllayoutitem
select (i - 1) * 33 + seq, i, 'TRUE', itemname, 'MESSAGE', 'TRUE', 15, 15, x, y,
       'Andalus', fontsize, 50, 60, 70, message, null
  from layoutno, sampleitem;
