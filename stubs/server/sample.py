#!/usr/bin/env python3
"""Sample catalogue of the stand-in download host (stands in for the publisher's course data).

`python3 sample.py` prints the INSERTs that start.sh loads after schema.sql; server.py builds
the course packages (zip of JSON tables + images/) from the same rows with package().
Two courses: 1 allows a trial, 2 does not. No member, registration or purchase rows.
"""
import io
import json
import struct
import sys
import zipfile
import zlib

V = '20240601120000'          # table versions (fixed width, compared as text by the client)
D = '2024-06-01 12:00:00'     # content change dates


def png(rgb):
    def chunk(kind, data):
        return struct.pack('>I', len(data)) + kind + data + struct.pack('>I', zlib.crc32(kind + data))
    raw = b''.join(b'\0' + bytes(rgb) * 16 for _ in range(16))
    return (b'\x89PNG\r\n\x1a\n' + chunk(b'IHDR', struct.pack('>IIBBBBB', 16, 16, 8, 2, 0, 0, 0))
            + chunk(b'IDAT', zlib.compress(raw)) + chunk(b'IEND', b''))


IMAGES = {1: {'pic1.png': png((40, 120, 200))}}

TABLES = {
    'sys_para': [
        dict(ParaName='MessageInterval', ParaValue='10'),
        dict(ParaName='ImageInterval', ParaValue='30'),
        dict(ParaName='VersionDate', ParaValue=D),
    ],
    'sync_table': [
        dict(Global_Id='course_class', tabalias='CourseClass', tabname='course_class', tableversion=V,
             lastbackuptime='20240101000000', ordered=1),
        dict(Global_Id='course', tabalias='Course', tabname='course', tableversion=V,
             lastbackuptime='20240101000000', ordered=2),
    ],
    'course_class': [
        dict(Id=1, ParentId=0, Name='职业资格', SortNo=1, RowVersion=V),
        dict(Id=2, ParentId=1, Name='计算机类', SortNo=1, RowVersion=V),
        dict(Id=3, ParentId=1, Name='财会类', SortNo=2, RowVersion=V),
    ],
    'course': [
        dict(CourseId=1, ClassId=1, SubClassId=2, CourseName='计算机基础', CourseImage=png((40, 120, 200)),
             RetailPrice=120, FactPrice=98, AllowTest=1, SortNo=1, RowVersion=V),
        dict(CourseId=2, ClassId=1, SubClassId=3, CourseName='会计实务', CourseImage=png((200, 120, 40)),
             RetailPrice=150, FactPrice=128, AllowTest=0, SortNo=2, RowVersion=V),
    ],
    'course_package': [dict(CourseId=1, District='', PackageName='course1')],
    'chapter': [
        dict(ChapterId=101, CourseId=1, Code='01', ChapterName='第一章 计算机概述', Level=1, IsFree=1, SortNo=1, ChangeDate=D),
        dict(ChapterId=102, CourseId=1, Code='02', ChapterName='第二章 操作系统', Level=1, IsFree=1, SortNo=2, ChangeDate=D),
        dict(ChapterId=103, CourseId=1, Code='03', ChapterName='第三章 计算机网络', Level=1, IsFree=0, SortNo=3, ChangeDate=D),
        dict(ChapterId=201, CourseId=2, Code='01', ChapterName='第一章 会计基础', Level=1, IsFree=0, SortNo=1, ChangeDate=D),
    ],
    'outline': [
        dict(Id=11, CourseId=1, Code='01', Name='考试大纲', IsFree=1, ContentType=2,
             Content='<p>掌握计算机的组成与操作系统的基本概念。</p>', CourseType=1, SortNo=1, ChangeDate=D),
    ],
    'vedio': [
        dict(Id=21, CourseId=1, Code='01', Name='第一讲 计算机概述', QuestionsType=12,
             HtmlContent='<p>本讲介绍计算机的发展与组成。</p>', IsFree=1, SortNo=1, ChangeDate=D),
    ],
    'sys_message': [dict(CourseId=0, Message='欢迎使用在线题库，课程内容已更新。'), dict(CourseId=0, Message='模拟考试已开放，欢迎参加。'),
                    dict(CourseId=1, Message='计算机基础：第三章为注册后内容。')],
}


def subject(sid, chapter, type_id, seq, question, answer, count=0, free=1, course=1, image=False):
    q = question + ('<p><img src="pic1.png" /></p>' if image else '')
    return dict(SubjectId=sid, CourseId=course, ChapterId=chapter, TypeId=type_id, SeqNo=seq, Code=str(seq),
                Question=q, Answer=answer, Description='参考答案：' + answer, SelectCount=count,
                Score=1, IsFree=free, TestClass=question, ChangeDate=D)


TABLES['subject'] = [
    subject(1001, 101, 0, 1, '世界上第一台电子计算机诞生于哪一年？<br/>A.1936 B.1946 C.1956 D.1966', 'B', 4, image=True),
    subject(1002, 101, 1, 2, '下列属于输入设备的有：<br/>A.键盘 B.鼠标 C.显示器 D.扫描仪', 'ABD', 4),
    subject(1003, 101, 2, 3, 'CPU由运算器和____组成。', '控制器'),
    subject(1004, 102, 3, 1, '操作系统是一种系统软件。', 'A', 2),
    subject(1005, 102, 4, 2, '下列哪些是操作系统：<br/>A.Linux B.Word C.Windows D.Excel', 'AC', 4),
    subject(1006, 102, 5, 3, '简述操作系统的主要功能。', '处理器管理、存储管理、设备管理、文件管理和作业管理。'),
    subject(1007, 102, 6, 4, '1KB等于多少字节？', '1024'),
    subject(1008, 103, 0, 1, 'IP地址由几位二进制数组成？<br/>A.16 B.32 C.64 D.128', 'B', 4, free=0),
    subject(2001, 201, 0, 1, '会计的基本职能是：<br/>A.核算与监督 B.预测 C.决策 D.考核', 'A', 4, free=0, course=2),
]


def literal(v):
    if v is None:
        return 'NULL'
    if isinstance(v, bytes):
        return "X'" + v.hex() + "'"
    if isinstance(v, int):
        return str(v)
    return "'" + str(v).replace('\\', '\\\\').replace("'", "''") + "'"


def sql():
    out = ['SET NAMES utf8mb4;']
    for table, rows in TABLES.items():
        for r in rows:
            out.append('INSERT INTO %s (%s) VALUES (%s);' % (
                table, ', '.join(r), ', '.join(literal(v) for v in r.values())))
    return '\n'.join(out) + '\n'


def package(course_id):
    """The trial package: every chapter, outline and video, and only the free subjects
    (the host holds no registrations, so it never hands out more)."""
    def rows(table, keep=lambda r: True):
        return [{k: v for k, v in r.items() if k not in ('ChangeDate', 'RowVersion')}
                for r in TABLES[table] if r['CourseId'] == course_id and keep(r)]
    items = [dict(CourseId=course_id, Item=i, ChangeDate=D) for i in ('Chapter', 'Outline', 'Vedio', 'Subject')]
    files = {'CourseItem.json': items, 'CourseChapter.json': rows('chapter'), 'CourseVedio.json': rows('vedio'),
             'CourseOutline1.json': rows('outline'), 'CourseSubject1.json': rows('subject', lambda r: r['IsFree'])}
    buf = io.BytesIO()
    with zipfile.ZipFile(buf, 'w', zipfile.ZIP_DEFLATED) as z:
        for name, data in files.items():
            z.writestr(name, json.dumps(data, ensure_ascii=False))
        for name, data in IMAGES.get(course_id, {}).items():
            z.writestr('images/' + name, data)
    return buf.getvalue()


if __name__ == '__main__':
    sys.stdout.write(sql())
