# Generates ImagensBoleto.zip, the default bank-logo archive (Resources.ImagensBoleto): a blank 1x1 white JPEG
# under "<bank code>.jpg" for each bank code the collection code knows (its layouts' CodigosDeBanco, the slip
# format names "<code>_Boleto...", the logos it asks for by number). Run from the repository root:
#   python3 MeldeVel.Infra.BancoDeDados.Linq2Db/src/Properties/ImagensBoleto.py
# The archive is stored (no compression) with fixed dates, so the same sources give the same bytes.
import glob, re, struct, zipfile

codigos = set()
for arquivo in glob.glob('MeldeVel.Infra.Arquivos/src/CobrancaBancaria/**/*.cs', recursive=True):
    texto = open(arquivo, encoding='utf-8-sig', errors='replace').read()
    for m in re.finditer(r'CodigosDeBanco\b[^;{]*?(=>|\{\s*get)', texto):
        codigos.update(re.findall(r'"(\d{3})"', texto[m.end():].split(';', 1)[0]))
    codigos.update(re.findall(r'AtribuiLogoDoBanco\(\s*"(\d{3})"', texto))
    codigos.update(re.findall(r'"(\d{3})_Boleto\w*"', texto))

def segmento(marca, dados): return b'\xff' + bytes([marca]) + struct.pack('>H', len(dados) + 2) + dados
jpg = (b'\xff\xd8'
       + segmento(0xDB, b'\x00' + bytes([255] + [1] * 63))                        # quantisation, DC step 255
       + segmento(0xC0, b'\x08' + struct.pack('>HH', 1, 1) + b'\x01\x01\x11\x00')  # 1x1, one component
       + segmento(0xC4, b'\x00' + bytes([1] + [0] * 15) + b'\x03')                # DC table: one code, size 3
       + segmento(0xC4, b'\x10' + bytes([1] + [0] * 15) + b'\x00')                # AC table: one code, end of block
       + segmento(0xDA, b'\x01\x01\x00\x00\x3f\x00')
       + b'\x47'                                                                  # DC +4 (x255: white), end of block
       + b'\xff\xd9')

with zipfile.ZipFile('MeldeVel.Infra.BancoDeDados.Linq2Db/src/Properties/ImagensBoleto.zip', 'w', zipfile.ZIP_STORED) as z:
    for codigo in sorted(codigos):
        z.writestr(zipfile.ZipInfo(codigo + '.jpg', (1980, 1, 1, 0, 0, 0)), jpg)
print(len(codigos), 'logos')
