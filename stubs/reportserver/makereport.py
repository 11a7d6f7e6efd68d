# Stand-in for the init server's report renderer: reads the sample's or project's cc rows from the
# backup database and writes ~/report/<lpath>/<surveyid>.pdf and rawdata-<surveyid>.xlsx.
import os, re, subprocess, sys, time, zipfile
import xml.etree.ElementTree as ET
from xml.sax.saxutils import escape

if len(sys.argv) != 8:
    sys.exit("usage: makereport.sh lpath surveyid backupdb uid bywho pid|NULL smpid|NULL")
lpath, surveyid, dbn, uid, bywho, pid, smpid = sys.argv[1:]
col, key = ("pid", pid) if pid != "NULL" else ("smpid", smpid)

base = os.path.realpath(os.path.expanduser("~/report"))
pdffn = os.path.realpath(os.path.join(base, lpath, surveyid + ".pdf"))
xlsxfn = os.path.realpath(os.path.join(base, lpath, "rawdata-" + surveyid + ".xlsx"))
if not (pdffn.startswith(base + os.sep) and xlsxfn.startswith(base + os.sep)):
    sys.exit("makereport: path outside ~/report refused")

lit = "'" + key.replace("\\", "\\\\").replace("'", "\\'") + "'"
sql = "SELECT * FROM `cc` WHERE `%s` = %s ORDER BY `smpid`, `id`;" % (col, lit)
env = dict(os.environ, MYSQL_PWD=os.environ.get("REPORT_DBPASS", "****"))
out = subprocess.run(["mysql", "--xml", "--default-character-set=utf8mb4", "-h", os.environ.get("REPORT_DBHOST", "127.0.0.1"),
                      "-u", os.environ.get("REPORT_DBUSER", "ucc0000"), "-D", dbn, "-e", sql],
                     env=env, capture_output=True)
if out.returncode != 0:
    sys.exit("makereport: " + out.stderr.decode("utf-8", "replace").strip())
rows = [[(f.get("name"), f.text or "") for f in r] for r in ET.fromstring(out.stdout).findall("row")]
if not rows:
    sys.exit("makereport: no cc rows with %s = %s in %s" % (col, key, dbn))
head = [n for n, _ in rows[0]]
rows = [dict(r) for r in rows]

def num(v):
    try: return float(v)
    except ValueError: return 0.0

# PDF: ASCII runs in Courier, other text in the Adobe CJK font STSong-Light (not embedded).
lines = [["Algae counting report (stand-in)"], ["Survey: " + surveyid], ["Database: " + dbn + "   uid: " + uid],
         ["By: " + bywho + "   Made: " + time.strftime("%Y-%m-%d %H:%M:%S")], [],
         ["Sample", "Site", "Date", "Taxon", "Density (tot)", "Biomass (bio)"]]
tot = {}
for r in rows:
    s = tot.setdefault(r["smpid"], [0.0, 0.0])
    s[0] += num(r["tot"]); s[1] += num(r["bio"])
    lines.append([r["smpid"], r["site"], r["date"], r["tax"], r["tot"], r["bio"]])
lines.append([])
for k, (t, b) in tot.items():
    lines.append(["Total " + k, "", "", "", "%.10g" % t, "%.10g" % b])
if len(tot) > 1:
    lines.append(["Total", "", "", "", "%.10g" % sum(v[0] for v in tot.values()), "%.10g" % sum(v[1] for v in tot.values())])

xs = [40, 105, 170, 235, 420, 495]
def cell(x, y, text):
    ops = "BT %d %d Td " % (x, y)
    for run in re.findall(r"[\x20-\x7e]+|[^\x20-\x7e]+", text):
        if run[0] < "\x7f":
            ops += "/F1 9 Tf (%s) Tj " % run.replace("\\", "\\\\").replace("(", "\\(").replace(")", "\\)")
        else:
            ops += "/F2 9 Tf <%s> Tj " % "".join("%04X" % (ord(c) if ord(c) < 0x10000 else 0x3F) for c in run)
    return ops + "ET\n"
pages = [lines[i:i + 60] for i in range(0, len(lines), 60)]
objs = ["<< /Type /Catalog /Pages 2 0 R >>", None,
        "<< /Type /Font /Subtype /Type1 /BaseFont /Courier >>",
        "<< /Type /Font /Subtype /Type0 /BaseFont /STSong-Light /Encoding /UniGB-UCS2-H /DescendantFonts [6 0 R] >>",
        "<< /Type /FontDescriptor /FontName /STSong-Light /Flags 6 /FontBBox [-25 -254 1000 880] /ItalicAngle 0 /Ascent 880 /Descent -120 /CapHeight 880 /StemV 93 >>",
        "<< /Type /Font /Subtype /CIDFontType0 /BaseFont /STSong-Light /CIDSystemInfo << /Registry (Adobe) /Ordering (GB1) /Supplement 4 >> /FontDescriptor 5 0 R /DW 1000 >>"]
kids = []
for p in pages:
    body = "".join(cell(x, 800 - 12 * i, t) for i, l in enumerate(p) for x, t in zip(xs, l)).encode("latin-1")
    objs.append(b"<< /Length %d >>\nstream\n" % len(body) + body + b"\nendstream")
    objs.append("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R /F2 4 0 R >> >> /Contents %d 0 R >>" % len(objs))
    kids.append("%d 0 R" % len(objs))
objs[1] = "<< /Type /Pages /Kids [%s] /Count %d >>" % (" ".join(kids), len(kids))
pdf, offs = b"%PDF-1.4\n", []
for i, o in enumerate(objs):
    offs.append(len(pdf))
    pdf += b"%d 0 obj\n" % (i + 1) + (o if isinstance(o, bytes) else o.encode()) + b"\nendobj\n"
xref = len(pdf)
pdf += b"xref\n0 %d\n0000000000 65535 f \n" % (len(objs) + 1) + b"".join(b"%010d 00000 n \n" % o for o in offs)
pdf += b"trailer\n<< /Size %d /Root 1 0 R >>\nstartxref\n%d\n%%%%EOF\n" % (len(objs) + 1, xref)

# xlsx: one sheet "rawdata", a header row and the raw rows; counts as numbers, other text inline.
def ref(c, r):
    s = ""
    c += 1
    while c: c, m = divmod(c - 1, 26); s = chr(65 + m) + s
    return s + str(r)
def xc(c, r, v, name):
    if name not in ("id", "smpid", "pid", "site", "date") and re.fullmatch(r"-?(0|[1-9]\d{0,14})(\.\d+)?", v):
        return '<c r="%s"><v>%s</v></c>' % (ref(c, r), v)
    v = re.sub(r"[\x00-\x08\x0b\x0c\x0e-\x1f]", "", v)
    return '<c r="%s" t="inlineStr"><is><t xml:space="preserve">%s</t></is></c>' % (ref(c, r), escape(v))
sheet = '<row r="1">%s</row>' % "".join(xc(c, 1, h, "id") for c, h in enumerate(head))
for i, r in enumerate(rows, 2):
    sheet += '<row r="%d">%s</row>' % (i, "".join(xc(c, i, r[h], h) for c, h in enumerate(head)))
ns = 'xmlns="http://schemas.openxmlformats.org/spreadsheetml/2006/main"'
rel = "http://schemas.openxmlformats.org/officeDocument/2006/relationships"
files = {
    "[Content_Types].xml": '<Types xmlns="http://schemas.openxmlformats.org/package/2006/content-types"><Default Extension="rels" ContentType="application/vnd.openxmlformats-package.relationships+xml"/><Default Extension="xml" ContentType="application/xml"/><Override PartName="/xl/workbook.xml" ContentType="application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml"/><Override PartName="/xl/worksheets/sheet1.xml" ContentType="application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml"/></Types>',
    "_rels/.rels": '<Relationships xmlns="http://schemas.openxmlformats.org/package/2006/relationships"><Relationship Id="rId1" Type="%s/officeDocument" Target="xl/workbook.xml"/></Relationships>' % rel,
    "xl/workbook.xml": '<workbook %s xmlns:r="%s"><sheets><sheet name="rawdata" sheetId="1" r:id="rId1"/></sheets></workbook>' % (ns, rel),
    "xl/_rels/workbook.xml.rels": '<Relationships xmlns="http://schemas.openxmlformats.org/package/2006/relationships"><Relationship Id="rId1" Type="%s/worksheet" Target="worksheets/sheet1.xml"/></Relationships>' % rel,
    "xl/worksheets/sheet1.xml": '<worksheet %s><sheetData>%s</sheetData></worksheet>' % (ns, sheet),
}
os.makedirs(os.path.dirname(pdffn), exist_ok=True)
os.makedirs(os.path.dirname(xlsxfn), exist_ok=True)
with open(pdffn, "wb") as f:
    f.write(pdf)
with zipfile.ZipFile(xlsxfn, "w", zipfile.ZIP_DEFLATED) as z:
    for n, t in files.items():
        z.writestr(n, '<?xml version="1.0" encoding="UTF-8" standalone="yes"?>\n' + t)
print(pdffn)
print(xlsxfn)
