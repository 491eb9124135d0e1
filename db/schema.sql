-- 产品检修作业 WI42B 资料库结构（日期 yyyy/MM/dd、时间 HH:mm:ss 与编号均以文字存放）

-- 基本资料
create table mesbo02h (pt_no varchar(20) primary key, pt_name varchar(60));            -- 制程
create table mespb04h (sc_prno varchar(20) primary key, sc_prna varchar(60));          -- 生产线
create table mespb09h (pa_no varchar(20) primary key, pa_name varchar(60), sc_prno varchar(20), st_no varchar(20));  -- 人员及其生产线、工站
create table mesqc05h (bd_no varchar(20) primary key, bd_remk varchar(60));            -- 不良代号

-- 产品、工单途程、不良扫描、产品途程
create table messc40h (el_sno varchar(40) primary key, el_no varchar(40), el_name varchar(100), rtd_cuser char(1));  -- 产品（rtd_cuser：客户退回）
create table mesel00d40 (el_sno varchar(40), sc_odno varchar(20));                     -- 产品所属工单
create table messc01d2 (sc_odno varchar(20), pt_no varchar(20));                        -- 工单制程
create table messc40d3 (el_sno varchar(40), sc_rcno varchar(20), bd_no varchar(20));   -- 产品不良扫描
create table mesdc04h (el_sno varchar(40), sc_rcno varchar(20) primary key, is_current char(1), is_repair char(1));  -- 产品途程
create table mesdc04d1 (sc_rcno varchar(20), seq_no varchar(10), pt_no varchar(20), is_exec char(1));               -- 途程各站

create view vw_sc40h as
select el_sno, el_no, el_name r_el_no, rtd_cuser from messc40h;

create view vw_sc01d2 as
select a.sc_odno, a.pt_no, b.pt_name r_pt_no from messc01d2 a left join mesbo02h b on a.pt_no = b.pt_no;

-- 检修单
create table meswi42h (
    guid varchar(36) primary key,
    fx_pqno varchar(20) not null unique,
    el_sno varchar(40),
    el_no varchar(40),
    sc_prno varchar(20),
    fx_pt_no varchar(20),
    pt_no varchar(20),
    re_pt_no varchar(20),
    pq_date varchar(10),
    pq_time varchar(8),
    sc_rcno varchar(20),
    seq_no varchar(10),
    fx_stno varchar(20)
);
create table meswi42d1 (guid varchar(36) primary key, fx_pqno varchar(20), bd_no varchar(20), pt_no varchar(20));   -- 不良内容
create table meswi42d2 (guid varchar(36) primary key, fx_pqno varchar(20), el_no varchar(40), fx_qty numeric(12,2), fx_date varchar(10), fx_time varchar(8));  -- 维修领用
create table meswi42d3 (guid varchar(36) primary key, fx_pqno varchar(20), pa_no varchar(20), fx_date varchar(10), fx_time varchar(8));  -- 完修记录
create table meswi42d4 (guid varchar(36) primary key, fx_pqno varchar(20), sc_rcno varchar(20), bd_no varchar(20));  -- 不良扫描

create view vw_wi42h as
select a.*, b.r_el_no, b.r_el_no el_name, c.sc_prna r_sc_prno, d.pt_name r_fx_pt_no, e.pt_name r_pt_no, f.pt_name r_re_pt_no
from meswi42h a
left join vw_sc40h b on a.el_sno = b.el_sno
left join mespb04h c on a.sc_prno = c.sc_prno
left join mesbo02h d on a.fx_pt_no = d.pt_no
left join mesbo02h e on a.pt_no = e.pt_no
left join mesbo02h f on a.re_pt_no = f.pt_no;

create view vw_wi42d1 as
select a.*, b.bd_remk r_bd_no, c.pt_name r_pt_no
from meswi42d1 a left join mesqc05h b on a.bd_no = b.bd_no left join mesbo02h c on a.pt_no = c.pt_no;

create view vw_wi42d3 as
select a.*, b.pa_name from meswi42d3 a left join mespb09h b on a.pa_no = b.pa_no;

create view vw_wi42d4 as
select a.*, b.bd_remk r_bd_no from meswi42d4 a left join mesqc05h b on a.bd_no = b.bd_no;

-- 系统档：画面控件
create table sysformcontrols (fm_name varchar(40), ct_name varchar(60), ct_text varchar(100), primary key (fm_name, ct_name));
