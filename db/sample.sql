-- 试用资料：SN001、SN002 已有检修单；SN003 为退回待检修；SN004 未退回

insert into mesbo02h values ('P01', '组装'), ('P02', '测试'), ('P03', '包装'), ('P90', '维修');
insert into mespb04h values ('L01', '一线'), ('L02', '二线');
insert into mespb09h values ('A001', '张三', 'L01', 'S01'), ('A002', '李四', 'L02', 'S02');
insert into mesqc05h values ('B01', '短路'), ('B02', '虚焊'), ('B03', '外观不良');

insert into messc40h values ('SN001', 'EL100', '主板A', 'Y'), ('SN002', 'EL200', '电源B', 'Y'),
    ('SN003', 'EL100', '主板A', 'Y'), ('SN004', 'EL200', '电源B', 'N');
insert into mesel00d40 values ('SN001', 'MO01'), ('SN002', 'MO02'), ('SN003', 'MO01'), ('SN004', 'MO02');
insert into messc01d2 values ('MO01', 'P01'), ('MO01', 'P02'), ('MO01', 'P03'), ('MO02', 'P01'), ('MO02', 'P02');
insert into messc40d3 values ('SN001', '1', 'B01'), ('SN001', '2', 'B01'), ('SN001', '2', 'B02'),
    ('SN002', '1', 'B03'), ('SN003', '1', 'B02'), ('SN003', '2', 'B01'), ('SN003', '2', 'B03');
insert into mesdc04h values ('SN001', 'R001', 'Y', 'N'), ('SN002', 'R002', 'Y', 'N'), ('SN003', 'R003', 'Y', 'N');
insert into mesdc04d1 values ('R001', '1', 'P01', 'Y'), ('R001', '2', 'P02', 'Y'), ('R001', '3', 'P03', 'Y'),
    ('R002', '1', 'P01', 'Y'), ('R002', '2', 'P02', 'N'),
    ('R003', '1', 'P01', 'Y'), ('R003', '2', 'P02', 'Y'), ('R003', '3', 'P03', 'N');

insert into meswi42h values
    ('h1', 'FX20261201001', 'SN001', 'EL100', 'L01', 'P90', 'P02', 'P02', '2026/12/01', '09:30:00', 'R001', '2', 'S01'),
    ('h2', 'FX20261202001', 'SN002', 'EL200', 'L02', 'P90', 'P01', 'P01', '2026/12/02', '14:05:00', 'R002', '1', 'S02');
insert into meswi42d1 values ('d1a', 'FX20261201001', 'B01', 'P02'), ('d1b', 'FX20261201001', 'B02', 'P02'),
    ('d1c', 'FX20261202001', 'B03', 'P01');
insert into meswi42d2 values ('d2a', 'FX20261201001', 'EL900', 1, '2026/12/01', '10:00:00');
insert into meswi42d3 values ('d3a', 'FX20261201001', 'A001', '2026/12/01', '11:00:00');
insert into meswi42d4 values ('d4a', 'FX20261201001', '2', 'B01'), ('d4b', 'FX20261201001', '2', 'B02'),
    ('d4c', 'FX20261202001', '1', 'B03');
